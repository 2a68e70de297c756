// Stand-in for the host application's filter controls: the pane of filters with its Search button.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Filters.Conditions;

namespace OblaVo.Filters.Controls
{
    /// <summary>
    /// A pane of filters (in mXtraScrollableControl) with a Search button and an "Advanced" link.
    /// GetCondition combines the conditions of the filters (all must hold); Search raises
    /// SearchButtonClicked with it, the link raises AdvancedLinkClicked.
    /// </summary>
    [ToolboxItem(false)]
    public class FilterPane : XtraUserControl
    {
        protected XtraScrollableControl mXtraScrollableControl;
        private readonly SimpleButton mSearchButton;
        private readonly LinkLabel mAdvancedLink;
        private readonly Panel mButtonPanel;

        public FilterPane()
        {
            mXtraScrollableControl = new XtraScrollableControl();
            mXtraScrollableControl.Name = "mXtraScrollableControl";
            mXtraScrollableControl.Dock = DockStyle.Fill;
            mXtraScrollableControl.AutoScroll = true;

            mSearchButton = new SimpleButton();
            mSearchButton.Name = "mSearchButton";
            mSearchButton.Text = "&Search";
            mSearchButton.Dock = DockStyle.Right;
            mSearchButton.Width = 75;
            mSearchButton.Click += delegate { PerformSearch(); };

            mAdvancedLink = new LinkLabel();
            mAdvancedLink.Name = "mAdvancedLink";
            mAdvancedLink.Text = "Advanced...";
            mAdvancedLink.Dock = DockStyle.Left;
            mAdvancedLink.AutoSize = true;
            mAdvancedLink.LinkClicked += delegate { PerformAdvanced(); };

            mButtonPanel = new Panel();
            mButtonPanel.Dock = DockStyle.Bottom;
            mButtonPanel.Height = 30;
            mButtonPanel.Padding = new Padding(2);
            mButtonPanel.Controls.Add(mSearchButton);
            mButtonPanel.Controls.Add(mAdvancedLink);

            Controls.Add(mXtraScrollableControl);
            Controls.Add(mButtonPanel);
        }

        /// <summary>Raised by the Search button with the pane's condition.</summary>
        public event FilterEventHandler SearchButtonClicked;

        /// <summary>Raised by the Advanced link with the pane's condition.</summary>
        public event FilterEventHandler AdvancedLinkClicked;

        /// <summary>Raised by the Save-as-folder button with the pane's condition.</summary>
        public event FilterEventHandler SaveFolderButtonClicked;

        public string SearchButtonCaption
        {
            get { return mSearchButton.Text; }
            set { mSearchButton.Text = value; }
        }

        [DefaultValue(true)]
        public bool AdvancedIsVisible
        {
            get { return mAdvancedLink.Visible; }
            set { mAdvancedLink.Visible = value; }
        }

        /// <summary>The pane's condition (null when no filter is set).</summary>
        [Browsable(false)]
        public Condition Condition
        {
            get { return GetCondition(); }
        }

        /// <summary>The filters of the pane.</summary>
        public List<FixedFilter> GetFilters()
        {
            List<FixedFilter> filters = new List<FixedFilter>();
            Collect(mXtraScrollableControl, filters);
            return filters;
        }

        /// <summary>Combines the conditions of the filters: every one must hold (null when none is set).</summary>
        protected virtual Condition GetCondition()
        {
            Conjunction all = new Conjunction();
            foreach (FixedFilter filter in GetFilters())
            {
                Condition condition = filter.Condition;
                if (condition != null)
                {
                    all.Add(condition);
                }
            }
            return all.Conditions.Count == 0 ? null : all;
        }

        /// <summary>Clears every filter.</summary>
        public void ClearFilters()
        {
            foreach (FixedFilter filter in GetFilters())
            {
                filter.ClearValue();
            }
        }

        /// <summary>Raises SearchButtonClicked with the condition.</summary>
        public void PerformSearch()
        {
            FilterEventHandler handler = SearchButtonClicked;
            if (handler != null)
            {
                handler(this, new FilterEventArgs(GetCondition()));
            }
        }

        /// <summary>Raises AdvancedLinkClicked with the condition.</summary>
        public void PerformAdvanced()
        {
            FilterEventHandler handler = AdvancedLinkClicked;
            if (handler != null)
            {
                handler(this, new FilterEventArgs(GetCondition()));
            }
        }

        /// <summary>Raises SaveFolderButtonClicked with the condition.</summary>
        public void PerformSaveFolder()
        {
            FilterEventHandler handler = SaveFolderButtonClicked;
            if (handler != null)
            {
                handler(this, new FilterEventArgs(GetCondition()));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GetFilters();
        }

        private static void Collect(Control parent, List<FixedFilter> filters)
        {
            foreach (Control child in parent.Controls)
            {
                FixedFilter filter = child as FixedFilter;
                if (filter != null)
                {
                    filters.Add(filter);
                    filter.ConditionChanged -= OnFilterChanged;
                    filter.ConditionChanged += OnFilterChanged;
                }
                else
                {
                    Collect(child, filters);
                }
            }
        }

        private static void OnFilterChanged(object sender, EventArgs e)
        {
            FixedFilter filter = sender as FixedFilter;
            if (filter == null || !filter.EnableRealTimeFiltering)
            {
                return;
            }
            Control parent = filter.Parent;
            while (parent != null && !(parent is FilterPane))
            {
                parent = parent.Parent;
            }
            FilterPane pane = parent as FilterPane;
            if (pane != null)
            {
                pane.PerformSearch();
            }
        }
    }
}
