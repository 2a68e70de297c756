using DevExpress.XtraLayout;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public partial class OccurrenceIncidentListForm : OblaVo.Bacchus.Common.Windows.ListDetails.BaseListForm, BusinessObjects.Common.IReportDataProvider, BusinessObjects.Common.IListGrid, IIncidentListForm, OblaVo.Bacchus.Common.Windows.ListDetails.IListForm, System.Windows.Forms.IWin32Window, OblaVo.Bacchus.Common.Windows.Folders.IFolderDataProvider, OblaVo.Bacchus.Common.Windows.Views.ICurrentViewProvider
    {

        #region Methods

        private void InitViews()
        {
            mNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
            mVirtualFoldersView = new OblaVo.Bacchus.Common.Windows.Folders.FoldersView();
            mSearchFoldersView = new OblaVo.Bacchus.Common.Windows.Folders.FoldersView();

            Views.IIncidentListView incidentView = new Views.IncidentListView()
                                               {
                                                   IncidentsPopup = mIncidentPopupMenu,
                                                   StagesPopup = mStagesPopupMenu,
                                                   ActionsPopup = mActionsPopupMenu,
                                                   FindingsPopup = mFindingsContextMenu,
                                                   TeamMembersPopup = mTeamMembersContextMenu,
                                                   OccurrencesPopup = mOccurrencesPopupMenu,
                                                   ClassificationsPopup = mClassificationsPopupMenu,
                                                   Selection = mIncidentRegisterSelection,
                                                   StageSelection = mIncidentRegisterStageSelection,
                                                   ActionSelection = mIncidentRegisterActionSelection,
                                                   FindingSelection = mIncidentRegisterFindingsSelection,
                                                   TeamMemberSelection = mIncidentRegisterTeamMembersSelection,
                                                   OccurrenceSelection = mIncidentRegisterOccurrencesSelection,
                                                   ClassificationSelection = mIncidentRegisterClassificationsSelection,
                                                   RiskAssessmentsSelection = mRiskAssessmentsSelection,
                                                   RiskAssessmentsPopup = mRiskAssessmentsPopupmenu
                                               };
            
            mListViewPanelControl.Controls.Add((System.Windows.Forms.Control)incidentView);
            ((System.Windows.Forms.Control)incidentView).Dock = System.Windows.Forms.DockStyle.Fill;
            IncidentListView = incidentView;

            Views.IncidentStageListView stageview = new Views.IncidentStageListView()
                                          {
                                              StagesPopup = mStageRegisterStageContextMenu,
                                              ActionsPopup = mStageRegisterActionsContextMenu,
                                              FindingsPopup = mStageRegisterFindingsContextMenu,
                                              TeamMembersPopup = mStageRegisterTeamMembersContextMenu,
                                              Selection = mStageRegisterStageSelection,
                                              ActionSelection = mStageRegisterActionSelection,
                                              FindingSelection = mStageRegisterFindingsSelection,
                                              TeamMemberSelection = mStageRegisterTeamMembersSelection
                                          };
            mListViewPanelControl.Controls.Add(stageview);
            ((System.Windows.Forms.Control)stageview).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)stageview).Visible = false;
            StageListView = stageview;

            Views.IncidentActionListView actionListView = new Views.IncidentActionListView
                                               {
                                                   Selection = mActionRegisterSelection,
                                                   ActionRegisterPopupMenu = mActionRegisterContextMenu
                                               };

            mListViewPanelControl.Controls.Add(actionListView);
            ((System.Windows.Forms.Control)actionListView).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)actionListView).Visible = false;
            ActionListView = actionListView;

            mNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
            TaskPaneView = new Views.IncidentTaskPaneView(this,
                                                      new OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter.FilterView(new Views.IncidentListFilterPane()),
                                                      new OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter.FilterView(new Views.IncidentStageListFilterPane()),
                                                      new OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter.FilterView(new Views.IncidentActionListFilterPane()),
                                                      new Views.IncidentMyActionsView(),
                                                      mSearchFoldersView,
                                                      mVirtualFoldersView);
        }

        private void InitCommands()
        {
            mStageRegisterCompleteStageCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.CompleteStage;
            mStageRegisterReopenStageCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.ReopenStage;
            mStageRegisterDeleteStageCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteStage;
            mStageRegisterToggleNestedViewsCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.ToggleNestedActionFindingsTeamMembers;
            mStageRegisterOpenIncidentCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenIncident;
            mStageRegisterCommandManager.Selection = mStageRegisterStageSelection;

            mStageRegisterOpenActionCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenAction;
            mStageRegisterCompleteActionCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.CompleteAction;
            mStageRegisterDeleteActionCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteAction;
            mStageRegisterActionsCommandManager.Selection = mStageRegisterActionSelection;
            
            mStageRegisterOpenTeamMemberCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenTeamMember;
            mStageRegisterDeleteTeamMembercommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteTeamMember;
            mStageRegisterTeamMembersCommandManager.Selection = mStageRegisterTeamMembersSelection;

            mStageRegisterOpenFindingCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenFinding;
            mStageRegisterFindingsCommandManager.Selection = mStageRegisterFindingsSelection;
            mStageRegisterToggleNestedViewsCommand.Tag = Controllers.Command_Helpers.IncidentStageRegisterCommandID.ToggleNestedActionFindingsTeamMembers;

            mCommandManager.Selection = mIncidentRegisterSelection;
            mStagesCommandManager.Selection = mIncidentRegisterStageSelection;
            mActionsCommandManager.Selection = mIncidentRegisterActionSelection;
            mFindingsCommandManager.Selection = mIncidentRegisterFindingsSelection;
            mTeamMembersCommandManager.Selection = mIncidentRegisterTeamMembersSelection;
            mOccurrencesCommandManager.Selection = mIncidentRegisterOccurrencesSelection;
            mClassificationsCommandManager.Selection = mIncidentRegisterClassificationsSelection;

            mActionRegisterCommandManager.Selection = ActionListView.Selection;
            mRiskAssessmentsCommandManager.Selection = mRiskAssessmentsSelection;

            mActionRegisterCompleteActionCommand.Tag =
                Controllers.Command_Helpers.IncidentStageRegisterCommandID.ActionRegisterCompleteAction;
            mActionRegisterEditActionCommand.Tag =
                Controllers.Command_Helpers.IncidentStageRegisterCommandID.ActionRegisterOpenAction;
            mActionRegisterOpenIncidentCommand.Tag =
                Controllers.Command_Helpers.IncidentStageRegisterCommandID.ActionRegisterOpenIncident;
        }

        protected override void InitForm()
        {
            this.mRegisterLookUpEdit.DataSource = mListFormController.GetRegistersList();
            this.mViewRepositoryLookup.DataSource = mListFormController.GetUserViewsList();
            this.mCancelFetchItem.ItemClick += (sender, e) =>
            {
                this.mListFormController.CancelFetch();
            };
            base.InitForm();
        }

        #endregion
        #region IParentWorkSpace Members

        public override void AddListView(OblaVo.Bacchus.Common.Windows.Core.IAppView listView)
        {
            // Do Nothing
        }

        public override void AddTaskPaneView(OblaVo.Bacchus.Common.Windows.Core.IAppView taskPane)
        {
            // Do Nothing
        }

        #endregion
        #region Properties & Constructors
        /// <summary>
        /// Creates the occurrence Form controller
        /// </summary>
        protected override OblaVo.Bacchus.Common.Windows.Core.AppControllerBase CreateFormController()
        {
            this.mListFormController = new Controllers.IncidentListFormController(this, this, new OblaVo.Bacchus.Common.Customisation.TokenCustomiser());

            this.mListFormController.ViewTypeChanged += new System.EventHandler<OblaVo.Bacchus.Common.Windows.ListDetails.ViewTypeEventArgs>(this.RegisterChanged);
            return this.mListFormController;
        }

        #endregion

        #region event handlers
        private void RegisterChanged(object sender, OblaVo.Bacchus.Common.Windows.ListDetails.ViewTypeEventArgs e)
        {
            this.mViewRepositoryLookup.DataSource = mListFormController.GetUserViewsList();
            this.mRegisterEdit.EditValue = e.ActiveViewType;
        }
        #endregion event handlers

        #region IForm Members
        /// <summary>
        /// Occurs when selection has changed
        /// </summary>
        public override void SetSelection(OblaVo.Bacchus.Common.UI.BusinessObjectSelection selection)
        {
            this.mCommandManager.Selection = selection;
        }

        public override void UpdateCountMessage(string message)
        {
            mFetchStatusItem.Caption = message;
        }
        public override void FetchBegin()
        {
            Invoke(new System.Windows.Forms.MethodInvoker(() => 
                { 
                    this.mFetchStatusItem.Caption = "Starting Search...";
                    this.mCancelFetchItem.Visibility = this.mFetchProgressItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                }));
            }

        public override void UpdateProgress(int progress)
        {
            Invoke(new System.Windows.Forms.MethodInvoker(() => 
                {
                    var value = (int)this.mFetchProgressItem.EditValue + 10;
                    if (value >= 100)
                    {
                        value = 10;
                    }
                    mFetchProgressItem.EditValue = value;
                }));
        }
        public override void FetchCompleted()
        {
            Invoke(new System.Windows.Forms.MethodInvoker(() => 
                {
                    this.mCancelFetchItem.Visibility = this.mFetchProgressItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }));
        }

        #endregion

        #region Command Handlers
        private void ExecuteHandler(object sender, CommandsCore.CommandEventArgs e)
        {
            if (ListController != null)
            {
                this.ListController.ExecuteCommand(e.Command, e.Command.Parent.Selection);
            }
        }

        private void UpdateHandler(object sender, CommandsCore.CommandEventArgs e)
        {
            if (ListController != null)
            {
                this.ListController.UpdateCommand(e.Command, e.Command.Parent.Selection);
            }
        }

        private void OpenMRUCommand_Execute(object sender, CommandsCore.CommandEventArgs e)
        {
            if (mMRUListItemAdapter.DataSourceEmpty)
            {
                return; // nothing in list
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            DevExpress.XtraBars.BarListItem listItem = sender as DevExpress.XtraBars.BarListItem;

            if (listItem != null)
            {
                string id = this.mRecentIncidentsItem.Strings[listItem.ItemIndex];
                Controllers.Command_Helpers.MRUCommandHelper.OpenIncidentMRUItem(this, id);
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion Command Handlers
        #region IListGrid Interface

        object BusinessObjects.Common.IListGrid.Grid
        {
            get
            {
                switch (((BusinessObjects.Common.IReportDataProvider)this).DataContext)
                {
                    case ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Stage):
                        return StageListView.Grid;
                    case ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Action):
                        return ActionListView.Grid;
                    default:
                        Views.IncidentListView incidentView = (Views.IncidentListView)mListViewPanelControl.Controls[0];
                        return incidentView.GetGridControl();
                }

            }
        }

        public Filters.Conditions.Condition SearchCondition
        {
            get { return this.ListController.ListViewController.SearchCondition; }
        }

        void BusinessObjects.Common.IListGrid.GetRelationNames(object node, System.Collections.ArrayList names)
        {
        }
        #endregion
        #region IReportDataProvider Interface

        int BusinessObjects.Common.IReportDataProvider.DataContext
        {
            get
            {
                try
                {
                    switch ((int)this.mRegisterEdit.EditValue)
                    {
                        case ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Stage):
                            {
                                return ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Stage);
                            }
                        case ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Action):
                            {
                                return ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Action);
                            }
                    }
                }
                catch { }
                return 1;
            }
        }

        bool BusinessObjects.Common.IReportDataProvider.EnableDesign
        {
            get { return OblaVo.Bacchus.Common.Security.AuthorisationManager.Instance.IsAllowed(OblaVo.Bacchus.Security.Common.SecurableCommandID.AllowEditIncidentListLayouts); }
        }

        BusinessObjects.CommonTypes.ModuleKey BusinessObjects.Common.IReportDataProvider.ModuleKey
        {
            get { return BusinessObjects.CommonTypes.ModuleKey.Incidents; }
        }

        public override string ModuleName
        {
            get { return "{Incidents}"; }
        }

        System.ComponentModel.ITypedList BusinessObjects.Common.IReportDataProvider.ReportData
        {
            get
            {
                switch (((BusinessObjects.Common.IReportDataProvider)this).DataContext)
                {
                    case ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Stage):
                        {
                            return new CommonStructures.TypedList(typeof(BusinessObjects.Occurrences.ROIncidentStageInfo), this.mListFormController.Data);
                        }
                    case ((int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Action):
                        {
                            return new CommonStructures.TypedList(typeof(BusinessObjects.Occurrences.ROIncidentActionInfo), this.mListFormController.Data);
                        }
                }

                // Default OnceAssignment report
                var dataset = new BusinessObjects.Occurrences.OccurrenceIncidentTypedList(typeof(BusinessObjects.Occurrences.OccurrenceIncidentProxy), Views.OccurrencePropertyHelper.GetProperties());

                var list = base.ListController.Data;
                if (list.Count > 0)
                {
                    foreach (BusinessObjects.Occurrences.OccurrenceIncident item in list)
                    {
                        item.LoadOccurrences();
                        item.LoadStages();

                        foreach (BusinessObjects.Occurrences.OccurrenceIncidentStage stage in item.Stages)
                        {
                            stage.LoadActions();
                            stage.LoadFindings();
                            stage.LoadTeamMembers();
                        }
                        item.LoadRiskAssessments();
                        dataset.Add(new BusinessObjects.Occurrences.OccurrenceIncidentProxy(item));
                    }
                }
                else // no data 
                {
                    BusinessObjects.Occurrences.OccurrenceIncident item = BusinessObjects.Occurrences.OccurrenceIncident.NewOccurrenceIncident();
                    item.Occurrences.AddNewOccurrence();
                    dataset.Add(new BusinessObjects.Occurrences.OccurrenceIncidentProxy(item));
                }
                return dataset;
            }
		}

        string BusinessObjects.Common.IReportDataProvider.Text
        {
            get
            {
                var customCriteria = ListController.ListViewController.SearchCondition;

                // Before any search the list has no search condition; the title is then the list's name.
                if (customCriteria != null && customCriteria.LookupValues is OblaVo.Bacchus.Common.Customisation.BusinessObjectDataProvider)
                {
                    customCriteria.LookupValues = new OblaVo.Bacchus.Common.Windows.Core.BusinessObjectDataProvider2();
                }

                return (customCriteria == null || string.IsNullOrEmpty(customCriteria.Description)) ? ListFormName : customCriteria.ToString();
            }
        }

        public override string ListFormName
        {
            get
            {
                switch (((BusinessObjects.Common.IReportDataProvider)this).DataContext)
                {
                    case (int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Stage:
                        {
                            return "Stages List";
                        }
                    case (int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Action:
                        {
                            return "Actions List";
                        }
                    default:
                        {
                            return OblaVo.Bacchus.Common.Customisation.TokenCustomiser.ResolveTokens("{Incidents} List");
                        }
                }
            }
        }
        #endregion

        #region Menu Actions
        private void mAboutMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OblaVo.Bacchus.Common.Windows.Core.BaseModule.ShowAbout(this);
        }
        #endregion

        #region IOccurrencesForm interface

        public bool OccurrencesNestedViewVisible
        {
            get { return this.mOccurrencesNestedViewItem.Checked; }
        }

        public bool StagesNestedViewVisible
        {
            get { return this.mStagesNestedViewMenuItem.Checked; }
        }

        public override CommonTypes.ModuleKeys WindowModuleKey
        {
            get { return CommonTypes.ModuleKeys.Incidents; }
        }

        #endregion

        #region IOccurrenceIncidentListForm interface

        public CommandsCore.CommandManager OccurrencesCommandManager
        {
            get { return mOccurrencesCommandManager; }
        }

        public CommandsCore.CommandManager StagesCommandManager
        {
            get { return mStagesCommandManager; }
        }

        public CommandsCore.CommandManager ActionsCommandManager
        {
            get { return mActionsCommandManager; }
        }

        public CommandsCore.CommandManager FindingsCommandManager
        {
            get { return mFindingsCommandManager; }
        }

        public CommandsCore.CommandManager TeamMembersCommandManager
        {
            get { return mTeamMembersCommandManager; }
        }

        public CommandsCore.CommandManager ClassificationCommandManager
        {
            get { return mClassificationsCommandManager; }
        }

        public CommandsCore.CommandManager RiskAssessmentsCommandManager
        {
            get { return this.mRiskAssessmentsCommandManager; }
        }

        #endregion IOccurrenceIncidentListForm interface

        #region IViewProvider Members

        public override DevExpress.XtraBars.BarEditItem ViewLookupControl
        {
            get { return this.mLoadViewItem; }
        }

        public override void UpdateViewCommands()
        {
            this.mViewsCommandManager.UpdateAllCommands();
        }

        #endregion

        private void mCloseAllModuleWindowsMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.CloseAllWindows(this.WindowModuleKey);
        }

        private void mCloseAllIncidentListWindowsMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.CloseAllWindows("Occurrences.OccurrenceIncidentListForm");
        }

        private void mTileMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.TileWindows();
        }

        private void mCascadeMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.CascadeWindows();
        }

        private void mHelpMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OblaVo.Bacchus.Common.ApplicationHelp.DisplayHelpForKeyword(this, "/Help_File/Incidents module/Navigating_Incident_Registers.htm");
        }

        private void mHelpContentsAndIndexMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OblaVo.Bacchus.Common.ApplicationHelp.DisplayHelpContents(this);
        }

        private void mExitItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        #region Properties
        
        public Views.IIncidentListView IncidentListView
        {
            get;
            private set;
        }

        public Views.IStageListView StageListView
        {
            get;
            private set;
        }
        
        public Views.IActionListView ActionListView
        {
            get;
            private set;
        }

        public Views.IIncidentsTaskPaneView TaskPaneView
        {
            get;
            private set;
        }

        public OblaVo.Bacchus.Common.Windows.Folders.ISearchFolderProvider SearchFolderProvider
        {
            get;
            private set;
        }
        public OblaVo.Bacchus.Common.Windows.Folders.IVirtualFolderProvider VirtualFolderProvider
        {
            get;
            private set;
        }

        #endregion

        private void mSelectRegisterCommand_Execute(object sender, CommandsCore.CommandEventArgs e)
        {
            OblaVo.Bacchus.Common.Windows.ListDetails.RegisterInfo selectedRegister = this.mRegisterLookUpEdit.GetDataSourceRowByKeyValue(this.mRegisterEdit.EditValue) as OblaVo.Bacchus.Common.Windows.ListDetails.RegisterInfo;
            this.mListFormController.ActivateViewType(selectedRegister.ViewType);

            UpdateRegisterCommandVisibility(this.mStageRegisterCompleteActionCommand);
            UpdateRegisterCommandVisibility(this.mStageRegisterCompleteStageCommand);
            UpdateRegisterCommandVisibility(this.mStageRegisterReopenStageCommand);
            UpdateRegisterCommandVisibility(this.CloseStage);
            UpdateRegisterCommandVisibility(this.ReopenStage);
            UpdateRegisterCommandVisibility(this.CompleteAction);

            UpdateRegisterCommandVisibility(this.ToggleNestedCommand);
            UpdateRegisterCommandVisibility(this.mStageRegisterToggleNestedViewsCommand);
            UpdateRegisterCommandVisibility(this.mStageRegisterToggleNestedCommand);

            UpdateRegisterCommandVisibility(this.mStageRegisterOpenIncidentCommand);
            UpdateRegisterCommandVisibility(this.OpenIncident);

            UpdateRegisterCommandVisibility(this.mActionRegisterOpenIncidentCommand);
            UpdateRegisterCommandVisibility(this.mActionRegisterCompleteActionCommand);
            UpdateRegisterCommandVisibility(this.mActionRegisterEditActionCommand);
        }

        private void UpdateRegisterCommandVisibility(CommandsCore.Command command)
        {
            if (command.Tag != null)
            {
                Controllers.Command_Helpers.IncidentStageRegisterCommandID commandIdentifier = (Controllers.Command_Helpers.IncidentStageRegisterCommandID)command.Tag;

                switch (commandIdentifier)
                {
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.CompleteStage:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.CompleteAction:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.ReopenStage:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteStage:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenAction:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteAction:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenFinding:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.DissociateNonConformanceFinding:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteFinding:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenTeamMember:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteTeamMember:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.OpenIncident:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.ToggleNestedActionFindingsTeamMembers:
                        command.Enabled = command.Visible = (this.ListController.ActiveViewType == (int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Stage);
                        break;
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.ActionRegisterOpenIncident:
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.ActionRegisterCompleteAction:
                        command.Enabled = command.Visible = (this.ListController.ActiveViewType == (int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Action);
                        break;
                    case Controllers.Command_Helpers.IncidentStageRegisterCommandID.ActionRegisterOpenAction:
                        command.Enabled = (this.ListController.ActiveViewType == (int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Action);
                        break;
                }
            }
            else
            {
                switch (command.ID)
                {
                    case CommandsCore.CommandLogicID.CloseStage:
                    case CommandsCore.CommandLogicID.OpenStage:
                    case CommandsCore.CommandLogicID.DeleteStage:
                    case CommandsCore.CommandLogicID.AddAction:
                    case CommandsCore.CommandLogicID.CompleteAction:
                    case CommandsCore.CommandLogicID.DeleteAction:
                    case CommandsCore.CommandLogicID.DeleteFinding:
                    case CommandsCore.CommandLogicID.DissociateFinding:
                        command.Enabled = command.Visible = (this.ListController.ActiveViewType == 1);
                        break;
                }

                if (command == this.OpenIncident)
                {
                    command.Enabled = command.Visible = (this.ListController.ActiveViewType == 1);
                }

                if (command == this.ToggleNestedCommand)
                {
                    command.Enabled = command.Visible = (this.ListController.ActiveViewType == 1);
                }

                if (command == this.mStageRegisterToggleNestedCommand)
                {
                    command.Enabled = command.Visible = (this.ListController.ActiveViewType == (int)BusinessObjects.CommonTypes.OccurrenceRegisterAssignmentStatus.Stage);
                }
            }

            command.UpdateCommand();
        }

        private void mSelectRegisterCommand_Update(object sender, CommandsCore.CommandEventArgs e)
        {
            e.Command.Enabled = true;
        }

        public void ChangeRegister(int viewType)
        {
            this.mListFormController.ActivateViewType(viewType);
        }

        public string GetRegisterName(int viewType)
        {
            return this.mListFormController.GetRegisterName(viewType);
        }
    }
}
