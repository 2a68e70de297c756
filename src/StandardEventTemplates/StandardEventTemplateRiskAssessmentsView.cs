/*
 * A user control that lists a template's risk assessments in a grid fed through a BindingSource,
 * with toolbar and popup-menu commands to add, edit and delete them. Each command's Execute and
 * Update events hand the command and one shared selection object to Controller. The command IDs
 * are assigned on activation, so the control has to be activated before commands are routed.
 * Editing happens in a modal dialog whose closing handler validates the risk assessment and keeps
 * the dialog open while rules are broken.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public class StandardEventTemplateRiskAssessmentsView : AppViewBase, IStandardEventTemplateRiskAssessmentsView
    {
        /// <summary>
        /// One instance for the control's life, shared by the grid wrapper and the command manager,
        /// so both see the same selected rows.
        /// </summary>
        private readonly BusinessObjectSelection mSelection = new BusinessObjectSelection();
        /// <summary>
        /// Created on first use by RiskAssessmentsView and reused after that.
        /// </summary>
        private IGridView mRiskAssessmentsView;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar mActionsBar;
        private DevExpress.XtraBars.StandaloneBarDockControl mBarDockControl;
        private System.Windows.Forms.ImageList mImages;
        private DevExpress.XtraBars.BarButtonItem mAddRiskAssessmentItem;
        private DevExpress.XtraBars.BarButtonItem mEditRiskAssessmentItem;
        private DevExpress.XtraBars.BarButtonItem mDeleteRiskAssessmentItem;
        private DevExpress.XtraGrid.GridControl mRiskAssessmentsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mRiskAssessmentsGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.BindingSource mRiskAssessmentsBS;
        private CommandManager mCommandManager;
        private Command mAddRiskAssessmentCommand;
        private Command mEditRiskAssessmentCommand;
        private Command mDeleteRiskAssessmentCommand;
        private GridColumn mTitleColumn;
        private GridColumn mMatrixColumn;
        private PopupMenu mGridPopupMenu;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskColumn;

        public StandardEventTemplateRiskAssessmentsView()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it works on the grid that method creates.
            SimpleXtraGridController.SetupGrid(mRiskAssessmentsGrid);
        }

        #region IStandardEventTemplateRiskAssessmentsView implementation

        public void BindRiskAssessments(StandardEventTemplateRiskAssessmentsCollection riskAssessments)
        {
            // The grid is bound to mRiskAssessmentsBS, so changing the data source here refreshes
            // the rows.
            mRiskAssessmentsBS.DataSource = riskAssessments;
        }

        public void UnbindClassifications()
        {
            // Clearing the data source empties the grid.
            mRiskAssessmentsBS.DataSource = null;
        }

        public IGridView RiskAssessmentsView
        {
            get
            {
                if (mRiskAssessmentsView == null)
                {
                    // Wraps the designer grid view with the popup menu and mSelection, so
                    // selection changes in the grid reach the shared selection.
                    mRiskAssessmentsView = new GridViewWrapper(mRiskAssessmentsGridView, mGridPopupMenu, mSelection);
                }
                return mRiskAssessmentsView;
            }
        }

        public bool EditRiskAssessment(StandardEventTemplateRiskAssessment riskAssessment, IList personsList)
        {
            using (AddEditRiskAssessmentDialog dialog = new AddEditRiskAssessmentDialog())
            {
                // The closing handler is attached before the dialog opens and detached afterwards,
                // so it only checks this one edit.
                dialog.DialogClosing += EditRiskAssessmentDialogClosing;
                dialog.OwnerList = personsList;

                dialog.BindRiskAssessment(riskAssessment);

                // Shown modally with this control as owner; only OK counts as success.
                bool result = dialog.ShowDialog(this) == DialogResult.OK;

                // Unbinding and clearing OwnerList before disposal releases the dialog's
                // references to the caller's objects.
                dialog.UnbindRiskAssessment();
                dialog.OwnerList = null;
                dialog.DialogClosing -= EditRiskAssessmentDialogClosing;

                return result;
            }
        }

        public bool PromptForDeleteConfirmation()
        {
            using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SDeleteStandardEventTemplateRiskAssessmentsDialogTitle, Strings.SDeleteStandardEventTemplateRiskAssessmentsLabel))
            {
                return prompt.ShowDialog(this) == DialogResult.OK;
            }
        }

        public BusinessObjectSelection Selection
        {
            get
            {
                return mSelection;
            }
        }

        #endregion

        #region Private methods

        private void EditRiskAssessmentDialogClosing(object sender, DialogClosingEventArgs e)
        {
            // Check to ensure all information has been entered correctly.
            AddEditRiskAssessmentDialog dialog = (AddEditRiskAssessmentDialog)sender;

            IRiskAssessment riskAssessment = dialog.RiskAssessment;

            // Only an OK close is validated; Cancel closes without any checks.
            if (e.Result == DialogResult.OK)
            {
                // Matrix values are pushed into the risk assessment before CheckAllRules, so the
                // rules see what was entered in the dialog.
                dialog.SetMatrixValues();
                riskAssessment.CheckAllRules();

                if (!riskAssessment.IsValid)
                {
                    dialog.ShowBrokenRules(riskAssessment);
                    // Setting Cancel keeps the dialog open after the broken rules are shown, so
                    // the user can correct them.
                    e.Cancel = true;
                }
            }
        }

        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
            {
                // Runs on every activation; reassigning the same IDs and selection again has no
                // further effect.
                InitCommands();
            }
        }

        private void InitCommands()
        {
            // The designer gives all three commands ID 0; these assignments give them the separate
            // IDs that the command switches match on.
            mAddRiskAssessmentCommand.ID = (CommandLogicID)StandardEventTemplateCommands.AddRiskAssessment;
            mEditRiskAssessmentCommand.ID = (CommandLogicID)StandardEventTemplateCommands.EditRiskAssessment;
            mDeleteRiskAssessmentCommand.ID = (CommandLogicID)StandardEventTemplateCommands.DeleteRiskAssessment;

            // The command manager works from the same selection that the grid wrapper updates.
            mCommandManager.Selection = mSelection;
        }

        private void CommandExecute(object sender, CommandEventArgs e)
        {
            // Execute and Update both pass mSelection rather than anything from the event
            // arguments.
            Controller.ExecuteCommand(e.Command, mSelection);
        }

        private void CommandUpdate(object sender, CommandEventArgs e)
        {
            Controller.UpdateCommand(e.Command, mSelection);
        }

        #endregion

        public override void SuspendBindings()
        {
            // Stops list-changed notifications so a run of removals does not redraw the grid for
            // each item.
            mRiskAssessmentsBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            mRiskAssessmentsBS.RaiseListChangedEvents = true;
            // ResetBindings(false) refreshes the grid once for all changes made while suspended,
            // treating the schema as unchanged.
            mRiskAssessmentsBS.ResetBindings(false);
        }

        #region Form generated methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components only on an explicit dispose, not during
            // finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardEventTemplateRiskAssessmentsView));
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mActionsBar = new DevExpress.XtraBars.Bar();
            this.mAddRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mDeleteRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRiskAssessmentsGrid = new DevExpress.XtraGrid.GridControl();
            this.mRiskAssessmentsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mRiskAssessmentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mMatrixColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mGridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mAddRiskAssessmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mEditRiskAssessmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mDeleteRiskAssessmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mBarManager
            // 
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mActionsBar});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.DockControls.Add(this.mBarDockControl);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mAddRiskAssessmentItem,
            this.mEditRiskAssessmentItem,
            this.mDeleteRiskAssessmentItem});
            this.mBarManager.MaxItemId = 3;
            // 
            // mActionsBar
            // 
            this.mActionsBar.BarName = "Actions";
            this.mActionsBar.DockCol = 0;
            this.mActionsBar.DockRow = 0;
            this.mActionsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mActionsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddRiskAssessmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteRiskAssessmentItem)});
            this.mActionsBar.OptionsBar.AllowQuickCustomization = false;
            this.mActionsBar.OptionsBar.DisableCustomization = true;
            this.mActionsBar.OptionsBar.DrawDragBorder = false;
            this.mActionsBar.StandaloneBarDockControl = this.mBarDockControl;
            this.mActionsBar.Text = "Actions";
            // 
            // mAddRiskAssessmentItem
            // 
            this.mAddRiskAssessmentItem.Caption = "&Add Risk Assessment";
            this.mCommandManager.SetCommand(this.mAddRiskAssessmentItem, this.mAddRiskAssessmentCommand);
            this.mAddRiskAssessmentItem.Hint = "Add a new risk assessment";
            this.mAddRiskAssessmentItem.Id = 0;
            this.mAddRiskAssessmentItem.ImageIndex = 0;
            this.mAddRiskAssessmentItem.Name = "mAddRiskAssessmentItem";
            // 
            // mEditRiskAssessmentItem
            // 
            this.mEditRiskAssessmentItem.Caption = "&Edit Risk Assessment";
            this.mCommandManager.SetCommand(this.mEditRiskAssessmentItem, this.mEditRiskAssessmentCommand);
            this.mEditRiskAssessmentItem.Hint = "Edit the selected risk assessment";
            this.mEditRiskAssessmentItem.Id = 1;
            this.mEditRiskAssessmentItem.ImageIndex = 1;
            this.mEditRiskAssessmentItem.Name = "mEditRiskAssessmentItem";
            // 
            // mBarDockControl
            // 
            this.mBarDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.mBarDockControl.IsVertical = true;
            this.mBarDockControl.Location = new System.Drawing.Point(505, 0);
            this.mBarDockControl.Name = "mBarDockControl";
            this.mBarDockControl.Size = new System.Drawing.Size(27, 150);
            this.mBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            this.mImages.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
            this.mImages.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
            // 
            // mDeleteRiskAssessmentItem
            // 
            this.mDeleteRiskAssessmentItem.Caption = "&Delete Risk Assessment";
            this.mCommandManager.SetCommand(this.mDeleteRiskAssessmentItem, this.mDeleteRiskAssessmentCommand);
            this.mDeleteRiskAssessmentItem.Hint = "Delete the selected risk assessment(s)";
            this.mDeleteRiskAssessmentItem.Id = 2;
            this.mDeleteRiskAssessmentItem.ImageIndex = 2;
            this.mDeleteRiskAssessmentItem.Name = "mDeleteRiskAssessmentItem";
            // 
            // mRiskAssessmentsGrid
            // 
            this.mRiskAssessmentsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mRiskAssessmentsGrid.DataSource = this.mRiskAssessmentsBS;
            this.mRiskAssessmentsGrid.Location = new System.Drawing.Point(3, 3);
            this.mRiskAssessmentsGrid.MainView = this.mRiskAssessmentsGridView;
            this.mRiskAssessmentsGrid.MenuManager = this.mBarManager;
            this.mRiskAssessmentsGrid.Name = "mRiskAssessmentsGrid";
            this.mRiskAssessmentsGrid.Size = new System.Drawing.Size(496, 144);
            this.mRiskAssessmentsGrid.TabIndex = 5;
            this.mRiskAssessmentsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mRiskAssessmentsGridView,
            this.gridView2});
            // 
            // mRiskAssessmentsGridView
            // 
            this.mRiskAssessmentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mTitleColumn,
            this.mMatrixColumn,
            this.mRiskColumn});
            this.mRiskAssessmentsGridView.GridControl = this.mRiskAssessmentsGrid;
            this.mRiskAssessmentsGridView.Name = "mRiskAssessmentsGridView";
            this.mRiskAssessmentsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mTitleColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mTitleColumn
            // 
            this.mTitleColumn.Caption = "Title";
            this.mTitleColumn.FieldName = "Title";
            this.mTitleColumn.Name = "mTitleColumn";
            this.mTitleColumn.Visible = true;
            this.mTitleColumn.VisibleIndex = 0;
            // 
            // mMatrixColumn
            // 
            this.mMatrixColumn.Caption = "Matrix";
            this.mMatrixColumn.FieldName = "MatrixUsed";
            this.mMatrixColumn.Name = "mMatrixColumn";
            this.mMatrixColumn.Visible = true;
            this.mMatrixColumn.VisibleIndex = 1;
            // 
            // mRiskColumn
            // 
            this.mRiskColumn.Caption = "Risk";
            this.mRiskColumn.FieldName = "RiskValue";
            this.mRiskColumn.Name = "mRiskColumn";
            this.mRiskColumn.Visible = true;
            this.mRiskColumn.VisibleIndex = 2;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.mRiskAssessmentsGrid;
            this.gridView2.Name = "gridView2";
            // 
            // mGridPopupMenu
            // 
            this.mGridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteRiskAssessmentItem)});
            this.mGridPopupMenu.Manager = this.mBarManager;
            this.mGridPopupMenu.Name = "mGridPopupMenu";
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mAddRiskAssessmentCommand,
            this.mEditRiskAssessmentCommand,
            this.mDeleteRiskAssessmentCommand});
            // 
            // mAddRiskAssessmentCommand
            // 
            this.mAddRiskAssessmentCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mAddRiskAssessmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.mAddRiskAssessmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // mEditRiskAssessmentCommand
            // 
            this.mEditRiskAssessmentCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mEditRiskAssessmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.mEditRiskAssessmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // mDeleteRiskAssessmentCommand
            // 
            this.mDeleteRiskAssessmentCommand.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(0));
            this.mDeleteRiskAssessmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.mDeleteRiskAssessmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // StandardEventTemplateRiskAssessmentsView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mRiskAssessmentsGrid);
            this.Controls.Add(this.mBarDockControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StandardEventTemplateRiskAssessmentsView";
            this.Size = new System.Drawing.Size(532, 150);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridPopupMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
        
    }
}
