/*
 * Hosts child views as pages of a DevExpress tab control, and queues any view added before the
 * control's window handle exists. The Load handler turns the queued entries into pages in the
 * order they were added, then sets the queue to null and tells the controller whether any page is
 * visible. Page indices passed to SetPageVisibility refer to the live page or to the queued entry,
 * which line up because the queue keeps the order of adding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.StageData
{
    public class StageChildDataView : AppViewBase
    {
        private System.ComponentModel.IContainer components;
        private XtraTabControl mChildDataTabControl;
        /// <summary>
        /// Holds views added before the handle exists; it becomes null once Load has turned them
        /// into pages.
        /// </summary>
        private List<TabViewCreateData> mDelayedViews = new List<TabViewCreateData>();

        public StageChildDataView()
        {
            InitializeComponent();
        }

        #region Helper Methods

        /// <summary>
        /// Once the handle exists the page is added at once; until then the view waits in the
        /// queue, visible by default.
        /// </summary>
        internal void AddNewView(string displayName, AppViewBase view)
        {
            if (this.IsHandleCreated)
                AddTabPage(view, displayName, true);
            else
                mDelayedViews.Add(new TabViewCreateData() { View = view, DisplayName = displayName, Visible = true });
        }

        private void StageChildDataView_Load(object sender, EventArgs e)
        {
            if(mDelayedViews != null)
            {
                mDelayedViews.ForEach(data => AddTabPage(data.View, data.DisplayName, data.Visible));
                // Null marks the queue as drained, so a later Load does nothing and
                // SetPageVisibility stops writing to it.
                mDelayedViews = null;
                ((StageChildDataViewController)base.Controller).OnViewVisibilityChanged(this.ViewsVisible);
            }
        }

        private void AddTabPage(AppViewBase view, string displayName, bool visible)
        {
            // The page name is built from the display name, so "Stage" gives "mStagePage".
            XtraTabPage pg = new XtraTabPage { Name = string.Format("m{0}Page", displayName), Text = displayName };
            mChildDataTabControl.TabPages.Add(pg);
            
            pg.Controls.Add(view);
            view.Dock = DockStyle.Fill;
            {
                pg.PageVisible = visible;
                // Selecting the new page and then restoring the old selection leaves the current
                // page unchanged; when no page was selected, the new one stays selected.
                XtraTabPage selectedPage = mChildDataTabControl.SelectedTabPage;

                mChildDataTabControl.SelectedTabPage = pg;
                if(selectedPage != null)
                {
                    mChildDataTabControl.SelectedTabPage = selectedPage;
                }
            }
    }

        /// <summary>
        /// Before the handle exists, the index selects a queued entry through the List indexer,
        /// which throws for an index out of range.
        /// </summary>
        internal void SetPageVisibility(int pageIndex, bool pageVisible)
        {
            if(this.IsHandleCreated)
                mChildDataTabControl.TabPages[pageIndex].PageVisible = pageVisible;
            else
            {
                if(mDelayedViews != null)
                    mDelayedViews[pageIndex].Visible = pageVisible;
            }
        }

        internal void SelectPage(int pageIndex)
        {
            mChildDataTabControl.SelectedTabPageIndex = pageIndex;
        }

        /// <summary>
        /// True as soon as one page is visible; false when no page is visible or there are no
        /// pages.
        /// </summary>
        internal bool ViewsVisible
        {
            get
            {
                foreach(XtraTabPage page in mChildDataTabControl.TabPages)
                {
                    if(page.PageVisible)
                        return true;
                }
                return false;
            }
        }

        #endregion

        #region IViewInternalMethods Members

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mChildDataTabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.mChildDataTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // mChildDataTabControl
            // 
            this.mChildDataTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mChildDataTabControl.Location = new System.Drawing.Point(0, 0);
            this.mChildDataTabControl.LookAndFeel.UseWindowsXPTheme = true;
            this.mChildDataTabControl.Name = "mChildDataTabControl";
            this.mChildDataTabControl.Size = new System.Drawing.Size(513, 162);
            this.mChildDataTabControl.TabIndex = 0;
            this.mChildDataTabControl.Text = "xtraTabControl1";
            // 
            // StageChildDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mChildDataTabControl);
            this.Name = "StageChildDataView";
            this.Size = new System.Drawing.Size(513, 162);
            this.Load += new System.EventHandler(this.StageChildDataView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mChildDataTabControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }


    public class TabViewCreateData
    {
        public bool Visible { get; set; }
        public AppViewBase View { get; set; }
        public string DisplayName { get; set; }
    }
}
