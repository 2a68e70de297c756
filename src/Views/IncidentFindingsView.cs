/*
 * Shows the findings of an occurrence incident stage in a grid and sends toolbar, drop-down and
 * context-menu commands to the Controller with the right selection. Setting Stage loads that
 * stage's findings into a binding source that feeds the grid, and puts the stage into a stage
 * selection. Grid row changes are copied into a separate findings selection. One command manager
 * holds the commands that act on selected findings, and a second holds the commands that add or
 * associate findings for the stage. Activation gives each manager its selection, and the execute
 * and update handlers pick the selection that goes with each command ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Controls; 
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Customisation;


using OblaVo.Bacchus.BusinessObjects.Occurrences;

using OblaVo.Bacchus.CommandsCore;
using DevExpress.XtraGrid.Columns;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	/// <summary>
	/// Summary description for IncidentFindingsView.
	/// </summary>
	public class IncidentFindingsView : AppViewBase 
    {
        #region Business Object Selections

        /// <summary>
        /// The stage being shown. Null means the grid is unbound. It changes only through the Stage
        /// setter, which keeps the bindings and mStageSelection in step with it.
        /// </summary>
        private OccurrenceIncidentStage mStage = null;
        /// <summary>
        /// Holds the current stage, or nothing when Stage is null. It is the selection given to
        /// stage-level commands such as adding a finding.
        /// </summary>
        private BusinessObjectSelection mStageSelection = new BusinessObjectSelection();
        /// <summary>
        /// Follows the grid's selected rows through TransferViewToSelection. Finding-level commands
        /// such as edit, delete and print act on it.
        /// </summary>
        private BusinessObjectSelection mFindingsSelection = new BusinessObjectSelection();

        #endregion

        #region Designer Support

        private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl mFindingsGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mFindingsView;
		private CommandManager mCommandManager;
		/// <summary>
		/// Holds the stage-level commands (add finding, the non-conformance variants and associate
		/// existing). mCommandManager holds the commands that work on selected findings.
		/// </summary>
		private CommandManager mStageCommandManager;
		private System.Windows.Forms.BindingSource mFindingsBS;
		private DevExpress.XtraGrid.Columns.GridColumn mNumberColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mTypeColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.Bar mToolbar;
        private DevExpress.XtraBars.BarButtonItem mAddFindingItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl mFindingsDockControl;
        private DevExpress.XtraBars.BarButtonItem mEditFindingItem;
        private System.Windows.Forms.ImageList mImageList;
        private DevExpress.XtraBars.BarButtonItem mDeleteFindingItem;
        private Command EditFindingCommand;
        private Command DeleteFindingCommand;

		private DevExpress.XtraGrid.Columns.GridColumn mStatusColumn;
		
		private DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
		private DevExpress.XtraBars.BarButtonItem mObservationFindingItem;
		private DevExpress.XtraBars.BarSubItem mNonConformanceMenu;
		private DevExpress.XtraBars.BarButtonItem mAddNCStandardItem;
		private DevExpress.XtraBars.PopupMenu mFindingTypesMenu;
		private DevExpress.XtraBars.BarSubItem mFromWizardMenu;
		private DevExpress.XtraBars.BarListItem mWizardListItem;
		private DevExpress.XtraBars.BarSubItem mFromTemplateMenu;
		private DevExpress.XtraBars.BarListItem mTemplateListItem;
		private Command AddNCFindingStandardCommand;
		private Command AddNCFindingFromWizardCommand;
		private Command AddNCFindingFromTemplateCommand;
		private Command AssociateExistingNCCommand;
		private DevExpress.XtraBars.BarButtonItem mAssociateExistingItem;
		private Command NewFindingBasedOnCommand;
		private DevExpress.XtraBars.BarButtonItem mPrintFindingItem;
		private DevExpress.XtraBars.BarButtonItem mNerwBasedOnItem;
		private DevExpress.XtraBars.PopupMenu mFindingsGridPopupMenu;
		private Command UseNCModuleCommand;
		private Command AddObservationFindingCommand;
		private Command PrintNCFinding;
		private DevExpress.XtraBars.BarButtonItem mEditClassificationsItem;
		private DevExpress.XtraBars.BarButtonItem mEditClassItem;
		private Command EditClassifications;
		private DevExpress.XtraBars.BarButtonItem mEditRiskAssessementItem;
		private Command AddRiskAssessmentCommand;
		
		
        #endregion

        #region Constructors
         
        public IncidentFindingsView()
			: base()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs after InitializeComponent, because the grid it configures is created there.
            SimpleXtraGridController.SetupGrid(mFindingsGrid);

            // Called after InitializeComponent so the controls created there already exist when it
            // runs.
            mDevExpressGridColumnLabelCustomiser.ProcessControls();
        }

        #endregion

		#region Designer generated code

		/// <summary>
		/// The binding source, bar manager, popup menus, command managers and commands were all
		/// created with the components container, so disposing the container releases them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentFindingsView));
			this.mFindingsGrid = new DevExpress.XtraGrid.GridControl();
			this.mFindingsView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mFindingsBS = new System.Windows.Forms.BindingSource(this.components);
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mNerwBasedOnItem = new DevExpress.XtraBars.BarButtonItem();
			this.mEditFindingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mPrintFindingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mEditClassificationsItem = new DevExpress.XtraBars.BarButtonItem();
			this.mFindingsGridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mEditClassItem = new DevExpress.XtraBars.BarButtonItem();
			this.mEditRiskAssessementItem = new DevExpress.XtraBars.BarButtonItem();
			this.mDeleteFindingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mToolbar = new DevExpress.XtraBars.Bar();
			this.mAddFindingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mFindingTypesMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mObservationFindingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mNonConformanceMenu = new DevExpress.XtraBars.BarSubItem();
			this.mAddNCStandardItem = new DevExpress.XtraBars.BarButtonItem();
			this.mFromWizardMenu = new DevExpress.XtraBars.BarSubItem();
			this.mWizardListItem = new DevExpress.XtraBars.BarListItem();
			this.mFromTemplateMenu = new DevExpress.XtraBars.BarSubItem();
			this.mTemplateListItem = new DevExpress.XtraBars.BarListItem();
			this.mAssociateExistingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mFindingsDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mImageList = new System.Windows.Forms.ImageList(this.components);
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.EditFindingCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.DeleteFindingCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.NewFindingBasedOnCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.PrintNCFinding = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.EditClassifications = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddRiskAssessmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mStageCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.AddObservationFindingCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.UseNCModuleCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddNCFindingStandardCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddNCFindingFromWizardCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddNCFindingFromTemplateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AssociateExistingNCCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mDevExpressGridColumnLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mFindingsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsGridPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingTypesMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// mFindingsGrid
			// 
			this.mFindingsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mFindingsGrid.DataSource = this.mFindingsBS;
			this.mFindingsGrid.Location = new System.Drawing.Point(3, 3);
			this.mFindingsGrid.MainView = this.mFindingsView;
			this.mFindingsGrid.Name = "mFindingsGrid";
			this.mFindingsGrid.Size = new System.Drawing.Size(581, 160);
			this.mFindingsGrid.TabIndex = 0;
			this.mFindingsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mFindingsView});
			// 
			// mFindingsView
			// 
			this.mFindingsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mNumberColumn,
            this.mStatusColumn,
            this.mDescriptionColumn,
            this.mTypeColumn});
			this.mFindingsView.GridControl = this.mFindingsGrid;
			this.mFindingsView.Name = "mFindingsView";
			this.mFindingsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.FindingsView_SelectionChanged);
			this.mFindingsView.DoubleClick += new System.EventHandler(this.mFindingsView_DoubleClick);
			this.mFindingsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mFindingsView_ShowGridMenu);
			// 
			// mStatusColumn
			// 
			this.mStatusColumn.Caption = "Status";
			this.mStatusColumn.FieldName = "Status";
			this.mStatusColumn.Name = "mStatusColumn";
			this.mStatusColumn.Visible = true;
			this.mStatusColumn.VisibleIndex = 2;
			this.mStatusColumn.Width = 111;
			// 
			// mNumberColumn
			// 
			this.mNumberColumn.Caption = "Number";
			this.mNumberColumn.FieldName = "FindingNumber";
			this.mNumberColumn.Name = "mNumberColumn";
			this.mNumberColumn.Visible = true;
			this.mNumberColumn.VisibleIndex = 0;
			this.mNumberColumn.Width = 103;
			// 
			// mDescriptionColumn
			// 
			this.mDescriptionColumn.Caption = "Description";
			this.mDescriptionColumn.FieldName = "Description";
			this.mDescriptionColumn.Name = "mDescriptionColumn";
			this.mDescriptionColumn.Visible = true;
			this.mDescriptionColumn.VisibleIndex = 3;
			this.mDescriptionColumn.Width = 232;
			// 
			// mTypeColumn
			// 
			this.mTypeColumn.Caption = "Type";
			this.mTypeColumn.FieldName = "Type";
			this.mTypeColumn.Name = "mTypeColumn";
			this.mTypeColumn.Visible = true;
			this.mTypeColumn.VisibleIndex = 1;
			this.mTypeColumn.Width = 110;
			// 
			// mBarManager
			// 
			this.mBarManager.AllowCustomization = false;
			this.mBarManager.AllowQuickCustomization = false;
			this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mToolbar});
			this.mBarManager.DockControls.Add(this.barDockControlTop);
			this.mBarManager.DockControls.Add(this.barDockControlBottom);
			this.mBarManager.DockControls.Add(this.barDockControlLeft);
			this.mBarManager.DockControls.Add(this.barDockControlRight);
			this.mBarManager.DockControls.Add(this.mFindingsDockControl);
			this.mBarManager.Form = this;
			this.mBarManager.Images = this.mImageList;
			this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mAddFindingItem,
            this.mEditFindingItem,
            this.mDeleteFindingItem,
            this.mObservationFindingItem,
            this.mNonConformanceMenu,
            this.mAddNCStandardItem,
            this.mFromWizardMenu,
            this.mFromTemplateMenu,
            this.mWizardListItem,
            this.mTemplateListItem,
            this.mAssociateExistingItem,
				this.mPrintFindingItem,
				this.mNerwBasedOnItem,
				this.mEditClassificationsItem,
				this.mEditClassItem,
				this.mEditRiskAssessementItem});
			this.mBarManager.MaxItemId = 47;
			// 
			// mToolbar
			// 
			this.mToolbar.BarName = "Tools";
			this.mToolbar.DockCol = 0;
			this.mToolbar.DockRow = 0;
			this.mToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mToolbar.FloatLocation = new System.Drawing.Point(825, 213);
			this.mToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddFindingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditFindingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteFindingItem)});
			this.mToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mToolbar.OptionsBar.DisableCustomization = true;
			this.mToolbar.OptionsBar.DrawDragBorder = false;
			this.mToolbar.StandaloneBarDockControl = this.mFindingsDockControl;
			this.mToolbar.Text = "Tools";
			// 
			// mAddFindingItem
			// 
			this.mAddFindingItem.ActAsDropDown = true;
			this.mAddFindingItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.mAddFindingItem.Caption = "&Add";
			this.mAddFindingItem.DropDownControl = this.mFindingTypesMenu;
			this.mAddFindingItem.Hint = "Add a Finding or Non-Conformance Finding";
			this.mAddFindingItem.Id = 0;
			this.mAddFindingItem.ImageIndex = 0;
			this.mAddFindingItem.Name = "mAddFindingItem";
			// 
			// mFindingTypesMenu
			// 
			this.mFindingTypesMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mObservationFindingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mNonConformanceMenu)});
			this.mFindingTypesMenu.Manager = this.mBarManager;
			this.mFindingTypesMenu.Name = "mFindingTypesMenu";
			// 
			// mObservationFindingItem
			// 
			this.mObservationFindingItem.Caption = "&Finding";
			this.mStageCommandManager.SetCommand(this.mObservationFindingItem, this.AddObservationFindingCommand);
			this.mObservationFindingItem.Hint = "Add Finding";
			this.mObservationFindingItem.Id = 3;
			this.mObservationFindingItem.Name = "mObservationFindingItem";
			// 
			// mNonConformanceMenu
			// 
			this.mNonConformanceMenu.Caption = "&Non-Conformance Finding";
			this.mStageCommandManager.SetCommand(this.mNonConformanceMenu, this.UseNCModuleCommand);
			this.mNonConformanceMenu.Id = 5;
			this.mNonConformanceMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNCStandardItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mFromWizardMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mFromTemplateMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAssociateExistingItem)});
			this.mNonConformanceMenu.Name = "mNonConformanceMenu";
			// 
			// mAddNCStandardItem
			// 
			this.mAddNCStandardItem.Caption = "Use &Standard Form";
			this.mStageCommandManager.SetCommand(this.mAddNCStandardItem, this.AddNCFindingStandardCommand);
			this.mAddNCStandardItem.Hint = "Add a Non-Conformance Using Standard Form";
			this.mAddNCStandardItem.Id = 6;
			this.mAddNCStandardItem.Name = "mAddNCStandardItem";
			// 
			// mFromWizardMenu
			// 
			this.mFromWizardMenu.Caption = "From &Wizard";
			this.mFromWizardMenu.Id = 8;
			this.mFromWizardMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mWizardListItem)});
			this.mFromWizardMenu.Name = "mFromWizardMenu";
			// 
			// mWizardListItem
			// 
			this.mWizardListItem.Caption = "Wizard List";
			this.mStageCommandManager.SetCommand(this.mWizardListItem, this.AddNCFindingFromWizardCommand);
			this.mWizardListItem.Hint = "Add a new Non-Conformance from Wizard";
			this.mWizardListItem.Id = 10;
			this.mWizardListItem.Name = "mWizardListItem";
			// 
			// mFromTemplateMenu
			// 
			this.mFromTemplateMenu.Caption = "From &Template";
			this.mFromTemplateMenu.Id = 9;
			this.mFromTemplateMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mTemplateListItem)});
			this.mFromTemplateMenu.Name = "mFromTemplateMenu";
			// 
			// mTemplateListItem
			// 
			this.mTemplateListItem.Caption = "Template List";
			this.mStageCommandManager.SetCommand(this.mTemplateListItem, this.AddNCFindingFromTemplateCommand);
			this.mTemplateListItem.Hint = "Add a new Non-Conformance from Template";
			this.mTemplateListItem.Id = 11;
			this.mTemplateListItem.Name = "mTemplateListItem";
			// 
			// mAssociateExistingItem
			// 
			this.mAssociateExistingItem.Caption = "&Associate Existing Non-Conformance";
			this.mStageCommandManager.SetCommand(this.mAssociateExistingItem, this.AssociateExistingNCCommand);
			this.mAssociateExistingItem.Hint = "Associate an existing non-Conformance";
			this.mAssociateExistingItem.Id = 12;
			this.mAssociateExistingItem.Name = "mAssociateExistingItem";
			// 
			// mEditFindingItem
			// 
			this.mEditFindingItem.Caption = "&Open Finding";
			this.mCommandManager.SetCommand(this.mEditFindingItem, this.EditFindingCommand);
			this.mEditFindingItem.Hint = "Open the selected finding for editing";
			this.mEditFindingItem.Id = 1;
			this.mEditFindingItem.ImageIndex = 1;
			this.mEditFindingItem.Name = "mEditFindingItem";

			// 
			// mFindingsDockControl
			// 
			this.mFindingsDockControl.AutoSizeInLayoutControl = true;
			this.mFindingsDockControl.Dock = System.Windows.Forms.DockStyle.Right;
			this.mFindingsDockControl.IsVertical = true;
			this.mFindingsDockControl.Location = new System.Drawing.Point(590, 0);
			this.mFindingsDockControl.Name = "mFindingsDockControl";
			this.mFindingsDockControl.Size = new System.Drawing.Size(29, 163);
			this.mFindingsDockControl.Text = "standaloneBarDockControl1";
			// 
			// mImageList
			// 
			this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
			this.mImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.mImageList.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
			this.mImageList.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
			this.mImageList.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
			this.EditFindingCommand,
			this.DeleteFindingCommand,
			this.NewFindingBasedOnCommand,
				this.PrintNCFinding,
				this.EditClassifications,
								this.AddRiskAssessmentCommand});
			// 
			// EditFindingCommand
			// 
			this.EditFindingCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EDIT_FINDING;
			this.EditFindingCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.EditFindingCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// DeleteFindingCommand
			// 
			this.DeleteFindingCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DELETE_FINDING;
			this.DeleteFindingCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.DeleteFindingCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// NewFindingBasedOnCommand
			// 
			this.NewFindingBasedOnCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ADD_FINDING_BASED_ON;
			this.NewFindingBasedOnCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.NewFindingBasedOnCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// PrintNCFinding
			// 
			this.PrintNCFinding.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.PRINT_NC_FINDING;
			this.PrintNCFinding.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.PrintNCFinding.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// EditClassifications
			// 
			this.EditClassifications.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EDIT_FINDING_CLASSIFICATIONS;
			this.EditClassifications.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.EditClassifications.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// AddRiskAssessmentCommand
			// 
			this.AddRiskAssessmentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ADD_RISK_ASSESSMENT;
			this.AddRiskAssessmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.AddRiskAssessmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// mEditClassificationsItem
			// 
			this.mEditClassificationsItem.Caption = "&Classifications";
			this.mCommandManager.SetCommand(this.mEditClassificationsItem, this.EditFindingCommand);
			this.mEditClassificationsItem.DropDownControl = this.mFindingsGridPopupMenu;
			this.mEditClassificationsItem.Id = 35;
			this.mEditClassificationsItem.Name = "mEditClassificationsItem";
			// 
			// mFindingsGridPopupMenu
			// 
			this.mFindingsGridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mNerwBasedOnItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mEditFindingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditClassItem, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessementItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mPrintFindingItem, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteFindingItem)});
			this.mFindingsGridPopupMenu.Manager = this.mBarManager;
			this.mFindingsGridPopupMenu.Name = "mFindingsGridPopupMenu";
			// 
			// mNerwBasedOnItem
			// 
			this.mNerwBasedOnItem.Caption = "&New Based On...";
			this.mCommandManager.SetCommand(this.mNerwBasedOnItem, this.NewFindingBasedOnCommand);
			this.mNerwBasedOnItem.Id = 14;
			this.mNerwBasedOnItem.Name = "mNerwBasedOnItem";
			// 
			// mEditClassItem
			// 
			this.mEditClassItem.Caption = "Add &Classifications";
			this.mCommandManager.SetCommand(this.mEditClassItem, this.EditClassifications);
			this.mEditClassItem.Hint = "Add Edit Associated Classifications";
			this.mEditClassItem.Id = 36;
			this.mEditClassItem.Name = "mEditClassItem";
			// 
			// mEditRiskAssessementItem
			// 
			this.mEditRiskAssessementItem.Caption = "Add &Risk Assessment";
			this.mCommandManager.SetCommand(this.mEditRiskAssessementItem, this.AddRiskAssessmentCommand);
			this.mEditRiskAssessementItem.Id = 44;
			this.mEditRiskAssessementItem.Name = "mEditRiskAssessementItem";
			// 
			// mPrintFindingItem
			// 
			this.mPrintFindingItem.Caption = "&Print Non-Conformance";
			this.mCommandManager.SetCommand(this.mPrintFindingItem, this.PrintNCFinding);
			this.mPrintFindingItem.Hint = "Print the selected finding(s)";
			this.mPrintFindingItem.Id = 13;
			this.mPrintFindingItem.Name = "mPrintFindingItem";
			// 
			// mDeleteFindingItem
			// 
			this.mDeleteFindingItem.Caption = "&Delete Finding";
			this.mCommandManager.SetCommand(this.mDeleteFindingItem, this.DeleteFindingCommand);
			this.mDeleteFindingItem.Hint = "Delete the selected finding(s)";
			this.mDeleteFindingItem.Id = 2;
			this.mDeleteFindingItem.ImageIndex = 2;
			this.mDeleteFindingItem.Name = "mDeleteFindingItem";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.mBarManager;
			this.barDockControlTop.Size = new System.Drawing.Size(0, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 163);
			this.barDockControlBottom.Manager = this.mBarManager;
			this.barDockControlBottom.Size = new System.Drawing.Size(0, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.mBarManager;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 163);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(619, 0);
			this.barDockControlRight.Manager = this.mBarManager;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 163);
			// 
			// mStageCommandManager
			// 
			this.mStageCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddNCFindingStandardCommand,
					this.AddNCFindingFromWizardCommand,
					this.AddNCFindingFromTemplateCommand,
					this.AssociateExistingNCCommand,
					this.UseNCModuleCommand,
					this.AddObservationFindingCommand});
			// 
			// AddObservationFindingCommand
			// 
			this.AddObservationFindingCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ADD_OBSERVATION;
			this.AddObservationFindingCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.AddObservationFindingCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// UseNCModuleCommand
			// 
			this.UseNCModuleCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.USE_NC_MODULE;
			this.UseNCModuleCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// AddNCFindingStandardCommand
			// 
			this.AddNCFindingStandardCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ADD_NC_FINDING_STANDARD;
			this.AddNCFindingStandardCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.AddNCFindingStandardCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// AddNCFindingFromWizardCommand
			// 
			this.AddNCFindingFromWizardCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ADD_NC_FINDING_FROM_WIZARD;
			this.AddNCFindingFromWizardCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.AddNCFindingFromWizardCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// AddNCFindingFromTemplateCommand
			// 
			this.AddNCFindingFromTemplateCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ADD_NC_FINDING_FROM_TEMPLATE;
			this.AddNCFindingFromTemplateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.AddNCFindingFromTemplateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// AssociateExistingNCCommand
			// 
			this.AssociateExistingNCCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ASSOCIATE_EXISTING_NC;
			this.AssociateExistingNCCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecuteHandler);
			this.AssociateExistingNCCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdateHandler);
			// 
			// mDevExpressGridColumnLabelCustomiser
			// 
			this.mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
			// 
			// IncidentFindingsView
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
			this.Controls.Add(this.mFindingsDockControl);
			this.Controls.Add(this.mFindingsGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "IncidentFindingsView";
			this.Size = new System.Drawing.Size(619, 163);
			((System.ComponentModel.ISupportInitialize)(this.mFindingsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsGridPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingTypesMenu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

        #region Properties

        /// <summary>
        /// Assigning a stage rebinds the grid and replaces the contents of the stage selection.
        /// Assigning null unbinds the grid and leaves the stage selection empty.
        /// </summary>
        internal OccurrenceIncidentStage Stage
        {
            get { return mStage; }
            set
            {
                // The Clear and Add both run between BeginUpdate and EndUpdate, so the change from
                // the old stage to the new one is made as a single update of the selection.
                mStageSelection.BeginUpdate();

                // clear any existing selection
                if (mStage != null)
                {
                    // The old stage's bindings are cleared before mStage is overwritten, so the
                    // grid never shows the old findings under the new stage.
                    ClearBindings();
                    mStageSelection.Clear(); 
                }
                mStage = value;

                if (mStage != null)
                {
                    // BindView reads the Stage property, so it must run after mStage has been
                    // assigned.
                    BindView();
                    mStageSelection.Add(mStage);
                }
               
                mStageSelection.EndUpdate();
            }
        }

        /// <summary>
        /// These list items and sub-menus sit inside the non-conformance menu. They are exposed
        /// internally so other code in the assembly can reach them.
        /// </summary>
        internal DevExpress.XtraBars.BarListItem TemplatesListItem
        {
            get { return mTemplateListItem; }
        }

        internal DevExpress.XtraBars.BarListItem WizardListItem
        {
		    get { return mWizardListItem; }
        }

	    internal DevExpress.XtraBars.BarSubItem WizardSubMenu
        {
            get { return mFromWizardMenu; }
        }
        
        internal DevExpress.XtraBars.BarSubItem TemplateSubMenu
        {
            get { return mFromTemplateMenu; }
        }

		/// <summary>
		/// Exposes the manager for the finding-level commands, not the stage-level one.
		/// </summary>
		public OblaVo.Bacchus.CommandsCore.CommandManager CommandManager
		{
			get {return this.mCommandManager;}
		}

 
        #endregion

    	#region Methods

		#region Data Bind / Unbind

        

        private void BindView()
        {
            // load the findings from the stage object
            ((OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncidentStageBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncidentStage>)Stage).LoadFindings();

            mFindingsBS.DataSource = Stage.Findings;

            // restore the selection after loading
            XtraGridUtils.TransferViewToSelection(mFindingsView, mFindingsSelection, new DevExpress.Data.SelectionChangedEventArgs());

        }

        private void ClearBindings()
        {
            mFindingsBS.DataSource = null;
        }


		#endregion

	#region Binding Suspension / Resuming

	/// <summary>
	/// Stops the binding source from raising list-change events during bulk changes. ResumeBindings
	/// must be called afterwards, or the grid will not see any of those changes.
	/// </summary>
	public override void SuspendBindings() 
	{
		mFindingsBS.RaiseListChangedEvents = false;
	}

    public override void ResumeBindings() 
	{
		mFindingsBS.RaiseListChangedEvents = true;
		
		// Passing false signals that the list data changed, not its schema, so the grid reloads
		// the rows it missed while events were off. The selection is then copied again because the
		// rows may have changed.
		mFindingsBS.ResetBindings(false);

		//restore the selection
		XtraGridUtils.TransferViewToSelection(mFindingsView, mFindingsSelection, new DevExpress.Data.SelectionChangedEventArgs());
	}

	#endregion

	#region Activation

        /// <summary>
        /// Each time the view is activated, the two shared command managers are pointed at this
        /// view's selections. The base activation runs first.
        /// </summary>
        public override void ActivateCore(bool makeActive) 
        {
            base.ActivateCore(makeActive);
    
            mCommandManager.Selection = mFindingsSelection;
			mStageCommandManager.Selection = mStageSelection;
        }


		#endregion

		#region Other Event Handlers

		/// <summary>
		/// Keeps mFindingsSelection in step with the grid on every selection change.
		/// </summary>
		private void FindingsView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			XtraGridUtils.TransferViewToSelection(sender, mFindingsSelection, e);
		}


		/// <summary>
		/// Picks the selection each command runs against. For example, DELETE_FINDING gets
		/// mFindingsSelection, while ADD_OBSERVATION falls to the default and gets mStageSelection.
		/// </summary>
		private void CommandExecuteHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			BusinessObjectSelection selection = mStageSelection;

			switch (e.Command.ID) 
			{
				case CommandLogicID.ADD_FINDING_BASED_ON:
				case CommandLogicID.EDIT_FINDING:
				case CommandLogicID.EDIT_FINDING_CLASSIFICATIONS:
				case CommandLogicID.DELETE_FINDING:
				case CommandLogicID.PRINT_NC_FINDING:
					selection = mFindingsSelection;
					break;

				case CommandLogicID.ADD_NC_FINDING_FROM_TEMPLATE:
				case CommandLogicID.ADD_NC_FINDING_FROM_WIZARD:
					// Template and wizard commands keep the stage selection, but the event's
					// sender is stored on the command's Tag so the Controller has it as well.
					e.Command.Tag = sender;
					break;
				case CommandLogicID.ADD_RISK_ASSESSMENT :
					selection = mFindingsSelection;
					break;
				default:
					selection = mStageSelection ;
					break;
			}

			Controller.ExecuteCommand(e.Command, selection);
        
		}

		
		/// <summary>
		/// Uses the same ID-to-selection mapping as the execute handler, without the Tag step.
		/// UseNCModuleCommand has only this Update handler, and it reaches the default case with
		/// the stage selection.
		/// </summary>
		private void CommandUpdateHandler	(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			BusinessObjectSelection selection = mStageSelection;

			switch (e.Command.ID) 
			{
				case CommandLogicID.ADD_FINDING_BASED_ON:
				case CommandLogicID.EDIT_FINDING:
				case CommandLogicID.EDIT_FINDING_CLASSIFICATIONS:
				case CommandLogicID.DELETE_FINDING:
				case CommandLogicID.PRINT_NC_FINDING:
					selection = mFindingsSelection;
					break;
				case CommandLogicID.ADD_RISK_ASSESSMENT :
					selection = mFindingsSelection;
					break;
			        
				default:
					selection = mStageSelection;
					break;
			}

			Controller.UpdateCommand(e.Command, selection);
        }

		private void mFindingsView_DoubleClick(object sender, EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView ;
			// The current mouse position is converted to grid client coordinates so the hit test
			// can tell what was double-clicked.
			GridHitInfo  hit = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
			// Only a double-click on a row cell opens the finding. Clicks on headers or empty
			// space are ignored.
			if (hit.InRowCell == true)
				EditFindingCommand.ExecuteCommand();
		}


		#endregion

		private void mFindingsView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
		{
			// Shows mFindingsGridPopupMenu, whose items are bound to the finding-level commands,
			// when the grid asks for a context menu.
			XtraGridUtils.ShowPopupMenu(sender, e, mFindingsGridPopupMenu);
		}

       
		#endregion
    }
}
