// Stand-in for the host application's framework: the list (register) window.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// Base of the list windows: a split container with the task pane on the left (NavBarPanel) and,
    /// on the right, the filter summary bar above the list view panel; the fetch status; the advanced
    /// search.
    /// </summary>
    public class BaseListForm : BaseForm, IListForm, OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.ITaskPaneHost
    {
        protected SplitContainerControl mSplitContainerControl;
        protected PanelControl mListViewPanelControl;
        protected LabelControl mCurrentLocationLabelControl;
        protected ImageList mLargeNavBarImages;
        private bool mMyActionsVisible = true;
        private BusinessObjectSelection mSelection;
        private bool mIsSearching;
        private int mProgress;
        private string mCountMessage = string.Empty;

        public BaseListForm()
        {
            mLargeNavBarImages = new ImageList();
            mLargeNavBarImages.ImageSize = new System.Drawing.Size(24, 24);
            mSplitContainerControl = new SplitContainerControl();
            mListViewPanelControl = new PanelControl();
            mCurrentLocationLabelControl = new LabelControl();
            ((ISupportInitialize)mSplitContainerControl).BeginInit();
            mSplitContainerControl.SuspendLayout();

            mSplitContainerControl.Name = "mSplitContainerControl";
            mSplitContainerControl.Dock = DockStyle.Fill;
            mSplitContainerControl.SplitterPosition = 200;
            mSplitContainerControl.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;

            mCurrentLocationLabelControl.Name = "mCurrentLocationLabelControl";
            mCurrentLocationLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
            mCurrentLocationLabelControl.Dock = DockStyle.Top;
            mCurrentLocationLabelControl.Height = 39;

            mListViewPanelControl.Name = "mListViewPanelControl";
            mListViewPanelControl.Dock = DockStyle.Fill;

            mSplitContainerControl.Panel2.Controls.Add(mListViewPanelControl);
            mSplitContainerControl.Panel2.Controls.Add(mCurrentLocationLabelControl);
            Controls.Add(mSplitContainerControl);
            mSplitContainerControl.ResumeLayout(false);
            ((ISupportInitialize)mSplitContainerControl).EndInit();
        }

        /// <summary>The form's controller as list controller.</summary>
        [Browsable(false)]
        public BaseListFormController ListController
        {
            get { return FormController as BaseListFormController; }
        }

        /// <summary>The panel that holds the task pane.</summary>
        [Browsable(false)]
        public Control NavBarPanel
        {
            get { return mSplitContainerControl.Panel1; }
        }

        /// <summary>The selection the form's commands act on.</summary>
        [Browsable(false)]
        public BusinessObjectSelection Selection
        {
            get { return mSelection; }
        }

        /// <summary>The name of the module, for reports and captions.</summary>
        [Browsable(false)]
        public virtual string ModuleName
        {
            get { return WindowModuleKey.ToString(); }
        }

        /// <summary>The name of the list, for reports and captions.</summary>
        [Browsable(false)]
        public virtual string ListFormName
        {
            get { return Text; }
        }

        /// <summary>The bar item that picks the user view (null when the form has none).</summary>
        [Browsable(false)]
        public virtual BarEditItem ViewLookupControl
        {
            get { return null; }
        }

        /// <summary>True when the task pane shows the my actions panel.</summary>
        [DefaultValue(true)]
        public bool MyActionsVisible
        {
            get { return mMyActionsVisible; }
            set
            {
                mMyActionsVisible = value;
                ApplyMyActionsVisible();
            }
        }

        private ITaskPaneView mTaskPaneView;
        private Timer mReactivateTimer;
        private int mReactivateDepth;

        /// <summary>Tells the form which task pane it shows.</summary>
        internal void SetTaskPaneView(ITaskPaneView taskPaneView)
        {
            mTaskPaneView = taskPaneView;
            // A pane the form did not place itself is shown in the left panel.
            if (taskPaneView != null && taskPaneView.Control != null && taskPaneView.Control.Parent == null)
            {
                taskPaneView.Control.Dock = DockStyle.Fill;
                NavBarPanel.Controls.Add(taskPaneView.Control);
            }
            ApplyMyActionsVisible();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            ComeToFront();
        }

        /// <summary>Under Mono a modal dialog disables the open windows and enables them again when it closes.</summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                ComeToFront();
            }
        }

        /// <summary>
        /// The window comes to the front again (e.g. a dialog over it closed): a plain list (one without a
        /// task pane; a register keeps the view the user is in) has its controller activated again once the
        /// command that showed the dialog (and may save after it) has finished, so the list reloads.
        /// </summary>
        private void ComeToFront()
        {
            if (mTaskPaneView != null || IsDisposed || !IsHandleCreated || mFormController == null || !mFormController.IsActive)
            {
                return;
            }
            mReactivateDepth = ModalDepth();
            if (mReactivateTimer == null)
            {
                mReactivateTimer = new Timer { Interval = 10 };
                mReactivateTimer.Tick += ReactivateTimer_Tick;
                Disposed += delegate { mReactivateTimer.Dispose(); };
            }
            mReactivateTimer.Start();
        }

        /// <summary>Activates the controller once the closing dialog's ShowDialog call has returned.</summary>
        private void ReactivateTimer_Tick(object sender, EventArgs e)
        {
            // Still inside the closing dialog's message loop: wait.
            if (mReactivateDepth > 0 && ModalDepth() >= mReactivateDepth)
            {
                return;
            }
            mReactivateTimer.Stop();
            AppControllerBase controller = mFormController;
            // Disabled again: another dialog runs over the window, and its closing comes back here.
            if (!IsDisposed && Enabled && controller != null && controller.IsActive)
            {
                controller.Activate(true);
            }
        }

        /// <summary>How deep in modal dialogs the current code runs (ShowDialog calls on the stack).</summary>
        private static int ModalDepth()
        {
            int depth = 0;
            foreach (System.Diagnostics.StackFrame frame in new System.Diagnostics.StackTrace().GetFrames())
            {
                System.Reflection.MethodBase method = frame.GetMethod();
                if (method != null && method.DeclaringType == typeof(Form) && method.Name == "ShowDialog")
                {
                    depth++;
                }
            }
            return depth;
        }

        private void ApplyMyActionsVisible()
        {
            Control myActions = mTaskPaneView != null && mTaskPaneView.MyActionsView != null ? mTaskPaneView.MyActionsView.Control : null;
            if (myActions != null)
            {
                myActions.Visible = mMyActionsVisible;
            }
        }

        [Browsable(false)]
        public string CurrentLocation
        {
            get { return mCurrentLocationLabelControl.Text; }
            set { mCurrentLocationLabelControl.Text = value ?? string.Empty; }
        }

        [Browsable(false)]
        public bool TaskPaneVisible
        {
            get { return mSplitContainerControl.PanelVisibility != DevExpress.XtraEditors.SplitPanelVisibility.Panel2; }
        }

        [Browsable(false)]
        public bool CurrentLocationIsVisible
        {
            get { return mCurrentLocationLabelControl.Visible; }
        }

        [Browsable(false)]
        public bool IsSearching
        {
            get { return mIsSearching; }
        }

        /// <summary>The progress of the fetch in progress (0-100).</summary>
        [Browsable(false)]
        public int Progress
        {
            get { return mProgress; }
        }

        /// <summary>The last count message of a fetch.</summary>
        [Browsable(false)]
        public string CountMessage
        {
            get { return mCountMessage; }
        }

        /// <summary>Puts a list view in the list panel.</summary>
        public virtual void AddListView(IAppView listView)
        {
            if (listView == null || listView.Control == null || mListViewPanelControl.Controls.Contains(listView.Control))
            {
                return;
            }
            listView.Control.Dock = DockStyle.Fill;
            mListViewPanelControl.Controls.Add(listView.Control);
        }

        /// <summary>Puts the task pane in the left panel.</summary>
        public virtual void AddTaskPaneView(IAppView taskPaneView)
        {
            if (taskPaneView == null || taskPaneView.Control == null || NavBarPanel.Controls.Contains(taskPaneView.Control))
            {
                return;
            }
            taskPaneView.Control.Dock = DockStyle.Fill;
            NavBarPanel.Controls.Add(taskPaneView.Control);
            mTaskPaneView = taskPaneView as ITaskPaneView;
            ApplyMyActionsVisible();
        }

        /// <summary>Gives the form the selection its commands act on.</summary>
        public virtual void SetSelection(BusinessObjectSelection selection)
        {
            mSelection = selection;
        }

        public virtual void FetchBegin()
        {
            mIsSearching = true;
            mProgress = 0;
            Cursor = Cursors.WaitCursor;
        }

        public virtual void FetchCompleted()
        {
            mIsSearching = false;
            mProgress = 100;
            Cursor = Cursors.Default;
        }

        public virtual void UpdateProgress(int progress)
        {
            mProgress = progress;
        }

        public virtual void UpdateCountMessage(string message)
        {
            mCountMessage = message ?? string.Empty;
        }

        /// <summary>Sets the caption from the list name and the object title.</summary>
        public virtual void SetWindowName(string objectTitle, string formName)
        {
            if (string.IsNullOrEmpty(objectTitle))
            {
                Text = formName ?? string.Empty;
            }
            else if (string.IsNullOrEmpty(formName) || formName == objectTitle)
            {
                Text = objectTitle;
            }
            else
            {
                Text = formName + " - " + objectTitle;
            }
        }

        /// <summary>Reloads the list of user views.</summary>
        public virtual void RefreshUserViews()
        {
            BarEditItem item = ViewLookupControl;
            BaseListFormController controller = ListController;
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup = item != null ? item.Edit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit : null;
            if (lookup != null && controller != null)
            {
                lookup.DataSource = null;
                lookup.DataSource = controller.GetUserViewsList();
            }
        }

        /// <summary>Refreshes the state of the view commands.</summary>
        public virtual void UpdateViewCommands()
        {
            BarEditItem item = ViewLookupControl;
            if (item != null)
            {
                item.Refresh();
            }
        }

        public void ToggleTaskPaneVisibility()
        {
            mSplitContainerControl.PanelVisibility = TaskPaneVisible
                ? DevExpress.XtraEditors.SplitPanelVisibility.Panel2
                : DevExpress.XtraEditors.SplitPanelVisibility.Both;
        }

        public void ToggleFilterSummary()
        {
            mCurrentLocationLabelControl.Visible = !mCurrentLocationLabelControl.Visible;
        }

        /// <summary>Runs the advanced search window; true when the user chose a condition.</summary>
        public bool ExecuteFilterForm(ref Condition condition, FieldDefCollection fields, AdvancedSearchHandler searchHandler)
        {
            return DoExecuteFilterForm(ref condition, fields, searchHandler);
        }

        /// <summary>Shows the advanced search window.</summary>
        protected virtual bool DoExecuteFilterForm(ref Condition condition, FieldDefCollection fields, AdvancedSearchHandler searchHandler)
        {
            return FilterForm.Execute(fields, ref condition, this, AdvancedSearchHelpRequested, searchHandler, null, null);
        }

        /// <summary>Shows the help of the advanced search.</summary>
        protected void AdvancedSearchHelpRequested(object sender, EventArgs e)
        {
            OblaVo.Bacchus.Common.ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Advanced_Search.htm");
        }
    }
}
