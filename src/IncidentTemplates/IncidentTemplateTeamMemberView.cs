/*
 * Shows a template's team members in a read-only grid, sorted by name, with a standalone toolbar
 * for adding, editing and deleting members. The caller binds a team-member collection and supplies
 * a person list. Both lookup columns read PersonID and resolve it against that same list. Grid
 * selection is copied into a shared selection object, which Activate hands to the command manager.
 * Command execute and update events go to the controller with that selection, and double-clicking
 * a row cell runs the edit command.
 */
using System;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI.DevX;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;
using System.Collections;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class IncidentTemplateTeamMemberView : AppViewBase
    {
        private IContainer components;
        private DevExpress.XtraGrid.GridControl mTeamMembersGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mTeamMembersView;
        private StandaloneBarDockControl mTeamMemberDockControl;
        private BarManager mBarManager;
        private Bar mTeamMembersToolbar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem mEditTeamMemberItem;
        private System.Windows.Forms.ImageList mImages;
        private BarButtonItem mDeleteTeamMemberItem;
        private CommandManager mCommandManager;
        private Command EditTeamMemberCommand;
        private Command RemoveTeamMemberCommand;
        private System.Windows.Forms.BindingSource mTeamMembersBS;
        private GridColumn mNameColumn;
        private RepositoryItemLookUpEdit mNameEdit;
        private GridColumn mDepartmentOrgColumn;
        private RepositoryItemLookUpEdit mDepartmentOrganisationEdit;
        private GridColumn mNoteColumn;
        private BarButtonItem mAddTeamMemberItem;
        private Command AddTeamMemberCommand;

        /// <summary>
        /// Shared by the grid and the commands, and refreshed by ViewSelectionChanged and
        /// ResumeBindings.
        /// </summary>
        private OblaVo.Bacchus.Common.UI.BusinessObjectSelection mSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();

        public IncidentTemplateTeamMemberView()
        {
            InitializeComponent();

            SimpleXtraGridController.SetupGrid(mTeamMembersGrid);
        }

        public override void Activate(bool makeActive)
        {
            base.Activate(makeActive);

            // Gives the command manager this view's selection each time the view is activated.
            mCommandManager.Selection = mSelection;
        }

        internal void BindList(OccurrenceIncidentTemplateTeamMembersCollection teamMembers)
        {
            mTeamMembersBS.DataSource = teamMembers;
        }

        internal void UnbindList()
        {
            mTeamMembersBS.DataSource = null;
        }

        public override void SuspendBindings()
        {
            // Stops list-change notifications so the grid does not redraw during bulk updates;
            // ResumeBindings must follow.
            mTeamMembersBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            mTeamMembersBS.RaiseListChangedEvents = true;
            // Passing false refreshes values without re-reading the schema. Selection is then
            // re-copied, because the rows under it may have changed.
            mTeamMembersBS.ResetBindings(false);

            XtraGridUtils.TransferViewToSelection(mTeamMembersView, mSelection, new SelectionChangedEventArgs());
        }

        /// <summary>
        /// Both editors key on ID because both columns bind PersonID. A PersonID absent from
        /// peopleList displays as empty text, since NullText is "".
        /// </summary>
        internal void SetPersonList(IList peopleList)
        {
            mNameEdit.DisplayMember = "FullName";
            mDepartmentOrganisationEdit.DisplayMember = "DepartmentOrganisationDescription";

            mNameEdit.ValueMember = "ID";
            mDepartmentOrganisationEdit.ValueMember = "ID";

            mNameEdit.DataSource = peopleList;
            mDepartmentOrganisationEdit.DataSource = peopleList;
        }

        private void CommandExecute(object sender, CommandEventArgs e)
        {
            Controller.ExecuteCommand(e.Command, mSelection);
        }

        private void CommandUpdate(object sender, CommandEventArgs e)
        {
            Controller.UpdateCommand(e.Command, mSelection);
        }

        private void ViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
        }

        private void mTeamMembersView_DoubleClick(object sender, EventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Converts the screen mouse position into grid coordinates, so a double-click on
            // headers or empty space does not start an edit.
            var hitInfo = view.CalcHitInfo(view.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
            if (hitInfo.InRowCell)
            {
                EditTeamMemberCommand.ExecuteCommand();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container owns the binding source, bar manager, image list, command manager
                // and commands.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each toolbar item is tied to a command through the command manager, and each command's
        /// ID selects its logic. The name column sorts by display text, so rows are ordered by name
        /// rather than by ID.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IncidentTemplateTeamMemberView));
            mTeamMembersGrid = new DevExpress.XtraGrid.GridControl();
            mTeamMembersBS = new System.Windows.Forms.BindingSource(components);
            mTeamMembersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            mNameColumn = new GridColumn();
            mNameEdit = new RepositoryItemLookUpEdit();
            mDepartmentOrgColumn = new GridColumn();
            mDepartmentOrganisationEdit = new RepositoryItemLookUpEdit();
            mNoteColumn = new GridColumn();
            mTeamMemberDockControl = new StandaloneBarDockControl();
            mBarManager = new BarManager(components);
            mTeamMembersToolbar = new Bar();
            mAddTeamMemberItem = new BarButtonItem();
            mEditTeamMemberItem = new BarButtonItem();
            mDeleteTeamMemberItem = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mImages = new System.Windows.Forms.ImageList(components);
            mCommandManager = new CommandManager(components);
            AddTeamMemberCommand = new Command(components);
            EditTeamMemberCommand = new Command(components);
            RemoveTeamMemberCommand = new Command(components);
            ((ISupportInitialize)mTeamMembersGrid).BeginInit();
            ((ISupportInitialize)mTeamMembersBS).BeginInit();
            ((ISupportInitialize)mTeamMembersView).BeginInit();
            ((ISupportInitialize)mNameEdit).BeginInit();
            ((ISupportInitialize)mDepartmentOrganisationEdit).BeginInit();
            ((ISupportInitialize)mBarManager).BeginInit();
            SuspendLayout();
            // 
            // mTeamMembersGrid
            // 
            mTeamMembersGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mTeamMembersGrid.DataSource = mTeamMembersBS;
            mTeamMembersGrid.Location = new System.Drawing.Point(3, 3);
            mTeamMembersGrid.MainView = mTeamMembersView;
            mTeamMembersGrid.Name = "mTeamMembersGrid";
            mTeamMembersGrid.RepositoryItems.AddRange(new RepositoryItem[] { mNameEdit, mDepartmentOrganisationEdit });
            mTeamMembersGrid.Size = new System.Drawing.Size(627, 166);
            mTeamMembersGrid.TabIndex = 0;
            mTeamMembersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { mTeamMembersView });
            // 
            // mTeamMembersView
            // 
            mTeamMembersView.Columns.AddRange(new GridColumn[] { mNameColumn, mDepartmentOrgColumn, mNoteColumn });
            mTeamMembersView.GridControl = mTeamMembersGrid;
            mTeamMembersView.Name = "mTeamMembersView";
            mTeamMembersView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(mNameColumn, ColumnSortOrder.Ascending) });
            mTeamMembersView.SelectionChanged += new SelectionChangedEventHandler(ViewSelectionChanged);
            mTeamMembersView.DoubleClick += new EventHandler(mTeamMembersView_DoubleClick);
            // 
            // mNameColumn
            // 
            mNameColumn.Caption = "Full Name";
            mNameColumn.ColumnEdit = mNameEdit;
            mNameColumn.FieldName = "PersonID";
            mNameColumn.Name = "mNameColumn";
            mNameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            mNameColumn.Visible = true;
            mNameColumn.VisibleIndex = 0;
            // 
            // mNameEdit
            // 
            mNameEdit.AutoHeight = false;
            mNameEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            mNameEdit.Name = "mNameEdit";
            mNameEdit.NullText = "";
            mNameEdit.ReadOnly = true;
            // 
            // mDepartmentOrgColumn
            // 
            mDepartmentOrgColumn.Caption = "Department/Organisation";
            mDepartmentOrgColumn.ColumnEdit = mDepartmentOrganisationEdit;
            mDepartmentOrgColumn.FieldName = "PersonID";
            mDepartmentOrgColumn.Name = "mDepartmentOrgColumn";
            mDepartmentOrgColumn.Visible = true;
            mDepartmentOrgColumn.VisibleIndex = 1;
            // 
            // mDepartmentOrganisationEdit
            // 
            mDepartmentOrganisationEdit.AutoHeight = false;
            mDepartmentOrganisationEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            mDepartmentOrganisationEdit.Name = "mDepartmentOrganisationEdit";
            mDepartmentOrganisationEdit.NullText = "";
            mDepartmentOrganisationEdit.ReadOnly = true;
            // 
            // mNoteColumn
            // 
            mNoteColumn.Caption = "Note";
            mNoteColumn.FieldName = "Note";
            mNoteColumn.Name = "mNoteColumn";
            mNoteColumn.Visible = true;
            mNoteColumn.VisibleIndex = 2;
            // 
            // mTeamMemberDockControl
            // 
            mTeamMemberDockControl.AutoSizeInLayoutControl = true;
            mTeamMemberDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            mTeamMemberDockControl.Location = new System.Drawing.Point(639, 0);
            mTeamMemberDockControl.Name = "mTeamMemberDockControl";
            mTeamMemberDockControl.Size = new System.Drawing.Size(34, 172);
            mTeamMemberDockControl.Text = "standaloneBarDockControl1";
            // 
            // mBarManager
            // 
            mBarManager.AllowCustomization = false;
            mBarManager.AllowQuickCustomization = false;
            mBarManager.Bars.AddRange(new Bar[] { mTeamMembersToolbar });
            mBarManager.DockControls.Add(barDockControlTop);
            mBarManager.DockControls.Add(barDockControlBottom);
            mBarManager.DockControls.Add(barDockControlLeft);
            mBarManager.DockControls.Add(barDockControlRight);
            mBarManager.DockControls.Add(mTeamMemberDockControl);
            mBarManager.Form = this;
            mBarManager.Images = mImages;
            mBarManager.Items.AddRange(new BarItem[] { mEditTeamMemberItem, mDeleteTeamMemberItem, mAddTeamMemberItem });
            mBarManager.MainMenu = mTeamMembersToolbar;
            mBarManager.MaxItemId = 3;
            mBarManager.ShowShortcutInScreenTips = false;
            // 
            // mTeamMembersToolbar
            // 
            mTeamMembersToolbar.BarName = "Tools";
            mTeamMembersToolbar.DockCol = 0;
            mTeamMembersToolbar.DockRow = 0;
            mTeamMembersToolbar.DockStyle = BarDockStyle.Standalone;
            mTeamMembersToolbar.FloatLocation = new System.Drawing.Point(-393, 185);
            mTeamMembersToolbar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(mAddTeamMemberItem),
                new LinkPersistInfo(mEditTeamMemberItem),
                new LinkPersistInfo(mDeleteTeamMemberItem) });
            mTeamMembersToolbar.OptionsBar.AllowQuickCustomization = false;
            mTeamMembersToolbar.OptionsBar.DisableCustomization = true;
            mTeamMembersToolbar.OptionsBar.DrawDragBorder = false;
            mTeamMembersToolbar.OptionsBar.MultiLine = true;
            mTeamMembersToolbar.OptionsBar.UseWholeRow = true;
            mTeamMembersToolbar.StandaloneBarDockControl = mTeamMemberDockControl;
            mTeamMembersToolbar.Text = "Tools";
            // 
            // mAddTeamMemberItem
            // 
            mAddTeamMemberItem.Caption = "&Add Team Member";
            mCommandManager.SetCommand(mAddTeamMemberItem, AddTeamMemberCommand);
            mAddTeamMemberItem.Hint = "Add Team Member";
            mAddTeamMemberItem.Id = 2;
            mAddTeamMemberItem.ImageIndex = 0;
            mAddTeamMemberItem.Name = "mAddTeamMemberItem";
            // 
            // mEditTeamMemberItem
            // 
            mEditTeamMemberItem.Caption = "&Edit Team Member";
            mCommandManager.SetCommand(mEditTeamMemberItem, EditTeamMemberCommand);
            mEditTeamMemberItem.Hint = "Edit Team Member Note";
            mEditTeamMemberItem.Id = 0;
            mEditTeamMemberItem.ImageIndex = 1;
            mEditTeamMemberItem.Name = "mEditTeamMemberItem";
            // 
            // mDeleteTeamMemberItem
            // 
            mDeleteTeamMemberItem.Caption = "&Delete Team Member";
            mCommandManager.SetCommand(mDeleteTeamMemberItem, RemoveTeamMemberCommand);
            mDeleteTeamMemberItem.Hint = "Delete selected team member(s)";
            mDeleteTeamMemberItem.Id = 1;
            mDeleteTeamMemberItem.ImageIndex = 2;
            mDeleteTeamMemberItem.Name = "mDeleteTeamMemberItem";
            // 
            // mImages
            // 
            mImages.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("mImages.ImageStream");
            mImages.TransparentColor = System.Drawing.Color.Magenta;
            mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            mImages.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
            mImages.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
            // 
            // mCommandManager
            // 
            mCommandManager.Commands.AddRange(new Command[] { EditTeamMemberCommand, RemoveTeamMemberCommand, AddTeamMemberCommand });
            // 
            // AddTeamMemberCommand
            // 
            AddTeamMemberCommand.ID = CommandLogicID.AddIncidentTemplateTeamMember;
            AddTeamMemberCommand.Execute += new CommandEventHandler(CommandExecute);
            AddTeamMemberCommand.Update += new CommandEventHandler(CommandUpdate);
            // 
            // EditTeamMemberCommand
            // 
            EditTeamMemberCommand.ID = CommandLogicID.EditIncidentTemplateTeamMember;
            EditTeamMemberCommand.Execute += new CommandEventHandler(CommandExecute);
            EditTeamMemberCommand.Update += new CommandEventHandler(CommandUpdate);
            // 
            // RemoveTeamMemberCommand
            // 
            RemoveTeamMemberCommand.ID = CommandLogicID.RemoveIncidentTemplateTeamMember;
            RemoveTeamMemberCommand.Execute += new CommandEventHandler(CommandExecute);
            RemoveTeamMemberCommand.Update += new CommandEventHandler(CommandUpdate);
            // 
            // IncidentTemplateTeamMemberView
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mTeamMemberDockControl);
            Controls.Add(mTeamMembersGrid);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "IncidentTemplateTeamMemberView";
            Size = new System.Drawing.Size(673, 172);
            ((ISupportInitialize)mTeamMembersGrid).EndInit();
            ((ISupportInitialize)mTeamMembersBS).EndInit();
            ((ISupportInitialize)mTeamMembersView).EndInit();
            ((ISupportInitialize)mNameEdit).EndInit();
            ((ISupportInitialize)mDepartmentOrganisationEdit).EndInit();
            ((ISupportInitialize)mBarManager).EndInit();
            ResumeLayout(false);
        }
    }
}
