/*
 * A dialog for editing the X axis of a risk assessment matrix: its title and a grid of X values,
 * each with a name and an optional description. The constructor only stores the matrix. Load binds
 * the controls and calls BeginEdit, hooks AddingNew so that grid-created rows get a sort order,
 * and filters out rows flagged as deleted. The Delete key removes the focused value from its
 * parent collection. Closing with OK first commits any pending cell edit, then validates the
 * matrix and its value collection, and finally applies the edit and unbinds. Any other close calls
 * CancelEdit.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.ComponentModel;

using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Core;
using DevExpress.XtraGrid.Columns;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
    public class AddEditXValueDialog : BaseDialog
    {        
        private RiskAssessmentMatrix mMatrix;

        public AddEditXValueDialog(RiskAssessmentMatrix matrix)
        {
            InitializeComponent();

            mMatrix = matrix;
            this.Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        private void BindObject()
        {                        
            // BeginEdit comes before the bindings, so every change made through the title box or
            // the grid can be rolled back by CancelEdit.
            mMatrix.BeginEdit();
            mXAxisNameTextEdit.DataBindings.Add("EditValue", mMatrix, "XAxisTitle");

            mXValuesGridControl.DataSource = mMatrix.MatrixXValuesCollection;
            mMatrix.MatrixXValuesCollection.AddingNew += new AddingNewEventHandler(MatrixXValuesCollection_AddingNew);

            // Rows whose IsDeleted is true are hidden from the grid.
            mXValuesGridView.ActiveFilterString = "[IsDeleted] <> true";
        }

        private void UnbindObject()
        {            
            mXAxisNameTextEdit.DataBindings.Clear();
            mXValuesGridControl.DataSource = null;
            mMatrix.MatrixXValuesCollection.AddingNew -= MatrixXValuesCollection_AddingNew;
            // The matrix reference is cleared only after the AddingNew handler has been detached,
            // because detaching needs the collection.
            mMatrix = null;
        }

        private void MatrixXValuesCollection_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Supplying NewObject makes the grid's new-item row create a MatrixXValue rather than
            // a default item.
            e.NewObject = MatrixXValue.NewMatrixXValue();

            MatrixXValue matrixXValue = e.NewObject as MatrixXValue;
            if (matrixXValue != null)
            {
                // Each new value takes the collection's NextSortOrder, which the Row# column
                // displays and the grid sorts on.
                matrixXValue.SortOrder = mMatrix.MatrixXValuesCollection.NextSortOrder;
                if (matrixXValue.ID < 0)
                {
                    // For example, a value with a negative ID and SortOrder 3 gets TempID -3, so
                    // new rows with different sort orders get different temporary IDs.
                    matrixXValue.TempID = -1 * matrixXValue.SortOrder;
                }

                e.NewObject = matrixXValue;
            }
        }        

        private void mXValuesGridControl_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // This handler is wired to the grid control's KeyDown. It acts only when no cell
            // editor is open, so pressing Delete while typing in a cell still edits the text.
            if (!mXValuesGridView.IsEditing && e.KeyCode == Keys.Delete)
            {
                MatrixXValue xvalue = mXValuesGridView.GetRow(mXValuesGridView.FocusedRowHandle) as MatrixXValue;
                if (xvalue == null)
                    return;

                MatrixXValuesCollection col = xvalue.ParentCollection as MatrixXValuesCollection;
                if (col == null)
                    return;

                col.Remove(xvalue);
            }
        }

        private void AddEditXValueDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // CloseEditor and UpdateCurrentRow push a value that is still being typed into its
                // bound object. Without them, the rule checks below could miss the last edit.
                mXValuesGridView.CloseEditor();
                mXValuesGridView.UpdateCurrentRow();                
                                                
                mMatrix.CheckAllRules();
                if (!mMatrix.IsValid)
                {
                    e.Cancel = true;
                    ShowBrokenRules(mMatrix);

                    return;
                }

                // The collection is checked separately from the matrix. RefreshData redraws the
                // rows after a failed check, and the dialog stays open.
                if (!mMatrix.MatrixXValuesCollection.IsValid)
                {
                    e.Cancel = true;
                    ShowBrokenRules(mMatrix);
                    mXValuesGridView.RefreshData();
                    return;
                }

                mMatrix.ApplyEdit();
                // Unbinding after ApplyEdit detaches the grid and the event handler and clears
                // mMatrix.
                UnbindObject();
            }
            else                
                mMatrix.CancelEdit();
        }

        private void AddEditXValueDialog_Load(object sender, EventArgs e)
        {
            // Binding happens on Load rather than in the constructor, so the edit starts only when
            // the dialog is actually shown.
            BindObject();
            mXAxisNameTextEdit.Select();
        }

        private void AddEditXValueDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/MANAGING RISK ASSESSMENT MATRICES.htm");
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl mXValuesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mXValuesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mXValuesRowNumColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mXValuesNameColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn mXValuesDescriptionColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit mXAxisNameTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn mIsDeletedColumn;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The matrix is unbound here before the designer components are disposed.
                UnbindObject();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mXValuesGridControl = new DevExpress.XtraGrid.GridControl();
            this.mXValuesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mXValuesRowNumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mXValuesNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mXValuesDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mIsDeletedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.mXAxisNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mXValuesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mXValuesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mXAxisNameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 353);
            this.mButtonPanel.Size = new System.Drawing.Size(298, 47);
            // 
            // mXValuesGridControl
            // 
            this.mXValuesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mXValuesGridControl.Location = new System.Drawing.Point(24, 88);
            this.mXValuesGridControl.MainView = this.mXValuesGridView;
            this.mXValuesGridControl.Name = "mXValuesGridControl";
            this.mXValuesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemTextEdit2});
            this.mXValuesGridControl.Size = new System.Drawing.Size(254, 237);
            this.mXValuesGridControl.TabIndex = 3;
            this.mXValuesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mXValuesGridView});
            this.mXValuesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mXValuesGridControl_EditorKeyDown);
            // 
            // mXValuesGridView
            // 
            this.mXValuesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mXValuesRowNumColumn,
            this.mXValuesNameColumn,
            this.mXValuesDescriptionColumn,
            this.mIsDeletedColumn});
            this.mXValuesGridView.GridControl = this.mXValuesGridControl;
            this.mXValuesGridView.Name = "mXValuesGridView";
            this.mXValuesGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.mXValuesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.mXValuesGridView.OptionsCustomization.AllowFilter = false;
            this.mXValuesGridView.OptionsCustomization.AllowGroup = false;
            this.mXValuesGridView.OptionsCustomization.AllowSort = false;
            this.mXValuesGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.mXValuesGridView.OptionsView.ShowDetailButtons = false;
            this.mXValuesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mXValuesGridView.OptionsView.ShowGroupPanel = false;
            this.mXValuesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mXValuesGridView.OptionsView.ShowIndicator = false;
            this.mXValuesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mXValuesRowNumColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mXValuesRowNumColumn
            // 
            this.mXValuesRowNumColumn.Caption = "Row#";
            this.mXValuesRowNumColumn.FieldName = "SortOrder";
            this.mXValuesRowNumColumn.Name = "mXValuesRowNumColumn";
            this.mXValuesRowNumColumn.OptionsColumn.AllowEdit = false;
            this.mXValuesRowNumColumn.OptionsColumn.AllowFocus = false;
            this.mXValuesRowNumColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.mXValuesRowNumColumn.OptionsColumn.AllowMove = false;
            this.mXValuesRowNumColumn.OptionsColumn.AllowSize = false;
            this.mXValuesRowNumColumn.OptionsColumn.FixedWidth = true;
            this.mXValuesRowNumColumn.OptionsColumn.ReadOnly = true;
            this.mXValuesRowNumColumn.Visible = true;
            this.mXValuesRowNumColumn.VisibleIndex = 0;
            this.mXValuesRowNumColumn.Width = 53;
            // 
            // mXValuesNameColumn
            // 
            this.mXValuesNameColumn.Caption = "Value";
            this.mXValuesNameColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.mXValuesNameColumn.FieldName = "Name";
            this.mXValuesNameColumn.Name = "mXValuesNameColumn";
            this.mXValuesNameColumn.Visible = true;
            this.mXValuesNameColumn.VisibleIndex = 1;
            this.mXValuesNameColumn.Width = 79;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // mXValuesDescriptionColumn
            // 
            this.mXValuesDescriptionColumn.Caption = "Description";
            this.mXValuesDescriptionColumn.ColumnEdit = this.repositoryItemTextEdit2;
            this.mXValuesDescriptionColumn.FieldName = "Description";
            this.mXValuesDescriptionColumn.Name = "mXValuesDescriptionColumn";
            this.mXValuesDescriptionColumn.Visible = true;
            this.mXValuesDescriptionColumn.VisibleIndex = 2;
            this.mXValuesDescriptionColumn.Width = 82;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // mIsDeletedColumn
            // 
            this.mIsDeletedColumn.Caption = "Deleted";
            this.mIsDeletedColumn.FieldName = "IsDeleted";
            this.mIsDeletedColumn.Name = "mIsDeletedColumn";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(24, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(254, 39);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Enter values for the X axis of the matrix directly into the grid below. Description is optional, if defined it is displayed when using the matrix.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 67);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(59, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "X Axis Name";
            // 
            // mXAxisNameTextEdit
            // 
            this.mXAxisNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mXAxisNameTextEdit.Location = new System.Drawing.Point(93, 64);
            this.mXAxisNameTextEdit.Name = "mXAxisNameTextEdit";
            this.mXAxisNameTextEdit.Size = new System.Drawing.Size(185, 20);
            this.mXAxisNameTextEdit.TabIndex = 6;
            // 
            // AddEditXValueDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(298, 400);
            this.Controls.Add(this.mXAxisNameTextEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mXValuesGridControl);
            this.MinimizeBox = false;
            this.Name = "AddEditXValueDialog";
            this.Text = "Risk Matrix - Edit X Values";
            this.Load += new System.EventHandler(this.AddEditXValueDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddEditXValueDialog_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditXValueDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mXValuesGridControl, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.mXAxisNameTextEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mXValuesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mXValuesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mXAxisNameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
