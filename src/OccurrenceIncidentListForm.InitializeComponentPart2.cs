namespace OblaVo.Bacchus.Windows.Occurrences
{
    using System;
    using OblaVo.Bacchus.Common.Windows.ListDetails;

    public partial class OccurrenceIncidentListForm : BaseListForm
    {
        //Designer code for the OccurrenceIncidentListForm

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceIncidentListForm));
            DevExpress.Utils.SuperToolTip viewMenuSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem viewMenuToolTip = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip loadMenuSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem loadMenuToolTip = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip saveMenuSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem saveMenuToolTip = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip mViewMenuSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem mViewMenuToolTip = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip nestedMenuSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem nestedMenuToolTip = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip addNoteSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem addNoteToolTip = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip addAttachmentSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem addAttachmentToolTip = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip propertiesSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem propertiesToolTip = new DevExpress.Utils.ToolTipItem();
            ((DevExpress.XtraBars.BarLinkContainerItem)(this.mViewMenu)).LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mTaskPaneItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mFilterSummaryItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mGroupByPanelItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mLoadViewItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveViewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRenameViewMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteViewMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSelectColumnsMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRowAutoHeightItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewNestedSubMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRefreshMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRefreshMyActionsItem)});
            this.mViewMenu.Name = "mViewMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mViewMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mViewMenu, null);
            // 
            // mTaskPaneItem
            // 

            this.mTaskPaneItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mTaskPaneItem.Caption = "&Task Pane";
            this.mTaskPaneItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mCommandManager.SetCommand(this.mTaskPaneItem, this.ToggleTaskPaneCommand);
            this.mTaskPaneItem.Hint = "Show or hide the Task Pane";
            this.mTaskPaneItem.Id = 59;
            this.mTaskPaneItem.ImageIndex = 6;
            this.mTaskPaneItem.LargeImageIndex = 6;
            this.mTaskPaneItem.Name = "mTaskPaneItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mTaskPaneItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mTaskPaneItem, null);
            // 
            // mFilterSummaryItem
            // 
            this.mFilterSummaryItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mFilterSummaryItem.Caption = "&Filter Summary Panel";
            this.mFilterSummaryItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mCommandManager.SetCommand(this.mFilterSummaryItem, this.ToggleFilterSummaryCommand);
            this.mFilterSummaryItem.Hint = "Show or hide the filter summary panel";
            this.mFilterSummaryItem.Id = 60;
            this.mFilterSummaryItem.ImageIndex = 7;
            this.mFilterSummaryItem.LargeImageIndex = 7;
            this.mFilterSummaryItem.Name = "mFilterSummaryItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mFilterSummaryItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mFilterSummaryItem, null);
            // 
            // mGroupByPanelItem
            // 
            this.mGroupByPanelItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mGroupByPanelItem.Caption = "Show &Group By Panel";
            this.mGroupByPanelItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mCommandManager.SetCommand(this.mGroupByPanelItem, this.ToggleGroupByCommand);
            this.mGroupByPanelItem.Hint = "Show or hide the Group By Panel";
            this.mGroupByPanelItem.Id = 61;
            this.mGroupByPanelItem.ImageIndex = 8;
            this.mGroupByPanelItem.LargeImageIndex = 8;
            this.mGroupByPanelItem.Name = "mGroupByPanelItem";
            this.mGroupByPanelItem.ShowCaptionOnBar = false;
            viewMenuToolTip.Text = "Toggles the Group By on/off";
            viewMenuSuperTip.Items.Add(viewMenuToolTip);
            this.mGroupByPanelItem.SuperTip = viewMenuSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mGroupByPanelItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mGroupByPanelItem, null);
            // 
            // mLoadViewItem
            // 
            this.mLoadViewItem.Caption = "&Load View";
            this.mLoadViewItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mViewsCommandManager.SetCommand(this.mLoadViewItem, this.LoadViewCommand);
            this.mLoadViewItem.Edit = this.mViewRepositoryLookup;
            this.mLoadViewItem.Id = 62;
            this.mLoadViewItem.Name = "mLoadViewItem";
            loadMenuToolTip.Text = "Loads this view into the grid.";
            loadMenuSuperTip.Items.Add(loadMenuToolTip);
            this.mLoadViewItem.SuperTip = loadMenuSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mLoadViewItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLoadViewItem, null);

            this.mViewRepositoryLookup.AutoHeight = false;
            this.mViewRepositoryLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mViewRepositoryLookup.Name = "mViewRepositoryLookup";
            this.mViewRepositoryLookup.NullText = "";
            this.mViewRepositoryLookup.ShowFooter = false;
            this.mViewRepositoryLookup.ShowHeader = false;
            // 
            // mSaveViewItem
            // 
            this.mSaveViewItem.Caption = "&Save View...";
            this.mSaveViewItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mViewsCommandManager.SetCommand(this.mSaveViewItem, this.SaveViewCommand);
            this.mSaveViewItem.Hint = "Save the current view";
            this.mSaveViewItem.Id = 63;
            this.mSaveViewItem.ImageIndex = 9;
            this.mSaveViewItem.LargeImageIndex = 9;
            this.mSaveViewItem.Name = "mSaveViewItem";
            this.mSaveViewItem.ShowCaptionOnBar = false;
            saveMenuToolTip.Text = "Saves the current grid layout as a new View";
            saveMenuSuperTip.Items.Add(saveMenuToolTip);
            this.mSaveViewItem.SuperTip = saveMenuSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mSaveViewItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSaveViewItem, null);
            // 
            // mRenameViewMenuItem
            // 
            this.mRenameViewMenuItem.Caption = "&Rename View...";
            this.mRenameViewMenuItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mViewsCommandManager.SetCommand(this.mRenameViewMenuItem, this.RenameViewCommand);
            this.mRenameViewMenuItem.Id = 43;
            this.mRenameViewMenuItem.Name = "mRenameViewMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mRenameViewMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRenameViewMenuItem, null);
            // 
            // mDeleteViewMenuItem
            // 
            this.mDeleteViewMenuItem.Caption = "&Delete View...";
            this.mDeleteViewMenuItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mViewsCommandManager.SetCommand(this.mDeleteViewMenuItem, this.DeleteViewCommand);
            this.mDeleteViewMenuItem.Id = 44;
            this.mDeleteViewMenuItem.Name = "mDeleteViewMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mDeleteViewMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteViewMenuItem, null);
            // 
            // mSelectColumnsMenuItem
            // 
            this.mSelectColumnsMenuItem.Caption = "Select &Columns";
            this.mSelectColumnsMenuItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mCommandManager.SetCommand(this.mSelectColumnsMenuItem, this.ChooseColumnsCommand);
            this.mSelectColumnsMenuItem.Id = 45;
            this.mSelectColumnsMenuItem.ImageIndex = 11;
            this.mSelectColumnsMenuItem.LargeImageIndex = 11;
            this.mSelectColumnsMenuItem.Name = "mSelectColumnsMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mSelectColumnsMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSelectColumnsMenuItem, null);
            // 
            // mRowAutoHeightItem
            // 
            this.mRowAutoHeightItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mRowAutoHeightItem.Caption = "Row &Auto Height";
            this.mRowAutoHeightItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mCommandManager.SetCommand(this.mRowAutoHeightItem, this.ToggleRowAutoHeightCommand);
            this.mRowAutoHeightItem.Id = 64;
            this.mRowAutoHeightItem.ImageIndex = 12;
            this.mRowAutoHeightItem.LargeImageIndex = 12;
            this.mRowAutoHeightItem.Name = "mRowAutoHeightItem";
            this.mRowAutoHeightItem.ShowCaptionOnBar = false;
            mViewMenuToolTip.Text = "Adjusts the row height automatically on a \'best fit\' basis";
            mViewMenuSuperTip.Items.Add(mViewMenuToolTip);
            this.mRowAutoHeightItem.SuperTip = mViewMenuSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mRowAutoHeightItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRowAutoHeightItem, null);
            // 
            // mViewNestedSubMenuItem
            // 
            this.mViewNestedSubMenuItem.Caption = "View Nested";
            this.mCommandManager.SetCommand(this.mViewNestedSubMenuItem, this.ToggleNestedCommand);
            this.mViewNestedSubMenuItem.Id = 93;
            this.mViewNestedSubMenuItem.ImageIndex = 25;

            this.mViewNestedSubMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(mOccurrencesCheckMenuItem),
                new DevExpress.XtraBars.LinkPersistInfo(mStagesCheckMenuItem),
                            new DevExpress.XtraBars.LinkPersistInfo(mViewNestedClassificationsItem),
                new DevExpress.XtraBars.LinkPersistInfo(mToggleRiskAssessmentsViewMenuItem)});
            this.mViewNestedSubMenuItem.Name = "mViewNestedSubMenuItem";
            nestedMenuToolTip.Text = "Show nested views";
            nestedMenuSuperTip.Items.Add(nestedMenuToolTip);
            this.mViewNestedSubMenuItem.SuperTip = nestedMenuSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mViewNestedSubMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mViewNestedSubMenuItem, null);
            // 
            // mOccurrencesCheckMenuItem
            // 
            this.mOccurrencesCheckMenuItem.Caption = "Occurrences";
            this.mCommandManager.SetCommand(this.mOccurrencesCheckMenuItem, this.ToggleOccurrencesNestedView);
            this.mOccurrencesCheckMenuItem.Id = 100;
            this.mOccurrencesCheckMenuItem.Name = "mOccurrencesCheckMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mOccurrencesCheckMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mOccurrencesCheckMenuItem, "{Occurrences}");
            
            // 
            // mStagesCheckMenuItem
            // 
            this.mStagesCheckMenuItem.Caption = "Stages";
            this.mCommandManager.SetCommand(this.mStagesCheckMenuItem, this.ToggleStagesNestedView);
            this.mStagesCheckMenuItem.Id = 104;
            this.mStagesCheckMenuItem.Name = "mStagesCheckMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mStagesCheckMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStagesCheckMenuItem, null);
           
            // 
            // mViewNestedClassificationsItem
            // 
            this.mViewNestedClassificationsItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mViewNestedClassificationsItem.Caption = "Classifications";
            this.mCommandManager.SetCommand(this.mViewNestedClassificationsItem, this.ToggleClassificationNestedView);
            this.mViewNestedClassificationsItem.Id = 117;
            this.mViewNestedClassificationsItem.Name = "mViewNestedClassificationsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mViewNestedClassificationsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mViewNestedClassificationsItem, null);
            // 
            // mToggleRiskAssessmentsViewMenuItem
            // 
            this.mToggleRiskAssessmentsViewMenuItem.Caption = "Risk Assessments";
            this.mCommandManager.SetCommand(this.mToggleRiskAssessmentsViewMenuItem, this.ToggleRiskAssessmentsView);
            this.mToggleRiskAssessmentsViewMenuItem.Id = 163;
            this.mToggleRiskAssessmentsViewMenuItem.Name = "mToggleRiskAssessmentsViewMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mToggleRiskAssessmentsViewMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mToggleRiskAssessmentsViewMenuItem, null);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "View Nested";
            this.mStageRegisterCommandManager.SetCommand(this.barSubItem1, this.mStageRegisterToggleNestedCommand);
            this.barSubItem1.Id = 145;
            this.barSubItem1.ImageIndex = 25;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterShowNested)});
            this.barSubItem1.Name = "barSubItem1";
            this.mHintTokenCustomiser.SetTokenFormat(this.barSubItem1, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barSubItem1, null);
            // 
            // mStageRegisterShowNested
            // 
            this.mStageRegisterShowNested.Caption = "Actions, Findings and Team Members";
            this.mStageRegisterCommandManager.SetCommand(this.mStageRegisterShowNested, this.mStageRegisterToggleNestedViewsCommand);
            this.mStageRegisterShowNested.Id = 146;
            this.mStageRegisterShowNested.Name = "mStageRegisterShowNested";
            this.mHintTokenCustomiser.SetTokenFormat(this.mStageRegisterShowNested, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStageRegisterShowNested, null);
            // 
            // mRefreshMenuItem
            // 
            this.mRefreshMenuItem.Caption = "Re&fresh ";
            this.mRefreshMenuItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mCommandManager.SetCommand(this.mRefreshMenuItem, this.RefreshList);
            this.mRefreshMenuItem.Id = 47;
            this.mRefreshMenuItem.ImageIndex = 13;
            this.mRefreshMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.mRefreshMenuItem.LargeImageIndex = 13;
            this.mRefreshMenuItem.Name = "mRefreshMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mRefreshMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRefreshMenuItem, null);
            // 
            // mRefreshMyActionsItem
            // 
            this.mRefreshMyActionsItem.Caption = "Refresh &My Actions";
            this.mRefreshMyActionsItem.CategoryGuid = new System.Guid("d832f8dd-f043-4171-b766-462a7ed2ed9c");
            this.mCommandManager.SetCommand(this.mRefreshMyActionsItem, this.RefreshMyActions);
            this.mRefreshMyActionsItem.Id = 115;
            this.mRefreshMyActionsItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.mRefreshMyActionsItem.Name = "mRefreshMyActionsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mRefreshMyActionsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRefreshMyActionsItem, null);
            // 
            // mActionsMenu
            // 
            this.mActionsMenu.Caption = "&Actions";
            this.mActionsMenu.CategoryGuid = new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436");
            this.mActionsMenu.Id = 17;
            this.mActionsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mSearchMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseIncidentMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mIncidentRegisterCompleteStageButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterCompleteStage),
            new DevExpress.XtraBars.LinkPersistInfo(this.mIncidentRegisterCompleteActionButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterCompleteActionButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionRegisterCompleteActionMenutItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReopenIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReopenNestedStageBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterReopenStageBarButtonITem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mIncidentPropertiesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenActionButton, true)});
            this.mActionsMenu.Name = "mActionsMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            // 
            // mSearchMenuItem
            // 
            this.mSearchMenuItem.Caption = "&Search";
            this.mSearchMenuItem.CategoryGuid = new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436");
            this.mCommandManager.SetCommand(this.mSearchMenuItem, this.LaunchFilterBuilderCommand);
            this.mSearchMenuItem.Id = 35;
            this.mSearchMenuItem.ImageIndex = 14;
            this.mSearchMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.mSearchMenuItem.LargeImageIndex = 14;
            this.mSearchMenuItem.Name = "mSearchMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mSearchMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSearchMenuItem, null);
            // 
            // mCloseIncidentMenuItem
            // 
            this.mCloseIncidentMenuItem.Caption = "&Close Record";
            this.mCloseIncidentMenuItem.CategoryGuid = new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436");
            this.mCommandManager.SetCommand(this.mCloseIncidentMenuItem, this.CloseIncident);
            this.mCloseIncidentMenuItem.Id = 26;
            this.mCloseIncidentMenuItem.ImageIndex = 30;
            this.mCloseIncidentMenuItem.LargeImageIndex = 15;
            this.mCloseIncidentMenuItem.Name = "mCloseIncidentMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseIncidentMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseIncidentMenuItem, null);
            // 
            // mIncidentRegisterCompleteStageButton
            // 
            this.mIncidentRegisterCompleteStageButton.Caption = "Complete Stage";
            this.mStagesCommandManager.SetCommand(this.mIncidentRegisterCompleteStageButton, this.CloseStage);
            this.mIncidentRegisterCompleteStageButton.Id = 136;
            this.mIncidentRegisterCompleteStageButton.ImageIndex = 15;
            this.mIncidentRegisterCompleteStageButton.Name = "mIncidentRegisterCompleteStageButton";
            this.mHintTokenCustomiser.SetTokenFormat(this.mIncidentRegisterCompleteStageButton, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mIncidentRegisterCompleteStageButton, null);
            // 
            // mStageRegisterCompleteStage
            // 
            this.mStageRegisterCompleteStage.Caption = "Complete Stage";
            this.mStageRegisterCommandManager.SetCommand(this.mStageRegisterCompleteStage, this.mStageRegisterCompleteStageCommand);
            this.mStageRegisterCompleteStage.Id = 141;
            this.mStageRegisterCompleteStage.ImageIndex = 15;
            this.mStageRegisterCompleteStage.Name = "mStageRegisterCompleteStage";
            this.mHintTokenCustomiser.SetTokenFormat(this.mStageRegisterCompleteStage, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStageRegisterCompleteStage, null);
            // 
            // mIncidentRegisterCompleteActionButton
            // 
            this.mIncidentRegisterCompleteActionButton.Caption = "Complete Action";
            this.mActionsCommandManager.SetCommand(this.mIncidentRegisterCompleteActionButton, this.CompleteAction);
            this.mIncidentRegisterCompleteActionButton.Id = 138;
            this.mIncidentRegisterCompleteActionButton.ImageIndex = 49;
            this.mIncidentRegisterCompleteActionButton.Name = "mIncidentRegisterCompleteActionButton";
            this.mHintTokenCustomiser.SetTokenFormat(this.mIncidentRegisterCompleteActionButton, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mIncidentRegisterCompleteActionButton, null);
            // 
            // mStageRegisterCompleteActionButton
            // 
            this.mStageRegisterCompleteActionButton.Caption = "Complete Action";
            this.mStageRegisterActionsCommandManager.SetCommand(this.mStageRegisterCompleteActionButton, this.mStageRegisterCompleteActionCommand);
            this.mStageRegisterCompleteActionButton.Id = 142;
            this.mStageRegisterCompleteActionButton.ImageIndex = 49;
            this.mStageRegisterCompleteActionButton.Name = "mStageRegisterCompleteActionButton";
            this.mHintTokenCustomiser.SetTokenFormat(this.mStageRegisterCompleteActionButton, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStageRegisterCompleteActionButton, null);
            // 
            // mActionRegisterCompleteActionMenutItem
            // 
            this.mActionRegisterCompleteActionMenutItem.Caption = "Complete Action";
            this.mActionRegisterCommandManager.SetCommand(this.mActionRegisterCompleteActionMenutItem, this.mActionRegisterCompleteActionCommand);
            this.mActionRegisterCompleteActionMenutItem.Id = 154;
            this.mActionRegisterCompleteActionMenutItem.ImageIndex = 49;
            this.mActionRegisterCompleteActionMenutItem.Name = "mActionRegisterCompleteActionMenutItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mActionRegisterCompleteActionMenutItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mActionRegisterCompleteActionMenutItem, null);
            // 
            // mReopenIncidentItem
            // 
            this.mReopenIncidentItem.Caption = "&Re-Open Record";
            this.mReopenIncidentItem.CategoryGuid = new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436");
            this.mCommandManager.SetCommand(this.mReopenIncidentItem, this.ReopenIncident);
            this.mReopenIncidentItem.Id = 30;
            this.mReopenIncidentItem.ImageIndex = 31;
            this.mReopenIncidentItem.LargeImageIndex = 16;
            this.mReopenIncidentItem.Name = "mReopenIncidentItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mReopenIncidentItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReopenIncidentItem, null);
            // 
            // mReopenNestedStageBarButtonItem
            // 
            this.mReopenNestedStageBarButtonItem.Caption = "Re-Open Stage";
            this.mStagesCommandManager.SetCommand(this.mReopenNestedStageBarButtonItem, this.ReopenStage);
            this.mReopenNestedStageBarButtonItem.Id = 139;
            this.mReopenNestedStageBarButtonItem.ImageIndex = 16;
            this.mReopenNestedStageBarButtonItem.Name = "mReopenNestedStageBarButtonItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mReopenNestedStageBarButtonItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReopenNestedStageBarButtonItem, null);
            // 
            // mStageRegisterReopenStageBarButtonITem
            // 
            this.mStageRegisterReopenStageBarButtonITem.Caption = "Re-Open Stage";
            this.mStageRegisterCommandManager.SetCommand(this.mStageRegisterReopenStageBarButtonITem, this.mStageRegisterReopenStageCommand);
            this.mStageRegisterReopenStageBarButtonITem.Id = 143;
            this.mStageRegisterReopenStageBarButtonITem.ImageIndex = 16;
            this.mStageRegisterReopenStageBarButtonITem.Name = "mStageRegisterReopenStageBarButtonITem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mStageRegisterReopenStageBarButtonITem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStageRegisterReopenStageBarButtonITem, null);
            // 
            // mAddNoteItem
            // 
            this.mAddNoteItem.Caption = "Add &Note...";
            this.mAddNoteItem.CategoryGuid = new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436");
            this.mCommandManager.SetCommand(this.mAddNoteItem, this.AddNote);
            this.mAddNoteItem.Id = 32;
            this.mAddNoteItem.ImageIndex = 17;
            this.mAddNoteItem.LargeImageIndex = 17;
            this.mAddNoteItem.Name = "mAddNoteItem";
            this.mAddNoteItem.ShowCaptionOnBar = false;
            addNoteToolTip.Text = "Add a note to the selected record.";
            addNoteSuperTip.Items.Add(addNoteToolTip);
            this.mAddNoteItem.SuperTip = addNoteSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            // 
            // mAddAttachmentItem
            // 
            this.mAddAttachmentItem.Caption = "Add &Attachment...";
            this.mAddAttachmentItem.CategoryGuid = new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436");
            this.mCommandManager.SetCommand(this.mAddAttachmentItem, this.AddAttachment);
            this.mAddAttachmentItem.Id = 33;
            this.mAddAttachmentItem.ImageIndex = 18;
            this.mAddAttachmentItem.LargeImageIndex = 18;
            this.mAddAttachmentItem.Name = "mAddAttachmentItem";
            this.mAddAttachmentItem.ShowCaptionOnBar = false;
            addAttachmentToolTip.Text = "Attach a file to the selected record.";
            addAttachmentSuperTip.Items.Add(addAttachmentToolTip);
            this.mAddAttachmentItem.SuperTip = addAttachmentSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            // 
            // mIncidentPropertiesItem
            // 
            this.mIncidentPropertiesItem.Caption = "&Properties...";
            this.mIncidentPropertiesItem.CategoryGuid = new System.Guid("0da118a7-c7b4-457f-92d8-93066865c436");
            this.mCommandManager.SetCommand(this.mIncidentPropertiesItem, this.ShowIncidentProperties);
            this.mIncidentPropertiesItem.Id = 34;
            this.mIncidentPropertiesItem.ImageIndex = 19;
            this.mIncidentPropertiesItem.LargeImageIndex = 19;
            this.mIncidentPropertiesItem.Name = "mIncidentPropertiesItem";
            this.mIncidentPropertiesItem.ShowCaptionOnBar = false;
            propertiesToolTip.Text = "Opens the properties of the selected record";
            propertiesSuperTip.Items.Add(propertiesToolTip);
            this.mIncidentPropertiesItem.SuperTip = propertiesSuperTip;
            this.mHintTokenCustomiser.SetTokenFormat(this.mIncidentPropertiesItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mIncidentPropertiesItem, null);
            // 
            // mOpenActionButton
            // 
            this.mOpenActionButton.Caption = "Open Action";
            this.mActionRegisterCommandManager.SetCommand(this.mOpenActionButton, this.mActionRegisterEditActionCommand);
            this.mOpenActionButton.Id = 158;
            this.mOpenActionButton.ImageIndex = 51;
            this.mOpenActionButton.Name = "mOpenActionButton";
            this.mHintTokenCustomiser.SetTokenFormat(this.mOpenActionButton, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mOpenActionButton, null);
            // 
            // mWindowMenu
            // 
            this.mWindowMenu.Caption = "&Window";
            this.mWindowMenu.CategoryGuid = new System.Guid("f385013e-8bc8-4b78-bd2c-6f8e942ea33a");
            this.mWindowMenu.Id = 18;
            this.mWindowMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mTileMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCascadeMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseAllModuleWindowsMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseAllIncidentListWindowsMenuItem)});
            this.mWindowMenu.Name = "mWindowMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            // 
            // mTileMenuItem
            // 
            this.mTileMenuItem.Caption = "&Tile";
            this.mTileMenuItem.CategoryGuid = new System.Guid("f385013e-8bc8-4b78-bd2c-6f8e942ea33a");
            this.mTileMenuItem.Id = 48;
            this.mTileMenuItem.ImageIndex = 20;
            this.mTileMenuItem.LargeImageIndex = 20;
            this.mTileMenuItem.Name = "mTileMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mTileMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mTileMenuItem, null);
            this.mTileMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mTileMenuItem_ItemClick);
            // 
            // mCascadeMenuItem
            // 
            this.mCascadeMenuItem.Caption = "&Cascade";
            this.mCascadeMenuItem.CategoryGuid = new System.Guid("f385013e-8bc8-4b78-bd2c-6f8e942ea33a");
            this.mCascadeMenuItem.Id = 49;
            this.mCascadeMenuItem.ImageIndex = 21;
            this.mCascadeMenuItem.LargeImageIndex = 21;
            this.mCascadeMenuItem.Name = "mCascadeMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCascadeMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCascadeMenuItem, null);
            this.mCascadeMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCascadeMenuItem_ItemClick);
            // 
            // mCloseAllModuleWindowsMenuItem
            // 
            this.mCloseAllModuleWindowsMenuItem.Caption = "Close &All Module Windows";
            this.mCloseAllModuleWindowsMenuItem.CategoryGuid = new System.Guid("f385013e-8bc8-4b78-bd2c-6f8e942ea33a");
            this.mCloseAllModuleWindowsMenuItem.Id = 50;
            this.mCloseAllModuleWindowsMenuItem.ImageIndex = 22;
            this.mCloseAllModuleWindowsMenuItem.LargeImageIndex = 22;
            this.mCloseAllModuleWindowsMenuItem.Name = "mCloseAllModuleWindowsMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindowsMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindowsMenuItem, null);
            this.mCloseAllModuleWindowsMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseAllModuleWindowsMenuItem_ItemClick);
            // 
            // mCloseAllIncidentListWindowsMenuItem
            // 
            this.mCloseAllIncidentListWindowsMenuItem.Caption = string.Format("Close All {0} List Windows", "{OccurrenceIncident}");
            this.mCloseAllIncidentListWindowsMenuItem.CategoryGuid = new System.Guid("f385013e-8bc8-4b78-bd2c-6f8e942ea33a");
            this.mCloseAllIncidentListWindowsMenuItem.Id = 51;
            this.mCloseAllIncidentListWindowsMenuItem.Name = "mCloseAllIncidentListWindowsMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseAllIncidentListWindowsMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseAllIncidentListWindowsMenuItem, "Close All {OccurrenceIncident} List Windows");
            this.mCloseAllIncidentListWindowsMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseAllIncidentListWindowsMenuItem_ItemClick);
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.Caption = "&Help";
            this.mHelpMenu.CategoryGuid = new System.Guid("65ec0526-e755-48c6-8134-641a36985822");
            this.mHelpMenu.Id = 19;
            this.mHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpContentsAndIndexMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAboutMenuItem, true)});
            this.mHelpMenu.Name = "mHelpMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            // 
            // mHelpMenuItem
            // 
            this.mHelpMenuItem.Caption = "&Help...";
            this.mHelpMenuItem.CategoryGuid = new System.Guid("65ec0526-e755-48c6-8134-641a36985822");
            this.mHelpMenuItem.Id = 52;
            this.mHelpMenuItem.ImageIndex = 23;
            this.mHelpMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.mHelpMenuItem.LargeImageIndex = 23;
            this.mHelpMenuItem.Name = "mHelpMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpMenuItem, null);
            this.mHelpMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpMenuItem_ItemClick);
            // 
            // mHelpContentsAndIndexMenuItem
            // 
            this.mHelpContentsAndIndexMenuItem.Caption = "&Contents and Index...";
            this.mHelpContentsAndIndexMenuItem.CategoryGuid = new System.Guid("65ec0526-e755-48c6-8134-641a36985822");
            this.mHelpContentsAndIndexMenuItem.Id = 53;
            this.mHelpContentsAndIndexMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1))));
            this.mHelpContentsAndIndexMenuItem.Name = "mHelpContentsAndIndexMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpContentsAndIndexMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpContentsAndIndexMenuItem, null);
            this.mHelpContentsAndIndexMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpContentsAndIndexMenuItem_ItemClick);
            // 
            // mAboutMenuItem
            // 
            this.mAboutMenuItem.Caption = "&About...";
            this.mAboutMenuItem.CategoryGuid = new System.Guid("65ec0526-e755-48c6-8134-641a36985822");
            this.mAboutMenuItem.Id = 54;
            this.mAboutMenuItem.Name = "mAboutMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mAboutMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAboutMenuItem, null);
            this.mAboutMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAboutMenuItem_ItemClick);
            // 
            // mStatusBar
            // 
            this.mStatusBar.BarName = "Status bar";
            this.mStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.mStatusBar.DockCol = 0;
            this.mStatusBar.DockRow = 0;
            this.mStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.mStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFetchStatusItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCancelFetchItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.mFetchProgressItem, "", false, true, true, 90)});
            this.mStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.mStatusBar.OptionsBar.DrawDragBorder = false;
            this.mStatusBar.OptionsBar.DrawSizeGrip = true;
            this.mStatusBar.OptionsBar.UseWholeRow = true;
            this.mStatusBar.Text = "Status bar";
            // 
            // mFetchStatusItem
            // 
            this.mFetchStatusItem.Id = 0;
            this.mFetchStatusItem.Name = "mFetchStatusItem";
            this.mFetchStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.mHintTokenCustomiser.SetTokenFormat(this.mFetchStatusItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mFetchStatusItem, null);
            // 
            // mCancelFetchItem
            // 
            this.mCancelFetchItem.Caption = "Cancel";
            this.mCancelFetchItem.Id = 1;
            this.mCancelFetchItem.Name = "mCancelFetchItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCancelFetchItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCancelFetchItem, null);
            // 
            // mFetchProgressItem
            // 
            this.mFetchProgressItem.Edit = this.mPagingProgressBar;
            this.mFetchProgressItem.EditValue = 0;
            this.mFetchProgressItem.Id = 2;
            this.mFetchProgressItem.Name = "mFetchProgressItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mFetchProgressItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mFetchProgressItem, null);
            // 
            // mPagingProgressBar
            // 
            this.mPagingProgressBar.Name = "mPagingProgressBar";
            // 
            // mMindgeniusToolbar
            // 
            this.mMindgeniusToolbar.BarName = "MindGenius";
            this.mMindgeniusToolbar.DockCol = 3;
            this.mMindgeniusToolbar.DockRow = 1;
            this.mMindgeniusToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMindgeniusToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mLargeLaunchMindgeniusItem)});

            this.mMindgeniusToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mMindgeniusToolbar.OptionsBar.DrawDragBorder = false;
            this.mMindgeniusToolbar.Text = "MindGenius";
            // 
            // mLargeLaunchMindgeniusItem
            // 
            this.mLargeLaunchMindgeniusItem.Caption = "Mindgenius";
            this.mLargeLaunchMindgeniusItem.CategoryGuid = new System.Guid("77db1bdd-a062-472c-a3cc-71d810251083");
            this.mCommandManager.SetCommand(this.mLargeLaunchMindgeniusItem, this.LaunchMindGeniueCommand);
            this.mLargeLaunchMindgeniusItem.Glyph = ((System.Drawing.Image)(resources.GetObject("mLargeLaunchMindgeniusItem.Glyph")));
            this.mLargeLaunchMindgeniusItem.Id = 55;
            this.mLargeLaunchMindgeniusItem.ImageIndex = 24;
            this.mLargeLaunchMindgeniusItem.Name = "mLargeLaunchMindgeniusItem";
            this.mLargeLaunchMindgeniusItem.ShowCaptionOnBar = false;
            DevExpress.Utils.ToolTipItem superToolTip3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            superToolTip3.Text = "Launch MindGenius";
            superToolTip4.Items.Add(superToolTip3);
            this.mLargeLaunchMindgeniusItem.SuperTip = superToolTip4;
            this.mHintTokenCustomiser.SetTokenFormat(this.mLargeLaunchMindgeniusItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLargeLaunchMindgeniusItem, null);
            // 
            // mViewToolbar
            // 
            this.mViewToolbar.BarName = "View";
            this.mViewToolbar.DockCol = 1;
            this.mViewToolbar.DockRow = 1;
            this.mViewToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mViewToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.mRegisterEdit, "Register:", false, true, true, 140, null, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.mLoadViewItem, "", false, true, true, 134),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveViewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mGroupByPanelItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRowAutoHeightItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewNestedIncidentView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem3)});
            this.mViewToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mViewToolbar.OptionsBar.DisableCustomization = true;
            this.mViewToolbar.OptionsBar.DrawDragBorder = false;
            this.mViewToolbar.Text = "Custom 6";
            // 
            // mRegisterEdit
            // 
            this.mRegisterEdit.Caption = "Register:";
            this.mCommandManager.SetCommand(this.mRegisterEdit, this.mSelectRegisterCommand);
            this.mRegisterEdit.Edit = this.mRegisterLookUpEdit;
            this.mRegisterEdit.Id = 123;
            this.mRegisterEdit.Name = "mRegisterEdit";
            this.mHintTokenCustomiser.SetTokenFormat(this.mRegisterEdit, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRegisterEdit, null);
            // 
            // mRegisterLookUpEdit
            // 
            this.mRegisterLookUpEdit.AutoHeight = false;
            this.mRegisterLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mRegisterLookUpEdit.Name = "mRegisterLookUpEdit";
            this.mRegisterLookUpEdit.NullText = "";
            this.mRegisterLookUpEdit.ShowHeader = false;
            // 
            // mViewNestedIncidentView
            // 
            this.mViewNestedIncidentView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mCommandManager.SetCommand(this.mViewNestedIncidentView, this.ToggleNestedCommand);
            this.mViewNestedIncidentView.DropDownControl = this.mIncidentRegisterNestedViewsPopup;
            this.mViewNestedIncidentView.Id = 159;
            this.mViewNestedIncidentView.LargeImageIndex = 25;
            this.mViewNestedIncidentView.Name = "mViewNestedIncidentView";
            this.mViewNestedIncidentView.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mViewNestedIncidentView, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mViewNestedIncidentView, null);
            // 
            // mIncidentRegisterNestedViewsPopup
            // 
            this.mIncidentRegisterNestedViewsPopup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOccurrencesCheckMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mStagesCheckMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewNestedClassificationsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mToggleRiskAssessmentsView)});
            this.mIncidentRegisterNestedViewsPopup.Manager = this.mBarManager;
            this.mIncidentRegisterNestedViewsPopup.Name = "mIncidentRegisterNestedViewsPopup";
            // 
            // mToggleRiskAssessmentsView
            // 
            this.mToggleRiskAssessmentsView.Caption = "Risk Assessments";
            this.mCommandManager.SetCommand(this.mToggleRiskAssessmentsView, this.ToggleRiskAssessmentsView);
            this.mToggleRiskAssessmentsView.Id = 162;
            this.mToggleRiskAssessmentsView.Name = "mToggleRiskAssessmentsView";
            this.mHintTokenCustomiser.SetTokenFormat(this.mToggleRiskAssessmentsView, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mToggleRiskAssessmentsView, null);
            // 
            // barLargeButtonItem3
            // 
            this.barLargeButtonItem3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barLargeButtonItem3.Caption = "StageViewNested";
            this.mStageRegisterCommandManager.SetCommand(this.barLargeButtonItem3, this.mStageRegisterToggleNestedViewsCommand);
            this.barLargeButtonItem3.DropDownControl = this.mStageNestedPopup;
            this.barLargeButtonItem3.Id = 160;
            this.barLargeButtonItem3.LargeImageIndex = 25;
            this.barLargeButtonItem3.Name = "barLargeButtonItem3";
            this.barLargeButtonItem3.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.barLargeButtonItem3, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barLargeButtonItem3, null);
            // 
            // mStageNestedPopup
            // 
            this.mStageNestedPopup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mStageRegisterShowNested)});
            this.mStageNestedPopup.Manager = this.mBarManager;
            this.mStageNestedPopup.Name = "mStageNestedPopup";
            // 
            // mActionsToolbar
            // 
            this.mActionsToolbar.BarName = "ActionsToolbar";
            this.mActionsToolbar.DockCol = 2;
            this.mActionsToolbar.DockRow = 1;
            this.mActionsToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mActionsToolbar.FloatLocation = new System.Drawing.Point(522, 215);
            this.mActionsToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mIncidentPropertiesItem)});
            this.mActionsToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mActionsToolbar.OptionsBar.DrawDragBorder = false;
            this.mActionsToolbar.Text = "ActionsToolbar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(973, 61);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 545);
            this.barDockControlBottom.Size = new System.Drawing.Size(973, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 61);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 484);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(973, 61);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 484);
            // 
            // mToolbarImages
            // 
            this.mToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImages.ImageStream")));
            this.mToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mToolbarImages.Images.SetKeyName(0, "ICN-C-002.bmp");
            this.mToolbarImages.Images.SetKeyName(1, "ICI-C-007 Open Incident Record.bmp");
            this.mToolbarImages.Images.SetKeyName(2, "ICS-C-003 Print.bmp");
            this.mToolbarImages.Images.SetKeyName(3, "ICS-C-004 Print Preview.bmp");
            this.mToolbarImages.Images.SetKeyName(4, "ICS-C-009 Close Window.bmp");
            this.mToolbarImages.Images.SetKeyName(5, "ICI-C-006 Delete Incident.bmp");
            this.mToolbarImages.Images.SetKeyName(6, "ICS-C-027 Show Hide Task Pane.bmp");
            this.mToolbarImages.Images.SetKeyName(7, "ICS-C-028 Show Hide Filter Summary Panel.bmp");
        }

    }
}
