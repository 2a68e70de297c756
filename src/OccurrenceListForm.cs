/*
 * Hosts the occurrence list window. It builds the DevExpress menus, toolbars, popups and status
 * bar, and binds bar items to Command objects. Most commands send their Execute and Update events
 * through ExecuteHandler and UpdateHandler to ListController. The constructor puts an
 * OccurrenceListView in the list panel, builds the task pane from a filter view, a my-actions view
 * and two folder views, and creates the search and virtual folder providers. Through its
 * interfaces the form supplies report data, folder context and saved views, mostly by delegating
 * to ListController or the module list cache. In the advanced search form, date editors are
 * swapped for a time editor where the field's UI element is a time control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OblaVo.XtraControls;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.Views;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.CommonStructures;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Besides the list form, the class is its own report data provider, list grid, folder data
	/// provider and current-view provider. The controller is built with this form passed in twice,
	/// once per role it needs.
	/// </summary>
	public class OccurrenceListForm : BaseListForm, IReportDataProvider, IListGrid, IFolderDataProvider, IOccurrenceListForm, ICurrentViewProvider
	{
		/// <summary>
		/// Both folder views are created in the constructor before the task pane, because the task
		/// pane view takes them as arguments. They are also exposed unchanged through
		/// VirtualFoldersView and SearchFoldersView.
		/// </summary>
		private readonly FoldersView mVirtualFoldersView;
		private readonly FoldersView mSearchFoldersView;
		/// <summary>
		/// Owns the designer-created components. Dispose releases them only when disposing and when
		/// the container exists.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.Bar mFileToolbar;
		private DevExpress.XtraBars.Bar mMainMenu;
		private DevExpress.XtraBars.BarSubItem mFileMenu;
		private DevExpress.XtraBars.Bar mStatusBar;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarAndDockingController mBarAndDockingController;
		private DevExpress.XtraBars.BarSubItem mNewOccurrenceToolbarMenuItem;
		private DevExpress.XtraBars.BarSubItem mViewMenu;
		private DevExpress.XtraBars.BarSubItem mActionsMenu;
		private DevExpress.XtraBars.BarSubItem mEditMenu;
		private DevExpress.XtraBars.BarStaticItem mFetchStatusItem;
		private DevExpress.XtraBars.BarButtonItem mCancelFetchItem;
		private DevExpress.XtraBars.BarEditItem mFetchProgressBar;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		private DevExpress.XtraBars.BarLargeButtonItem mNewOccurrenceLargeItem;
		private DevExpress.XtraBars.BarSubItem mWindowMenu;
		private DevExpress.XtraBars.BarSubItem mHelpMenu;
		private DevExpress.XtraBars.Bar mViewToolbar;
		private DevExpress.XtraBars.BarLargeButtonItem mOpenOccurrencesItem;
		private DevExpress.XtraBars.BarLargeButtonItem mPrintToolbarItem;
		private DevExpress.XtraBars.BarLargeButtonItem mPrintPreviewItem;
		private DevExpress.XtraBars.BarButtonItem mPrintMenuItem;
		private DevExpress.XtraBars.BarLargeButtonItem mReportDesignerItem;
		private DevExpress.XtraBars.BarListItem mMRUListItem;
		private DevExpress.XtraBars.BarLargeButtonItem mCloseWindowItem;
		private DevExpress.XtraBars.BarLargeButtonItem mSelectAllItem;
		private DevExpress.XtraBars.BarLargeButtonItem mDeleteItem;
	    private DevExpress.XtraBars.BarLargeButtonItem mTaskPaneItem;
        private DevExpress.XtraBars.BarLargeButtonItem mFilerSummaryPanelItem;
        private DevExpress.XtraBars.BarLargeButtonItem mShowGroupByPanel;
        private DevExpress.XtraBars.BarLargeButtonItem mSelectColumnsItem;
        private DevExpress.XtraBars.BarLargeButtonItem mRowAutoHeightItem;
		private DevExpress.XtraBars.BarLargeButtonItem mShowRejectedOccurrencesItem;
		private DevExpress.XtraBars.BarLargeButtonItem mRefreshItem;
		private DevExpress.XtraBars.BarLargeButtonItem mAcceptOccurrencesItem;
		private DevExpress.XtraBars.BarLargeButtonItem mRejectOccurrencesItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAddNoteItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAddAttachmentItem;
        private DevExpress.XtraBars.BarLargeButtonItem mViewPropertiesItem;
        private DevExpress.XtraBars.BarLargeButtonItem mTileItem;
        private DevExpress.XtraBars.BarLargeButtonItem mCascadeItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mLoadViewRepositoryItem;
        private DevExpress.XtraBars.BarLargeButtonItem mCloseAllModuleWindows;
        private DevExpress.XtraBars.BarLargeButtonItem mCloseAllIncidentWindows;
        private DevExpress.XtraBars.BarLargeButtonItem mHelpItem;
        private DevExpress.XtraBars.BarLargeButtonItem mHelpContentsItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAboutItem;
        private DevExpress.XtraBars.BarLargeButtonItem mSearchItem;
		private DevExpress.XtraBars.BarListItem mRecentWindowsItem;
		private DevExpress.XtraBars.Bar mActionsToolbar;
		private DevExpress.XtraBars.Bar mMindGeniusToolbar;
		private DevExpress.XtraBars.BarLargeButtonItem mMindGeniusItem;
		private DevExpress.XtraBars.BarLargeButtonItem mShowAcceptedOccurrencesItem;
		private DevExpress.XtraBars.BarListItem mReportTypeListItem;
		private DevExpress.XtraBars.PopupMenu mNewOccurrenceMenu;
        /// <summary>
        /// Holds the record commands. SetSelection pushes the current BusinessObjectSelection here.
        /// The view commands live in mViewsCommandManager, which never receives a selection from
        /// this form.
        /// </summary>
        private CommandManager mCommandManager;
		private Command NewOccurrence;
		private Command OpenOccurrence;
		private Command AcceptOccurrence;
		private Command RejectOccurrence;
		private Command DeleteOccurrence;
		private Command SelectAll;
		private Command RefreshList;
		private ImageList mToolbarImages;
		private ImageList mLargeToolbarImages;
		private Command PrintUI;
		private Command PreviewUI;
		private Command DesignUI;
		private Command Print;
		private Command Preview;
		private BarLargeButtonItem mPreviewToolbarItem;
		private Command ChooseColumnsCommand;
		private Command ToggleTaskPaneCommand;
		private Command ToggleFilterSummaryCommand;
		private Command ToggleGroupByCommand;
		private Command ToggleRowAutoHeightCommand;
		private PopupMenu mOccurrencePopupMenu;
        private LabelCustomiser mLabelCustomiser;
        private Command AddNoteCommand;
        private Command AddAttachmentCommand;
        private Command ViewPropertiesCommand;
        private Command LaunchFilterBuilderCommand;
        private Command OpenMRUCommand;
        private Command RefreshMyActions;
        private BarButtonItem mRefreshMyActionsItem;
        private TokenCustomiser mCaptionTokenCustomiser;
        private TokenCustomiser mHintTokenCustomiser;
        private PopupMenu mVirtualFoldersPopupMenu;
        private BarButtonItem mNewMyFolderItem;
        private BarButtonItem mEditMyFolderItem;
        private BarButtonItem mDeleteFolderItem;
        private BarButtonItem mPublishMyFolderItem;
        private BarButtonItem mNewSearchFolderItem;
        private BarButtonItem mEditSearchFolderItem;
        private BarButtonItem mEditSearchCriteriaItem;
        private BarButtonItem mPublishSearchFolderItem;
        private BarButtonItem mDeleteSearchFolderItem;
        private PopupMenu mSearchFoldersPopupMenu;
        private BarButtonItem mAddRecordsItem;
        private BarButtonItem mRemoveRecordsFromMyFoldersItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		/// <summary>
		/// Wraps mMRUListItem so the File menu's recent list hides itself when it has nothing to
		/// show. OpenMRUCommand_Execute checks DataSourceEmpty on it before doing anything.
		/// </summary>
		private readonly BarListItemAdapter mMRUListItemAdapter;
        /// <summary>
        /// Built lazily by AddRemoveFolderCommandsDict and keyed by folder context. It starts with
        /// one entry.
        /// </summary>
        private Dictionary<int, VirtualFolderAddRemoveCommandsSetupData> mAddRemoveFolderRelatedItems;
        private CommandManager mViewsCommandManager;
        private BarEditItem mLoadViewItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mViewRepositoryLookup;
        private Command SaveViewCommand;
        private Command LoadViewCommand;
        private Command DeleteViewCommand;
        private Command RenameViewCommand;
        private BarLargeButtonItem mSaveViewLargeButtonItem;
        private BarButtonItem mRenameViewMenuItem;
        private BarButtonItem mDeleteViewMenuItem;
        /// <summary>
        /// Editor value captured when the view lookup drops down. The Closed handler compares the
        /// value after closing against it.
        /// </summary>
        private object mViewEditValue;
        private Command LaunchMindGeniusCommand;
        private BarSubItem mCloseOccurrenceItem;
        private BarListItem mStandardEventsListItem;
        private BarLargeButtonItem mCloseOccurrenceToolbarItem;
        private PopupMenu mStandardEventsPopupMenu;
        private Command CloseOccurrenceCommand;
        /// <summary>
        /// Both close commands share the Occurrence_Close ID, but the update-only one has no
        /// Execute handler. It keeps the Close submenu and the drop-down toolbar button enabled
        /// correctly. Clicking an entry in mStandardEventsListItem raises CloseOccurrenceCommand,
        /// which does execute.
        /// </summary>
        private Command CloseOccurrenceUpdateOnlyCommand;

		/// <summary>
		/// Order matters here: the designer components must exist before the lookup events, the MRU
		/// adapter and the token customisers can use them. The folder views must exist before the
		/// task pane view is built.
		/// </summary>
		public OccurrenceListForm()
		{
			InitializeComponent();

		    // These two handlers are removed again in Dispose, so adding a subscription here means
		    // adding a matching removal there.
		    mViewRepositoryLookup.Closed += ViewRepositoryLookupClosed;
            mViewRepositoryLookup.Popup += ViewRepositoryLookupPopup;

			// DisplayName is shown in the menu and Key is used as the value. HideMenuIfEmpty
			// removes the list from the menu when the source is empty.
			mMRUListItemAdapter = new BarListItemAdapter(null, mMRUListItem) { HideMenuIfEmpty = true, DisplayMember = "DisplayName", ValueMember = "Key" };

            // Runs after InitializeComponent, which registered token formats such as "{Accept}"
            // for each bar item. This applies them to the Caption and Hint properties.
            mCaptionTokenCustomiser.ProcessControls();
			mHintTokenCustomiser.ProcessControls();

		    // The list view shares the form's occurrence popup menu as its context menu.
		    var listView = new Views.OccurrenceListView { PopupMenu = mOccurrencePopupMenu };
		    // The Grid property reads Controls[0] of this panel and casts it, so the list view
		    // must stay the panel's first child.
		    mListViewPanelControl.Controls.Add(listView);
		    OccurrenceListView = listView;
			listView.Dock=DockStyle.Fill;

            mVirtualFoldersView = new FoldersView();
            mSearchFoldersView = new FoldersView();
			// The task pane is built from four parts: a filter view wrapping an occurrence filter
			// pane, the my-actions view, and the search and virtual folder views created just
			// above. AddTaskPaneView later docks it into NavBarPanel.
			TaskPaneView = new Views.OccurrenceTaskPaneView(this, new OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter.FilterView(new Views.OccurrenceListFilterPane()), new Views.OccurrenceMyActionsView(), mSearchFoldersView, mVirtualFoldersView);
			SearchFolderProvider=new SearchFolderProvider(this);
		    VirtualFolderProvider=new Folders.OccurrenceVirtualFolderProvider(this);

			// Copies the list controller's current selection into the command manager, so command
			// enablement starts out matching it.
			SetSelection(CurrentSelection);			
		}

		protected override void InitForm()
        {
            // The saved-views lookup gets its rows before the base initialisation runs.
            mViewRepositoryLookup.DataSource = ListController.GetUserViewsList();
            base.InitForm();
        }

        public IOccurrencesListView OccurrenceListView { get; private set; }


        protected override AppControllerBase CreateFormController()
		{
			return new OccurrenceListFormController(this, this);
		}


		public override void AddListView(IAppView listView)
		{
		}
        /// <summary>
        /// Fills the navigation panel with the task pane control.
        /// </summary>
        public override void AddTaskPaneView(IAppView taskPaneView)
		{
			taskPaneView.Control.Dock=DockStyle.Fill;
			NavBarPanel.Controls.Add(taskPaneView.Control);
		}
		public override void SetSelection(BusinessObjectSelection selection)
		{
			mCommandManager.Selection = selection;
		}

		internal BarSubItem NewOccurrenceMenu
		{
			get { return mNewOccurrenceToolbarMenuItem; }
		}

		internal BarListItem ReportTypesListItem
		{
			get { return mReportTypeListItem; }
		}

        internal BarSubItem CloseOccurrenceMenu
        {
            get { return mCloseOccurrenceItem; }
        }

        internal BarListItem StandardEventsListItem
        {
            get { return mStandardEventsListItem; }
        }

		private void mCloseWindowItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void mAboutItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			BaseModule.ShowAbout(this);
		}

		private void mCloseAllModuleWindows_ItemClick(object sender, ItemClickEventArgs e)
		{
			CloseAllWindows(WindowModuleKey);
		}

		private void mCloseAllIncidentWindows_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Unlike the module-wide close, this passes a fixed form key string, so only windows
			// registered under that key are closed.
			CloseAllWindows("Occurrences.OccurrencesListForm");
		}
		private void mTileItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			TileWindows();
		}
		private void mCascadeItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			CascadeWindows();
		}

		private void mHelpItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Occurrences module/OCCURRENCE LIFECYCLE.htm");
		}

		private void mHelpContentsItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ApplicationHelp.DisplayHelpContents(this);
		}

		private void ExecuteHandler(object sender, CommandEventArgs e)
		{
            // Both IDs are bound to list items, mReportTypeListItem for new and
            // mStandardEventsListItem for close. Storing the sender in Tag lets the controller see
            // which bar item, and so which list entry, raised the command.
            if (e.Command.ID == CommandLogicID.ModuleCreateNew || e.Command.ID == CommandLogicID.Occurrence_Close)
			{
				e.Command.Tag = sender;
			}
			// Every routed command, including the view commands, ends in the same controller call
			// with a null second argument.
			ListController.ExecuteCommand(e.Command, null);
		}

		private void UpdateHandler(object sender, CommandEventArgs e)
		{
			ListController.UpdateCommand(e.Command, null);
		}

        private void OpenMRUCommand_Execute(object sender, CommandEventArgs e)
        {
            // With an empty list the click is ignored before the cursor is changed.
            if (mMRUListItemAdapter.DataSourceEmpty) return;
            Cursor = Cursors.WaitCursor;
            // Only a BarListItem sender has an ItemIndex. For any other sender only the cursor is
            // switched and restored.
            if (sender is BarListItem)
            {
                BarListItem item = sender as BarListItem;
				// ItemIndex is the position of the clicked entry. The string at the same position
				// in Strings is passed as the record id to the MRU helper.
				string recID = mMRUListItem.Strings[item.ItemIndex];
				Controllers.Command_Helpers.MRUCommandHelper.OpenOccurrenceMRUItem(this, recID);
			}
            Cursor = Cursors.Default;
        }

		#region IListGrid Members

		public object Grid
		{		
			get 
			{
                // Relies on the constructor having added the OccurrenceListView as the panel's
                // first control. Any other first child makes this cast throw.
                return ((Views.OccurrenceListView) mListViewPanelControl.Controls[0]).GetGridControl();
			}
		}

		Condition IListGrid.SearchCondition
		{
			get { return ListController.ListViewController.SearchCondition; }
		}

        void IListGrid.GetRelationNames(object node, ArrayList names)
		{
			// Do nothing
		}

		#endregion

		#region IReportDataProvider Members
		
		int IReportDataProvider.DataContext
		{
			get {return 2;}
		}

		bool IReportDataProvider.EnableDesign
		{
			// Report design is enabled only when the authorisation manager allows the occurrence
			// report designer command.
			get { return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.Occurrence_ReportDesigner);}
		}

		ModuleKey IReportDataProvider.ModuleKey
		{
			get {return ModuleKey.Occurrences;}
		}

		public override string ModuleName
		{
			get {return "Occurrences"; }
		}

		ITypedList IReportDataProvider.ReportData
		{
		    get
		    {
                // Every row is wrapped in a new OccurrenceProxy built from the listed proxy. The
                // foreach cast throws if the list holds anything other than OccurrenceProxy.
                TypedList retVal = new TypedList(typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceProxy));
                IList list = ListController.ListViewController.Data;
                // With zero rows the typed list still gets exactly one entry: a proxy around a
                // freshly created Occurrence. For example, an empty search result yields a report
                // source with one blank record.
                if (list.Count > 0)
                {
                    foreach (OccurrenceProxy t in list)
                        retVal.Add(new OccurrenceProxy(t, true));
                }
                else
                {
                    Occurrence record = Occurrence.NewOccurrence();
                    retVal.Add(new OccurrenceProxy(record, true));
                }
                return retVal;
		    }
		}

	    public override void SetWindowName(string objectTitle, string formName)
		{
			base.SetWindowName(objectTitle,formName);
			// The base sets Text first. Tokens in braces are then resolved in place, so the window
			// title uses the customised terms.
			this.Text=TokenCustomiser.ResolveTokens(this.Text);
		}

		string IReportDataProvider.Text
		{
			get { return this.Text; }
		}

		#endregion
		
		public override string ListFormName 
		{
			// The "{Occurrences}" token is replaced with the customised plural before the name is
			// returned.
			get {return TokenCustomiser.ResolveTokens("{Occurrences} List");}
		}

		public BarListItemAdapter MRUItemAdapter
		{
			get{return mMRUListItemAdapter;}
		}
		/// <summary>
		/// Gets the label that serves as the Folder Location.
		/// </summary>
		public LabelControl CurrentLocationLabel
		{
			get{return mCurrentLocationLabelControl;}
		}

        public PopupMenu PopupMenu
        {
			get{return mOccurrencePopupMenu;}
        }

		public BarEditItem FetchProgressBar
		{
			get {return mFetchProgressBar;}
		}

		public BarItem FetchStatusItem
		{
			get {return mFetchStatusItem;}
		}

		public BarItem CancelFetchItem
		{
			get {return mCancelFetchItem;}
		}

        public override ModuleKeys WindowModuleKey
        {
            get { return ModuleKeys.Occurrences; }
        }

        #region IOccurrenceListForm Members

        public void ChangeRegister(int viewType)
        {
        }

        public string GetRegisterName(int viewType)
        {
            return ListController.GetRegisterName(viewType);
        }

        public BarItem AddVirtualFolderItem
        {
            get { return mNewMyFolderItem; }
        }

        public BarItem EditVirtualFolderItem
        {
            get { return mEditMyFolderItem; }
        }

        public BarItem DeleteVirtualFolderItem
        {
            get { return mDeleteFolderItem; }
        }

        public BarItem PublishVirtualFolderItem
        {
            get { return mPublishMyFolderItem; }
        }

        public BarItem AddSearchFolderItem
        {
            get { return mNewSearchFolderItem; }
        }

        public BarItem EditSearchFolderItem
        {
            get { return mEditSearchFolderItem; }
        }

        public BarItem DeleteSearchFolderItem
        {
            get { return mDeleteSearchFolderItem; }
        }

        public BarItem PublishSearchFolderItem
        {
            get { return mPublishSearchFolderItem; }
        }

        public BarItem EditSearchCriteriaItem
        {
            get { return mEditSearchCriteriaItem; }
        }

        public Dictionary<int, VirtualFolderAddRemoveCommandsSetupData> AddRemoveFolderCommandsDict
        {
            get
            {
                // Created on first access only, so every later caller receives the same dictionary
                // instance.
                if(mAddRemoveFolderRelatedItems==null)
                {
                    mAddRemoveFolderRelatedItems = new Dictionary<int, VirtualFolderAddRemoveCommandsSetupData>();
                    // The single entry is keyed by -1, the same value FolderContext returns. It
                    // pairs the add and remove record items with mCommandManager.
                    mAddRemoveFolderRelatedItems.Add(-1, new VirtualFolderAddRemoveCommandsSetupData(mAddRecordsItem, mRemoveRecordsFromMyFoldersItem, mCommandManager));
                }
                return mAddRemoveFolderRelatedItems;
            }
        }

        public PopupMenu SearchFolderPopupMenu{ get{return mSearchFoldersPopupMenu;}}

        public PopupMenu VirtualFolderPopupMenu { get { return mVirtualFoldersPopupMenu; } }

        public BarEditItem LoadViewItem
        {
            get{return mLoadViewItem;}
        }

        public void LoadView(UserViewInfo view)
        {
            ListController.LoadView(view);
        }


        public ArrayList GetCurrentView()
        {
            return ListController.GetCurrentViewInfo();
        }

        public bool Searching { get { return IsSearching; } }
        public Condition SearchCondition
        {
            get { return ListController.SearchCondition; }
            set { ListController.SearchCondition = value; }
        }

        public IFoldersView VirtualFoldersView { get { return mVirtualFoldersView; } }

        public IFoldersView SearchFoldersView { get { return mSearchFoldersView; } }

        public BusinessObjectSelection CurrentSelection{get{return ListController.Selection;}}

        public void Search()
        {
            ListController.Search();
        }

        public int FolderContext { get { return -1; } }

        public Type FolderObjectType { get { return typeof(OccurrenceFolder); } }

        public IWin32Window ParentWindow
        {
            get { return this; }
        }

        public ISettingsBase GetModuleSettings()
        {
            // Module settings come from the shared occurrences list cache, not from this form.
            return OccurrencesModule.OccurrencesModuleListCache.Settings;
        }

        public ISearchFolderProvider SearchFolderProvider{get;private set;}

        public IVirtualFolderProvider VirtualFolderProvider{get;private set;}

        public Views.IOccurrenceTaskPaneView TaskPaneView{get;private set;}

        #endregion

        private void ViewRepositoryLookupPopup(object sender, EventArgs e)
        {
            // Captures the lookup's value at the moment its dropdown opens.
            mViewEditValue = (sender as LookUpEdit).EditValue;
        }

        private void ViewRepositoryLookupClosed(object sender, ClosedEventArgs e)
        {
            // Nothing is loaded unless the popup closed normally. Even then LoadViewCommand runs
            // only when the editor value is the same object captured in ViewRepositoryLookupPopup.
            if (e.CloseMode == PopupCloseMode.Normal)
                if (mViewEditValue == (sender as LookUpEdit).EditValue)
                    LoadViewCommand.ExecuteCommand();
        }

        #region ICurrentViewProvider Members

        public UserViewInfo GetCurrentUserView()
        {
            return GetExistingUserView(null);
        }

        public UserViewInfo GetExistingUserView(string viewName)
        {
            // Returns null until both the repository lookup and the load-view bar item exist.
            if (mViewRepositoryLookup == null || mLoadViewItem == null) return null;
            // With a null name, the view is found by key: the bar item's EditValue matched against
            // the ID value member. With a name, it is found by the displayed Name. Either lookup
            // yields null when no row matches or the row is not a UserViewInfo.
            return viewName == null
                ? mViewRepositoryLookup.GetDataSourceRowByKeyValue(mLoadViewItem.EditValue) as UserViewInfo
                : mViewRepositoryLookup.GetDataSourceRowByDisplayValue(viewName) as UserViewInfo;

        }

        ModuleKey ICurrentViewProvider.ModuleKey
        {
            get { return ModuleKey.Occurrences; }
        }

        public IViewsListCache ViewsListCache
        {
            get { return OccurrencesModule.OccurrencesModuleListCache;}
        }

        #endregion

        public override void RefreshUserViews()
        {
            // Clearing the source first guarantees the next assignment is a change, even if
            // GetUserViewsList returns the same list object as before.
            mViewRepositoryLookup.DataSource = null;
            mViewRepositoryLookup.DataSource = ListController.GetUserViewsList();
        }

        protected override bool DoExecuteFilterForm(ref Condition condition, FieldDefCollection fields, AdvancedSearchHandler searchHandler)
        {
            // Opens the advanced search with this form as owner and the supplied field
            // definitions. The condition is updated through ref. The search handler is invoked as
            // the search action, and the two editor hooks let editors be adjusted as they are
            // created.
            return FilterForm.Execute(fields, ref condition, this, AdvancedSearchHelpRequested, searchHandler.Invoke, FilterForm_BeforeGetEditor, FilterForm_AfterGetEditor);
        }

        /// <summary>
        /// method hooked o the advanced search form, which occurs before each editor is created.
        /// </summary>
        private void FilterForm_BeforeGetEditor(SimpleFilter sender, GetEditorEventArgs e)
        {
            
        }

        /// <summary>
        /// event handler hooked to advanced seearch form. occurs after each editor is created. 
        /// sets the editor based on the database defintion as opposed to the advanced search defintion.
        /// </summary>
        private void FilterForm_AfterGetEditor(SimpleFilter sender, GetEditorEventArgs e)
        {
            // Only date-time editors are considered; any other editor is left as created.
            DateTimeEdit editor = e.Editor as DateTimeEdit;
            if (editor == null)  {return;}
            // The pattern needs "Occurrence." followed by "F" and exactly 32 lowercase hex digits,
            // and is not anchored. For "Occurrence.F" plus 32 digits from 0-9 and a-f, the group
            // captures the "F…" part. Uppercase hex digits do not match, so such fields keep their
            // date editor.
            var fieldMatch=Regex.Match(e.FieldName, @"Occurrence\.(?<elementName>F[0-9a-f]{32})");
            if(fieldMatch==null ||  fieldMatch.Success==false){return;}
            // Pulls out the named group, for example "F" plus the 32 digits, which is the name
            // used to look up the UI element.
            var elementName=fieldMatch.Result("${elementName}");
            // The element is looked up in the module list cache, so its definition decides the
            // editor, not the search definition.
            var uiElement = OccurrencesModule.OccurrencesModuleListCache.UIElementList.GetUIElementByName(elementName);
            // Only an element whose ControlType is exactly "TimeEdit" has the date editor replaced
            // by a GaelTimeEdit. Missing elements keep the original editor.
            if (uiElement!=null  && uiElement.ControlType == "TimeEdit")
            {
                e.Editor = new GaelTimeEdit();
            }
        }

        protected override void Dispose(bool disposing)
        {
			// The lookup handlers are detached only on an explicit dispose with an existing
			// container. A finaliser-driven call goes straight to the base.
			if(disposing && components != null)
			{
			    mViewRepositoryLookup.Closed -= ViewRepositoryLookupClosed;
                mViewRepositoryLookup.Popup -= ViewRepositoryLookupPopup;
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceListForm));
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mFileToolbar = new DevExpress.XtraBars.Bar();
            this.mNewOccurrenceLargeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mNewOccurrenceMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mReportTypeListItem = new DevExpress.XtraBars.BarListItem();
            this.mOpenOccurrencesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPrintToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPreviewToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mMainMenu = new DevExpress.XtraBars.Bar();
            this.mFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.mNewOccurrenceToolbarMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.mPrintMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPrintPreviewItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mReportDesignerItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mMRUListItem = new DevExpress.XtraBars.BarListItem();
            this.mCloseWindowItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mEditMenu = new DevExpress.XtraBars.BarSubItem();
            this.mSelectAllItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mDeleteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mViewMenu = new DevExpress.XtraBars.BarSubItem();
            this.mTaskPaneItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mFilerSummaryPanelItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mShowGroupByPanel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mSelectColumnsItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mRowAutoHeightItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLoadViewItem = new DevExpress.XtraBars.BarEditItem();
            this.mViewRepositoryLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mSaveViewLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mRenameViewMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteViewMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRefreshItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mRefreshMyActionsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mActionsMenu = new DevExpress.XtraBars.BarSubItem();
            this.mSearchItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAcceptOccurrencesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mCloseOccurrenceItem = new DevExpress.XtraBars.BarSubItem();
            this.mStandardEventsListItem = new DevExpress.XtraBars.BarListItem();
            this.mRejectOccurrencesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddNoteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddAttachmentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mViewPropertiesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mWindowMenu = new DevExpress.XtraBars.BarSubItem();
            this.mTileItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mCascadeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mCloseAllModuleWindows = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mCloseAllIncidentWindows = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mRecentWindowsItem = new DevExpress.XtraBars.BarListItem();
            this.mHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.mHelpItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mHelpContentsItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAboutItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mStatusBar = new DevExpress.XtraBars.Bar();
            this.mFetchStatusItem = new DevExpress.XtraBars.BarStaticItem();
            this.mCancelFetchItem = new DevExpress.XtraBars.BarButtonItem();
            this.mFetchProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.mViewToolbar = new DevExpress.XtraBars.Bar();
            this.mActionsToolbar = new DevExpress.XtraBars.Bar();
            this.mCloseOccurrenceToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mStandardEventsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mMindGeniusToolbar = new DevExpress.XtraBars.Bar();
            this.mMindGeniusItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mBarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mShowRejectedOccurrencesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mShowAcceptedOccurrencesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mNewMyFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditMyFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPublishMyFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mNewSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditSearchCriteriaItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPublishSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddRecordsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRemoveRecordsFromMyFoldersItem = new DevExpress.XtraBars.BarButtonItem();
            this.mLargeToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mLoadViewRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.NewOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Print = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Preview = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PrintUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PreviewUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DesignUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenMRUCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SelectAll = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleTaskPaneCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleFilterSummaryCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleGroupByCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ChooseColumnsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleRowAutoHeightCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RefreshList = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RefreshMyActions = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.LaunchFilterBuilderCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AcceptOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CloseOccurrenceUpdateOnlyCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CloseOccurrenceCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RejectOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddAttachmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ViewPropertiesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.LaunchMindGeniusCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mOccurrencePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            this.mCaptionTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mHintTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mVirtualFoldersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mSearchFoldersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mViewsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.LoadViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SaveViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RenameViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).BeginInit();
            this.mSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNewOccurrenceMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mViewRepositoryLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLoadViewRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrencePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mVirtualFoldersPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSearchFoldersPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mLargeNavBarImages
            // 
            this.mLargeNavBarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLargeNavBarImages.ImageStream")));
            this.mLargeNavBarImages.Images.SetKeyName(0, "search_24_x_24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(1, "my_searches_24x24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(2, "my_folders_24x24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(3, "my_actions_24x24.bmp");
            // 
            // mSplitContainerControl
            // 
            this.mSplitContainerControl.Location = new System.Drawing.Point(0, 61);
            this.mSplitContainerControl.Size = new System.Drawing.Size(787, 481);
            // 
            // mListViewPanelControl
            // 
            this.mListViewPanelControl.Size = new System.Drawing.Size(584, 438);
            // 
            // mCurrentLocationLabelControl
            // 
            this.mCurrentLocationLabelControl.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mCurrentLocationLabelControl.Size = new System.Drawing.Size(580, 39);
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.AllowMoveBarOnToolbar = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.AllowShowToolbarsPopup = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mFileToolbar,
            this.mMainMenu,
            this.mStatusBar,
            this.mViewToolbar,
            this.mActionsToolbar,
            this.mMindGeniusToolbar});
            this.mBarManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("dbfa9cc7-e636-43f8-ac0e-3bae2a3076b7")),
            new DevExpress.XtraBars.BarManagerCategory("View", new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b")),
            new DevExpress.XtraBars.BarManagerCategory("IncidentActions", new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f")),
            new DevExpress.XtraBars.BarManagerCategory("Window", new System.Guid("565f8b57-7efc-4411-b5c2-59f6a31ae3d2")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("f0c57679-df51-4144-9bff-55db1258a447")),
            new DevExpress.XtraBars.BarManagerCategory("MindGenius", new System.Guid("e83ba522-9cd9-4f4c-bb3f-b1288185f20a"))});
            this.mBarManager.Controller = this.mBarAndDockingController;
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mToolbarImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFileMenu,
            this.mNewOccurrenceToolbarMenuItem,
            this.mViewMenu,
            this.mActionsMenu,
            this.mEditMenu,
            this.mFetchStatusItem,
            this.mCancelFetchItem,
            this.mFetchProgressBar,
            this.mNewOccurrenceLargeItem,
            this.mWindowMenu,
            this.mHelpMenu,
            this.mOpenOccurrencesItem,
            this.mPrintToolbarItem,
            this.mPrintMenuItem,
            this.mPrintPreviewItem,
            this.mReportDesignerItem,
            this.mMRUListItem,
            this.mCloseWindowItem,
            this.mDeleteItem,
            this.mSelectAllItem,
            this.mTaskPaneItem,
            this.mFilerSummaryPanelItem,
            this.mShowGroupByPanel,
            this.mSelectColumnsItem,
            this.mRowAutoHeightItem,
            this.mShowRejectedOccurrencesItem,
            this.mRefreshItem,
            this.mAcceptOccurrencesItem,
            this.mRejectOccurrencesItem,
            this.mAddNoteItem,
            this.mAddAttachmentItem,
            this.mViewPropertiesItem,
            this.mTileItem,
            this.mCascadeItem,
            this.mCloseAllModuleWindows,
            this.mCloseAllIncidentWindows,
            this.mHelpItem,
            this.mHelpContentsItem,
            this.mAboutItem,
            this.mSearchItem,
            this.mRecentWindowsItem,
            this.mMindGeniusItem,
            this.mShowAcceptedOccurrencesItem,
            this.mReportTypeListItem,
            this.mPreviewToolbarItem,
            this.mRefreshMyActionsItem,
            this.mNewMyFolderItem,
            this.mEditMyFolderItem,
            this.mDeleteFolderItem,
            this.mPublishMyFolderItem,
            this.mNewSearchFolderItem,
            this.mEditSearchFolderItem,
            this.mEditSearchCriteriaItem,
            this.mPublishSearchFolderItem,
            this.mDeleteSearchFolderItem,
            this.mAddRecordsItem,
            this.mRemoveRecordsFromMyFoldersItem,
            this.mLoadViewItem,
            this.mSaveViewLargeButtonItem,
            this.mRenameViewMenuItem,
            this.mDeleteViewMenuItem,
            this.mCloseOccurrenceItem,
            this.mStandardEventsListItem,
            this.mCloseOccurrenceToolbarItem});
            this.mBarManager.LargeImages = this.mLargeToolbarImages;
            this.mBarManager.MainMenu = this.mMainMenu;
            this.mBarManager.MaxItemId = 89;
            this.mBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.mLoadViewRepositoryItem,
            this.repositoryItemTextEdit1,
            this.mViewRepositoryLookup});
            this.mBarManager.StatusBar = this.mStatusBar;
            // 
            // mFileToolbar
            // 
            this.mFileToolbar.BarName = "Tools";
            this.mFileToolbar.DockCol = 0;
            this.mFileToolbar.DockRow = 1;
            this.mFileToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mFileToolbar.FloatLocation = new System.Drawing.Point(75, 145);
            this.mFileToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mNewOccurrenceLargeItem),
            new LinkPersistInfo(this.mOpenOccurrencesItem),
            new LinkPersistInfo(this.mPrintToolbarItem),
            new LinkPersistInfo(this.mPreviewToolbarItem)});
            this.mFileToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mFileToolbar.OptionsBar.DisableCustomization = true;
            this.mFileToolbar.OptionsBar.DrawDragBorder = false;
            this.mFileToolbar.Text = "Toolbar";
            // 
            // mNewOccurrenceLargeItem
            // 
            this.mNewOccurrenceLargeItem.ActAsDropDown = true;
            this.mNewOccurrenceLargeItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mNewOccurrenceLargeItem.Caption = "New";
            this.mNewOccurrenceLargeItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mNewOccurrenceLargeItem.DropDownControl = this.mNewOccurrenceMenu;
            this.mNewOccurrenceLargeItem.Id = 26;
            this.mNewOccurrenceLargeItem.ImageIndex = 26;
            this.mNewOccurrenceLargeItem.LargeImageIndex = 27;
            this.mNewOccurrenceLargeItem.Name = "mNewOccurrenceLargeItem";
            this.mNewOccurrenceLargeItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mNewOccurrenceLargeItem, "Create a new {Occurrence}");
            mCaptionTokenCustomiser.SetTokenFormat(this.mNewOccurrenceLargeItem, null);
            // 
            // mNewOccurrenceMenu
            // 
            this.mNewOccurrenceMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mReportTypeListItem)});
            this.mNewOccurrenceMenu.Manager = this.mBarManager;
            this.mNewOccurrenceMenu.Name = "mNewOccurrenceMenu";
            // 
            // mReportTypeListItem
            // 
            this.mReportTypeListItem.Caption = "Report Types";
            this.mReportTypeListItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mReportTypeListItem, this.NewOccurrence);
            this.mReportTypeListItem.Id = 67;
            this.mReportTypeListItem.Name = "mReportTypeListItem";
            this.mReportTypeListItem.ShowNumbers = true;
            mHintTokenCustomiser.SetTokenFormat(this.mReportTypeListItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mReportTypeListItem, null);
            // 
            // mOpenOccurrencesItem
            // 
            this.mOpenOccurrencesItem.Caption = "&Open...";
            this.mOpenOccurrencesItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mOpenOccurrencesItem, this.OpenOccurrence);
            this.mOpenOccurrencesItem.Hint = "Open the details of selected Occurrence(s)";
            this.mOpenOccurrencesItem.Id = 30;
            this.mOpenOccurrencesItem.ImageIndex = 27;
            this.mOpenOccurrencesItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O))));
            this.mOpenOccurrencesItem.LargeImageIndex = 28;
            this.mOpenOccurrencesItem.Name = "mOpenOccurrencesItem";
            this.mOpenOccurrencesItem.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mOpenOccurrencesItem, "Open the details of selected {Occurrences}");
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mOpenOccurrencesItem, null);
            // 
            // mPrintToolbarItem
            // 
            this.mPrintToolbarItem.Caption = "Print";
            this.mPrintToolbarItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mPrintToolbarItem, this.Print);
            this.mPrintToolbarItem.Hint = "Print";
            this.mPrintToolbarItem.Id = 31;
            this.mPrintToolbarItem.ImageIndex = 2;
            this.mPrintToolbarItem.LargeImageIndex = 2;
            this.mPrintToolbarItem.Name = "mPrintToolbarItem";
            this.mPrintToolbarItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mPrintToolbarItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mPrintToolbarItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mPrintToolbarItem, null);
            // 
            // mPreviewToolbarItem
            // 
            this.mPreviewToolbarItem.Caption = "Preview";
            this.mPreviewToolbarItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mPreviewToolbarItem, this.Preview);
            this.mPreviewToolbarItem.Id = 68;
            this.mPreviewToolbarItem.ImageIndex = 3;
            this.mPreviewToolbarItem.LargeImageIndex = 3;
            this.mPreviewToolbarItem.Name = "mPreviewToolbarItem";
            this.mPreviewToolbarItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            // 
            // mMainMenu
            // 
            this.mMainMenu.BarName = "Main menu";
            this.mMainMenu.DockCol = 0;
            this.mMainMenu.DockRow = 0;
            this.mMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mFileMenu),
            new LinkPersistInfo(this.mEditMenu),
            new LinkPersistInfo(this.mViewMenu),
            new LinkPersistInfo(this.mActionsMenu),
            new LinkPersistInfo(this.mWindowMenu),
            new LinkPersistInfo(this.mHelpMenu)});
            this.mMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.mMainMenu.OptionsBar.DisableCustomization = true;
            this.mMainMenu.OptionsBar.DrawDragBorder = false;
            this.mMainMenu.OptionsBar.MultiLine = true;
            this.mMainMenu.OptionsBar.UseWholeRow = true;
            this.mMainMenu.Text = "Main menu";
            // 
            // mFileMenu
            // 
            this.mFileMenu.Caption = "&File";
            this.mFileMenu.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mFileMenu.Id = 1;
            this.mFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mNewOccurrenceToolbarMenuItem),
            new LinkPersistInfo(this.mOpenOccurrencesItem,true),
            new LinkPersistInfo(this.mPrintMenuItem,true),
            new LinkPersistInfo(this.mPrintPreviewItem),
            new LinkPersistInfo(this.mReportDesignerItem),
            new LinkPersistInfo(this.mMRUListItem,true),
            new LinkPersistInfo(this.mCloseWindowItem,true)});
            this.mFileMenu.Name = "mFileMenu";
            mHintTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            // 
            // mNewOccurrenceToolbarMenuItem
            // 
            this.mNewOccurrenceToolbarMenuItem.Caption = "&New";
            this.mNewOccurrenceToolbarMenuItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mNewOccurrenceToolbarMenuItem.Hint = "Create new occurrence";
            this.mNewOccurrenceToolbarMenuItem.Id = 6;
            this.mNewOccurrenceToolbarMenuItem.ImageIndex = 26;
            this.mNewOccurrenceToolbarMenuItem.LargeImageIndex = 27;
            this.mNewOccurrenceToolbarMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mReportTypeListItem)});
            this.mNewOccurrenceToolbarMenuItem.Name = "mNewOccurrenceToolbarMenuItem";
            mHintTokenCustomiser.SetTokenFormat(this.mNewOccurrenceToolbarMenuItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mNewOccurrenceToolbarMenuItem, null);
            // 
            // mPrintMenuItem
            // 
            this.mPrintMenuItem.Caption = "&Print...";
            this.mPrintMenuItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mPrintMenuItem, this.PrintUI);
            this.mPrintMenuItem.Hint = "Print";
            this.mPrintMenuItem.Id = 32;
            this.mPrintMenuItem.ImageIndex = 2;
            this.mPrintMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P))));
            this.mPrintMenuItem.LargeImageIndex = 0;
            this.mPrintMenuItem.Name = "mPrintMenuItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            // 
            // mPrintPreviewItem
            // 
            this.mPrintPreviewItem.Caption = "P&rint Preview...";
            this.mPrintPreviewItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mPrintPreviewItem, this.PreviewUI);
            this.mPrintPreviewItem.Hint = "Print Preview";
            this.mPrintPreviewItem.Id = 33;
            this.mPrintPreviewItem.ImageIndex = 3;
            this.mPrintPreviewItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2))));
            this.mPrintPreviewItem.LargeImageIndex = 3;
            this.mPrintPreviewItem.Name = "mPrintPreviewItem";
            this.mPrintPreviewItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mPrintPreviewItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mPrintPreviewItem, null);
            // 
            // mReportDesignerItem
            // 
            this.mReportDesignerItem.Caption = "R&eport Designer";
            this.mReportDesignerItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mReportDesignerItem, this.DesignUI);
            this.mReportDesignerItem.Hint = "Report Designer";
            this.mReportDesignerItem.Id = 34;
            this.mReportDesignerItem.Name = "mReportDesignerItem";
            mHintTokenCustomiser.SetTokenFormat(this.mReportDesignerItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mReportDesignerItem, null);
            // 
            // mMRUListItem
            // 
            this.mMRUListItem.Caption = "Occurrences";
            this.mMRUListItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCommandManager.SetCommand(this.mMRUListItem, this.OpenMRUCommand);
            this.mMRUListItem.Id = 35;
            this.mMRUListItem.Name = "mMRUListItem";
            mHintTokenCustomiser.SetTokenFormat(this.mMRUListItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mMRUListItem, null);
            // 
            // mCloseWindowItem
            // 
            this.mCloseWindowItem.Caption = "&Close Window";
            this.mCloseWindowItem.CategoryGuid = new System.Guid("c71cbb16-523d-429c-b9b7-3e3d4e10c0b0");
            this.mCloseWindowItem.Hint = "Close this window";
            this.mCloseWindowItem.Id = 36;
            this.mCloseWindowItem.ImageIndex = 4;
            this.mCloseWindowItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4))));
            this.mCloseWindowItem.LargeImageIndex = 4;
            this.mCloseWindowItem.Name = "mCloseWindowItem";
            mHintTokenCustomiser.SetTokenFormat(this.mCloseWindowItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mCloseWindowItem, null);
            this.mCloseWindowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseWindowItem_ItemClick);
            // 
            // mEditMenu
            // 
            this.mEditMenu.Caption = "&Edit";
            this.mEditMenu.CategoryGuid = new System.Guid("dbfa9cc7-e636-43f8-ac0e-3bae2a3076b7");
            this.mEditMenu.Id = 21;
            this.mEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mSelectAllItem),
            new LinkPersistInfo(this.mDeleteItem,true)});
            this.mEditMenu.Name = "mEditMenu";
            mHintTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            // 
            // mSelectAllItem
            // 
            this.mSelectAllItem.Caption = "Select &All";
            this.mSelectAllItem.CategoryGuid = new System.Guid("dbfa9cc7-e636-43f8-ac0e-3bae2a3076b7");
            this.mCommandManager.SetCommand(this.mSelectAllItem, this.SelectAll);
            this.mSelectAllItem.Hint = "Select all the records in the grid";
            this.mSelectAllItem.Id = 38;
            this.mSelectAllItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A))));
            this.mSelectAllItem.Name = "mSelectAllItem";
            mHintTokenCustomiser.SetTokenFormat(this.mSelectAllItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mSelectAllItem, null);
            // 
            // mDeleteItem
            // 
            this.mDeleteItem.Caption = "&Delete";
            this.mDeleteItem.CategoryGuid = new System.Guid("dbfa9cc7-e636-43f8-ac0e-3bae2a3076b7");
            this.mCommandManager.SetCommand(this.mDeleteItem, this.DeleteOccurrence);
            this.mDeleteItem.Hint = "Delete the selected records";
            this.mDeleteItem.Id = 37;
            this.mDeleteItem.ImageIndex = 28;
            this.mDeleteItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
            this.mDeleteItem.LargeImageIndex = 29;
            this.mDeleteItem.Name = "mDeleteItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mDeleteItem, null);
            // 
            // mViewMenu
            // 
            this.mViewMenu.Caption = "&View";
            this.mViewMenu.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mViewMenu.Id = 14;
            this.mViewMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mTaskPaneItem),
            new LinkPersistInfo(this.mFilerSummaryPanelItem),
            new LinkPersistInfo(this.mShowGroupByPanel),
            new LinkPersistInfo(this.mSelectColumnsItem,true),
            new LinkPersistInfo(this.mRowAutoHeightItem),
            new LinkPersistInfo(this.mLoadViewItem,true),
            new LinkPersistInfo(this.mSaveViewLargeButtonItem),
            new LinkPersistInfo(this.mRenameViewMenuItem),
            new LinkPersistInfo(this.mDeleteViewMenuItem),
            new LinkPersistInfo(this.mRefreshItem,true),
            new LinkPersistInfo(this.mRefreshMyActionsItem)});
            this.mViewMenu.Name = "mViewMenu";
            mHintTokenCustomiser.SetTokenFormat(this.mViewMenu, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mViewMenu, null);
            // 
            // mTaskPaneItem
            // 
            this.mTaskPaneItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mTaskPaneItem.Caption = "&Task Pane";
            this.mTaskPaneItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mCommandManager.SetCommand(this.mTaskPaneItem, this.ToggleTaskPaneCommand);
            this.mTaskPaneItem.Hint = "Show or hide the Task Pane";
            this.mTaskPaneItem.Id = 39;
            this.mTaskPaneItem.ImageIndex = 6;
            this.mTaskPaneItem.LargeImageIndex = 6;
            this.mTaskPaneItem.Name = "mTaskPaneItem";
            mHintTokenCustomiser.SetTokenFormat(this.mTaskPaneItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mTaskPaneItem, null);
            // 
            // mFilerSummaryPanelItem
            // 
            this.mFilerSummaryPanelItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mFilerSummaryPanelItem.Caption = "&Filter Summary Panel";
            this.mFilerSummaryPanelItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mCommandManager.SetCommand(this.mFilerSummaryPanelItem, this.ToggleFilterSummaryCommand);
            this.mFilerSummaryPanelItem.Hint = "Show or hide the Filter Summary Panel";
            this.mFilerSummaryPanelItem.Id = 40;
            this.mFilerSummaryPanelItem.ImageIndex = 7;
            this.mFilerSummaryPanelItem.LargeImageIndex = 7;
            this.mFilerSummaryPanelItem.Name = "mFilerSummaryPanelItem";
            mHintTokenCustomiser.SetTokenFormat(this.mFilerSummaryPanelItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mFilerSummaryPanelItem, null);
            // 
            // mShowGroupByPanel
            // 
            this.mShowGroupByPanel.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mShowGroupByPanel.Caption = "Show &Group By Panel";
            this.mShowGroupByPanel.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mCommandManager.SetCommand(this.mShowGroupByPanel, this.ToggleGroupByCommand);
            this.mShowGroupByPanel.Hint = "Toggles the Group By panel on/off.";
            this.mShowGroupByPanel.Id = 41;
            this.mShowGroupByPanel.ImageIndex = 8;
            this.mShowGroupByPanel.LargeImageIndex = 8;
            this.mShowGroupByPanel.Name = "mShowGroupByPanel";
            this.mShowGroupByPanel.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mShowGroupByPanel, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mShowGroupByPanel, null);
            // 
            // mSelectColumnsItem
            // 
            this.mSelectColumnsItem.Caption = "Select &Columns...";
            this.mSelectColumnsItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mCommandManager.SetCommand(this.mSelectColumnsItem, this.ChooseColumnsCommand);
            this.mSelectColumnsItem.Hint = "Select the columns t be shown in the grid";
            this.mSelectColumnsItem.Id = 45;
            this.mSelectColumnsItem.ImageIndex = 11;
            this.mSelectColumnsItem.LargeImageIndex = 11;
            this.mSelectColumnsItem.Name = "mSelectColumnsItem";
            mHintTokenCustomiser.SetTokenFormat(this.mSelectColumnsItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mSelectColumnsItem, null);
            // 
            // mRowAutoHeightItem
            // 
            this.mRowAutoHeightItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mRowAutoHeightItem.Caption = "Row &Auto Height";
            this.mRowAutoHeightItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mCommandManager.SetCommand(this.mRowAutoHeightItem, this.ToggleRowAutoHeightCommand);
            this.mRowAutoHeightItem.Hint = "Adjusts the row height automatically on a \'best fit\' basis.";
            this.mRowAutoHeightItem.Id = 46;
            this.mRowAutoHeightItem.ImageIndex = 12;
            this.mRowAutoHeightItem.LargeImageIndex = 12;
            this.mRowAutoHeightItem.Name = "mRowAutoHeightItem";
            this.mRowAutoHeightItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mRowAutoHeightItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mRowAutoHeightItem, null);
            // 
            // mLoadViewItem
            // 
            this.mLoadViewItem.Caption = "&Load View";
            this.mViewsCommandManager.SetCommand(this.mLoadViewItem, this.LoadViewCommand);
            this.mLoadViewItem.Edit = this.mViewRepositoryLookup;
            this.mLoadViewItem.Id = 82;
            this.mLoadViewItem.Name = "mLoadViewItem";
            mHintTokenCustomiser.SetTokenFormat(this.mLoadViewItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mLoadViewItem, null);
            // 
            // mViewRepositoryLookup
            // 
            this.mViewRepositoryLookup.AutoHeight = false;
            this.mViewRepositoryLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mViewRepositoryLookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new LookUpColumnInfo("Name", "Name")});
            this.mViewRepositoryLookup.DisplayMember = "Name";
            this.mViewRepositoryLookup.Name = "mViewRepositoryLookup";
            this.mViewRepositoryLookup.NullText = "";
            this.mViewRepositoryLookup.ShowFooter = false;
            this.mViewRepositoryLookup.ShowHeader = false;
            this.mViewRepositoryLookup.ValueMember = "ID";
            // 
            // mSaveViewLargeButtonItem
            // 
            this.mSaveViewLargeButtonItem.Caption = "&Save View...";
            this.mViewsCommandManager.SetCommand(this.mSaveViewLargeButtonItem, this.SaveViewCommand);
            this.mSaveViewLargeButtonItem.Id = 83;
            this.mSaveViewLargeButtonItem.ImageIndex = 9;
            this.mSaveViewLargeButtonItem.LargeImageIndex = 9;
            this.mSaveViewLargeButtonItem.Name = "mSaveViewLargeButtonItem";
            this.mSaveViewLargeButtonItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mSaveViewLargeButtonItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mSaveViewLargeButtonItem, null);
            // 
            // mRenameViewMenuItem
            // 
            this.mRenameViewMenuItem.Caption = "&Rename View...";
            this.mViewsCommandManager.SetCommand(this.mRenameViewMenuItem, this.RenameViewCommand);
            this.mRenameViewMenuItem.Id = 84;
            this.mRenameViewMenuItem.Name = "mRenameViewMenuItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mRenameViewMenuItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mRenameViewMenuItem, null);
            // 
            // mDeleteViewMenuItem
            // 
            this.mDeleteViewMenuItem.Caption = "&Delete View...";
            this.mViewsCommandManager.SetCommand(this.mDeleteViewMenuItem, this.DeleteViewCommand);
            this.mDeleteViewMenuItem.Id = 85;
            this.mDeleteViewMenuItem.Name = "mDeleteViewMenuItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteViewMenuItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mDeleteViewMenuItem, null);
            // 
            // mRefreshItem
            // 
            this.mRefreshItem.Caption = "Re&fresh";
            this.mRefreshItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mCommandManager.SetCommand(this.mRefreshItem, this.RefreshList);
            this.mRefreshItem.Id = 48;
            this.mRefreshItem.ImageIndex = 13;
            this.mRefreshItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.mRefreshItem.LargeImageIndex = 13;
            this.mRefreshItem.Name = "mRefreshItem";
            mHintTokenCustomiser.SetTokenFormat(this.mRefreshItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mRefreshItem, null);
            // 
            // mRefreshMyActionsItem
            // 
            this.mRefreshMyActionsItem.Caption = "Refresh &My Actions";
            this.mRefreshMyActionsItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mCommandManager.SetCommand(this.mRefreshMyActionsItem, this.RefreshMyActions);
            this.mRefreshMyActionsItem.Id = 69;
            this.mRefreshMyActionsItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.mRefreshMyActionsItem.Name = "mRefreshMyActionsItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mRefreshMyActionsItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mRefreshMyActionsItem, null);
            // 
            // mActionsMenu
            // 
            this.mActionsMenu.Caption = "&Actions";
            this.mActionsMenu.CategoryGuid = new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f");
            this.mActionsMenu.Id = 15;
            this.mActionsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mSearchItem,true),
            new LinkPersistInfo(this.mAcceptOccurrencesItem,true),
            new LinkPersistInfo(this.mCloseOccurrenceItem),
            new LinkPersistInfo(this.mRejectOccurrencesItem),
            new LinkPersistInfo(this.mAddNoteItem,true),
            new LinkPersistInfo(this.mAddAttachmentItem),
            new LinkPersistInfo(this.mViewPropertiesItem)});
            this.mActionsMenu.Name = "mActionsMenu";
            mHintTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            // 
            // mSearchItem
            // 
            this.mSearchItem.Caption = "&Search...";
            this.mSearchItem.CategoryGuid = new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f");
            this.mCommandManager.SetCommand(this.mSearchItem, this.LaunchFilterBuilderCommand);
            this.mSearchItem.Hint = "Configure the search to be performed";
            this.mSearchItem.Id = 62;
            this.mSearchItem.ImageIndex = 14;
            this.mSearchItem.LargeImageIndex = 14;
            this.mSearchItem.Name = "mSearchItem";
            mHintTokenCustomiser.SetTokenFormat(this.mSearchItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mSearchItem, null);
            // 
            // mAcceptOccurrencesItem
            // 
            this.mAcceptOccurrencesItem.Caption = "&Accept";
            this.mAcceptOccurrencesItem.CategoryGuid = new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f");
            this.mCommandManager.SetCommand(this.mAcceptOccurrencesItem, this.AcceptOccurrence);
            this.mAcceptOccurrencesItem.Hint = "Accept the selected record(s)";
            this.mAcceptOccurrencesItem.Id = 49;
            this.mAcceptOccurrencesItem.ImageIndex = 29;
            this.mAcceptOccurrencesItem.LargeImageIndex = 30;
            this.mAcceptOccurrencesItem.Name = "mAcceptOccurrencesItem";
            this.mAcceptOccurrencesItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mAcceptOccurrencesItem, "{Accept} the selected record(s)");
            mCaptionTokenCustomiser.SetTokenFormat(this.mAcceptOccurrencesItem, "{Accept}");
            // 
            // mCloseOccurrenceItem
            // 
            this.mCloseOccurrenceItem.Caption = "&Close";
            this.mCommandManager.SetCommand(this.mCloseOccurrenceItem, this.CloseOccurrenceUpdateOnlyCommand);
            this.mCloseOccurrenceItem.Id = 86;
            this.mCloseOccurrenceItem.ImageIndex = 42;
            this.mCloseOccurrenceItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mStandardEventsListItem)});
            this.mCloseOccurrenceItem.Name = "mCloseOccurrenceItem";
            mHintTokenCustomiser.SetTokenFormat(this.mCloseOccurrenceItem, "{Accept} and {Close} the selected record.");
            mCaptionTokenCustomiser.SetTokenFormat(this.mCloseOccurrenceItem, "{Close}");
            // 
            // mStandardEventsListItem
            // 
            this.mStandardEventsListItem.Caption = "Standard Events";
            this.mCommandManager.SetCommand(this.mStandardEventsListItem, this.CloseOccurrenceCommand);
            this.mStandardEventsListItem.Id = 87;
            this.mStandardEventsListItem.Name = "mStandardEventsListItem";
            mHintTokenCustomiser.SetTokenFormat(this.mStandardEventsListItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mStandardEventsListItem, null);
            // 
            // mRejectOccurrencesItem
            // 
            this.mRejectOccurrencesItem.Caption = "&Reject";
            this.mRejectOccurrencesItem.CategoryGuid = new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f");
            this.mCommandManager.SetCommand(this.mRejectOccurrencesItem, this.RejectOccurrence);
            this.mRejectOccurrencesItem.Hint = "Reject the selected record(s)";
            this.mRejectOccurrencesItem.Id = 50;
            this.mRejectOccurrencesItem.ImageIndex = 30;
            this.mRejectOccurrencesItem.LargeImageIndex = 31;
            this.mRejectOccurrencesItem.Name = "mRejectOccurrencesItem";
            this.mRejectOccurrencesItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mRejectOccurrencesItem, "{Reject} the selected record(s)");
            mCaptionTokenCustomiser.SetTokenFormat(this.mRejectOccurrencesItem, "{Reject}");
            // 
            // mAddNoteItem
            // 
            this.mAddNoteItem.Caption = "&New Note";
            this.mAddNoteItem.CategoryGuid = new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f");
            this.mCommandManager.SetCommand(this.mAddNoteItem, this.AddNoteCommand);
            this.mAddNoteItem.Hint = "Add a note to the selected record.";
            this.mAddNoteItem.Id = 51;
            this.mAddNoteItem.ImageIndex = 17;
            this.mAddNoteItem.LargeImageIndex = 17;
            this.mAddNoteItem.Name = "mAddNoteItem";
            this.mAddNoteItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            // 
            // mAddAttachmentItem
            // 
            this.mAddAttachmentItem.Caption = "New &Attachment...";
            this.mAddAttachmentItem.CategoryGuid = new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f");
            this.mCommandManager.SetCommand(this.mAddAttachmentItem, this.AddAttachmentCommand);
            this.mAddAttachmentItem.Hint = "Attach a file to the selected record.";
            this.mAddAttachmentItem.Id = 52;
            this.mAddAttachmentItem.ImageIndex = 18;
            this.mAddAttachmentItem.LargeImageIndex = 18;
            this.mAddAttachmentItem.Name = "mAddAttachmentItem";
            this.mAddAttachmentItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            // 
            // mViewPropertiesItem
            // 
            this.mViewPropertiesItem.Caption = "Add/Edit &Properties...";
            this.mViewPropertiesItem.CategoryGuid = new System.Guid("1dd9f9a6-4101-4f08-ab53-9e5eb2a1b49f");
            this.mCommandManager.SetCommand(this.mViewPropertiesItem, this.ViewPropertiesCommand);
            this.mViewPropertiesItem.Hint = "Opens the Properties of this Record.";
            this.mViewPropertiesItem.Id = 53;
            this.mViewPropertiesItem.ImageIndex = 19;
            this.mViewPropertiesItem.LargeImageIndex = 19;
            this.mViewPropertiesItem.Name = "mViewPropertiesItem";
            this.mViewPropertiesItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mViewPropertiesItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mViewPropertiesItem, null);
            // 
            // mWindowMenu
            // 
            this.mWindowMenu.Caption = "&Window";
            this.mWindowMenu.CategoryGuid = new System.Guid("565f8b57-7efc-4411-b5c2-59f6a31ae3d2");
            this.mWindowMenu.Id = 27;
            this.mWindowMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mTileItem),
            new LinkPersistInfo(this.mCascadeItem),
            new LinkPersistInfo(this.mCloseAllModuleWindows,true),
            new LinkPersistInfo(this.mCloseAllIncidentWindows),
            new LinkPersistInfo(this.mRecentWindowsItem,true)});
            this.mWindowMenu.Name = "mWindowMenu";
            mHintTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            // 
            // mTileItem
            // 
            this.mTileItem.Caption = "&Tile";
            this.mTileItem.CategoryGuid = new System.Guid("565f8b57-7efc-4411-b5c2-59f6a31ae3d2");
            this.mTileItem.Hint = "Tile the windows";
            this.mTileItem.Id = 54;
            this.mTileItem.ImageIndex = 20;
            this.mTileItem.LargeImageIndex = 20;
            this.mTileItem.Name = "mTileItem";
            mHintTokenCustomiser.SetTokenFormat(this.mTileItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mTileItem, null);
            this.mTileItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mTileItem_ItemClick);
            // 
            // mCascadeItem
            // 
            this.mCascadeItem.Caption = "&Cascade";
            this.mCascadeItem.CategoryGuid = new System.Guid("565f8b57-7efc-4411-b5c2-59f6a31ae3d2");
            this.mCascadeItem.Hint = "Cascade the windows";
            this.mCascadeItem.Id = 55;
            this.mCascadeItem.ImageIndex = 21;
            this.mCascadeItem.LargeImageIndex = 21;
            this.mCascadeItem.Name = "mCascadeItem";
            mHintTokenCustomiser.SetTokenFormat(this.mCascadeItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mCascadeItem, null);
            this.mCascadeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCascadeItem_ItemClick);
            // 
            // mCloseAllModuleWindows
            // 
            this.mCloseAllModuleWindows.Caption = "Close &All Module Windows";
            this.mCloseAllModuleWindows.CategoryGuid = new System.Guid("565f8b57-7efc-4411-b5c2-59f6a31ae3d2");
            this.mCloseAllModuleWindows.Hint = "Close all the windows in this module";
            this.mCloseAllModuleWindows.Id = 56;
            this.mCloseAllModuleWindows.ImageIndex = 22;
            this.mCloseAllModuleWindows.LargeImageIndex = 22;
            this.mCloseAllModuleWindows.Name = "mCloseAllModuleWindows";
            mHintTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindows, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindows, null);
            this.mCloseAllModuleWindows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseAllModuleWindows_ItemClick);
            // 
            // mCloseAllIncidentWindows
            // 
            this.mCloseAllIncidentWindows.Caption = "Close All {Occurrence} &List Windows";
            this.mCloseAllIncidentWindows.CategoryGuid = new System.Guid("565f8b57-7efc-4411-b5c2-59f6a31ae3d2");
            this.mCloseAllIncidentWindows.Hint = "Close all {Occurrence} List windows";
            this.mCloseAllIncidentWindows.Id = 57;
            this.mCloseAllIncidentWindows.Name = "mCloseAllIncidentWindows";
            mHintTokenCustomiser.SetTokenFormat(this.mCloseAllIncidentWindows, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mCloseAllIncidentWindows, "Close All {Occurrence} &List Windows");
            this.mCloseAllIncidentWindows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseAllIncidentWindows_ItemClick);
            // 
            // mRecentWindowsItem
            // 
            this.mRecentWindowsItem.Caption = "Windows";
            this.mRecentWindowsItem.CategoryGuid = new System.Guid("565f8b57-7efc-4411-b5c2-59f6a31ae3d2");
            this.mRecentWindowsItem.Id = 63;
            this.mRecentWindowsItem.Name = "mRecentWindowsItem";
            mHintTokenCustomiser.SetTokenFormat(this.mRecentWindowsItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mRecentWindowsItem, null);
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.Caption = "&Help";
            this.mHelpMenu.CategoryGuid = new System.Guid("f0c57679-df51-4144-9bff-55db1258a447");
            this.mHelpMenu.Id = 28;
            this.mHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mHelpItem),
            new LinkPersistInfo(this.mHelpContentsItem),
            new LinkPersistInfo(this.mAboutItem,true)});
            this.mHelpMenu.Name = "mHelpMenu";
            mHintTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            // 
            // mHelpItem
            // 
            this.mHelpItem.Caption = "&Help...";
            this.mHelpItem.CategoryGuid = new System.Guid("f0c57679-df51-4144-9bff-55db1258a447");
            this.mHelpItem.Id = 59;
            this.mHelpItem.ImageIndex = 23;
            this.mHelpItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.mHelpItem.LargeImageIndex = 23;
            this.mHelpItem.Name = "mHelpItem";
            mHintTokenCustomiser.SetTokenFormat(this.mHelpItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mHelpItem, null);
            this.mHelpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpItem_ItemClick);
            // 
            // mHelpContentsItem
            // 
            this.mHelpContentsItem.Caption = "&Contents && Index...";
            this.mHelpContentsItem.CategoryGuid = new System.Guid("f0c57679-df51-4144-9bff-55db1258a447");
            this.mHelpContentsItem.Id = 60;
            this.mHelpContentsItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1))));
            this.mHelpContentsItem.Name = "mHelpContentsItem";
            mHintTokenCustomiser.SetTokenFormat(this.mHelpContentsItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mHelpContentsItem, null);
            this.mHelpContentsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpContentsItem_ItemClick);
            // 
            // mAboutItem
            // 
            this.mAboutItem.Caption = "&About";
            this.mAboutItem.CategoryGuid = new System.Guid("f0c57679-df51-4144-9bff-55db1258a447");
            this.mAboutItem.Id = 61;
            this.mAboutItem.Name = "mAboutItem";
            mHintTokenCustomiser.SetTokenFormat(this.mAboutItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mAboutItem, null);
            this.mAboutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAboutItem_ItemClick);
            // 
            // mStatusBar
            // 
            this.mStatusBar.BarName = "Status bar";
            this.mStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.mStatusBar.DockCol = 0;
            this.mStatusBar.DockRow = 0;
            this.mStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.mStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mFetchStatusItem),
            new LinkPersistInfo(this.mCancelFetchItem),
            new LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.mFetchProgressBar, "", false, true, true, 86)});
            this.mStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.mStatusBar.OptionsBar.DrawDragBorder = false;
            this.mStatusBar.OptionsBar.UseWholeRow = true;
            this.mStatusBar.Text = "Status bar";
            // 
            // mFetchStatusItem
            // 
            this.mFetchStatusItem.Id = 23;
            this.mFetchStatusItem.Name = "mFetchStatusItem";
            this.mFetchStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            mCaptionTokenCustomiser.SetTokenFormat(this.mFetchStatusItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mFetchStatusItem, null);
            // 
            // mCancelFetchItem
            // 
            this.mCancelFetchItem.Caption = "Cancel";
            this.mCancelFetchItem.Id = 24;
            this.mCancelFetchItem.Name = "mCancelFetchItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mCancelFetchItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mCancelFetchItem, null);
            // 
            // mFetchProgressBar
            // 
            this.mFetchProgressBar.Edit = this.repositoryItemProgressBar1;
            this.mFetchProgressBar.EditHeight = 10;
            this.mFetchProgressBar.EditValue = 0;
            this.mFetchProgressBar.Id = 25;
            this.mFetchProgressBar.Name = "mFetchProgressBar";
            mHintTokenCustomiser.SetTokenFormat(this.mFetchProgressBar, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mFetchProgressBar, null);
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // mViewToolbar
            // 
            this.mViewToolbar.BarName = "Views";
            this.mViewToolbar.DockCol = 1;
            this.mViewToolbar.DockRow = 1;
            this.mViewToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mViewToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.mLoadViewItem, "", false, true, true, 153),
            new LinkPersistInfo(this.mSaveViewLargeButtonItem),
            new LinkPersistInfo(this.mShowGroupByPanel),
            new LinkPersistInfo(this.mRowAutoHeightItem)});
            this.mViewToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mViewToolbar.OptionsBar.DisableCustomization = true;
            this.mViewToolbar.OptionsBar.DrawDragBorder = false;
            this.mViewToolbar.Text = "Custom 5";
            // 
            // mActionsToolbar
            // 
            this.mActionsToolbar.BarName = "Actions";
            this.mActionsToolbar.DockCol = 2;
            this.mActionsToolbar.DockRow = 1;
            this.mActionsToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mActionsToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mAcceptOccurrencesItem),
            new LinkPersistInfo(this.mCloseOccurrenceToolbarItem),
            new LinkPersistInfo(this.mRejectOccurrencesItem),
            new LinkPersistInfo(this.mAddNoteItem),
            new LinkPersistInfo(this.mAddAttachmentItem),
            new LinkPersistInfo(this.mViewPropertiesItem)});
            this.mActionsToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mActionsToolbar.OptionsBar.DrawDragBorder = false;
            this.mActionsToolbar.OptionsBar.DrawSizeGrip = true;
            this.mActionsToolbar.Text = "Custom 6";
            // 
            // mCloseOccurrenceToolbarItem
            // 
            this.mCloseOccurrenceToolbarItem.ActAsDropDown = true;
            this.mCloseOccurrenceToolbarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mCloseOccurrenceToolbarItem.Caption = "&Close Occurrence";
            this.mCommandManager.SetCommand(this.mCloseOccurrenceToolbarItem, this.CloseOccurrenceUpdateOnlyCommand);
            this.mCloseOccurrenceToolbarItem.DropDownControl = this.mStandardEventsPopupMenu;
            this.mCloseOccurrenceToolbarItem.Hint = "{Close}";
            this.mCloseOccurrenceToolbarItem.Id = 88;
            this.mCloseOccurrenceToolbarItem.ImageIndex = 41;
            this.mCloseOccurrenceToolbarItem.LargeImageIndex = 34;
            this.mCloseOccurrenceToolbarItem.Name = "mCloseOccurrenceToolbarItem";
            this.mCloseOccurrenceToolbarItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mCloseOccurrenceToolbarItem, "{Close} as a Standard Event.");
            mCaptionTokenCustomiser.SetTokenFormat(this.mCloseOccurrenceToolbarItem, "{Close} as a Standard Event.");
            // 
            // mStandardEventsPopupMenu
            // 
            this.mStandardEventsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mStandardEventsListItem)});
            this.mStandardEventsPopupMenu.Manager = this.mBarManager;
            this.mStandardEventsPopupMenu.Name = "mStandardEventsPopupMenu";
            // 
            // mMindGeniusToolbar
            // 
            this.mMindGeniusToolbar.BarName = "MindGenius";
            this.mMindGeniusToolbar.DockCol = 3;
            this.mMindGeniusToolbar.DockRow = 1;
            this.mMindGeniusToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMindGeniusToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mMindGeniusItem)});
            this.mMindGeniusToolbar.OptionsBar.DrawDragBorder = false;
            this.mMindGeniusToolbar.Text = "Custom 7";
            // 
            // mMindGeniusItem
            // 
            this.mMindGeniusItem.Caption = "&Open MindGenius";
            this.mMindGeniusItem.CategoryGuid = new System.Guid("e83ba522-9cd9-4f4c-bb3f-b1288185f20a");
            this.mCommandManager.SetCommand(this.mMindGeniusItem, this.LaunchMindGeniusCommand);
            this.mMindGeniusItem.Glyph = ((System.Drawing.Image)(resources.GetObject("mMindGeniusItem.Glyph")));
            this.mMindGeniusItem.Hint = "Launch MindGenius";
            this.mMindGeniusItem.Id = 65;
            this.mMindGeniusItem.ImageIndex = 24;
            this.mMindGeniusItem.Name = "mMindGeniusItem";
            this.mMindGeniusItem.ShowCaptionOnBar = false;
            mHintTokenCustomiser.SetTokenFormat(this.mMindGeniusItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mMindGeniusItem, null);
            // 
            // mBarAndDockingController
            // 
            this.mBarAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(787, 61);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 542);
            this.barDockControlBottom.Size = new System.Drawing.Size(787, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 61);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 481);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(787, 61);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 481);
            // 
            // mToolbarImages
            // 
            this.mToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImages.ImageStream")));
            this.mToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mToolbarImages.Images.SetKeyName(0, "ICS-C-001 New.bmp");
            this.mToolbarImages.Images.SetKeyName(1, "ICS-C-002 Open.bmp");
            this.mToolbarImages.Images.SetKeyName(2, "ICS-C-003 Print.bmp");
            this.mToolbarImages.Images.SetKeyName(3, "ICS-C-004 Print Preview.bmp");
            this.mToolbarImages.Images.SetKeyName(4, "ICS-C-009 Close Window.bmp");
            this.mToolbarImages.Images.SetKeyName(5, "ICS-C-008 Delete.bmp");
            this.mToolbarImages.Images.SetKeyName(6, "ICS-C-027 Show Hide Task Pane.bmp");
            this.mToolbarImages.Images.SetKeyName(7, "ICS-C-028 Show Hide Filter Summary Panel.bmp");
            this.mToolbarImages.Images.SetKeyName(8, "ICS-C-029 Show Hide Group by Panel.bmp");
            this.mToolbarImages.Images.SetKeyName(9, "ICS-C-030 Save View.bmp");
            this.mToolbarImages.Images.SetKeyName(10, "ICS-C-031 Delete View.bmp");
            this.mToolbarImages.Images.SetKeyName(11, "ICS-C-033 Select Columns.bmp");
            this.mToolbarImages.Images.SetKeyName(12, "ICS-C-032 Auto-Height.bmp");
            this.mToolbarImages.Images.SetKeyName(13, "ICS-C-035 Refresh Data.bmp");
            this.mToolbarImages.Images.SetKeyName(14, "ICS-C-011 Search.bmp");
            this.mToolbarImages.Images.SetKeyName(15, "ICS-C-048 Sort Ascending.bmp");
            this.mToolbarImages.Images.SetKeyName(16, "ICS-C-047 Sort Descending.bmp");
            this.mToolbarImages.Images.SetKeyName(17, "ICS-C-036 Add Note.bmp");
            this.mToolbarImages.Images.SetKeyName(18, "ICS-C-053 Add Attachment.bmp");
            this.mToolbarImages.Images.SetKeyName(19, "ICS-C-037 View Edit Properties.bmp");
            this.mToolbarImages.Images.SetKeyName(20, "ICS-C-012 Arrange Windows tile.bmp");
            this.mToolbarImages.Images.SetKeyName(21, "ICS-C-013 Cascade Windows.bmp");
            this.mToolbarImages.Images.SetKeyName(22, "ICS-C-014 Close Window Group.bmp");
            this.mToolbarImages.Images.SetKeyName(23, "ICS-C-015 Help.bmp");
            this.mToolbarImages.Images.SetKeyName(24, "ICS-C-70 Launch MindGenius.bmp");
            this.mToolbarImages.Images.SetKeyName(25, "ICO-C-001_24.png");
            this.mToolbarImages.Images.SetKeyName(26, "ICO-C-002.bmp");
            this.mToolbarImages.Images.SetKeyName(27, "ICO-C-003.bmp");
            this.mToolbarImages.Images.SetKeyName(28, "ICO-C-004.bmp");
            this.mToolbarImages.Images.SetKeyName(29, "ICO-C-005.bmp");
            this.mToolbarImages.Images.SetKeyName(30, "ICO-C-006.bmp");
            this.mToolbarImages.Images.SetKeyName(31, "ICO-C-007.bmp");
            this.mToolbarImages.Images.SetKeyName(32, "ICO-C-008.bmp");
            this.mToolbarImages.Images.SetKeyName(33, "ICS-C-038 Edit Search Folder Filter Criteria.bmp");
            this.mToolbarImages.Images.SetKeyName(34, "ICS-C-039 Edit Search Folder.bmp");
            this.mToolbarImages.Images.SetKeyName(35, "ICS-C-040 New Search Folder.bmp");
            this.mToolbarImages.Images.SetKeyName(36, "ICS-C-041 Delete Search Folder.bmp");
            this.mToolbarImages.Images.SetKeyName(37, "ICS-C-042 New \'My\' Folder.bmp");
            this.mToolbarImages.Images.SetKeyName(38, "ICS-C-043 Edit \'My\' Folder.bmp");
            this.mToolbarImages.Images.SetKeyName(39, "ICS-C-044 Delete \'My\' Folder.bmp");
            this.mToolbarImages.Images.SetKeyName(40, "Folder_Published_by_me_16_x_16.bmp");
            this.mToolbarImages.Images.SetKeyName(41, "ICN-C-005.bmp");
            this.mToolbarImages.Images.SetKeyName(42, "standard_event_2_16.bmp");
            // 
            // mShowRejectedOccurrencesItem
            // 
            this.mShowRejectedOccurrencesItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mShowRejectedOccurrencesItem.Caption = "Show R&ejected Occcurrences?";
            this.mShowRejectedOccurrencesItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mShowRejectedOccurrencesItem.Id = 47;
            this.mShowRejectedOccurrencesItem.Name = "mShowRejectedOccurrencesItem";
            mHintTokenCustomiser.SetTokenFormat(this.mShowRejectedOccurrencesItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mShowRejectedOccurrencesItem, null);
            // 
            // mShowAcceptedOccurrencesItem
            // 
            this.mShowAcceptedOccurrencesItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mShowAcceptedOccurrencesItem.Caption = "Show &Accepted Occurrences?";
            this.mShowAcceptedOccurrencesItem.CategoryGuid = new System.Guid("ee3a045f-00b0-451d-a38a-08c301f7128b");
            this.mShowAcceptedOccurrencesItem.Id = 66;
            this.mShowAcceptedOccurrencesItem.Name = "mShowAcceptedOccurrencesItem";
            mHintTokenCustomiser.SetTokenFormat(this.mShowAcceptedOccurrencesItem, null);
            mCaptionTokenCustomiser.SetTokenFormat(this.mShowAcceptedOccurrencesItem, null);
            // 
            // mNewMyFolderItem
            // 
            this.mNewMyFolderItem.Caption = "&New Folder...";
            this.mNewMyFolderItem.Id = 70;
            this.mNewMyFolderItem.ImageIndex = 37;
            this.mNewMyFolderItem.Name = "mNewMyFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mNewMyFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mNewMyFolderItem, null);
            // 
            // mEditMyFolderItem
            // 
            this.mEditMyFolderItem.Caption = "&Edit Folder...";
            this.mEditMyFolderItem.Id = 71;
            this.mEditMyFolderItem.ImageIndex = 38;
            this.mEditMyFolderItem.Name = "mEditMyFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mEditMyFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mEditMyFolderItem, null);
            // 
            // mDeleteFolderItem
            // 
            this.mDeleteFolderItem.Caption = "&Delete Folder";
            this.mDeleteFolderItem.Id = 72;
            this.mDeleteFolderItem.ImageIndex = 39;
            this.mDeleteFolderItem.Name = "mDeleteFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mDeleteFolderItem, null);
            // 
            // mPublishMyFolderItem
            // 
            this.mPublishMyFolderItem.Caption = "&Publish Folder...";
            this.mPublishMyFolderItem.Id = 73;
            this.mPublishMyFolderItem.ImageIndex = 40;
            this.mPublishMyFolderItem.Name = "mPublishMyFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mPublishMyFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mPublishMyFolderItem, null);
            // 
            // mNewSearchFolderItem
            // 
            this.mNewSearchFolderItem.Caption = "&New Search Folder...";
            this.mNewSearchFolderItem.Id = 74;
            this.mNewSearchFolderItem.ImageIndex = 34;
            this.mNewSearchFolderItem.Name = "mNewSearchFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mNewSearchFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mNewSearchFolderItem, null);
            // 
            // mEditSearchFolderItem
            // 
            this.mEditSearchFolderItem.Caption = "&Edit Search Folder...";
            this.mEditSearchFolderItem.Id = 75;
            this.mEditSearchFolderItem.ImageIndex = 34;
            this.mEditSearchFolderItem.Name = "mEditSearchFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mEditSearchFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mEditSearchFolderItem, null);
            // 
            // mEditSearchCriteriaItem
            // 
            this.mEditSearchCriteriaItem.Caption = "Edit &Search Criteria";
            this.mEditSearchCriteriaItem.Id = 76;
            this.mEditSearchCriteriaItem.ImageIndex = 33;
            this.mEditSearchCriteriaItem.Name = "mEditSearchCriteriaItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mEditSearchCriteriaItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mEditSearchCriteriaItem, null);
            // 
            // mPublishSearchFolderItem
            // 
            this.mPublishSearchFolderItem.Caption = "&Publish Search Folder...";
            this.mPublishSearchFolderItem.Id = 77;
            this.mPublishSearchFolderItem.ImageIndex = 40;
            this.mPublishSearchFolderItem.Name = "mPublishSearchFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mPublishSearchFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mPublishSearchFolderItem, null);
            // 
            // mDeleteSearchFolderItem
            // 
            this.mDeleteSearchFolderItem.Caption = "&Delete Search Folder";
            this.mDeleteSearchFolderItem.Id = 78;
            this.mDeleteSearchFolderItem.ImageIndex = 39;
            this.mDeleteSearchFolderItem.Name = "mDeleteSearchFolderItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteSearchFolderItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mDeleteSearchFolderItem, null);
            // 
            // mAddRecordsItem
            // 
            this.mAddRecordsItem.Caption = "Add Records to \'My &Folder\'";
            this.mAddRecordsItem.Id = 79;
            this.mAddRecordsItem.Name = "mAddRecordsItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mAddRecordsItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mAddRecordsItem, null);
            // 
            // mRemoveRecordsFromMyFoldersItem
            // 
            this.mRemoveRecordsFromMyFoldersItem.Caption = "R&emove Records from \'My Folder\'";
            this.mRemoveRecordsFromMyFoldersItem.Id = 80;
            this.mRemoveRecordsFromMyFoldersItem.Name = "mRemoveRecordsFromMyFoldersItem";
            mCaptionTokenCustomiser.SetTokenFormat(this.mRemoveRecordsFromMyFoldersItem, null);
            mHintTokenCustomiser.SetTokenFormat(this.mRemoveRecordsFromMyFoldersItem, null);
            // 
            // mLargeToolbarImages
            // 
            this.mLargeToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLargeToolbarImages.ImageStream")));
            this.mLargeToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mLargeToolbarImages.Images.SetKeyName(0, "ICS-C-001 New.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(1, "ICS-C-002 Open.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(2, "ICS-C-003 Print.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(3, "ICS-C-004 Print Preview.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(4, "ICS-C-009 Close Window.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(5, "ICS-C-008 Delete.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(6, "ICS-C-027 Show Hide Task Pane.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(7, "ICS-C-028 Show Hide Filter Summary Panel.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(8, "ICS-C-029 Show Hide Group by Panel.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(9, "ICS-C-030 Save View.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(10, "ICS-C-031 Delete View.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(11, "ICS-C-033 Select Columns.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(12, "ICS-C-032 Auto Height.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(13, "ICS-C-035 Refresh Data.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(14, "ICS-C-011 Search.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(15, "ICS-C-048 Sort Ascending.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(16, "ICS-C-047 Sort Descending.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(17, "ICS-C-036 Add Note.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(18, "ICS-C-053 Add Attachment.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(19, "ICS-C-037 View Edit Properties.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(20, "ICS-C-012 Arrange Windows tile.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(21, "ICS-C-013 Cascade Windows.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(22, "ICS-C-014 Close Window Group.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(23, "ICS-C-015 Help.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(24, "ICS-C-70 Launch MindGenius.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(25, "ICO-C-001_24.png");
            this.mLargeToolbarImages.Images.SetKeyName(26, "ICO-C-001.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(27, "ICO-C-002.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(28, "ICO-C-003.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(29, "ICO-C-004.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(30, "ICO-C-005.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(31, "ICO-C-006.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(32, "ICO-C-007.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(33, "ICN-C-005.gif");
            this.mLargeToolbarImages.Images.SetKeyName(34, "standard_event_2_24.bmp");
            // 
            // mLoadViewRepositoryItem
            // 
            this.mLoadViewRepositoryItem.AutoHeight = false;
            this.mLoadViewRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mLoadViewRepositoryItem.Name = "mLoadViewRepositoryItem";
            this.mLoadViewRepositoryItem.NullText = "";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.NewOccurrence,
            this.OpenOccurrence,
            this.AcceptOccurrence,
            this.RejectOccurrence,
            this.DeleteOccurrence,
            this.SelectAll,
            this.RefreshList,
            this.PrintUI,
            this.PreviewUI,
            this.DesignUI,
            this.Print,
            this.Preview,
            this.ChooseColumnsCommand,
            this.ToggleTaskPaneCommand,
            this.ToggleFilterSummaryCommand,
            this.ToggleGroupByCommand,
            this.ToggleRowAutoHeightCommand,
            this.AddNoteCommand,
            this.AddAttachmentCommand,
            this.ViewPropertiesCommand,
            this.LaunchFilterBuilderCommand,
            this.OpenMRUCommand,
            this.RefreshMyActions,
            this.LaunchMindGeniusCommand,
            this.CloseOccurrenceCommand,
            this.CloseOccurrenceUpdateOnlyCommand});
            // 
            // NewOccurrence
            // 
            this.NewOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModuleCreateNew;
            this.NewOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenOccurrence
            // 
            this.OpenOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModuleOpen;
            this.OpenOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.OpenOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Print
            // 
            this.Print.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModulePrint;
            this.Print.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Print.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Preview
            // 
            this.Preview.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModulePreview;
            this.Preview.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Preview.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PrintUI
            // 
            this.PrintUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModulePrintUI;
            this.PrintUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PrintUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PreviewUI
            // 
            this.PreviewUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModulePreviewUI;
            this.PreviewUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PreviewUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DesignUI
            // 
            this.DesignUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModuleDesignUI;
            this.DesignUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DesignUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenMRUCommand
            // 
            this.OpenMRUCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.OpenMRUCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMRUCommand_Execute);
            // 
            // SelectAll
            // 
            this.SelectAll.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_SelectAll;
            this.SelectAll.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SelectAll.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteOccurrence
            // 
            this.DeleteOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModuleDelete;
            this.DeleteOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleTaskPaneCommand
            // 
            this.ToggleTaskPaneCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_ShowTaskPane;
            this.ToggleTaskPaneCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleTaskPaneCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleFilterSummaryCommand
            // 
            this.ToggleFilterSummaryCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_ShowFilterPane;
            this.ToggleFilterSummaryCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleFilterSummaryCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleGroupByCommand
            // 
            this.ToggleGroupByCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_ShowGroupBy;
            this.ToggleGroupByCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleGroupByCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ChooseColumnsCommand
            // 
            this.ChooseColumnsCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_SelectColumns;
            this.ChooseColumnsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ChooseColumnsCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleRowAutoHeightCommand
            // 
            this.ToggleRowAutoHeightCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_ShowAutoHeight;
            this.ToggleRowAutoHeightCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleRowAutoHeightCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RefreshList
            // 
            this.RefreshList.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModuleRefresh;
            this.RefreshList.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RefreshList.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RefreshMyActions
            // 
            this.RefreshMyActions.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_RefreshMyActions;
            this.RefreshMyActions.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RefreshMyActions.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // LaunchFilterBuilderCommand
            // 
            this.LaunchFilterBuilderCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ModuleLaunchAdvancedSearch;
            this.LaunchFilterBuilderCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.LaunchFilterBuilderCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AcceptOccurrence
            // 
            this.AcceptOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Accept;
            this.AcceptOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AcceptOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // CloseOccurrenceUpdateOnlyCommand
            // 
            this.CloseOccurrenceUpdateOnlyCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Close;
            this.CloseOccurrenceUpdateOnlyCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // CloseOccurrenceCommand
            // 
            this.CloseOccurrenceCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Close;
            this.CloseOccurrenceCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.CloseOccurrenceCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RejectOccurrence
            // 
            this.RejectOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Reject;
            this.RejectOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RejectOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddNoteCommand
            // 
            this.AddNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_AddNote;
            this.AddNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddAttachmentCommand
            // 
            this.AddAttachmentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_AddAttachment;
            this.AddAttachmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddAttachmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ViewPropertiesCommand
            // 
            this.ViewPropertiesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_ViewProperties;
            this.ViewPropertiesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ViewPropertiesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // LaunchMindGeniusCommand
            // 
            this.LaunchMindGeniusCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_LaunchMindGenius;
            this.LaunchMindGeniusCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.LaunchMindGeniusCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mOccurrencePopupMenu
            // 
            this.mOccurrencePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mOpenOccurrencesItem),
            new LinkPersistInfo(this.mAcceptOccurrencesItem),
            new LinkPersistInfo(this.mCloseOccurrenceItem),
            new LinkPersistInfo(this.mRejectOccurrencesItem),
            new LinkPersistInfo(this.mAddNoteItem,true),
            new LinkPersistInfo(this.mAddAttachmentItem),
            new LinkPersistInfo(this.mViewPropertiesItem),
            new LinkPersistInfo(this.mAddRecordsItem),
            new LinkPersistInfo(this.mRemoveRecordsFromMyFoldersItem),
            new LinkPersistInfo(this.mDeleteItem,true)});
            this.mOccurrencePopupMenu.Manager = this.mBarManager;
            this.mOccurrencePopupMenu.Name = "mOccurrencePopupMenu";
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // mCaptionTokenCustomiser
            // 
            this.mCaptionTokenCustomiser.PropertyName = "Caption";
            // 
            // mHintTokenCustomiser
            // 
            this.mHintTokenCustomiser.PropertyName = "Hint";
            // 
            // mVirtualFoldersPopupMenu
            // 
            this.mVirtualFoldersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mNewMyFolderItem),
            new LinkPersistInfo(this.mEditMyFolderItem),
            new LinkPersistInfo(this.mPublishMyFolderItem),
            new LinkPersistInfo(this.mDeleteFolderItem)});
            this.mVirtualFoldersPopupMenu.Manager = this.mBarManager;
            this.mVirtualFoldersPopupMenu.Name = "mVirtualFoldersPopupMenu";
            // 
            // mSearchFoldersPopupMenu
            // 
            this.mSearchFoldersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new LinkPersistInfo(this.mNewSearchFolderItem),
            new LinkPersistInfo(this.mEditSearchFolderItem),
            new LinkPersistInfo(this.mEditSearchCriteriaItem),
            new LinkPersistInfo(this.mPublishSearchFolderItem),
            new LinkPersistInfo(this.mDeleteSearchFolderItem)});
            this.mSearchFoldersPopupMenu.Manager = this.mBarManager;
            this.mSearchFoldersPopupMenu.Name = "mSearchFoldersPopupMenu";
            // 
            // mViewsCommandManager
            // 
            this.mViewsCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.SaveViewCommand,
            this.LoadViewCommand,
            this.DeleteViewCommand,
            this.RenameViewCommand});
            // 
            // LoadViewCommand
            // 
            this.LoadViewCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Views_Load;
            this.LoadViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.LoadViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // SaveViewCommand
            // 
            this.SaveViewCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Views_Save;
            this.SaveViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SaveViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RenameViewCommand
            // 
            this.RenameViewCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Views_Rename;
            this.RenameViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RenameViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteViewCommand
            // 
            this.DeleteViewCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Views_Delete;
            this.DeleteViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OccurrenceListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 567);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.MyActionsVisible = true;
            this.Name = "OccurrenceListForm";
            this.Text = "Occurrences - Q-Pulse";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.mSplitContainerControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).EndInit();
            this.mSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNewOccurrenceMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mViewRepositoryLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLoadViewRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrencePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mVirtualFoldersPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSearchFoldersPopupMenu)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}

}
