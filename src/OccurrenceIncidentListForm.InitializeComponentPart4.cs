namespace OblaVo.Bacchus.Windows.Occurrences
{
	public partial class OccurrenceIncidentListForm : OblaVo.Bacchus.Common.Windows.ListDetails.BaseListForm, OblaVo.Bacchus.BusinessObjects.Common.IReportDataProvider, OblaVo.Bacchus.BusinessObjects.Common.IListGrid, OblaVo.Bacchus.Windows.Occurrences.IIncidentListForm, OblaVo.Bacchus.Common.Windows.ListDetails.IListForm, System.Windows.Forms.IWin32Window, OblaVo.Bacchus.Common.Windows.Folders.IFolderDataProvider, OblaVo.Bacchus.Common.Windows.Views.ICurrentViewProvider
	{
        private void InitializeComponentPart4 ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceIncidentListForm));
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.NewIncident,
            this.OpenIncident,
            this.DeleteIncident,
            this.CloseIncident,
            this.ReopenIncident,
            this.Exit,
            this.RefreshList,
            this.ViewOccurrences,
            this.SelectAll,
            this.EditRiskAssessmentTemplates,
            this.PrintUI,
            this.PreviewUI,
            this.DesignUI,
            this.Print,
            this.Preview,
            this.ChooseColumnsCommand,
            this.ToggleTaskPaneCommand,
            this.ToggleGroupByCommand,
            this.ToggleRowAutoHeightCommand,
            this.ToggleFilterSummaryCommand,
            this.ToggleOccurrencesNestedView,
            this.ToggleStagesNestedView,
            this.ShowIncidentProperties,
            this.NewIncidentNote,
            this.NewIncidentAttachment,
            this.NewOccurrence,
            this.AssociateExistingOccurrence,
            this.AddNote,
            this.AddAttachment,
            this.ViewProperties,
            this.ManageIncidentTemplates,
            this.LaunchFilterBuilderCommand,
            this.OpenMRUCommand,
            this.RefreshMyActions,
            this.EditReactionTimeCommand,
            this.ToggleClassificationNestedView,
            this.FileExportCommand,
            this.mSelectRegisterCommand,
            this.ToggleNestedCommand,
            this.LaunchMindGeniueCommand,
            this.ManageStandardEventsCommand,
            this.ToggleRiskAssessmentsView});
            // 
            // NewIncident
            // 
            this.NewIncident.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(1));
            this.NewIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenIncident
            // 
            this.OpenIncident.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(8));
            this.OpenIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.OpenIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Print
            // 
            this.Print.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(96));
            this.Print.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Print.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Preview
            // 
            this.Preview.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(97));
            this.Preview.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Preview.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // FileExportCommand
            // 
            this.FileExportCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(170));
            this.FileExportCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.FileExportCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PrintUI
            // 
            this.PrintUI.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(93));
            this.PrintUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PrintUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PreviewUI
            // 
            this.PreviewUI.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(94));
            this.PreviewUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PreviewUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DesignUI
            // 
            this.DesignUI.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(95));
            this.DesignUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DesignUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenMRUCommand
            // 
            this.OpenMRUCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.OpenMRUCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMRUCommand_Execute);
            // 
            // Exit
            // 
            this.Exit.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(75));
            // 
            // SelectAll
            // 
            this.SelectAll.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(77));
            this.SelectAll.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SelectAll.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteIncident
            // 
            this.DeleteIncident.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(11));
            this.DeleteIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditRiskAssessmentTemplates
            // 
            this.EditRiskAssessmentTemplates.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(13));
            this.EditRiskAssessmentTemplates.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditRiskAssessmentTemplates.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ManageIncidentTemplates
            // 
            this.ManageIncidentTemplates.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(15));
            this.ManageIncidentTemplates.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ManageIncidentTemplates.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ManageStandardEventsCommand
            // 
            this.ManageStandardEventsCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(50));
            this.ManageStandardEventsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ManageStandardEventsCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditReactionTimeCommand
            // 
            this.EditReactionTimeCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(169));
            this.EditReactionTimeCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditReactionTimeCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleTaskPaneCommand
            // 
            this.ToggleTaskPaneCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(99));
            this.ToggleTaskPaneCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleTaskPaneCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleFilterSummaryCommand
            // 
            this.ToggleFilterSummaryCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(102));
            this.ToggleFilterSummaryCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleFilterSummaryCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleGroupByCommand
            // 
            this.ToggleGroupByCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(100));
            this.ToggleGroupByCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleGroupByCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ChooseColumnsCommand
            // 
            this.ChooseColumnsCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(98));
            this.ChooseColumnsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ChooseColumnsCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleRowAutoHeightCommand
            // 
            this.ToggleRowAutoHeightCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(101));
            this.ToggleRowAutoHeightCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleRowAutoHeightCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleNestedCommand
            // 
            this.ToggleNestedCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            // 
            // ToggleOccurrencesNestedView
            // 
            this.ToggleOccurrencesNestedView.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(112));
            this.ToggleOccurrencesNestedView.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleOccurrencesNestedView.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleStagesNestedView
            // 
            this.ToggleStagesNestedView.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(113));
            this.ToggleStagesNestedView.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleStagesNestedView.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleClassificationNestedView
            // 
            this.ToggleClassificationNestedView.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(114));
            this.ToggleClassificationNestedView.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleClassificationNestedView.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ToggleRiskAssessmentsView
            // 
            this.ToggleRiskAssessmentsView.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(115));
            this.ToggleRiskAssessmentsView.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ToggleRiskAssessmentsView.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RefreshList
            // 
            this.RefreshList.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(76));
            this.RefreshList.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RefreshList.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RefreshMyActions
            // 
            this.RefreshMyActions.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(81));
            this.RefreshMyActions.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RefreshMyActions.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // LaunchFilterBuilderCommand
            // 
            this.LaunchFilterBuilderCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(80));
            this.LaunchFilterBuilderCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.LaunchFilterBuilderCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // CloseIncident
            // 
            this.CloseIncident.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(9));
            this.CloseIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.CloseIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ReopenIncident
            // 
            this.ReopenIncident.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(10));
            this.ReopenIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ReopenIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddNote
            // 
            this.AddNote.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(132));
            this.AddNote.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddNote.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddAttachment
            // 
            this.AddAttachment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(116));
            this.AddAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ShowIncidentProperties
            // 
            this.ShowIncidentProperties.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(12));
            this.ShowIncidentProperties.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ShowIncidentProperties.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // LaunchMindGeniueCommand
            // 
            this.LaunchMindGeniueCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(69));
            this.LaunchMindGeniueCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.LaunchMindGeniueCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mSelectRegisterCommand
            // 
            this.mSelectRegisterCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mSelectRegisterCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.mSelectRegisterCommand_Execute);
            this.mSelectRegisterCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.mSelectRegisterCommand_Update);
            // 
            // NewOccurrence
            // 
            this.NewOccurrence.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(33));
            this.NewOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AssociateExistingOccurrence
            // 
            this.AssociateExistingOccurrence.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(7));
            this.AssociateExistingOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AssociateExistingOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ViewProperties
            // 
            this.ViewProperties.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(12));
            this.ViewProperties.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ViewProperties.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ViewOccurrences
            // 
            this.ViewOccurrences.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(17));
            this.ViewOccurrences.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ViewOccurrences.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NewIncidentNote
            // 
            this.NewIncidentNote.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(3));
            this.NewIncidentNote.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewIncidentNote.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NewIncidentAttachment
            // 
            this.NewIncidentAttachment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(4));
            this.NewIncidentAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewIncidentAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mIncidentPopupMenu
            // 
            this.mCommandManager.SetCommand(this.mIncidentPopupMenu, this.ShowIncidentProperties);
            this.mIncidentPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseRecordItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReopenRecordItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewNoteItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddEditPropertiesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddRecordsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveRecordsFromMyFoldersItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteIncidentItem, true)});
            this.mIncidentPopupMenu.Manager = this.mBarManager;
            this.mIncidentPopupMenu.Name = "mIncidentPopupMenu";
            // 
            // barLargeButtonItem2
            // 
            this.barLargeButtonItem2.Caption = "&Open...";
            this.barLargeButtonItem2.CategoryGuid = new System.Guid("7af3b047-e5d0-4d02-8d82-e539388f9503");
            this.mCommandManager.SetCommand(this.barLargeButtonItem2, this.OpenIncident);
            this.barLargeButtonItem2.Hint = "Open Incident";
            this.barLargeButtonItem2.Id = 57;
            this.barLargeButtonItem2.ImageIndex = 28;
            this.barLargeButtonItem2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.barLargeButtonItem2.LargeImageIndex = 29;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            this.barLargeButtonItem2.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.barLargeButtonItem2, "Open the details of selected {Incidents}");
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barLargeButtonItem2, null);
            // 
            // mOccurrencesCommandManager
            // 
            this.mOccurrencesCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.OpenOccurrenceCommand,
            this.TransferOccurrence,
            this.DissasociateOccurrence,
            this.DeleteOccurrence,
            this.NominateMainOccurrenceCommand});
            // 
            // OpenOccurrenceCommand
            // 
            this.OpenOccurrenceCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(35));
            this.OpenOccurrenceCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.OpenOccurrenceCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // TransferOccurrence
            // 
            this.TransferOccurrence.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(36));
            this.TransferOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.TransferOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DissasociateOccurrence
            // 
            this.DissasociateOccurrence.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(37));
            this.DissasociateOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DissasociateOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteOccurrence
            // 
            this.DeleteOccurrence.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(49));
            this.DeleteOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NominateMainOccurrenceCommand
            // 
            this.NominateMainOccurrenceCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(48));
            this.NominateMainOccurrenceCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NominateMainOccurrenceCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mOccurrencesPopupMenu
            // 
            this.mOccurrencesPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenOccurrenceItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mTransferOccurrenceItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.mDissociateOccurrenceItem, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSetMainOccurrence),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteOccurrenceItem, true)});
            this.mOccurrencesPopupMenu.Manager = this.mBarManager;
            this.mOccurrencesPopupMenu.Name = "mOccurrencesPopupMenu";
            // 
            // mStagesPopupMenu
            // 
            this.mStagesPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mCompleteStageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReopenStageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteStageItem, true)});
            this.mStagesPopupMenu.Manager = this.mBarManager;
            this.mStagesPopupMenu.Name = "mStagesPopupMenu";
            // 
            // mActionsPopupMenu
            // 
            this.mActionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCompleteActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteActionItem, true)});
            this.mActionsPopupMenu.Manager = this.mBarManager;
            this.mActionsPopupMenu.Name = "mActionsPopupMenu";
            // 
            // mFindingsContextMenu
            // 
            this.mFindingsContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenFindingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteFindingItem)});
            this.mFindingsContextMenu.Manager = this.mBarManager;
            this.mFindingsContextMenu.Name = "mFindingsContextMenu";
            // 
            // mTeamMembersContextMenu
            // 
            this.mTeamMembersContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenTeamMemberItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveTeamMemberItem, true)});
            this.mTeamMembersContextMenu.Manager = this.mBarManager;
            this.mTeamMembersContextMenu.Name = "mTeamMembersContextMenu";
            // 
            // mStagesCommandManager
            // 
            this.mStagesCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.CloseStage,
            this.ReopenStage,
            this.DeleteStage});
            // 
            // CloseStage
            // 
            this.CloseStage.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(25));
            this.CloseStage.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.CloseStage.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ReopenStage
            // 
            this.ReopenStage.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(26));
            this.ReopenStage.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ReopenStage.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteStage
            // 
            this.DeleteStage.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(24));
            this.DeleteStage.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteStage.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mActionsCommandManager
            // 
            this.mActionsCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.EditAction,
            this.CompleteAction,
            this.DeleteAction});
            // 
            // CompleteAction
            // 
            this.CompleteAction.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(30));
            this.CompleteAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.CompleteAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditAction
            // 
            this.EditAction.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(28));
            this.EditAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteAction
            // 
            this.DeleteAction.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(29));
            this.DeleteAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mFindingsCommandManager
            // 
            this.mFindingsCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.OpenFinding,
            this.DissociateFinding,
            this.DeleteFinding});
            // 
            // OpenFinding
            // 
            this.OpenFinding.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(45));
            this.OpenFinding.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.OpenFinding.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DissociateFinding
            // 
            this.DissociateFinding.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(16));
            this.DissociateFinding.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DissociateFinding.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteFinding
            // 
            this.DeleteFinding.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(47));
            this.DeleteFinding.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteFinding.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mTeamMembersCommandManager
            // 
            this.mTeamMembersCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mOpenTeamMemberCommand,
            this.mDeleteTeamMemberCommand});
            // 
            // mOpenTeamMemberCommand
            // 
            this.mOpenTeamMemberCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(91));
            this.mOpenTeamMemberCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mOpenTeamMemberCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mDeleteTeamMemberCommand
            // 
            this.mDeleteTeamMemberCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(92));
            this.mDeleteTeamMemberCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mDeleteTeamMemberCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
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
            this.LoadViewCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(157));
            this.LoadViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.LoadViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // SaveViewCommand
            // 
            this.SaveViewCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(158));
            this.SaveViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SaveViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RenameViewCommand
            // 
            this.RenameViewCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(160));
            this.RenameViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RenameViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteViewCommand
            // 
            this.DeleteViewCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(159));
            this.DeleteViewCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteViewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mSearchFoldersPopupMenu
            // 
            this.mSearchFoldersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewSearchFolderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditSearchFolderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditSearchCriteriaItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPublishSearchFolderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteSearchFolderItem)});
            this.mSearchFoldersPopupMenu.Manager = this.mBarManager;
            this.mSearchFoldersPopupMenu.Name = "mSearchFoldersPopupMenu";
            // 
            // mVirtualFoldersPopupMenu
            // 
            this.mVirtualFoldersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewMyFolderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMyFolderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPublishMyFolderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteFolderItem)});
            this.mVirtualFoldersPopupMenu.Manager = this.mBarManager;
            this.mVirtualFoldersPopupMenu.Name = "mVirtualFoldersPopupMenu";
            // 
            // mClassificationsCommandManager
            // 
            this.mClassificationsCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.RemoveClassificationCommand,
            this.GotoClassificationFindngCommand});
            // 
            // RemoveClassificationCommand
            // 
            this.RemoveClassificationCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(110));
            this.RemoveClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RemoveClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // GotoClassificationFindngCommand
            // 
            this.GotoClassificationFindngCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(111));
            this.GotoClassificationFindngCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.GotoClassificationFindngCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mClassificationsPopupMenu
            // 
            this.mClassificationsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mGotoClassificationFindingMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveClassificationItem)});
            this.mClassificationsPopupMenu.Manager = this.mBarManager;
            this.mClassificationsPopupMenu.Name = "mClassificationsPopupMenu";
            // 
            // mCaptionTokenCustomiser
            // 
            this.mCaptionTokenCustomiser.PropertyName = "Caption";
            // 
            // mHintTokenCustomiser
            // 
            this.mHintTokenCustomiser.PropertyName = "Hint";
            // 
            // mStageRegisterStageContextMenu
            // 
            this.mStageRegisterStageContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterOpenInciden),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCompleteStageBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReopenStageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageAddRecordsToFolderItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRemoveRecordsFromFolderItem)});
            this.mStageRegisterStageContextMenu.Manager = this.mBarManager;
            this.mStageRegisterStageContextMenu.Name = "mStageRegisterStageContextMenu";
            // 
            // mStageRegisterActionsContextMenu
            // 
            this.mStageRegisterActionsCommandManager.SetCommand(this.mStageRegisterActionsContextMenu, this.mStageRegisterOpenActionCommand);
            this.mStageRegisterActionsContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenActionBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCompleteActionBarButtonItem)});
            this.mStageRegisterActionsContextMenu.Manager = this.mBarManager;
            this.mStageRegisterActionsContextMenu.Name = "mStageRegisterActionsContextMenu";
            // 
            // mStageRegisterFindingsContextMenu
            // 
            this.mStageRegisterFindingsContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterOpenFindingBarButtonItem)});
            this.mStageRegisterFindingsContextMenu.Manager = this.mBarManager;
            this.mStageRegisterFindingsContextMenu.Name = "mStageRegisterFindingsContextMenu";
            // 
            // mStageRegisterTeamMembersContextMenu
            // 
            this.mStageRegisterTeamMembersContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterOpenTeamMemberBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterDeleteTeamMemberBarButtonItem, true)});
            this.mStageRegisterTeamMembersContextMenu.Manager = this.mBarManager;
            this.mStageRegisterTeamMembersContextMenu.Name = "mStageRegisterTeamMembersContextMenu";
            // 
            // mStageRegisterCommandManager
            // 
            this.mStageRegisterCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mStageRegisterCompleteStageCommand,
            this.mStageRegisterReopenStageCommand,
            this.mStageRegisterDeleteStageCommand,
            this.mStageRegisterToggleNestedViewsCommand,
            this.mStageRegisterToggleNestedCommand,
            this.mStageRegisterOpenIncidentCommand});
            // 
            // mStageRegisterOpenIncidentCommand
            // 
            this.mStageRegisterOpenIncidentCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterOpenIncidentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterOpenIncidentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterToggleNestedCommand
            // 
            this.mStageRegisterToggleNestedCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            // 
            // mStageRegisterToggleNestedViewsCommand
            // 
            this.mStageRegisterToggleNestedViewsCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterToggleNestedViewsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterToggleNestedViewsCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterCompleteStageCommand
            // 
            this.mStageRegisterCompleteStageCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterCompleteStageCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterCompleteStageCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterReopenStageCommand
            // 
            this.mStageRegisterReopenStageCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterReopenStageCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterReopenStageCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterDeleteStageCommand
            // 
            this.mStageRegisterDeleteStageCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterDeleteStageCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterDeleteStageCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterActionsCommandManager
            // 
            this.mStageRegisterActionsCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mStageRegisterOpenActionCommand,
            this.mStageRegisterCompleteActionCommand,
            this.mStageRegisterDeleteActionCommand});
            // 
            // mStageRegisterCompleteActionCommand
            // 
            this.mStageRegisterCompleteActionCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterCompleteActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterCompleteActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterOpenActionCommand
            // 
            this.mStageRegisterOpenActionCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterOpenActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterOpenActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterDeleteActionCommand
            // 
            this.mStageRegisterDeleteActionCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterDeleteActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterDeleteActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterFindingsCommandManager
            // 
            this.mStageRegisterFindingsCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mStageRegisterOpenFindingCommand});
            // 
            // mStageRegisterOpenFindingCommand
            // 
            this.mStageRegisterOpenFindingCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterOpenFindingCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterOpenFindingCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterTeamMembersCommandManager
            // 
            this.mStageRegisterTeamMembersCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mStageRegisterOpenTeamMemberCommand,
            this.mStageRegisterDeleteTeamMembercommand});
            // 
            // mStageRegisterOpenTeamMemberCommand
            // 
            this.mStageRegisterOpenTeamMemberCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterOpenTeamMemberCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterOpenTeamMemberCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageRegisterDeleteTeamMembercommand
            // 
            this.mStageRegisterDeleteTeamMembercommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mStageRegisterDeleteTeamMembercommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mStageRegisterDeleteTeamMembercommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mActionRegisterCommandManager
            // 
            this.mActionRegisterCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mActionRegisterOpenIncidentCommand,
            this.mActionRegisterEditActionCommand,
            this.mActionRegisterCompleteActionCommand});
            // 
            // mActionRegisterOpenIncidentCommand
            // 
            this.mActionRegisterOpenIncidentCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mActionRegisterOpenIncidentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mActionRegisterOpenIncidentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mActionRegisterCompleteActionCommand
            // 
            this.mActionRegisterCompleteActionCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mActionRegisterCompleteActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mActionRegisterCompleteActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mActionRegisterEditActionCommand
            // 
            this.mActionRegisterEditActionCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mActionRegisterEditActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.mActionRegisterEditActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mActionRegisterContextMenu
            // 
            this.mActionRegisterContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionRegisterOpenIncident),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionRegisterOpenActionContextMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionRegisterCompleteActionContextMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionFolderAddRecordsItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionFolderRemoveRecordsItem)});
            this.mActionRegisterContextMenu.Manager = this.mBarManager;
            this.mActionRegisterContextMenu.Name = "mActionRegisterContextMenu";
            // 
            // mRiskAssessmentsPopupmenu
            // 
            this.mRiskAssessmentsPopupmenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessmentMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessmentFindingMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12)});
            this.mRiskAssessmentsPopupmenu.Manager = this.mBarManager;
            this.mRiskAssessmentsPopupmenu.Name = "mRiskAssessmentsPopupmenu";
            // 
            // mRiskAssessmentsCommandManager
            // 
            this.mRiskAssessmentsCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.DeleteRiskAssessment,
            this.OpenRiskAssessmentFinding,
            this.OpenRiskAssessment});
            // 
            // OpenRiskAssessmentFinding
            // 
            this.OpenRiskAssessmentFinding.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(14));
            this.OpenRiskAssessmentFinding.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.OpenRiskAssessmentFinding.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteRiskAssessment
            // 
            this.DeleteRiskAssessment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(20));
            this.DeleteRiskAssessment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteRiskAssessment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenRiskAssessment
            // 
            this.OpenRiskAssessment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(19));
            this.OpenRiskAssessment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.OpenRiskAssessment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OccurrenceIncidentListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 570);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.MyActionsVisible = true;
            this.Name = "OccurrenceIncidentListForm";
            this.Text = "Incidents - Q-Pulse";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.mSplitContainerControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).EndInit();
            this.mSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mViewRepositoryLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPagingProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRegisterLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentRegisterNestedViewsPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageNestedPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrencesPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMembersContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSearchFoldersPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mVirtualFoldersPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterStageContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterActionsContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterFindingsContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageRegisterTeamMembersContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionRegisterContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsPopupmenu)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
