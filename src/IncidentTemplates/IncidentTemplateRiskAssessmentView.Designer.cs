namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    partial class IncidentTemplateRiskAssessmentView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentTemplateRiskAssessmentView));
            this.mRiskAssessmentGridControl = new DevExpress.XtraGrid.GridControl();
            this.mRiskAssessmentBS = new System.Windows.Forms.BindingSource(this.components);
            this.mRiskAssessmentGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mMatrixUsedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mRiskAssessmentToolbar = new DevExpress.XtraBars.Bar();
            this.mAddRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImags = new System.Windows.Forms.ImageList(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.AddRiskAssessmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditRiskAssessmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteRiskAssessmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mRiskAssessmentGridControl
            // 
            this.mRiskAssessmentGridControl.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.mRiskAssessmentGridControl.DataSource = this.mRiskAssessmentBS;
            this.mRiskAssessmentGridControl.EmbeddedNavigator.Name = "";
            this.mRiskAssessmentGridControl.Location = new System.Drawing.Point(3, 3);
            this.mRiskAssessmentGridControl.MainView = this.mRiskAssessmentGridView;
            this.mRiskAssessmentGridControl.Name = "mRiskAssessmentGridControl";
            this.mRiskAssessmentGridControl.Size = new System.Drawing.Size(654, 212);
            this.mRiskAssessmentGridControl.TabIndex = 0;
            this.mRiskAssessmentGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mRiskAssessmentGridView});
            // 
            // mRiskAssessmentGridView
            // 
            this.mRiskAssessmentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mTitleColumn,
            this.mMatrixUsedColumn,
            this.mRiskValueColumn});
            this.mRiskAssessmentGridView.GridControl = this.mRiskAssessmentGridControl;
            this.mRiskAssessmentGridView.Name = "mRiskAssessmentGridView";
            this.mRiskAssessmentGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mTitleColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mRiskAssessmentGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mRiskAssessmentGridView_SelectionChanged);
            this.mRiskAssessmentGridView.DoubleClick += new System.EventHandler(this.mRiskAssessmentGridView_DoubleClick);
            // 
            // mTitleColumn
            // 
            this.mTitleColumn.Caption = "Title";
            this.mTitleColumn.FieldName = "Title";
            this.mTitleColumn.Name = "mTitleColumn";
            this.mTitleColumn.Visible = true;
            this.mTitleColumn.VisibleIndex = 0;
            // 
            // mMatrixUsedColumn
            // 
            this.mMatrixUsedColumn.Caption = "Matrix";
            this.mMatrixUsedColumn.FieldName = "MatrixUsed";
            this.mMatrixUsedColumn.Name = "mMatrixUsedColumn";
            this.mMatrixUsedColumn.Visible = true;
            this.mMatrixUsedColumn.VisibleIndex = 1;
            // 
            // mRiskValueColumn
            // 
            this.mRiskValueColumn.Caption = "Risk";
            this.mRiskValueColumn.FieldName = "RiskValue";
            this.mRiskValueColumn.Name = "mRiskValueColumn";
            this.mRiskValueColumn.Visible = true;
            this.mRiskValueColumn.VisibleIndex = 2;
            // 
            // mRiskAssessmentDockControl
            // 
            this.mRiskAssessmentDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.mRiskAssessmentDockControl.Location = new System.Drawing.Point(660, 0);
            this.mRiskAssessmentDockControl.Name = "mRiskAssessmentDockControl";
            this.mRiskAssessmentDockControl.Size = new System.Drawing.Size(29, 218);
            this.mRiskAssessmentDockControl.Text = "standaloneBarDockControl1";
            // 
            // mBarManager
            // 
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mRiskAssessmentToolbar});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.DockControls.Add(this.mRiskAssessmentDockControl);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mImags;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mAddRiskAssessmentItem,
            this.mEditRiskAssessmentItem,
            this.mDeleteRiskAssessmentItem});
            this.mBarManager.MainMenu = this.mRiskAssessmentToolbar;
            this.mBarManager.MaxItemId = 3;
            // 
            // mRiskAssessmentToolbar
            // 
            this.mRiskAssessmentToolbar.BarName = "Main menu";
            this.mRiskAssessmentToolbar.DockCol = 0;
            this.mRiskAssessmentToolbar.DockRow = 0;
            this.mRiskAssessmentToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mRiskAssessmentToolbar.FloatLocation = new System.Drawing.Point(-599, 215);
            this.mRiskAssessmentToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddRiskAssessmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteRiskAssessmentItem)});
            this.mRiskAssessmentToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mRiskAssessmentToolbar.OptionsBar.DisableCustomization = true;
            this.mRiskAssessmentToolbar.OptionsBar.DrawDragBorder = false;
            this.mRiskAssessmentToolbar.OptionsBar.MultiLine = true;
            this.mRiskAssessmentToolbar.StandaloneBarDockControl = this.mRiskAssessmentDockControl;
            this.mRiskAssessmentToolbar.Text = "Main menu";
            // 
            // mAddRiskAssessmentItem
            // 
            this.mAddRiskAssessmentItem.Caption = "&Add Risk Assessment";
            this.mCommandManager.SetCommand(this.mAddRiskAssessmentItem, this.AddRiskAssessmentCommand);
            this.mAddRiskAssessmentItem.Hint = "Add Risk Assessment";
            this.mAddRiskAssessmentItem.Id = 0;
            this.mAddRiskAssessmentItem.ImageIndex = 0;
            this.mAddRiskAssessmentItem.Name = "mAddRiskAssessmentItem";
            // 
            // mEditRiskAssessmentItem
            // 
            this.mEditRiskAssessmentItem.Caption = "&Edit Risk Assessment";
            this.mCommandManager.SetCommand(this.mEditRiskAssessmentItem, this.EditRiskAssessmentCommand);
            this.mEditRiskAssessmentItem.Hint = "Edit Risk Assessment";
            this.mEditRiskAssessmentItem.Id = 1;
            this.mEditRiskAssessmentItem.ImageIndex = 1;
            this.mEditRiskAssessmentItem.Name = "mEditRiskAssessmentItem";
            // 
            // mDeleteRiskAssessmentItem
            // 
            this.mDeleteRiskAssessmentItem.Caption = "&Delete Risk Assessment";
            this.mCommandManager.SetCommand(this.mDeleteRiskAssessmentItem, this.DeleteRiskAssessmentCommand);
            this.mDeleteRiskAssessmentItem.Hint = "Delete Risk Assessment";
            this.mDeleteRiskAssessmentItem.Id = 2;
            this.mDeleteRiskAssessmentItem.ImageIndex = 2;
            this.mDeleteRiskAssessmentItem.Name = "mDeleteRiskAssessmentItem";
            // 
            // mImags
            // 
            this.mImags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImags.ImageStream")));
            this.mImags.TransparentColor = System.Drawing.Color.Magenta;
            this.mImags.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            this.mImags.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
            this.mImags.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddRiskAssessmentCommand,
            this.EditRiskAssessmentCommand,
            this.DeleteRiskAssessmentCommand});
            // 
            // AddRiskAssessmentCommand
            // 
            this.AddRiskAssessmentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddRiskAssessment;
            this.AddRiskAssessmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.AddRiskAssessmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // EditRiskAssessmentCommand
            // 
            this.EditRiskAssessmentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditRiskAssessment;
            this.EditRiskAssessmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.EditRiskAssessmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // DeleteRiskAssessmentCommand
            // 
            this.DeleteRiskAssessmentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteRiskAssessment;
            this.DeleteRiskAssessmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.DeleteRiskAssessmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // IncidentTemplateRiskAssessmentView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mRiskAssessmentDockControl);
            this.Controls.Add(this.mRiskAssessmentGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IncidentTemplateRiskAssessmentView";
            this.Size = new System.Drawing.Size(689, 218);
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl mRiskAssessmentGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mRiskAssessmentGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mTitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mMatrixUsedColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskValueColumn;
        private DevExpress.XtraBars.StandaloneBarDockControl mRiskAssessmentDockControl;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.Bar mRiskAssessmentToolbar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
        private DevExpress.XtraBars.BarButtonItem mAddRiskAssessmentItem;
        private System.Windows.Forms.ImageList mImags;
        private DevExpress.XtraBars.BarButtonItem mEditRiskAssessmentItem;
        private DevExpress.XtraBars.BarButtonItem mDeleteRiskAssessmentItem;
        private OblaVo.Bacchus.CommandsCore.Command AddRiskAssessmentCommand;
        private OblaVo.Bacchus.CommandsCore.Command EditRiskAssessmentCommand;
        private OblaVo.Bacchus.CommandsCore.Command DeleteRiskAssessmentCommand;
        private System.Windows.Forms.BindingSource mRiskAssessmentBS;
    }
}
