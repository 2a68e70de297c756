/*
 * Shows a grid of classification lists, sorted by name and bound through a BindingSource, with
 * buttons that are each tied to a command. The Execute and Update events of every command go to
 * the controller together with the current Selection. The grid copies its rows into that Selection
 * on each selection change and again after bindings resume. Rows whose IsArchived is true are
 * drawn grey and italic by a format condition on a hidden column. When a single list is selected,
 * the archive button relabels itself to match that list's archived state.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using DevExpress.XtraGrid.Views;
using OblaVo.Bacchus.Common.UI.DevX;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class ClassificationListManagementView : OblaVo.Bacchus.Common.Windows.ListDetails.BaseListView
    {
        /// <summary>
        /// Grid setup runs after InitializeComponent because the grid control exists only once the
        /// designer code has created it.
        /// </summary>
        public ClassificationListManagementView()
        {
            InitializeComponent();
            SimpleXtraGridController.SetupGrid(mClassificationListGrid);
        }

        /// <summary>
        /// Hands the view's Selection to the command manager, so the manager and
        /// ExecuteHandler/UpdateHandler work from the same selection object.
        /// </summary>
        protected override void OnSetController()
        {
            mCommandManager.Selection = Selection;
        }

        public override DevExpress.XtraGrid.GridControl GetGridControl()
        {
            return mClassificationListGrid;
        }

        public override DevExpress.XtraGrid.Views.Grid.GridView MainView
        {
            get { return mClassificationListView; }
        }

        internal DevExpress.XtraGrid.Columns.GridColumn NameColumn
        {
            get { return mListNameColumn; }
        }


        /// <summary>
        /// The list goes to the binding source rather than the grid, because the grid's DataSource
        /// is that binding source.
        /// </summary>
        public override void AssignData(IList data)
        {
            mClassificationBS.DataSource = data;
        }


        /// <summary>
        /// Forwards the double click only when the pointer is over a data cell, so clicks on
        /// headers or empty space do nothing. The mouse position is converted to grid coordinates
        /// before the hit test.
        /// </summary>
        private void mClassificationListView_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridview = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitinfo = gridview.CalcHitInfo(gridview.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
            if (hitinfo.InRowCell)
                OnGridDoubleClicked(sender, e);
        }

        /// <summary>
        /// Copies the grid's selected rows into Selection. With exactly one row selected, the
        /// archive button reads Reinstate for an archived list and Archive otherwise. With zero or
        /// several rows, the label keeps its last text. The cast assumes each row is a
        /// ClassificationListType.
        /// </summary>
        private void mClassificationListView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, Selection, e);

            if (Selection.Count == 1)
            {
                ClassificationListType p = (ClassificationListType)(Selection[0]);

                if (p.IsArchived)
                    mArchiveButton.Text = Strings.SReinstateButtonLabel;
                else
                    mArchiveButton.Text = Strings.SArchiveButtonLabel;
            }
        }

        /// <summary>
        /// Stops list-change notifications so that bulk changes to the data don't redraw the grid
        /// row by row. It is meant to be paired with ResumeBindings.
        /// </summary>
        public override void SuspendBindings()
        {
            mClassificationBS.RaiseListChangedEvents = false;
        }

        /// <summary>
        /// Turns notifications back on, refreshes every row with the schema unchanged (false), then
        /// copies the grid's selection into Selection again, because the rows behind it may have
        /// changed while notifications were off.
        /// </summary>
        public override void ResumeBindings()
        {
            mClassificationBS.RaiseListChangedEvents = true;
            mClassificationBS.ResetBindings(false);
            XtraGridUtils.TransferViewToSelection(mClassificationListView, Selection, new DevExpress.Data.SelectionChangedEventArgs());
        }

        /// <summary>
        /// Shared by all six commands: the command itself tells the controller which action to run
        /// on the current Selection.
        /// </summary>
        private void ExecuteHandler(object sender, CommandEventArgs e)
        {
            Controller.ExecuteCommand(e.Command, Selection);
        }

        /// <summary>
        /// Also shared by all six commands; it lets the controller set each command's state for the
        /// current Selection.
        /// </summary>
        private void UpdateHandler(object sender, CommandEventArgs e)
        {
            Controller.UpdateCommand(e.Command, Selection);
        }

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
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.mHiddenArchivedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mClassificationListGrid = new DevExpress.XtraGrid.GridControl();
            this.mClassificationBS = new System.Windows.Forms.BindingSource(this.components);
            this.mClassificationListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mListNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mNewButton = new DevExpress.XtraEditors.SimpleButton();
            this.mEditButton = new DevExpress.XtraEditors.SimpleButton();
            this.mArchiveButton = new DevExpress.XtraEditors.SimpleButton();
            this.mDeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.mAssocatedTypesButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.NewClassificationListCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditClassificationListCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ArchiveClassificationListCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteClassificationListCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AssociateReportTypesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditClassificationItemsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mEditValuesButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationListView)).BeginInit();
            this.SuspendLayout();
            // 
            // mHiddenArchivedColumn
            // 
            this.mHiddenArchivedColumn.Caption = "Archived";
            this.mHiddenArchivedColumn.FieldName = "IsArchived";
            this.mHiddenArchivedColumn.Name = "mHiddenArchivedColumn";
            this.mHiddenArchivedColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mClassificationListGrid
            // 
            this.mClassificationListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mClassificationListGrid.DataSource = this.mClassificationBS;
            this.mClassificationListGrid.EmbeddedNavigator.Name = "";
            this.mClassificationListGrid.Location = new System.Drawing.Point(3, 3);
            this.mClassificationListGrid.MainView = this.mClassificationListView;
            this.mClassificationListGrid.Name = "mClassificationListGrid";
            this.mClassificationListGrid.Size = new System.Drawing.Size(586, 406);
            this.mClassificationListGrid.TabIndex = 0;
            this.mClassificationListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mClassificationListView});
            // 
            // mClassificationListView
            // 
            this.mClassificationListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mListNameColumn,
            this.mHiddenArchivedColumn});
            styleFormatCondition1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Gray;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.mHiddenArchivedColumn;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.mClassificationListView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.mClassificationListView.GridControl = this.mClassificationListGrid;
            this.mClassificationListView.Name = "mClassificationListView";
            this.mClassificationListView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mClassificationListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mListNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mClassificationListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mClassificationListView_SelectionChanged);
            this.mClassificationListView.DoubleClick += new System.EventHandler(this.mClassificationListView_DoubleClick);
            // 
            // mListNameColumn
            // 
            this.mListNameColumn.Caption = "List Name";
            this.mListNameColumn.FieldName = "Name";
            this.mListNameColumn.Name = "mListNameColumn";
            this.mListNameColumn.Visible = true;
            this.mListNameColumn.VisibleIndex = 0;
            // 
            // mNewButton
            // 
            this.mNewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mNewButton, this.NewClassificationListCommand);
            this.mNewButton.Location = new System.Drawing.Point(3, 415);
            this.mNewButton.Name = "mNewButton";
            this.mNewButton.Size = new System.Drawing.Size(75, 23);
            this.mNewButton.TabIndex = 1;
            this.mNewButton.Text = "New...";
            // 
            // mEditButton
            // 
            this.mEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mEditButton, this.EditClassificationListCommand);
            this.mEditButton.Location = new System.Drawing.Point(84, 415);
            this.mEditButton.Name = "mEditButton";
            this.mEditButton.Size = new System.Drawing.Size(75, 23);
            this.mEditButton.TabIndex = 2;
            this.mEditButton.Text = "Edit...";
            // 
            // mArchiveButton
            // 
            this.mArchiveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mArchiveButton, this.ArchiveClassificationListCommand);
            this.mArchiveButton.Location = new System.Drawing.Point(246, 415);
            this.mArchiveButton.Name = "mArchiveButton";
            this.mArchiveButton.Size = new System.Drawing.Size(75, 23);
            this.mArchiveButton.TabIndex = 4;
            this.mArchiveButton.Text = "Archive";
            // 
            // mDeleteButton
            // 
            this.mDeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mDeleteButton, this.DeleteClassificationListCommand);
            this.mDeleteButton.Location = new System.Drawing.Point(165, 415);
            this.mDeleteButton.Name = "mDeleteButton";
            this.mDeleteButton.Size = new System.Drawing.Size(75, 23);
            this.mDeleteButton.TabIndex = 5;
            this.mDeleteButton.Text = "Delete...";
            // 
            // mAssocatedTypesButton
            // 
            this.mAssocatedTypesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCommandManager.SetCommand(this.mAssocatedTypesButton, this.AssociateReportTypesCommand);
            this.mAssocatedTypesButton.Location = new System.Drawing.Point(478, 415);
            this.mAssocatedTypesButton.Name = "mAssocatedTypesButton";
            this.mAssocatedTypesButton.Size = new System.Drawing.Size(108, 23);
            this.mAssocatedTypesButton.TabIndex = 6;
            this.mAssocatedTypesButton.Text = "Associate Types...";
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.NewClassificationListCommand,
            this.EditClassificationListCommand,
            this.DeleteClassificationListCommand,
            this.ArchiveClassificationListCommand,
            this.AssociateReportTypesCommand,
            this.EditClassificationItemsCommand});
            // 
            // NewClassificationListCommand
            // 
            this.NewClassificationListCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NewClassificationList;
            this.NewClassificationListCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewClassificationListCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditClassificationListCommand
            // 
            this.EditClassificationListCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditClassificationList;
            this.EditClassificationListCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditClassificationListCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ArchiveClassificationListCommand
            // 
            this.ArchiveClassificationListCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ArchiveClassificationList;
            this.ArchiveClassificationListCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ArchiveClassificationListCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteClassificationListCommand
            // 
            this.DeleteClassificationListCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteClassificationList;
            this.DeleteClassificationListCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteClassificationListCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AssociateReportTypesCommand
            // 
            this.AssociateReportTypesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DefineClassificationCriteria;
            this.AssociateReportTypesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AssociateReportTypesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditClassificationItemsCommand
            // 
            this.EditClassificationItemsCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditClassificationTypeItems;
            this.EditClassificationItemsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditClassificationItemsCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mEditValuesButton
            // 
            this.mEditValuesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCommandManager.SetCommand(this.mEditValuesButton, this.EditClassificationItemsCommand);
            this.mEditValuesButton.Location = new System.Drawing.Point(373, 415);
            this.mEditValuesButton.Name = "mEditValuesButton";
            this.mEditValuesButton.Size = new System.Drawing.Size(99, 23);
            this.mEditValuesButton.TabIndex = 7;
            this.mEditValuesButton.Text = "Add/Edit Values...";
            // 
            // ClassificationListManagementView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mEditValuesButton);
            this.Controls.Add(this.mAssocatedTypesButton);
            this.Controls.Add(this.mDeleteButton);
            this.Controls.Add(this.mArchiveButton);
            this.Controls.Add(this.mEditButton);
            this.Controls.Add(this.mNewButton);
            this.Controls.Add(this.mClassificationListGrid);
            this.Name = "ClassificationListManagementView";
            this.Size = new System.Drawing.Size(589, 448);
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationListView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl mClassificationListGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mClassificationListView;
        private DevExpress.XtraGrid.Columns.GridColumn mListNameColumn;
        private DevExpress.XtraEditors.SimpleButton mNewButton;
        private DevExpress.XtraEditors.SimpleButton mEditButton;
        private DevExpress.XtraEditors.SimpleButton mArchiveButton;
        private DevExpress.XtraEditors.SimpleButton mDeleteButton;
        private DevExpress.XtraEditors.SimpleButton mAssocatedTypesButton;
        /// <summary>
        /// Links each button to its command. Its Commands collection holds all six, including
        /// EditClassificationItemsCommand, which the Add/Edit Values button uses.
        /// </summary>
        private CommandManager mCommandManager;
        private Command NewClassificationListCommand;
        private Command EditClassificationListCommand;
        private Command DeleteClassificationListCommand;
        private Command ArchiveClassificationListCommand;
        private Command AssociateReportTypesCommand;
        /// <summary>
        /// Bound to IsArchived but never made visible; it gives the grey italic format condition a
        /// column to test.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn mHiddenArchivedColumn;
        private System.Windows.Forms.BindingSource mClassificationBS;
        private Command EditClassificationItemsCommand;
        private DevExpress.XtraEditors.SimpleButton mEditValuesButton;
    }
}
