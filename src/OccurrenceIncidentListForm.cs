/*
 * Runs a DevExpress-based Windows Forms list window for occurrence incidents that holds a large
 * designer-built set of menus, toolbars, popup menus, command managers and commands, plus one
 * selection object per grid context. The constructor builds the designer components first, then
 * sets up the recent-items adapter, the token customisers, the views, the search and virtual
 * folder providers, the commands, the cancel shortcut, the recent-items data source and finally
 * the lookups. The view lookup saves its edit value when its popup opens. When the popup then
 * closes normally with that same value object still in place, it runs the load-view command.
 */
#region Using declarations

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails;

#endregion


namespace OblaVo.Bacchus.Windows.Occurrences
{
	public partial class OccurrenceIncidentListForm : BaseListForm, IReportDataProvider, IListGrid, IIncidentListForm
	{
		/// <summary>
		/// Binds the recently used incidents list to mRecentIncidentsItem, showing each entry's
		/// DisplayName and using its Key as the value. It is readonly and set once in the
		/// constructor, after InitializeComponent has created mRecentIncidentsItem.
		/// </summary>
		private readonly OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter mMRUListItemAdapter;
		private NavBarControl mNavBarControl;

		private OblaVo.Bacchus.Common.Windows.Folders.FoldersView mVirtualFoldersView;
		private OblaVo.Bacchus.Common.Windows.Folders.FoldersView mSearchFoldersView;

		private OblaVo.Bacchus.Windows.Occurrences.Controllers.IncidentListFormController mListFormController;
		/// <summary>
		/// Holds the view lookup's EditValue as it was when the popup last opened, and starts as
		/// null. ViewRepositoryLookupClosed compares it with the value at close to decide whether
		/// to run LoadViewCommand. It keeps the last saved value until the next popup replaces it.
		/// </summary>
		private object mViewEditValue;

		/// <summary>
		/// Maps an int key to the setup data for the virtual-folder add and remove commands.
		/// </summary>
		private Dictionary<int, VirtualFolderAddRemoveCommandsSetupData> mAddRemoveRelatedItemInfo;

		#region 'Designer fields

		/// <summary>
		/// Container for the designer-created components that need disposing along with the form.
		/// </summary>
		private IContainer components;
		private Bar mMainMenu;
		private Bar mStatusBar;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		/// <summary>
		/// Protected rather than private, so forms derived from this one can reach the bar manager
		/// and toolbar directly.
		/// </summary>
		protected BarManager mBarManager;
		protected Bar mToolbar;
		private BarStaticItem mFetchStatusItem;
		private BarButtonItem mCancelFetchItem;
		private BarEditItem mFetchProgressItem;
		private RepositoryItemProgressBar mPagingProgressBar;
		private BarSubItem mFileMenu;
		private BarSubItem mEditMenu;
		private BarButtonItem mExitItem;
		private BarSubItem mViewMenu;
		private BarLargeButtonItem mNewIncidentItem;
		private BarLargeButtonItem mLargePrintItem;
		private BarLargeButtonItem mPreviewItem;
		private BarButtonItem mPrintMenuItem;
		private BarButtonItem mReportDesignerMenuItem;
		private BarButtonItem mSelectAllMenuItem;
		private BarButtonItem mDeleteRecordMenuItem;
		private BarSubItem mActionsMenu;
		private BarSubItem mWindowMenu;
		private BarSubItem mHelpMenu;
		private BarButtonItem mSearchMenuItem;
		private BarButtonItem mCloseIncidentMenuItem;
		private BarButtonItem mCompleteStageMenuItem;
		private BarButtonItem mCompleteActionMenuITem;
		private BarButtonItem mReopenIncidentItem;
		private BarButtonItem mReopenStageMenuItem;
		private BarLargeButtonItem mAddNoteItem;
		private BarLargeButtonItem mAddAttachmentItem;
		private BarLargeButtonItem mIncidentPropertiesItem;
		private BarButtonItem mRiskAssessmentTemplatesMenuItem;
		private BarButtonItem mRenameViewMenuItem;
		private BarButtonItem mDeleteViewMenuItem;
		private BarButtonItem mSelectColumnsMenuItem;
		private BarButtonItem mRefreshMenuItem;
		private BarButtonItem mTileMenuItem;
		private BarButtonItem mCascadeMenuItem;
		private BarButtonItem mCloseAllModuleWindowsMenuItem;
		private BarButtonItem mCloseAllIncidentListWindowsMenuItem;
		private BarButtonItem mHelpMenuItem;
		private BarButtonItem mHelpContentsAndIndexMenuItem;
		private BarButtonItem mAboutMenuItem;
		private Bar mMindgeniusToolbar;
		private BarLargeButtonItem mLargeLaunchMindgeniusItem;
		private BarListItem mReportTypeListItem;
		private BarLargeButtonItem mOpenItem;
		private BarListItem mRecentIncidentsItem;
		private BarLargeButtonItem mTaskPaneItem;
		private BarLargeButtonItem mFilterSummaryItem;
		private BarLargeButtonItem mGroupByPanelItem;
		private BarEditItem mLoadViewItem;
		private RepositoryItemLookUpEdit mViewRepositoryLookup;
		private BarLargeButtonItem mSaveViewItem;
		private BarLargeButtonItem mRowAutoHeightItem;
		private Bar mViewToolbar;
		/// <summary>
		/// One of several CommandManager fields declared here. Each has its own Command fields and
		/// popup menus beside it, so a command belongs to whichever manager the designer wired it
		/// to.
		/// </summary>
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command NewIncident;
		private OblaVo.Bacchus.CommandsCore.Command OpenIncident;
		private OblaVo.Bacchus.CommandsCore.Command DeleteIncident;
		private OblaVo.Bacchus.CommandsCore.Command CloseIncident;
		private OblaVo.Bacchus.CommandsCore.Command ReopenIncident;
		private OblaVo.Bacchus.CommandsCore.Command Exit;
		private OblaVo.Bacchus.CommandsCore.Command RefreshList;
		private OblaVo.Bacchus.CommandsCore.Command ViewOccurrences;
		private OblaVo.Bacchus.CommandsCore.Command SelectAll;
		private OblaVo.Bacchus.CommandsCore.Command EditRiskAssessmentTemplates;
		private ImageList mLargeToolbarImages;
		private OblaVo.Bacchus.CommandsCore.Command PrintUI;
		private OblaVo.Bacchus.CommandsCore.Command PreviewUI;
		private OblaVo.Bacchus.CommandsCore.Command DesignUI;
		private OblaVo.Bacchus.CommandsCore.Command Print;
		private OblaVo.Bacchus.CommandsCore.Command Preview;
		private BarLargeButtonItem mPreviewToolbarItem;
		private OblaVo.Bacchus.CommandsCore.Command ChooseColumnsCommand;
		private OblaVo.Bacchus.CommandsCore.Command ToggleTaskPaneCommand;
		private OblaVo.Bacchus.CommandsCore.Command ToggleGroupByCommand;
		private OblaVo.Bacchus.CommandsCore.Command ToggleRowAutoHeightCommand;
		private OblaVo.Bacchus.CommandsCore.Command ToggleFilterSummaryCommand;
		private PopupMenu mIncidentPopupMenu;
		private OblaVo.Bacchus.CommandsCore.CommandManager mOccurrencesCommandManager;
		private PopupMenu mOccurrencesPopupMenu;
		private BarButtonItem mOpenIncidentItem;
		private BarButtonItem mCloseRecordItem;
		private BarButtonItem mReopenRecordItem;
		private BarButtonItem mAddOccurrenceItem;
		private BarButtonItem mAssociateOccurrenceItem;
		private BarButtonItem mNewNoteItem;
		private BarButtonItem mNewAttachmentItem;
		private PopupMenu mStagesPopupMenu;
		private PopupMenu mActionsPopupMenu;
		private PopupMenu mFindingsContextMenu;
		private PopupMenu mTeamMembersContextMenu;
		private BarButtonItem mAddEditPropertiesItem;
		private BarButtonItem mAddRecordsItem;
		private BarButtonItem mRemoveRecordsFromMyFoldersItem;
		private BarButtonItem mDeleteIncidentItem;
		private OblaVo.Bacchus.CommandsCore.Command OpenOccurrenceCommand;
		private BarButtonItem mOpenOccurrenceItem;
		private OblaVo.Bacchus.CommandsCore.Command TransferOccurrence;
		private OblaVo.Bacchus.CommandsCore.Command DissasociateOccurrence;
		private OblaVo.Bacchus.CommandsCore.Command DeleteOccurrence;
		private BarButtonItem mTransferOccurrenceItem;
		private BarButtonItem mDissociateOccurrenceItem;
		private BarButtonItem mDeleteOccurrenceItem;
		private BarButtonItem mCompleteStageItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mStagesCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command CloseStage;
		private OblaVo.Bacchus.CommandsCore.Command ReopenStage;
		private OblaVo.Bacchus.CommandsCore.Command DeleteStage;
		private BarButtonItem mReopenStageItem;
		private BarButtonItem mDeleteStageItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mActionsCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command EditAction;
		private OblaVo.Bacchus.CommandsCore.Command CompleteAction;
		private OblaVo.Bacchus.CommandsCore.Command DeleteAction;
		private BarButtonItem mOpenActionItem;
		private BarButtonItem mCompleteActionItem;
		private BarButtonItem mDeleteActionItem;
		private BarButtonItem mOpenFindingItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mFindingsCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command OpenFinding;
		private OblaVo.Bacchus.CommandsCore.Command DissociateFinding;
		private OblaVo.Bacchus.CommandsCore.Command DeleteFinding;
		private BarButtonItem mDissociateNonConformanceItem;
		private BarButtonItem mDeleteFindingItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mTeamMembersCommandManager;
		private BarButtonItem mOpenTeamMemberItem;
		private BarButtonItem mAddTeamMemberItem;
		private BarButtonItem mRemoveTeamMemberItem;
		private OblaVo.Bacchus.CommandsCore.Command ToggleOccurrencesNestedView;
		private OblaVo.Bacchus.CommandsCore.Command ToggleStagesNestedView;
		private BarSubItem mViewNestedSubMenuItem;
		private BarCheckItem mOccurrencesNestedViewItem;
		private BarCheckItem mStagesNestedViewMenuItem;
		private BarButtonItem mOccurrencesNestedViewCheck;
		private BarButtonItem barButtonItem2;
		private BarButtonItem barButtonItem1;
		private BarButtonItem barButtonItem3;
		private BarCheckItem mOccurrencesCheckMenuItem;
		private BarCheckItem mStagesCheckMenuItem;
		private BarButtonItem barButtonItem4;
		private BarSubItem barSubItem2;
		private BarEditItem barEditItem1;
		private RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private OblaVo.Bacchus.CommandsCore.Command ShowIncidentProperties;
		private OblaVo.Bacchus.CommandsCore.Command NewIncidentNote;
		private OblaVo.Bacchus.CommandsCore.Command NewIncidentAttachment;
		private OblaVo.Bacchus.CommandsCore.Command NewOccurrence;
		private OblaVo.Bacchus.CommandsCore.Command AssociateExistingOccurrence;
		private OblaVo.Bacchus.CommandsCore.Command AddNote;
		private OblaVo.Bacchus.CommandsCore.Command AddAttachment;
		private OblaVo.Bacchus.CommandsCore.Command ViewProperties;
		private Bar mActionsToolbar;
		private OblaVo.Bacchus.CommandsCore.Command NominateMainOccurrenceCommand;
		private BarButtonItem mSetMainOccurrence;
		private OblaVo.Bacchus.CommandsCore.Command ManageIncidentTemplates;
		private BarButtonItem mIncidentTemplatesItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mViewsCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command SaveViewCommand;
		private OblaVo.Bacchus.CommandsCore.Command LoadViewCommand;
		private OblaVo.Bacchus.CommandsCore.Command DeleteViewCommand;
		private OblaVo.Bacchus.CommandsCore.Command RenameViewCommand;
		private BarButtonItem mNewSearchFolderItem;
		private BarButtonItem mEditSearchFolderItem;
		private BarButtonItem mEditSearchCriteriaItem;
		private PopupMenu mSearchFoldersPopupMenu;
		private PopupMenu mVirtualFoldersPopupMenu;
		private BarButtonItem mDeleteSearchFolderItem;
		private BarButtonItem mNewMyFolderItem;
		private BarButtonItem mEditMyFolderItem;
		private BarButtonItem mDeleteFolderItem;
		private OblaVo.Bacchus.CommandsCore.Command LaunchFilterBuilderCommand;
		private OblaVo.Bacchus.CommandsCore.Command OpenMRUCommand;
		private BarButtonItem mRefreshMyActionsItem;
		private OblaVo.Bacchus.CommandsCore.Command RefreshMyActions;
		/// <summary>
		/// Unlike the other designer fields this one is public, so code outside the class can read
		/// or replace the toolbar image list.
		/// </summary>
		public ImageList mToolbarImages;
		private OblaVo.Bacchus.CommandsCore.Command EditReactionTimeCommand;
		private BarButtonItem mEditReactionTimeItem;
		private OblaVo.Bacchus.CommandsCore.Command ToggleClassificationNestedView;
		private BarButtonItem mViewNestedClassificationsItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mClassificationsCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command RemoveClassificationCommand;
		private PopupMenu mClassificationsPopupMenu;
		private BarButtonItem mRemoveClassificationItem;
		private BarLargeButtonItem barLargeButtonItem1;
		private OblaVo.Bacchus.CommandsCore.Command FileExportCommand;
		private BarButtonItem mPublishMyFolderItem;
		private BarButtonItem mPublishSearchFolderItem;
		/// <summary>
		/// The two token customisers are designer components. The constructor calls ProcessControls
		/// on both, after InitializeComponent and before views and commands are set up.
		/// </summary>
		private TokenCustomiser mHintTokenCustomiser;
		private TokenCustomiser mCaptionTokenCustomiser;
		private BarEditItem mRegisterEdit;
		private RepositoryItemLookUpEdit mRegisterLookUpEdit;
		private OblaVo.Bacchus.CommandsCore.Command mSelectRegisterCommand;
		private PopupMenu mStageRegisterStageContextMenu;
		private PopupMenu mStageRegisterActionsContextMenu;
		private OblaVo.Bacchus.CommandsCore.CommandManager mStageRegisterCommandManager;
		private OblaVo.Bacchus.CommandsCore.CommandManager mStageRegisterFindingsCommandManager;
		private OblaVo.Bacchus.CommandsCore.CommandManager mStageRegisterActionsCommandManager;
		private OblaVo.Bacchus.CommandsCore.CommandManager mStageRegisterTeamMembersCommandManager;
		private BarButtonItem barButtonItem5;
		private BarButtonItem mStageRegisterOpenTeamMemberBarButtonItem;
		private BarButtonItem mStageRegisterDeleteTeamMemberBarButtonItem;
		private BarButtonItem mCompleteActionBarButtonItem;
		private BarButtonItem mOpenActionBarButtonItem;
		private BarButtonItem mDeleteActionBarButtonItem;
		private BarButtonItem mStageRegisterOpenFindingBarButtonItem;
		private BarButtonItem mStageRegisterDeleteFindingBarButtonItem;
		private PopupMenu mStageRegisterFindingsContextMenu;
		private PopupMenu mStageRegisterTeamMembersContextMenu;
		private BarButtonItem mCompleteStageBarButtonItem;
		private BarButtonItem mReopenStageBarButtonItem;
		private BarButtonItem mDeleteStageBarButtonItem;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterCompleteStageCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterReopenStageCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterDeleteStageCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterOpenActionCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterCompleteActionCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterDeleteActionCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterOpenFindingCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterOpenTeamMemberCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterDeleteTeamMembercommand;
		private BarButtonItem mStageRegisterCompleteStageBarButtonItem;
		private BarButtonItem mStageAddRecordsToFolderItem;
		private BarButtonItem mStageRemoveRecordsFromFolderItem;
		private BarButtonItem mIncidentRegisterCompleteStageButton;
		private BarButtonItem mStageRegisterCompleteStage;
		private BarButtonItem mIncidentRegisterCompleteActionButton;
		private BarButtonItem mStageRegisterCompleteActionButton;
		private BarButtonItem mReopenNestedStageBarButtonItem;
		private BarButtonItem barButtonItem7;
		private BarButtonItem mStageRegisterReopenStageBarButtonITem;
		private BarButtonItem mStageRegisterShowNestedViews;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterToggleNestedViewsCommand;
		private OblaVo.Bacchus.CommandsCore.Command ToggleNestedCommand;
		private BarSubItem barSubItem1;
		private BarCheckItem mStageRegisterShowNested;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterToggleNestedCommand;
		private OblaVo.Bacchus.CommandsCore.Command mStageRegisterOpenIncidentCommand;
		private BarLargeButtonItem mStageRegisterOpenInciden;
		private BarButtonItem barButtonItem6;
		private BarLargeButtonItem barLargeButtonItem2;
		private OblaVo.Bacchus.CommandsCore.Command mOpenTeamMemberCommand;
		private OblaVo.Bacchus.CommandsCore.Command mDeleteTeamMemberCommand;
		private BarLargeButtonItem mActionRegisterOpenIncident;
		private BarButtonItem barButtonItem8;
		private OblaVo.Bacchus.CommandsCore.CommandManager mActionRegisterCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command mActionRegisterOpenIncidentCommand;
		private OblaVo.Bacchus.CommandsCore.Command mActionRegisterEditActionCommand;
		private OblaVo.Bacchus.CommandsCore.Command mActionRegisterCompleteActionCommand;
		private BarButtonItem mActionRegisterOpenActionContextMenuItem;
		private BarButtonItem mActionRegisterCompleteActionContextMenuItem;
		private PopupMenu mActionRegisterContextMenu;
		private BarButtonItem mActionRegisterCompleteActionMenutItem;
		private BarButtonItem barButtonItem10;
		private BarButtonItem mActionFolderAddRecordsItem;
		private BarButtonItem mActionFolderRemoveRecordsItem;
		private BarButtonItem mOpenActionButton;
		private OblaVo.Bacchus.CommandsCore.Command LaunchMindGeniueCommand;
		private BarLargeButtonItem mViewNestedIncidentView;
		private PopupMenu mIncidentRegisterNestedViewsPopup;
		private BarLargeButtonItem barLargeButtonItem3;
		private PopupMenu mStageNestedPopup;
		private BarButtonItem mStandardEventsItem;
		private OblaVo.Bacchus.CommandsCore.Command ManageStandardEventsCommand;
		private BarCheckItem mToggleRiskAssessmentsView;
		private OblaVo.Bacchus.CommandsCore.Command ToggleRiskAssessmentsView;
		private BarCheckItem mToggleRiskAssessmentsViewMenuItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mRiskAssessmentsCommandManager;
		private PopupMenu mRiskAssessmentsPopupmenu;
		private OblaVo.Bacchus.CommandsCore.Command GotoClassificationFindngCommand;
		private BarButtonItem mGotoClassificationFindingMenuItem;
		private BarButtonItem mEditRiskAssessmentFindingMenuItem;
		private BarButtonItem barButtonItem12;
		private OblaVo.Bacchus.CommandsCore.Command DeleteRiskAssessment;
		private OblaVo.Bacchus.CommandsCore.Command OpenRiskAssessmentFinding;
		private OblaVo.Bacchus.CommandsCore.Command OpenRiskAssessment;
		private BarButtonItem mEditRiskAssessmentMenuItem;

		#endregion

		#region 'Selections

		/// <summary>
		/// Every selection is created by a field initializer, which in C# runs before the base
		/// constructor and the constructor body. So each one is non-null before InitializeComponent
		/// or any base-class code runs.
		/// </summary>
		private BusinessObjectSelection mStageRegisterStageSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mStageRegisterActionSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mStageRegisterFindingsSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mStageRegisterTeamMembersSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mIncidentRegisterSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mIncidentRegisterStageSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mIncidentRegisterActionSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mIncidentRegisterFindingsSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mIncidentRegisterTeamMembersSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mIncidentRegisterOccurrencesSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mIncidentRegisterClassificationsSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mActionRegisterSelection = new BusinessObjectSelection();
		private BusinessObjectSelection mRiskAssessmentsSelection = new BusinessObjectSelection();

		#endregion

		#region 'Constructors

		/// <summary>
		/// Builds the form in a fixed order, because each step uses fields or objects made by the
		/// step before it. Moving a step above InitializeComponent would hit designer fields that
		/// are still null.
		/// </summary>
		public OccurrenceIncidentListForm()
			: base()
		{
			// Must run first: mRecentIncidentsItem, the customisers, mCancelFetchItem and both
			// lookups used below are created here.
			InitializeComponent();

			// The cast on null picks the adapter constructor overload whose first parameter is a
			// BarItem. HideMenuIfEmpty means the recent-incidents menu is hidden while its data
			// source has no entries.
			mMRUListItemAdapter = new OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter((BarItem)null, mRecentIncidentsItem)
			{
				DisplayMember = "DisplayName",
				ValueMember = "Key",
				HideMenuIfEmpty = true
			};

			// Runs for hints before captions, and both run before InitViews and InitCommands.
			mHintTokenCustomiser.ProcessControls();
			mCaptionTokenCustomiser.ProcessControls();


			// Runs after the customisers and before the folder providers are created.
			InitViews();

			// Each provider is given this form as its constructor argument. Both are assigned
			// before InitCommands runs.
			SearchFolderProvider = new OblaVo.Bacchus.Common.Windows.Folders.SearchFolderProvider(this);
			VirtualFolderProvider = new OblaVo.Bacchus.Windows.Occurrences.Folders.IncidentVirtualFolderProvider(this);

			this.InitCommands();

			// Binds Escape to the cancel-fetch bar item, so the bar manager treats the key as a
			// press of that item.
			mCancelFetchItem.ItemShortcut = new BarShortcut(Keys.Escape);

			// Asks the WindowManager singleton for the recent-items list of the OccurrenceIncident
			// type. This runs after the adapter's members and hide rule are set, so the first
			// binding already uses DisplayName, Key and the empty-list hiding.
			mMRUListItemAdapter.DataSource = OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetMRUList(typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncident));

			// Runs last in the constructor. The lookups' Closed handler calls LoadViewCommand,
			// which must already be wired to mViewsCommandManager by this point.
			InitialiseLookups();
		}


		#endregion

		#region 'Private methods

		/// <summary>
		/// Sets up the register lookup and the view lookup: what each displays, what each returns
		/// and which columns it shows. It also attaches the popup and close handlers that drive
		/// view loading. The only call shown is from the constructor.
		/// </summary>
		private void InitialiseLookups()
		{
			// The register lookup shows each item's RegisterName and returns its ViewType as the
			// edit value.
			mRegisterLookUpEdit.DisplayMember = "RegisterName";
			mRegisterLookUpEdit.ValueMember = "ViewType";
			// Clearing first removes any columns defined in the designer, so the dropdown shows
			// exactly the one RegisterName column.
			mRegisterLookUpEdit.Columns.Clear();
			mRegisterLookUpEdit.Columns.Add(new LookUpColumnInfo("RegisterName"));

			// The view lookup shows each saved view's Name and returns its ID as the edit value.
			mViewRepositoryLookup.DisplayMember = "Name";
			mViewRepositoryLookup.ValueMember = "ID";
			// Cleared for the same reason as the register lookup, leaving a single Name column.
			mViewRepositoryLookup.Columns.Clear();
			mViewRepositoryLookup.Columns.Add(new LookUpColumnInfo("Name"));
			// Handlers are added with +=. If this method ran a second time, each popup and close
			// would be handled twice, and LoadViewCommand could run twice for one close.
			mViewRepositoryLookup.Popup += new EventHandler(ViewRepositoryLookupPopup);
			mViewRepositoryLookup.Closed += new ClosedEventHandler(ViewRepositoryLookupClosed);
		}

		/// <summary>
		/// Records the editor's EditValue at the moment the popup opens, so the close handler can
		/// tell whether the value object changed. The sender is cast with as, so a sender that is
		/// not a LookUpEdit gives null and the property read throws.
		/// </summary>
		void ViewRepositoryLookupPopup(object sender, EventArgs e)
		{
			mViewEditValue = (sender as LookUpEdit).EditValue;
		}

		/// <summary>
		/// Decides whether closing the view dropdown should reload a view. It needs the value saved
		/// by ViewRepositoryLookupPopup from the same popup session.
		/// </summary>
		void ViewRepositoryLookupClosed(object sender, ClosedEventArgs e)
		{
			// Both operands are typed as object, so == compares references, not contents. The
			// command runs only when the close mode is Normal and EditValue is the very object
			// saved at popup time. For example, if the value saved at popup is still in place at
			// close, the command runs. A cancelled close, or an EditValue that is a different
			// object, skips it.
			if (e.CloseMode == PopupCloseMode.Normal && mViewEditValue == (sender as LookUpEdit).EditValue)
			{
				// Runs the load-view command held by this form. The condition above is the only
				// gate here, so every qualifying close triggers one load.
				LoadViewCommand.ExecuteCommand();
			}
		}

		#endregion
	}
}
