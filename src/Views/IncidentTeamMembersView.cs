/*
 * Shows the team members of one incident stage in a grid sorted by name, with a vertical toolbar
 * and a context menu for adding, editing and removing members. Setting Stage rebinds the grid's
 * binding source to that stage's TeamMembers and keeps a one-item stage selection. Grid selection
 * changes are copied into a separate team-member selection. Commands reach the controller with the
 * selection they act on: add gets the stage, edit and remove get the selected members. Blank name
 * or department cells are filled in with a display value from the controller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.CommandsCore;
using DevExpress.XtraBars;
using DevExpress.Data;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class IncidentTeamMembersView : AppViewBase
    {
        /// <summary>
        /// SetupGrid and the label customiser must run after InitializeComponent, since the grid
        /// and the customiser exist only once it has built them.
        /// </summary>
        public IncidentTeamMembersView()
        {
            InitializeComponent();

            SimpleXtraGridController.SetupGrid(mTeamMembersGrid);
            mDevExpressGridColumnLabelCustomiser.ProcessControls();
        }

        /// <summary>
        /// On activation both command managers get the team-member selection, so command state
        /// follows the grid selection.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            base.ActivateCore(makeActive);
            mCommandManager.Selection = mTeamMembersSelection;
            mTeamMembersCommandManager.Selection = mTeamMembersSelection;
        }

        /// <summary>
        /// Adding needs the parent stage rather than a chosen member, so only the add command gets
        /// the stage selection; edit and remove act on the selected team members.
        /// </summary>
        private void ExecuteHandler(object sender, CommandEventArgs e)
        {
            var selection = (e.Command.ID == CommandLogicID.AddTeamMemberCommand) ? mStageSelection : mTeamMembersSelection;

            Controller.ExecuteCommand(e.Command, selection);
        }

        /// <summary>
        /// Every command, add included, is updated against the team-member selection.
        /// </summary>
        private void UpdateHandler(object sender, CommandEventArgs e)
        {
            var selection = mTeamMembersSelection;

            Controller.UpdateCommand(e.Command, selection);
        }

        /// <summary>
        /// Copies the grid's selected rows into mTeamMembersSelection, which the command handlers
        /// pass to the controller.
        /// </summary>
        private void TeamMembersView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mTeamMembersSelection, e);
        }

        #region Private Members

        private           OccurrenceIncidentStage mStage;
        /// <summary>
        /// These must match the FieldName of the name and department columns; the display-text
        /// handler compares against them to decide which cells it fills.
        /// </summary>
        private const string PersonColumnFieldName        = "PersonName";
        private const string PersonDepartmentFieldName    = "DepartmentOrganisation";

        private IContainer components;
        private DevExpress.XtraGrid.GridControl mTeamMembersGrid;
        private BindingSource mTeamMembersBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mTeamMembersView;
        private DevExpress.XtraGrid.Columns.GridColumn mNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDeptColumn;
        private ImageList mImages;
        private CommandManager mCommandManager;
        private StandaloneBarDockControl mTeamMembersBarDockControl;
        private BarManager mBarManager;
        private Bar mTeamMembersToolbar;
        private BarButtonItem mAddTeamMemberButton;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem mEditTeamMemberButton;
        private BarButtonItem mRemoveTeamMemberButton;
        private Command mEditTeamMember;
        private Command mRemoveTeamMember;
        private CommandManager mTeamMembersCommandManager;
        private Command mAddTeamMember;
        private DevExpress.XtraGrid.Columns.GridColumn mNoteColumn;
        private DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
        private PopupMenu mTeamMembersContextMenu;

        #endregion

        #region Public properties

        internal OccurrenceIncidentStage Stage
        {
            // The clear and the add happen inside one BeginUpdate/EndUpdate pair on the stage
            // selection. Setting null clears the grid and leaves the selection empty. Setting the
            // same stage again clears and rebinds it.
            set
            {
                mStageSelection.BeginUpdate();

                if (mStage != null)
                {
                    ClearBindings();
                    mStageSelection.Clear();
                }

                mStage = value;

                if (mStage != null)
                {
                    this.mStageSelection.Add(mStage);
                    this.BindView();
                }

                mStageSelection.EndUpdate();
            }
            get { return mStage; }
        }
        BusinessObjectSelection mTeamMembersSelection = new BusinessObjectSelection();
        BusinessObjectSelection mStageSelection = new BusinessObjectSelection();
        #endregion

        #region Private Methods

        private void BindView()
        {
            // Nulling first makes the binding source rebind even when the new list is the same
            // instance as the old one.
            this.mTeamMembersBS.DataSource = null;
            this.mTeamMembersBS.DataSource = this.mStage.TeamMembers;
        }

        private void ClearBindings()
        {
            this.mTeamMembersBS.DataSource = null;
        }

        #endregion

        #region IBindableView Members

        public override void SuspendBindings()
        {
            // Stops list-change notifications from reaching the grid; ResumeBindings must follow
            // to bring the grid up to date.
            mTeamMembersBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            // ResetBindings(false) makes the grid reread the whole list with the same schema. The
            // team-member selection is then copied again from the grid, because selection changes
            // made while suspended may not have been transferred.
            mTeamMembersBS.RaiseListChangedEvents = true;
            mTeamMembersBS.ResetBindings(false);
            
            XtraGridUtils.TransferViewToSelection(mTeamMembersView, mTeamMembersSelection, new SelectionChangedEventArgs());
        }

        #endregion
          
        public CommandManager CommandManager
        {
            get { return mCommandManager; }
        }   

        public DevExpress.XtraGrid.Views.Grid.GridView TeamMembersGridView
        {
            get { return mTeamMembersView; }
        }

        private void mTeamMembersView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            XtraGridUtils.ShowPopupMenu(sender, e, mTeamMembersContextMenu);
        }

        private void mTeamMembersView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the name and department columns are filled, and only when the bound value is
            // null or empty. For example, a member with a blank PersonName shows the controller's
            // display value for its PersonID; the flag is true only for the department column.
            if ((e.Column.FieldName == PersonColumnFieldName) || (e.Column.FieldName == PersonDepartmentFieldName))
            {
                if (e.Value == null || string.IsNullOrEmpty(e.Value.ToString()))
                {
                    var member = (TeamMember)mTeamMembersView.GetRow(e.RowHandle);

                    if (member != null)
                        e.DisplayText = (Controller as TeamMembersViewController).GetPersonDisplayValue(member.PersonID, e.Column.FieldName == PersonDepartmentFieldName); 
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid bound to mTeamMembersBS with Name, Department/Organisation and Note
        /// columns, sorted by name ascending. It adds a vertical standalone toolbar docked right
        /// with add, edit and delete buttons, and a context menu holding edit and delete. Add is
        /// attached through mTeamMembersCommandManager and edit and delete through mCommandManager;
        /// all three route to ExecuteHandler and UpdateHandler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IncidentTeamMembersView));
            mTeamMembersGrid = new DevExpress.XtraGrid.GridControl();
            mTeamMembersBS = new BindingSource(components);
            mTeamMembersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            mNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mDeptColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mImages = new ImageList(components);
            mCommandManager = new CommandManager(components);
            mAddTeamMember = new Command(components);
            mEditTeamMember = new Command(components);
            mRemoveTeamMember = new Command(components);
            mEditTeamMemberButton = new BarButtonItem();
            mRemoveTeamMemberButton = new BarButtonItem();
            mTeamMembersBarDockControl = new StandaloneBarDockControl();
            mBarManager = new BarManager(components);
            mTeamMembersToolbar = new Bar();
            mAddTeamMemberButton = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mTeamMembersCommandManager = new CommandManager(components);
            mDevExpressGridColumnLabelCustomiser = new DevExpressGridColumnLabelCustomiser(components);
            mTeamMembersContextMenu = new PopupMenu(components);
            ((ISupportInitialize)mTeamMembersGrid).BeginInit();
            ((ISupportInitialize)mTeamMembersBS).BeginInit();
            ((ISupportInitialize)mTeamMembersView).BeginInit();
            ((ISupportInitialize)mBarManager).BeginInit();
            ((ISupportInitialize)mTeamMembersContextMenu).BeginInit();
            this.SuspendLayout();
            // 
            // mTeamMembersGrid
            // 
            mTeamMembersGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mTeamMembersGrid.DataSource = mTeamMembersBS;
            mTeamMembersGrid.EmbeddedNavigator.Name = "";
            mTeamMembersGrid.Location = new System.Drawing.Point(3, 3);
            mTeamMembersGrid.MainView = mTeamMembersView;
            mTeamMembersGrid.Name = "mTeamMembersGrid";
            mTeamMembersGrid.Size = new System.Drawing.Size(581, 143);
            mTeamMembersGrid.TabIndex = 6;
            mTeamMembersGrid.ViewCollection.AddRange(new BaseView[] { mTeamMembersView });
            // 
            // mTeamMembersView
            // 
            mTeamMembersView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { mNameColumn, mDeptColumn, mNoteColumn });
            mTeamMembersView.GridControl = mTeamMembersGrid;
            mTeamMembersView.Name = "mTeamMembersView";
            mTeamMembersView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(mNameColumn, ColumnSortOrder.Ascending) });
            mTeamMembersView.SelectionChanged += new SelectionChangedEventHandler(TeamMembersView_SelectionChanged);
            mTeamMembersView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(mTeamMembersView_CustomColumnDisplayText);
            mTeamMembersView.PopupMenuShowing += new PopupMenuShowingEventHandler(mTeamMembersView_ShowGridMenu);
            // 
            // mNameColumn
            // 
            mNameColumn.Caption = "Name";
            mNameColumn.FieldName = PersonColumnFieldName;
            mNameColumn.Name = "mNameColumn";
            mNameColumn.Visible = true;
            mNameColumn.VisibleIndex = 0;
            // 
            // mDeptColumn
            // 
            mDeptColumn.Caption = "Department/Organisation";
            mDeptColumn.FieldName = PersonDepartmentFieldName;
            mDeptColumn.Name = "mDeptColumn";
            mDeptColumn.Visible = true;
            mDeptColumn.VisibleIndex = 1;
            // 
            // mNoteColumn
            // 
            mNoteColumn.Caption = "Note";
            mNoteColumn.FieldName = "Note";
            mNoteColumn.Name = "mNoteColumn";
            mNoteColumn.Visible = true;
            mNoteColumn.VisibleIndex = 2;
            // 
            // mImages
            // 
            mImages.ImageStream = (ImageListStreamer)resources.GetObject("mImages.ImageStream");
            mImages.TransparentColor = System.Drawing.Color.Magenta;
            mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            mImages.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
            mImages.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
            // 
            // mCommandManager
            // 
            mCommandManager.Commands.AddRange(new Command[] { mAddTeamMember, mEditTeamMember, mRemoveTeamMember });
            // 
            // mAddTeamMember
            // 
            mAddTeamMember.ID = CommandLogicID.AddTeamMemberCommand;
            mAddTeamMember.Execute += new CommandEventHandler(ExecuteHandler);
            mAddTeamMember.Update += new CommandEventHandler(UpdateHandler);
            // 
            // mEditTeamMember
            // 
            mEditTeamMember.ID = CommandLogicID.EditTeamMemberCommand;
            mEditTeamMember.Execute += new CommandEventHandler(ExecuteHandler);
            mEditTeamMember.Update += new CommandEventHandler(UpdateHandler);
            // 
            // mRemoveTeamMember
            // 
            mRemoveTeamMember.ID = CommandLogicID.RemoveTeamMemberCommand;
            mRemoveTeamMember.Execute += new CommandEventHandler(ExecuteHandler);
            mRemoveTeamMember.Update += new CommandEventHandler(UpdateHandler);
            // 
            // mEditTeamMemberButton
            // 
            mEditTeamMemberButton.Caption = "Edit...";
            mCommandManager.SetCommand(mEditTeamMemberButton, mEditTeamMember);
            mEditTeamMemberButton.Id = 1;
            mEditTeamMemberButton.ImageIndex = 1;
            mEditTeamMemberButton.Name = "mEditTeamMemberButton";
            // 
            // mRemoveTeamMemberButton
            // 
            mRemoveTeamMemberButton.Caption = "Delete...";
            mCommandManager.SetCommand(mRemoveTeamMemberButton, mRemoveTeamMember);
            mRemoveTeamMemberButton.Id = 2;
            mRemoveTeamMemberButton.ImageIndex = 2;
            mRemoveTeamMemberButton.Name = "mRemoveTeamMemberButton";
            // 
            // mTeamMembersBarDockControl
            // 
            mTeamMembersBarDockControl.Dock = DockStyle.Right;
            mTeamMembersBarDockControl.IsVertical = true;
            mTeamMembersBarDockControl.Location = new System.Drawing.Point(591, 0);
            mTeamMembersBarDockControl.Name = "mTeamMembersBarDockControl";
            mTeamMembersBarDockControl.Size = new System.Drawing.Size(28, 146);
            mTeamMembersBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // mBarManager
            // 
            mBarManager.AllowCustomization = false;
            mBarManager.AllowMoveBarOnToolbar = false;
            mBarManager.AllowQuickCustomization = false;
            mBarManager.AllowShowToolbarsPopup = false;
            mBarManager.Bars.AddRange(new Bar[] { mTeamMembersToolbar });
            mBarManager.DockControls.Add(barDockControlTop);
            mBarManager.DockControls.Add(barDockControlBottom);
            mBarManager.DockControls.Add(barDockControlLeft);
            mBarManager.DockControls.Add(barDockControlRight);
            mBarManager.DockControls.Add(mTeamMembersBarDockControl);
            mBarManager.Form = this;
            mBarManager.Images = mImages;
            mBarManager.Items.AddRange(new BarItem[] { mAddTeamMemberButton, mEditTeamMemberButton, mRemoveTeamMemberButton });
            mBarManager.MaxItemId = 3;
            // 
            // mTeamMembersToolbar
            // 
            mTeamMembersToolbar.BarName = "mTeamMembersToolbar";
            mTeamMembersToolbar.DockCol = 0;
            mTeamMembersToolbar.DockRow = 0;
            mTeamMembersToolbar.DockStyle = BarDockStyle.Standalone;
            mTeamMembersToolbar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(mAddTeamMemberButton),
                new LinkPersistInfo(mEditTeamMemberButton),
                new LinkPersistInfo(mRemoveTeamMemberButton)});
            mTeamMembersToolbar.OptionsBar.DrawDragBorder = false;
            mTeamMembersToolbar.StandaloneBarDockControl = mTeamMembersBarDockControl;
            mTeamMembersToolbar.Text = "Team Members Toolbar";
            // 
            // mAddTeamMemberButton
            // 
            mAddTeamMemberButton.Caption = "Add TeamMember";
            mTeamMembersCommandManager.SetCommand(mAddTeamMemberButton, mAddTeamMember);
            mAddTeamMemberButton.Id = 0;
            mAddTeamMemberButton.ImageIndex = 0;
            mAddTeamMemberButton.Name = "mAddTeamMemberButton";
            // 
            // mTeamMembersCommandManager
            // 
            mTeamMembersCommandManager.Commands.AddRange(new Command[] { mAddTeamMember });
            // 
            // mDevExpressGridColumnLabelCustomiser
            // 
            mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
            // 
            // mTeamMembersContextMenu
            // 
            mTeamMembersContextMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(mEditTeamMemberButton),
                new LinkPersistInfo(mRemoveTeamMemberButton, true)});
            mTeamMembersContextMenu.Manager = mBarManager;
            mTeamMembersContextMenu.Name = "mTeamMembersContextMenu";
            // 
            // IncidentTeamMembersView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(mTeamMembersBarDockControl);
            this.Controls.Add(mTeamMembersGrid);
            this.Controls.Add(barDockControlLeft);
            this.Controls.Add(barDockControlRight);
            this.Controls.Add(barDockControlBottom);
            this.Controls.Add(barDockControlTop);
            this.Name = "IncidentTeamMembersView";
            this.Size = new System.Drawing.Size(619, 146);
            ((ISupportInitialize)mTeamMembersGrid).EndInit();
            ((ISupportInitialize)mTeamMembersBS).EndInit();
            ((ISupportInitialize)mTeamMembersView).EndInit();
            ((ISupportInitialize)mBarManager).EndInit();
            ((ISupportInitialize)mTeamMembersContextMenu).EndInit();
            this.ResumeLayout(false);
        }
    }
}
