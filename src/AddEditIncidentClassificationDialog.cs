/*
 * Runs a modal dialog in which the user picks classifications. A controller adds the browse and
 * search views, supplies the list of selected items, and decides what each command does. Rows
 * picked in the selected-classifications grid are copied into a shared selection object, which is
 * passed to the controller each time a command runs or refreshes. The controller is activated on
 * Load and is deactivated and closed when the form closes.
 */
namespace OblaVo.Bacchus.Windows.Occurrences
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;

    using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
    using OblaVo.Bacchus.Common;
    using OblaVo.Bacchus.Common.UI;
    using OblaVo.Bacchus.Common.UI.DevX;
    using OblaVo.Bacchus.Common.Windows.Core;
    using OblaVo.Bacchus.CommandsCore;

    using OblaVo.Bacchus.Windows.Occurrences.Controllers;

    public class AddEditIncidentClassificationDialog : BaseDialog
    {
        /// <summary>
        /// Set in the constructor. OnFormClosed checks it for null, so closing still works if
        /// construction failed before this point.
        /// </summary>
        AddIncidentClassificationDialogController mController;
        /// <summary>
        /// Holds the rows currently highlighted in the selected-classifications grid. It is given
        /// to the command manager on Load and passed to the controller for every command execute
        /// and update.
        /// </summary>
        readonly BusinessObjectSelection mSelection = new BusinessObjectSelection();
        #region Constructors

        /// <summary>
        /// Private, so the dialog is only opened through SelectClassifications. The controller is
        /// created last, after every control exists, because it receives this dialog.
        /// </summary>
        private AddEditIncidentClassificationDialog(int listID, string keywordText, int occurrenceTypeID)
        {
            InitializeComponent();
            SimpleXtraGridController.SetupGrid(mSelectedClassificationsGrid);

            this.Icon = OccurrenceModuleResources.IncidentsIcon;

            mController = new AddIncidentClassificationDialogController(this, listID, keywordText, occurrenceTypeID);
        }

        /// <summary>
        /// Returns the controller's SelectedItems only when the dialog closes with OK; any other
        /// result returns null. The list is read before the using block disposes the dialog.
        /// </summary>
        public static List<ClassificationItem>
            SelectClassifications(IWin32Window parent, 
            int listID, 
            string keywordText,
            int occurrenceTypeID)
        {
            using (var dlg = new AddEditIncidentClassificationDialog(listID, keywordText, occurrenceTypeID))
            {
                if (dlg.ShowDialog(parent) == DialogResult.OK)
                {
                    return dlg.mController.SelectedItems;
                }
            }           
            return null;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// The controller is activated first, and the shared grid selection is then handed to the
        /// command manager.
        /// </summary>
        private void AddEditIncidentClassificationDialog_Load(object sender, EventArgs e)
        {
            mController.Activate(true);
            mCommandManager.Selection = mSelection;
        }
        #endregion

        #region Internal Methods
        internal void AddBrowseView(AppViewBase browseView)
        {
            mBrowseTabPage.Controls.Add(browseView);
            browseView.Dock = DockStyle.Fill;
        }

        internal void AddSearchView(AppViewBase searchView)
        {
            mButtonsPanel.Controls.Add(searchView);
            searchView.Dock = DockStyle.Fill;
        }

        internal void ShowTab(int index)
        {
            mBrowseSearchTabControl.SelectedTabPageIndex = index;
        }
              
        /// <summary>
        /// Stops list-change notifications so that many edits to the bound list do not each redraw
        /// the grid. Pair every call with ResumeBindings.
        /// </summary>
        internal void SuspendBindings()
        {
            mSelectedClassificationsBS.RaiseListChangedEvents = false;
        }

        /// <summary>
        /// ResetBindings(false) makes the grid reread the whole list, because edits made while
        /// notifications were off were never signalled.
        /// </summary>
        internal void ResumeBindings()
        {
            mSelectedClassificationsBS.RaiseListChangedEvents = true;
            mSelectedClassificationsBS.ResetBindings(false);
        }

        /// <summary>
        /// The BindingSource wraps this list directly. Items added to the list itself raise no
        /// events, so they show in the grid only after a reset such as ResumeBindings.
        /// </summary>
        internal void BindSelectedList(List<ClassificationItem> selectedItems)
        {
            mSelectedClassificationsBS.DataSource = selectedItems;
        }

        private void mSelectedClassificationsView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
        }

        /// <summary>
        /// Registers the command manager with a selection supplied by a caller. Each call should be
        /// matched by DetachCommandManager with the same selection.
        /// </summary>
        internal void AttachCommandManager(BusinessObjectSelection selection)
        {
            selection.Register(mCommandManager);
        }

        internal void DetachCommandManager(BusinessObjectSelection selection)
        {
            selection.Unregister(mCommandManager);
        }

        /// <summary>
        /// Both commands share this handler; the controller tells them apart by e.Command.
        /// </summary>
        private void ExecuteHandler(object sender, CommandEventArgs e)
        {
            mController.ExecuteCommand(e.Command, mSelection); 
        }

        private void UpdateHandler(object sender, CommandEventArgs e)
        {
            mController.UpdateCommand(e.Command, mSelection);
        }

        #endregion

        /// <summary>
        /// Tells the controller the new tab index (0 is Search, 1 is Browse), then refreshes every
        /// command, because which selection is active has changed.
        /// </summary>
        private void mBrowseSearchTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            mController.ActiveSelectionChanged(mBrowseSearchTabControl.SelectedTabPageIndex);
            mCommandManager.UpdateAllCommands();
        }

        /// <summary>
        /// Delete acts like the Remove button, but only while that command is enabled.
        /// </summary>
        private void mSelectedClassificationsView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && RemoveClassificationCommand.Enabled)
            {
                RemoveClassificationCommand.ExecuteCommand();
            }
        }

        /// <summary>
        /// The controller is deactivated before it is closed, and both happen before the base close
        /// handling.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (mController != null)
            {
                mController.Activate(false);
                mController.Close();
            }
            base.OnFormClosed(e);
        }

        private void AddEditIncidentClassificationDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/ADD REMOVE CLASSIFICATIONS.htm");
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches the selection from the command manager before the components, the command
            // manager among them, are disposed.
            if (disposing && (components != null))
            {
                mCommandManager.Selection = null;
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl mBrowseSearchTabControl;
        private DevExpress.XtraTab.XtraTabPage mButtonsPanel;
        private DevExpress.XtraTab.XtraTabPage mBrowseTabPage;
        private DevExpress.XtraGrid.GridControl mSelectedClassificationsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mSelectedClassificationsView;
        private System.Windows.Forms.Label mSelectedClassificationsLabel;
        private DevExpress.XtraEditors.SimpleButton mSelectButton;
        private System.Windows.Forms.ImageList mImages;
        private DevExpress.XtraEditors.SimpleButton mDeselectButton;
        private GridColumn mCodeNameColumn;
        private GridColumn mListColumn;
        private GridColumn mPathColumn;
        private BindingSource mSelectedClassificationsBS;
        private CommandManager mCommandManager;
        private Command SelectClassificationCommand;
        private Command RemoveClassificationCommand;
        private TableLayoutPanel tableLayoutPanel1;

        #endregion
        /// <summary>
        /// The grid sorts rows by ListName in ascending order. Each button is bound through the
        /// command manager to one command, and both commands route their Execute and Update events
        /// to the shared handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditIncidentClassificationDialog));
            this.mBrowseSearchTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mButtonsPanel = new DevExpress.XtraTab.XtraTabPage();
            this.mBrowseTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mSelectedClassificationsGrid = new DevExpress.XtraGrid.GridControl();
            this.mSelectedClassificationsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mSelectedClassificationsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mListColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCodeNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mSelectedClassificationsLabel = new System.Windows.Forms.Label();
            this.mSelectButton = new DevExpress.XtraEditors.SimpleButton();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mDeselectButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.SelectClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RemoveClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBrowseSearchTabControl)).BeginInit();
            this.mBrowseSearchTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSelectedClassificationsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSelectedClassificationsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSelectedClassificationsView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 516);
            this.mButtonPanel.Size = new System.Drawing.Size(667, 47);
            // 
            // mBrowseSearchTabControl
            // 
            this.mBrowseSearchTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.mBrowseSearchTabControl.Location = new System.Drawing.Point(7, 4);
            this.mBrowseSearchTabControl.LookAndFeel.UseWindowsXPTheme = true;
            this.mBrowseSearchTabControl.Name = "mBrowseSearchTabControl";
            this.mBrowseSearchTabControl.SelectedTabPage = this.mButtonsPanel;
            this.mBrowseSearchTabControl.Size = new System.Drawing.Size(648, 331);
            this.mBrowseSearchTabControl.TabIndex = 3;
            this.mBrowseSearchTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mButtonsPanel,
            this.mBrowseTabPage});
            this.mBrowseSearchTabControl.Text = "xtraTabControl1";
            this.mBrowseSearchTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.mBrowseSearchTabControl_SelectedPageChanged);
            // 
            // mButtonsPanel
            // 
            this.mButtonsPanel.Name = "mButtonsPanel";
            this.mButtonsPanel.Size = new System.Drawing.Size(639, 301);
            this.mButtonsPanel.Text = "Search";
            // 
            // mBrowseTabPage
            // 
            this.mBrowseTabPage.Name = "mBrowseTabPage";
            this.mBrowseTabPage.Size = new System.Drawing.Size(639, 301);
            this.mBrowseTabPage.Text = "Browse";
            // 
            // mSelectedClassificationsGrid
            // 
            this.mSelectedClassificationsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectedClassificationsGrid.DataSource = this.mSelectedClassificationsBS;
            this.mSelectedClassificationsGrid.EmbeddedNavigator.Name = "";
            this.mSelectedClassificationsGrid.Location = new System.Drawing.Point(13, 366);
            this.mSelectedClassificationsGrid.MainView = this.mSelectedClassificationsView;
            this.mSelectedClassificationsGrid.Name = "mSelectedClassificationsGrid";
            this.mSelectedClassificationsGrid.Size = new System.Drawing.Size(636, 144);
            this.mSelectedClassificationsGrid.TabIndex = 4;
            this.mSelectedClassificationsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mSelectedClassificationsView});
            // 
            // mSelectedClassificationsView
            // 
            this.mSelectedClassificationsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mListColumn,
            this.mCodeNameColumn,
            this.mPathColumn});
            this.mSelectedClassificationsView.GridControl = this.mSelectedClassificationsGrid;
            this.mSelectedClassificationsView.Name = "mSelectedClassificationsView";
            this.mSelectedClassificationsView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mListColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mSelectedClassificationsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mSelectedClassificationsView_SelectionChanged);
            this.mSelectedClassificationsView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mSelectedClassificationsView_KeyUp);
            // 
            // mListColumn
            // 
            this.mListColumn.Caption = "List";
            this.mListColumn.FieldName = "ListName";
            this.mListColumn.Name = "mListColumn";
            this.mListColumn.Visible = true;
            this.mListColumn.VisibleIndex = 0;
            this.mListColumn.Width = 160;
            // 
            // mCodeNameColumn
            // 
            this.mCodeNameColumn.Caption = "Code/Name";
            this.mCodeNameColumn.FieldName = "FriendlyName";
            this.mCodeNameColumn.Name = "mCodeNameColumn";
            this.mCodeNameColumn.Visible = true;
            this.mCodeNameColumn.VisibleIndex = 1;
            this.mCodeNameColumn.Width = 230;
            // 
            // mPathColumn
            // 
            this.mPathColumn.Caption = "Path";
            this.mPathColumn.FieldName = "ClassificationPath";
            this.mPathColumn.Name = "mPathColumn";
            this.mPathColumn.Visible = true;
            this.mPathColumn.VisibleIndex = 2;
            this.mPathColumn.Width = 232;
            // 
            // mSelectedClassificationsLabel
            // 
            this.mSelectedClassificationsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mSelectedClassificationsLabel.Location = new System.Drawing.Point(3, 15);
            this.mSelectedClassificationsLabel.Name = "mSelectedClassificationsLabel";
            this.mSelectedClassificationsLabel.Size = new System.Drawing.Size(118, 13);
            this.mSelectedClassificationsLabel.TabIndex = 5;
            this.mSelectedClassificationsLabel.Text = "Selected Classifications";
            // 
            // mSelectButton
            // 
            this.mSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCommandManager.SetCommand(this.mSelectButton, this.SelectClassificationCommand);
            this.mSelectButton.ImageIndex = 0;
            this.mSelectButton.ImageList = this.mImages;
            this.mSelectButton.Location = new System.Drawing.Point(246, 3);
            this.mSelectButton.Name = "mSelectButton";
            this.mSelectButton.Size = new System.Drawing.Size(74, 22);
            this.mSelectButton.TabIndex = 6;
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICS-C-059 Move Item Down.bmp");
            this.mImages.Images.SetKeyName(1, "ICS-C-058 Move Item Up.bmp");
            // 
            // mDeselectButton
            // 
            this.mDeselectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCommandManager.SetCommand(this.mDeselectButton, this.RemoveClassificationCommand);
            this.mDeselectButton.ImageIndex = 1;
            this.mDeselectButton.ImageList = this.mImages;
            this.mDeselectButton.Location = new System.Drawing.Point(326, 3);
            this.mDeselectButton.Name = "mDeselectButton";
            this.mDeselectButton.Size = new System.Drawing.Size(74, 22);
            this.mDeselectButton.TabIndex = 7;
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.SelectClassificationCommand,
            this.RemoveClassificationCommand});
            // 
            // SelectClassificationCommand
            // 
            this.SelectClassificationCommand.ID = (OblaVo.Bacchus.CommandsCore.CommandLogicID)(OblaVo.Bacchus.CommandsCore.CommandLogicID.AddClassificationCommand);
            this.SelectClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SelectClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RemoveClassificationCommand
            // 
            this.RemoveClassificationCommand.ID = (OblaVo.Bacchus.CommandsCore.CommandLogicID)(OblaVo.Bacchus.CommandsCore.CommandLogicID.RemoveClassificationCommand);
            this.RemoveClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RemoveClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.mSelectButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.mSelectedClassificationsLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mDeselectButton, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 333);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(646, 28);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // AddEditIncidentClassificationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(667, 563);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.mSelectedClassificationsGrid);
            this.Controls.Add(this.mBrowseSearchTabControl);
            this.MinimumSize = new System.Drawing.Size(675, 597);
            this.Name = "AddEditIncidentClassificationDialog";
            this.Text = "Add Classifications";
            this.Load += new System.EventHandler(this.AddEditIncidentClassificationDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditIncidentClassificationDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mBrowseSearchTabControl, 0);
            this.Controls.SetChildIndex(this.mSelectedClassificationsGrid, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBrowseSearchTabControl)).EndInit();
            this.mBrowseSearchTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mSelectedClassificationsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSelectedClassificationsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSelectedClassificationsView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
