/*
 * Builds the list form's menus, toolbars, popup menus and command managers, binding bar items to
 * commands and to token-based caption and hint formats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.Views;
using OblaVo.Bacchus.Windows.OccurrencesControls;
using OblaVo.Bacchus.Common.Customisation;


namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// <para>
	/// Displays Occurrence Incidents in a grid control.
	/// </para>
	/// <para>
	/// This form is used in a MDI container.
	/// </para>
	/// </summary>
	public partial class OccurrenceIncidentListForm : BaseListForm, IReportDataProvider, IListGrid, IIncidentListForm
	{
		/// <summary>
		/// All items and commands are created before any is configured, so SetCommand and link
		/// lists can refer to them. The View menu and the remaining setup continue in
		/// InitializeComponentPart2 through InitializeComponentPart4, which are called last.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceIncidentListForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mToolbar = new DevExpress.XtraBars.Bar();
            this.mNewIncidentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mOpenItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mStageRegisterOpenInciden = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mActionRegisterOpenIncident = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLargePrintItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPreviewToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mMainMenu = new DevExpress.XtraBars.Bar();
            this.mFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPrintMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPreviewItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mReportDesignerMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRecentIncidentsItem = new DevExpress.XtraBars.BarListItem();
            this.mExitItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditMenu = new DevExpress.XtraBars.BarSubItem();
            this.mSelectAllMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteRecordMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRiskAssessmentTemplatesMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mIncidentTemplatesItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStandardEventsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditReactionTimeItem = new DevExpress.XtraBars.BarButtonItem();
            this.mViewMenu = new DevExpress.XtraBars.BarSubItem();
            this.mTaskPaneItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mFilterSummaryItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mGroupByPanelItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLoadViewItem = new DevExpress.XtraBars.BarEditItem();
            this.mViewRepositoryLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mSaveViewItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mRenameViewMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteViewMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mSelectColumnsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRowAutoHeightItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mViewNestedSubMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.mOccurrencesCheckMenuItem = new DevExpress.XtraBars.BarCheckItem();
            this.mStagesCheckMenuItem = new DevExpress.XtraBars.BarCheckItem();
            this.mViewNestedClassificationsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mToggleRiskAssessmentsViewMenuItem = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.mStageRegisterShowNested = new DevExpress.XtraBars.BarCheckItem();
            this.mRefreshMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRefreshMyActionsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mActionsMenu = new DevExpress.XtraBars.BarSubItem();
            this.mSearchMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseIncidentMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mIncidentRegisterCompleteStageButton = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterCompleteStage = new DevExpress.XtraBars.BarButtonItem();
            this.mIncidentRegisterCompleteActionButton = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterCompleteActionButton = new DevExpress.XtraBars.BarButtonItem();
            this.mActionRegisterCompleteActionMenutItem = new DevExpress.XtraBars.BarButtonItem();
            this.mReopenIncidentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mReopenNestedStageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterReopenStageBarButtonITem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddNoteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddAttachmentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mIncidentPropertiesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mOpenActionButton = new DevExpress.XtraBars.BarButtonItem();
            this.mWindowMenu = new DevExpress.XtraBars.BarSubItem();
            this.mTileMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCascadeMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseAllModuleWindowsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseAllIncidentListWindowsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.mHelpMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpContentsAndIndexMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAboutMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStatusBar = new DevExpress.XtraBars.Bar();
            this.mFetchStatusItem = new DevExpress.XtraBars.BarStaticItem();
            this.mCancelFetchItem = new DevExpress.XtraBars.BarButtonItem();
            this.mFetchProgressItem = new DevExpress.XtraBars.BarEditItem();
            this.mPagingProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.mMindgeniusToolbar = new DevExpress.XtraBars.Bar();
            this.mLargeLaunchMindgeniusItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mViewToolbar = new DevExpress.XtraBars.Bar();
            this.mRegisterEdit = new DevExpress.XtraBars.BarEditItem();
            this.mRegisterLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mViewNestedIncidentView = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mIncidentRegisterNestedViewsPopup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mToggleRiskAssessmentsView = new DevExpress.XtraBars.BarCheckItem();
            this.barLargeButtonItem3 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mStageNestedPopup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mActionsToolbar = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mCompleteStageMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCompleteActionMenuITem = new DevExpress.XtraBars.BarButtonItem();
            this.mReopenStageMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mReportTypeListItem = new DevExpress.XtraBars.BarListItem();
            this.mOpenIncidentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseRecordItem = new DevExpress.XtraBars.BarButtonItem();
            this.mReopenRecordItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddOccurrenceItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAssociateOccurrenceItem = new DevExpress.XtraBars.BarButtonItem();
            this.mNewNoteItem = new DevExpress.XtraBars.BarButtonItem();
            this.mNewAttachmentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddEditPropertiesItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddRecordsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRemoveRecordsFromMyFoldersItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteIncidentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOpenOccurrenceItem = new DevExpress.XtraBars.BarButtonItem();
            this.mTransferOccurrenceItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDissociateOccurrenceItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteOccurrenceItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCompleteStageItem = new DevExpress.XtraBars.BarButtonItem();
            this.mReopenStageItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteStageItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOpenActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCompleteActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOpenFindingItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDissociateNonConformanceItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteFindingItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOpenTeamMemberItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddTeamMemberItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRemoveTeamMemberItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOccurrencesNestedViewCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.mStagesNestedViewMenuItem = new DevExpress.XtraBars.BarCheckItem();
            this.mOccurrencesNestedViewItem = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.mSetMainOccurrence = new DevExpress.XtraBars.BarButtonItem();
            this.mNewSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditSearchCriteriaItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mNewMyFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditMyFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRemoveClassificationItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPublishMyFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPublishSearchFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterOpenTeamMemberBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterDeleteTeamMemberBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCompleteActionBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOpenActionBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteActionBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterOpenFindingBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterDeleteFindingBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCompleteStageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mReopenStageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteStageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterCompleteStageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.mStageAddRecordsToFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRemoveRecordsFromFolderItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageRegisterShowNestedViews = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.mActionRegisterOpenActionContextMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mActionRegisterCompleteActionContextMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.mActionFolderAddRecordsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mActionFolderRemoveRecordsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mGotoClassificationFindingMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditRiskAssessmentFindingMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.mEditRiskAssessmentMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mLargeToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.NewIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Print = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Preview = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.FileExportCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PrintUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PreviewUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DesignUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenMRUCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Exit = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SelectAll = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditRiskAssessmentTemplates = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ManageIncidentTemplates = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ManageStandardEventsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditReactionTimeCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleTaskPaneCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleFilterSummaryCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleGroupByCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ChooseColumnsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleRowAutoHeightCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleNestedCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleOccurrencesNestedView = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleStagesNestedView = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleClassificationNestedView = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ToggleRiskAssessmentsView = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RefreshList = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RefreshMyActions = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.LaunchFilterBuilderCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CloseIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ReopenIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddNote = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ShowIncidentProperties = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.LaunchMindGeniueCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mSelectRegisterCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NewOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AssociateExistingOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ViewProperties = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ViewOccurrences = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NewIncidentNote = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NewIncidentAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mIncidentPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barLargeButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mOccurrencesCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.OpenOccurrenceCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.TransferOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DissasociateOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NominateMainOccurrenceCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mOccurrencesPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mStagesPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mActionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mFindingsContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mTeamMembersContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mStagesCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.CloseStage = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ReopenStage = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteStage = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mActionsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.CompleteAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mFindingsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.OpenFinding = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DissociateFinding = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteFinding = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mTeamMembersCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mOpenTeamMemberCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mDeleteTeamMemberCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mViewsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.LoadViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SaveViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RenameViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteViewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mSearchFoldersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mVirtualFoldersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mClassificationsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.RemoveClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.GotoClassificationFindngCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mClassificationsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mCaptionTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mHintTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mStageRegisterStageContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mStageRegisterActionsContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mStageRegisterFindingsContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mStageRegisterTeamMembersContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mStageRegisterCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mStageRegisterOpenIncidentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterToggleNestedCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterToggleNestedViewsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterCompleteStageCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterReopenStageCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterDeleteStageCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterActionsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mStageRegisterCompleteActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterOpenActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterDeleteActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterFindingsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mStageRegisterOpenFindingCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterTeamMembersCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mStageRegisterOpenTeamMemberCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageRegisterDeleteTeamMembercommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mActionRegisterCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mActionRegisterOpenIncidentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mActionRegisterCompleteActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mActionRegisterEditActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mActionRegisterContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mRiskAssessmentsPopupmenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mRiskAssessmentsCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.OpenRiskAssessmentFinding = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteRiskAssessment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenRiskAssessment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).BeginInit();
            this.mSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mViewRepositoryLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPagingProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRegisterLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentRegisterNestedViewsPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageNestedPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrencesPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMembersContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSearchFoldersPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mVirtualFoldersPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterStageContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterActionsContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterFindingsContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterTeamMembersContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionRegisterContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsPopupmenu)).BeginInit();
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
            this.mSplitContainerControl.Size = new System.Drawing.Size(973, 484);
            // 
            // mListViewPanelControl
            // 
            this.mListViewPanelControl.Size = new System.Drawing.Size(770, 441);
            // 
            // mCurrentLocationLabelControl
            // 
            this.mCurrentLocationLabelControl.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mCurrentLocationLabelControl.Size = new System.Drawing.Size(766, 39);
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.AllowMoveBarOnToolbar = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.AllowShowToolbarsPopup = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mToolbar,
            this.mMainMenu,
            this.mStatusBar,
            this.mMindgeniusToolbar,
            this.mViewToolbar,
            this.mActionsToolbar});
            this.mBarManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("6cf4f0b0-ec61-42a1-94ff-0eec9935c70d")),
            new DevExpress.XtraBars.BarManagerCategory("View", new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c")),
            new DevExpress.XtraBars.BarManagerCategory("IncidentActions", new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436")),
            new DevExpress.XtraBars.BarManagerCategory("Window", new System.Guid("f385013e-8bc8-4b78-bd2c-6f8e942ea33a")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("65ec0526-e755-48c6-8134-641a36985822")),
            new DevExpress.XtraBars.BarManagerCategory("MindGenius", new System.Guid("77db1bdd-a062-472c-a3cc-71d810251083"))});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mToolbarImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFetchStatusItem,
            this.mCancelFetchItem,
            this.mFetchProgressItem,
            this.mFileMenu,
            this.mEditMenu,
            this.mExitItem,
            this.mViewMenu,
            this.mNewIncidentItem,
            this.mLargePrintItem,
            this.mPreviewItem,
            this.mActionsMenu,
            this.mWindowMenu,
            this.mHelpMenu,
            this.mPrintMenuItem,
            this.mReportDesignerMenuItem,
            this.mSelectAllMenuItem,
            this.mDeleteRecordMenuItem,
            this.mCloseIncidentMenuItem,
            this.mCompleteStageMenuItem,
            this.mCompleteActionMenuITem,
            this.mReopenIncidentItem,
            this.mReopenStageMenuItem,
            this.mAddNoteItem,
            this.mAddAttachmentItem,
            this.mIncidentPropertiesItem,
            this.mSearchMenuItem,
            this.mRiskAssessmentTemplatesMenuItem,
            this.mRenameViewMenuItem,
            this.mDeleteViewMenuItem,
            this.mSelectColumnsMenuItem,
            this.mRefreshMenuItem,
            this.mTileMenuItem,
            this.mCascadeMenuItem,
            this.mCloseAllModuleWindowsMenuItem,
            this.mCloseAllIncidentListWindowsMenuItem,
            this.mHelpMenuItem,
            this.mHelpContentsAndIndexMenuItem,
            this.mAboutMenuItem,
            this.mLargeLaunchMindgeniusItem,
            this.mReportTypeListItem,
            this.mOpenItem,
            this.mRecentIncidentsItem,
            this.mTaskPaneItem,
            this.mFilterSummaryItem,
            this.mGroupByPanelItem,
            this.mLoadViewItem,
            this.mSaveViewItem,
            this.mRowAutoHeightItem,
            this.mPreviewToolbarItem,
            this.mOpenIncidentItem,
            this.mCloseRecordItem,
            this.mReopenRecordItem,
            this.mAddOccurrenceItem,
            this.mAssociateOccurrenceItem,
            this.mNewNoteItem,
            this.mNewAttachmentItem,
            this.mAddEditPropertiesItem,
            this.mAddRecordsItem,
            this.mRemoveRecordsFromMyFoldersItem,
            this.mDeleteIncidentItem,
            this.mOpenOccurrenceItem,
            this.mTransferOccurrenceItem,
            this.mDissociateOccurrenceItem,
            this.mDeleteOccurrenceItem,
            this.mCompleteStageItem,
            this.mReopenStageItem,
            this.mDeleteStageItem,
            this.mOpenActionItem,
            this.mCompleteActionItem,
            this.mDeleteActionItem,
            this.mOpenFindingItem,
            this.mDissociateNonConformanceItem,
            this.mDeleteFindingItem,
            this.mOpenTeamMemberItem,
            this.mAddTeamMemberItem,
            this.mRemoveTeamMemberItem,
            this.mViewNestedSubMenuItem,
            this.mOccurrencesNestedViewCheck,
            this.barButtonItem2,
            this.mStagesNestedViewMenuItem,
            this.mOccurrencesNestedViewItem,
            this.barButtonItem1,
            this.barButtonItem3,
            this.mOccurrencesCheckMenuItem,
            this.barButtonItem4,
            this.barSubItem2,
            this.barEditItem1,
            this.mStagesCheckMenuItem,
            this.mSetMainOccurrence,
            this.mIncidentTemplatesItem,
            this.mNewSearchFolderItem,
            this.mEditSearchFolderItem,
            this.mEditSearchCriteriaItem,
            this.mDeleteSearchFolderItem,
            this.mNewMyFolderItem,
            this.mEditMyFolderItem,
            this.mDeleteFolderItem,
            this.mRefreshMyActionsItem,
            this.mEditReactionTimeItem,
            this.mViewNestedClassificationsItem,
            this.mRemoveClassificationItem,
            this.barLargeButtonItem1,
            this.mPublishMyFolderItem,
            this.mPublishSearchFolderItem,
            this.mRegisterEdit,
            this.barButtonItem5,
            this.mStageRegisterOpenTeamMemberBarButtonItem,
            this.mStageRegisterDeleteTeamMemberBarButtonItem,
            this.mCompleteActionBarButtonItem,
            this.mOpenActionBarButtonItem,
            this.mDeleteActionBarButtonItem,
            this.mStageRegisterOpenFindingBarButtonItem,
            this.mStageRegisterDeleteFindingBarButtonItem,
            this.mCompleteStageBarButtonItem,
            this.mReopenStageBarButtonItem,
            this.mDeleteStageBarButtonItem,
            this.mStageRegisterCompleteStageBarButtonItem,
            this.mIncidentRegisterCompleteStageButton,
            this.barButtonItem7,
            this.mIncidentRegisterCompleteActionButton,
            this.mReopenNestedStageBarButtonItem,
            this.mStageRegisterCompleteStage,
            this.mStageRegisterCompleteActionButton,
            this.mStageAddRecordsToFolderItem,
            this.mStageRemoveRecordsFromFolderItem,
            this.mStageRegisterReopenStageBarButtonITem,
            this.mStageRegisterShowNestedViews,
            this.barSubItem1,
            this.mStageRegisterShowNested,
            this.mStageRegisterOpenInciden,
            this.barButtonItem6,
            this.barButtonItem8,
            this.mActionRegisterOpenIncident,
            this.mActionRegisterOpenActionContextMenuItem,
            this.mActionRegisterCompleteActionContextMenuItem,
            this.mActionRegisterCompleteActionMenutItem,
            this.barButtonItem10,
            this.mActionFolderAddRecordsItem,
            this.mActionFolderRemoveRecordsItem,
            this.mOpenActionButton,
            this.mViewNestedIncidentView,
            this.barLargeButtonItem3,
            this.mStandardEventsItem,
            this.mToggleRiskAssessmentsView,
            this.mToggleRiskAssessmentsViewMenuItem,
            this.mGotoClassificationFindingMenuItem,
            this.mEditRiskAssessmentFindingMenuItem,
            this.barButtonItem12,
            this.mEditRiskAssessmentMenuItem});
            this.mBarManager.LargeImages = this.mLargeToolbarImages;
            this.mBarManager.MainMenu = this.mMainMenu;
            this.mBarManager.MaxItemId = 168;
            this.mBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mPagingProgressBar,
            this.mViewRepositoryLookup,
            this.repositoryItemCheckEdit1,
            this.mRegisterLookUpEdit});
            this.mBarManager.StatusBar = this.mStatusBar;
            // 
            // mToolbar
            // 
            this.mToolbar.BarName = "Tools";
            this.mToolbar.DockCol = 0;
            this.mToolbar.DockRow = 1;
            this.mToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterOpenInciden),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionRegisterOpenIncident),
            new DevExpress.XtraBars.LinkPersistInfo(this.mLargePrintItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPreviewToolbarItem)});
            this.mToolbar.OptionsBar.DrawDragBorder = false;
            this.mToolbar.Text = "Tools";
            // 
            // mNewIncidentItem
            // 
            this.mNewIncidentItem.Caption = "&New Incident";
            this.mNewIncidentItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mNewIncidentItem, this.NewIncident);
            this.mNewIncidentItem.Hint = "New Incident";
            this.mNewIncidentItem.Id = 13;
            this.mNewIncidentItem.ImageIndex = 27;
            this.mNewIncidentItem.LargeImageIndex = 28;
            this.mNewIncidentItem.Name = "mNewIncidentItem";
            this.mNewIncidentItem.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mNewIncidentItem, "Creates a new {OccurrenceIncident}");
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNewIncidentItem, "&New {OccurrenceIncident}");
            // 
            // mOpenItem
            // 
            this.mOpenItem.Caption = "&Open...";
            this.mOpenItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mOpenItem, this.OpenIncident);
            this.mOpenItem.Hint = "Open Incident";
            this.mOpenItem.Id = 57;
            this.mOpenItem.ImageIndex = 28;
            this.mOpenItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.mOpenItem.LargeImageIndex = 29;
            this.mOpenItem.Name = "mOpenItem";
            this.mOpenItem.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mOpenItem, "Open the details of selected {Incidents}");
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mOpenItem, null);
            // 
            // mStageRegisterOpenInciden
            // 
            this.mStageRegisterOpenInciden.Caption = "&Open {OccurrenceIncident} Record...";
            this.mStageRegisterCommandManager.SetCommand(this.mStageRegisterOpenInciden, this.mStageRegisterOpenIncidentCommand);
            this.mStageRegisterOpenInciden.Id = 148;
            this.mStageRegisterOpenInciden.ImageIndex = 28;
            this.mStageRegisterOpenInciden.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.mStageRegisterOpenInciden.LargeImageIndex = 29;
            this.mStageRegisterOpenInciden.Name = "mStageRegisterOpenInciden";
            this.mStageRegisterOpenInciden.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mStageRegisterOpenInciden, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStageRegisterOpenInciden, "&Open {OccurrenceIncident} Record...");
            // 
            // mActionRegisterOpenIncident
            // 
            this.mActionRegisterOpenIncident.Caption = "&Open {OccurrenceIncident} Record...";
            this.mActionRegisterCommandManager.SetCommand(this.mActionRegisterOpenIncident, this.mActionRegisterOpenIncidentCommand);
            this.mActionRegisterOpenIncident.Id = 151;
            this.mActionRegisterOpenIncident.ImageIndex = 28;
            this.mActionRegisterOpenIncident.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.mActionRegisterOpenIncident.LargeImageIndex = 29;
            this.mActionRegisterOpenIncident.Name = "mActionRegisterOpenIncident";
            this.mActionRegisterOpenIncident.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mActionRegisterOpenIncident, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mActionRegisterOpenIncident, "&Open {OccurrenceIncident} Record...");
            // 
            // mLargePrintItem
            // 
            this.mLargePrintItem.Caption = "Print";
            this.mLargePrintItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mLargePrintItem, this.Print);
            this.mLargePrintItem.Hint = "Print";
            this.mLargePrintItem.Id = 15;
            this.mLargePrintItem.ImageIndex = 2;
            this.mLargePrintItem.LargeImageIndex = 2;
            this.mLargePrintItem.Name = "mLargePrintItem";
            this.mLargePrintItem.ShowCaptionOnBar = false;
            toolTipItem9.Text = "Print";
            superToolTip1.Items.Add(toolTipItem9);
            this.mLargePrintItem.SuperTip = superToolTip1;
            this.mHintTokenCustomiser.SetTokenFormat(this.mLargePrintItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLargePrintItem, null);
            // 
            // mPreviewToolbarItem
            // 
            this.mPreviewToolbarItem.Caption = "Preview";
            this.mPreviewToolbarItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mPreviewToolbarItem, this.Preview);
            this.mPreviewToolbarItem.Id = 65;
            this.mPreviewToolbarItem.ImageIndex = 3;
            this.mPreviewToolbarItem.LargeImageIndex = 3;
            this.mPreviewToolbarItem.Name = "mPreviewToolbarItem";
            this.mPreviewToolbarItem.ShowCaptionOnBar = false;
            toolTipItem10.Text = "Print Preview";
            superToolTip2.Items.Add(toolTipItem10);
            this.mPreviewToolbarItem.SuperTip = superToolTip2;
            this.mHintTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            // 
            // mMainMenu
            // 
            this.mMainMenu.BarName = "Main menu";
            this.mMainMenu.DockCol = 0;
            this.mMainMenu.DockRow = 0;
            this.mMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFileMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionsMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mWindowMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenu)});
            this.mMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.mMainMenu.OptionsBar.DrawDragBorder = false;
            this.mMainMenu.OptionsBar.MultiLine = true;
            this.mMainMenu.OptionsBar.UseWholeRow = true;
            this.mMainMenu.Text = "Main menu";
            // 
            // mFileMenu
            // 
            this.mFileMenu.Caption = "&File";
            this.mFileMenu.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mFileMenu.Id = 3;
            this.mFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewIncidentItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterOpenInciden),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionRegisterOpenIncident),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPrintMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPreviewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReportDesignerMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRecentIncidentsItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mExitItem, true)});
            this.mFileMenu.Name = "mFileMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "Export...";
            this.mCommandManager.SetCommand(this.barLargeButtonItem1, this.FileExportCommand);
            this.barLargeButtonItem1.Id = 120;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.mHintTokenCustomiser.SetTokenFormat(this.barLargeButtonItem1, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barLargeButtonItem1, null);
            // 
            // mPrintMenuItem
            // 
            this.mPrintMenuItem.Caption = "&Print...";
            this.mPrintMenuItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mPrintMenuItem, this.PrintUI);
            this.mPrintMenuItem.Hint = "Print";
            this.mPrintMenuItem.Id = 21;
            this.mPrintMenuItem.ImageIndex = 2;
            this.mPrintMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this.mPrintMenuItem.LargeImageIndex = 2;
            this.mPrintMenuItem.Name = "mPrintMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            // 
            // mPreviewItem
            // 
            this.mPreviewItem.Caption = "Print Pre&view...";
            this.mPreviewItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mPreviewItem, this.PreviewUI);
            this.mPreviewItem.Hint = "Print Preview";
            this.mPreviewItem.Id = 16;
            this.mPreviewItem.ImageIndex = 3;
            this.mPreviewItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control));
            this.mPreviewItem.LargeImageIndex = 3;
            this.mPreviewItem.Name = "mPreviewItem";
            this.mPreviewItem.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mPreviewItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPreviewItem, null);
            // 
            // mReportDesignerMenuItem
            // 
            this.mReportDesignerMenuItem.Caption = "R&eport Designer...";
            this.mReportDesignerMenuItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mReportDesignerMenuItem, this.DesignUI);
            this.mReportDesignerMenuItem.Id = 23;
            this.mReportDesignerMenuItem.Name = "mReportDesignerMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mReportDesignerMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReportDesignerMenuItem, null);
            // 
            // mRecentIncidentsItem
            // 
            this.mRecentIncidentsItem.Caption = "Incidents";
            this.mRecentIncidentsItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mRecentIncidentsItem, this.OpenMRUCommand);
            this.mRecentIncidentsItem.Id = 58;
            this.mRecentIncidentsItem.Name = "mRecentIncidentsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mRecentIncidentsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRecentIncidentsItem, null);
            // 
            // mExitItem
            // 
            this.mExitItem.Caption = "&Close Window";
            this.mExitItem.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.mExitItem, this.Exit);
            this.mExitItem.Hint = "Close the window";
            this.mExitItem.Id = 7;
            this.mExitItem.ImageIndex = 4;
            this.mExitItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt));
            this.mExitItem.LargeImageIndex = 4;
            this.mExitItem.Name = "mExitItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mExitItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mExitItem, null);
            this.mExitItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mExitItem_ItemClick);
            // 
            // mEditMenu
            // 
            this.mEditMenu.Caption = "&Edit";
            this.mEditMenu.CategoryGuid = new System.Guid("6cf4f0b0-ec61-42a1-94ff-0eec9935c70d");
            this.mEditMenu.Id = 4;
            this.mEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mSelectAllMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteRecordMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRiskAssessmentTemplatesMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mIncidentTemplatesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStandardEventsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditReactionTimeItem)});
            this.mEditMenu.Name = "mEditMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            // 
            // mSelectAllMenuItem
            // 
            this.mSelectAllMenuItem.Caption = "Select &All";
            this.mSelectAllMenuItem.CategoryGuid = new System.Guid("6cf4f0b0-ec61-42a1-94ff-0eec9935c70d");
            this.mCommandManager.SetCommand(this.mSelectAllMenuItem, this.SelectAll);
            this.mSelectAllMenuItem.Id = 24;
            this.mSelectAllMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            this.mSelectAllMenuItem.Name = "mSelectAllMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mSelectAllMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSelectAllMenuItem, null);
            // 
            // mDeleteRecordMenuItem
            // 
            this.mDeleteRecordMenuItem.Caption = "&Delete";
            this.mDeleteRecordMenuItem.CategoryGuid = new System.Guid("6cf4f0b0-ec61-42a1-94ff-0eec9935c70d");
            this.mCommandManager.SetCommand(this.mDeleteRecordMenuItem, this.DeleteIncident);
            this.mDeleteRecordMenuItem.Hint = "Delete the selected Incidents";
            this.mDeleteRecordMenuItem.Id = 25;
            this.mDeleteRecordMenuItem.ImageIndex = 29;
            this.mDeleteRecordMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.mDeleteRecordMenuItem.LargeImageIndex = 30;
            this.mDeleteRecordMenuItem.Name = "mDeleteRecordMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mDeleteRecordMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteRecordMenuItem, null);
            // 
            // mRiskAssessmentTemplatesMenuItem
            // 
            this.mRiskAssessmentTemplatesMenuItem.Caption = "&Risk Matrices...";
            this.mRiskAssessmentTemplatesMenuItem.CategoryGuid = new System.Guid("6cf4f0b0-ec61-42a1-94ff-0eec9935c70d");
            this.mCommandManager.SetCommand(this.mRiskAssessmentTemplatesMenuItem, this.EditRiskAssessmentTemplates);
            this.mRiskAssessmentTemplatesMenuItem.Hint = "Edit Risk Matrices";
            this.mRiskAssessmentTemplatesMenuItem.Id = 37;
            this.mRiskAssessmentTemplatesMenuItem.ImageIndex = 34;
            this.mRiskAssessmentTemplatesMenuItem.LargeImageIndex = 35;
            this.mRiskAssessmentTemplatesMenuItem.Name = "mRiskAssessmentTemplatesMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mRiskAssessmentTemplatesMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRiskAssessmentTemplatesMenuItem, null);
            // 
            // mIncidentTemplatesItem
            // 
            this.mIncidentTemplatesItem.Caption = "I&ncident Templates...";
            this.mCommandManager.SetCommand(this.mIncidentTemplatesItem, this.ManageIncidentTemplates);
            this.mIncidentTemplatesItem.Id = 107;
            this.mIncidentTemplatesItem.ImageIndex = 35;
            this.mIncidentTemplatesItem.LargeImageIndex = 36;
            this.mIncidentTemplatesItem.Name = "mIncidentTemplatesItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mIncidentTemplatesItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mIncidentTemplatesItem, "{OccurrenceIncident} Templates...");
            // 
            // mStandardEventsItem
            // 
            this.mStandardEventsItem.Caption = "&Standard Events...";
            this.mStandardEventsItem.CategoryGuid = new System.Guid("6cf4f0b0-ec61-42a1-94ff-0eec9935c70d");
            this.mCommandManager.SetCommand(this.mStandardEventsItem, this.ManageStandardEventsCommand);
            this.mStandardEventsItem.Id = 161;
            this.mStandardEventsItem.ImageIndex = 52;
            this.mStandardEventsItem.Name = "mStandardEventsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mStandardEventsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStandardEventsItem, null);
            // 
            // mEditReactionTimeItem
            // 
            this.mEditReactionTimeItem.Caption = "Report Reaction &Time...";
            this.mCommandManager.SetCommand(this.mEditReactionTimeItem, this.EditReactionTimeCommand);
            this.mEditReactionTimeItem.Id = 116;
            this.mEditReactionTimeItem.Name = "mEditReactionTimeItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mEditReactionTimeItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mEditReactionTimeItem, null);
            // 
            // mViewMenu
            // 
            this.mViewMenu.Caption = "&View";
            this.mViewMenu.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mViewMenu.Id = 9;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
		}
	}
}
