// Stand-in for the host application's framework: a module's launchpad tile and the command panel it expands to.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.Launchpad
{
    /// <summary>The header button of a tile; expanding it shows the module's command panel.</summary>
    public class ModuleButton : Button
    {
        private bool mExpanded;

        /// <summary>Raised when Expanded changes.</summary>
        public event EventHandler ExpandedChanged;

        /// <summary>Whether the tile's command panel is shown.</summary>
        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (mExpanded == value)
                {
                    return;
                }
                mExpanded = value;
                EventHandler handler = ExpandedChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Expanded = !Expanded;
            base.OnClick(e);
        }
    }

    /// <summary>
    /// A module's tile on the launchpad: a header button with the module's image, name and the
    /// count of its actions due; expanding it shows the module's command panel (GetHost) and
    /// loads its data; a link opens the module's list form.
    /// </summary>
    public abstract class BaseTile : UserControl
    {
        protected UserControl mHost;
        protected TransformedNodeList mActions;
        private readonly ModuleButton mModuleButton;
        private readonly LinkLabel mOpenListLink;
        private readonly Label mMetricsLabel;
        private readonly Panel mHostPanel;

        protected BaseTile()
        {
            mModuleButton = new ModuleButton();
            mModuleButton.Name = "mModuleButton";
            mModuleButton.Dock = DockStyle.Top;
            mModuleButton.Height = 44;
            mModuleButton.TextAlign = ContentAlignment.MiddleLeft;
            mModuleButton.ImageAlign = ContentAlignment.MiddleLeft;
            mModuleButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            mModuleButton.ExpandedChanged += ModuleButtonExpandedChanged;
            mMetricsLabel = new Label { Name = "mMetricsLabel", Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleRight };
            mOpenListLink = new LinkLabel { Name = "mOpenListLink", Dock = DockStyle.Top, Height = 18, Text = "Open list" };
            mOpenListLink.LinkClicked += delegate { OpenListForm(null); };
            mHostPanel = new Panel { Name = "mHostPanel", Dock = DockStyle.Fill, Visible = false };
            Controls.Add(mHostPanel);
            Controls.Add(mOpenListLink);
            Controls.Add(mMetricsLabel);
            Controls.Add(mModuleButton);
            Size = new Size(260, 90);
        }

        /// <summary>The header button.</summary>
        public ModuleButton ModuleButton
        {
            get { return mModuleButton; }
        }

        /// <summary>The text of the metrics line (actions due).</summary>
        public string MetricsText
        {
            get { return mMetricsLabel.Text; }
        }

        protected abstract UserControl GetHost();

        protected abstract string GetModuleDisplayName();

        protected abstract string GetListFormName();

        protected abstract Bitmap GetModuleImage();

        protected virtual Bitmap GetModuleWatermarkImage()
        {
            return null;
        }

        protected abstract ISettingsBase GetModuleSettings();

        protected abstract IModuleListCache GetModuleListCache();

        /// <summary>The number of actions due shown on the tile.</summary>
        protected virtual int CalculateSumOfActions()
        {
            int sum = 0;
            if (mActions != null)
            {
                foreach (TransformedNode node in mActions)
                {
                    sum += node.Value;
                }
            }
            return sum;
        }

        /// <summary>The user's launchpad preferences changed.</summary>
        public virtual void PreferencesChanged()
        {
        }

        /// <summary>Loads the metrics shown on the tile.</summary>
        public virtual void InitMetrics()
        {
            RefreshMetrics();
        }

        /// <summary>Loads the data of the expanded command panel.</summary>
        public virtual void InitData()
        {
            RefreshMetrics();
        }

        /// <summary>Reads the module's actions metrics again and shows their total.</summary>
        protected void RefreshMetrics()
        {
            IModuleListCache cache = GetModuleListCache();
            ListDetails.Taskpane.ITaskPaneListDataProvider provider = cache as ListDetails.Taskpane.ITaskPaneListDataProvider;
            if (provider != null)
            {
                mActions = provider.ActionsList;
            }
            else if (cache != null)
            {
                PropertyInfo actions = cache.GetType().GetProperty("ActionsList", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (actions != null)
                {
                    mActions = actions.GetValue(cache, null) as TransformedNodeList;
                }
            }
            int sum = CalculateSumOfActions();
            mMetricsLabel.Text = sum == 1 ? "1 action due" : sum + " actions due";
        }

        /// <summary>Opens the module's list form (with a search condition when given).</summary>
        protected void OpenListForm(Condition condition)
        {
            Form form = (condition == null ? WindowManager.Instance.GetWindow(GetListFormName()) : WindowManager.Instance.GetWindow(GetListFormName(), condition)) as Form;
            if (form != null)
            {
                form.Show();
                form.Activate();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            mModuleButton.Text = GetModuleDisplayName();
            Bitmap image = GetModuleImage();
            if (image != null)
            {
                mModuleButton.Image = image;
            }
            Bitmap watermark = GetModuleWatermarkImage();
            if (watermark != null)
            {
                mHostPanel.BackgroundImage = watermark;
                mHostPanel.BackgroundImageLayout = ImageLayout.Zoom;
            }
            InitMetrics();
        }

        private void ModuleButtonExpandedChanged(object sender, EventArgs e)
        {
            if (mModuleButton.Expanded)
            {
                UserControl host = GetHost();
                if (host != null && !mHostPanel.Controls.Contains(host))
                {
                    host.Dock = DockStyle.Fill;
                    mHostPanel.Controls.Add(host);
                }
                mHostPanel.Visible = true;
                Height = 90 + (host != null ? Math.Max(host.Height, 120) : 0);
                InitData();
            }
            else
            {
                mHostPanel.Visible = false;
                Height = 90;
            }
        }
    }

    /// <summary>
    /// The command panel of a tile: opens the module's list form, optionally filtered to one of the
    /// user's folders or saved searches.
    /// </summary>
    public class CommandButtonHost : DevExpress.XtraEditors.XtraUserControl
    {
        private int mWaitDepth;

        public CommandButtonHost()
        {
            Size = new Size(250, 160);
        }

        /// <summary>Shows the wait cursor while a command runs (calls nest).</summary>
        public void SetWaitCursor()
        {
            mWaitDepth++;
            Cursor = Cursors.WaitCursor;
        }

        /// <summary>Ends a SetWaitCursor; the normal cursor comes back when the outermost one ends.</summary>
        public void SetDefaultCursor()
        {
            if (mWaitDepth > 0)
            {
                mWaitDepth--;
            }
            if (mWaitDepth == 0)
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>The key of the module's list form.</summary>
        protected virtual string GetListFormName()
        {
            return string.Empty;
        }

        /// <summary>The field path a record's folder IDs are found at.</summary>
        protected virtual string GetVirtualFolderIDPath(IFolder folder)
        {
            return string.Empty;
        }

        /// <summary>Opens the list form showing the folder picked from the menu (a saved search or a user's folder).</summary>
        protected void OpenFolder(IList folders, BarListItem item)
        {
            if (folders == null || item == null || item.ItemIndex < 0 || item.ItemIndex >= folders.Count)
            {
                return;
            }
            IFolder folder = folders[item.ItemIndex] as IFolder;
            if (folder == null)
            {
                return;
            }
            Condition condition = Folders.FolderReader.GetCondition(folder);
            if (condition == null)
            {
                string path = GetVirtualFolderIDPath(folder);
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }
                condition = new SimpleCondition(path, Operator.Is, folder.ID) { Description = folder.Name };
            }
            Form form = WindowManager.Instance.GetWindow(GetListFormName(), condition) as Form;
            if (form != null)
            {
                form.Show();
                form.Activate();
            }
        }
    }
}
