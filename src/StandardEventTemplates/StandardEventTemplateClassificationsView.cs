/*
 * Presents the classifications of a standard event template as a grid sorted by FriendlyName, with
 * an Add/Remove toolbar and a keyword box, and sends each user command to its Controller. The
 * controller pushes data in through the Bind, Unbind and SetClassificationsListTypes methods and
 * reads back the keyword text and the grid wrapper. Both commands share one execute handler and
 * one update handler, and both pass the shared mSelection object to the controller. Command IDs
 * are assigned only when the view is activated, so until then both commands keep the
 * CommandLogicID.None set by the designer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraBars;

using OblaVo.Bacchus.BusinessObjects;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
	public class StandardEventTemplateClassificationsView :
		AppViewBase,
		IStandardEventTemplateClassificationsView
	{
		/// <summary>
		/// Container for designer components; Dispose releases it, which disposes the binding
		/// source, bar manager, popup menus, image list and commands created with it.
		/// </summary>
		private IContainer components;

		#region Interface

		public StandardEventTemplateClassificationsView()
		{
			InitializeComponent();

			// Fills the "List Types" drop-down entries from the list type objects, showing Name
			// and storing ID as each entry's value. HideMenuIfEmpty false keeps the menu available
			// even before any list types are loaded.
			mListTypesAdapter = new BarListItemAdapter(null, mClassificationListTypesItem)
			{
				HideMenuIfEmpty = false,
				DisplayMember = "Name",
				ValueMember = "ID",
				ShowNumbers = false,
			};

			SimpleXtraGridController.SetupGrid(mClassificationsGrid);
		}

		public void BindClassifications(StandardEventTemplateClassificationsCollection classifications)
		{
			// The grid's DataSource is this binding source, so swapping the collection here is
			// enough to refresh the rows.
			mClassificationsBS.DataSource = classifications;
		}

		public void UnbindClassifications()
		{
			mClassificationsBS.DataSource = null;
		}

		public void SetClassificationsListTypes(IList classificationListTypes)
		{
			// Replaces the drop-down entries; CommandExecute later reads an entry's ID back by its
			// index.
			mListTypesAdapter.DataSource = classificationListTypes;
		}

		public IGridView ClassificationsView
		{
			get
			{
				// Built once and cached, so every caller gets the same wrapper around the grid
				// view, its context menu and the shared selection.
				if (mClassificationsView == null)
				{
					mClassificationsView = new GridViewWrapper(mClassificationsGridView, mGridPopupMenu, mSelection, false);
				}
				return mClassificationsView;
			}
		}

		public List<OblaVo.Bacchus.BusinessObjects.Occurrences.Classification.ClassificationItem> SelectClassifications(int listTypeID, string keywordText)
		{
            return AddEditIncidentClassificationDialog.SelectClassifications(this, listTypeID, keywordText, -1);
		}


		public string FilterByKeywordText
		{
			// Never returns null: an empty editor yields "".
			get { return mKeywordEdit.EditValue == null ? "" : mKeywordEdit.EditValue.ToString(); }
		}

		public bool PromptForDeleteConfirmation()
		{
			// Only OK counts as confirmation; any other dialog result returns false, and the using
			// block disposes the prompt either way.
			using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SDeleteStandardEventTemplateClassificationDialogTitle, Strings.SDeleteStandardEventTemplateClassificationLabel))
			{
				DialogResult result = prompt.ShowDialog(this);
				return result == DialogResult.OK;
			}
		}

		#endregion Interface

		#region Overrides

		public override void ActivateCore(bool makeActive)
		{
			// Runs on every activation; the assignments in InitCommands are plain overwrites, so
			// repeating them does no harm.
			if (makeActive)
			{
				InitCommands();
			}
		}

		#endregion Overrides

		#region Internal

		private void InitCommands()
		{
			mAddClassificationCommand.ID = CommandLogicID.StandardEventTemplateAddClassification;
			mRemoveClassificationCommand.ID = CommandLogicID.StandardEventTemplateRemoveClassification;

			// This is the same selection instance that CommandExecute and CommandUpdate pass to
			// the controller.
			mCommandManager.Selection = mSelection;
		}

		private BarListItemAdapter mListTypesAdapter;

		#endregion

		private void CommandExecute(object sender, CommandEventArgs e)
		{
			// The add command is bound both to the toolbar button and to the list-types drop-down.
			// When a drop-down entry fires it, the entry's ID goes into Tag; for example, clicking
			// the third entry gives ItemIndex 2 and the ID of the third list type.
			if (sender is BarListItem)
			{
				e.Command.Tag = mListTypesAdapter.ValueOfIndex(((BarListItem)sender).ItemIndex);
			}
			try
			{
				Controller.ExecuteCommand(e.Command, mSelection);
			}
			finally
			{
				// Cleared in finally, even if the controller throws, so a later click on the plain
				// button does not carry a stale list type ID.
				e.Command.Tag = null;
			}
		}

		private void CommandUpdate(object sender, CommandEventArgs e)
		{
			Controller.UpdateCommand(e.Command, mSelection);
		}

		/// <summary>
		/// Shared by the grid wrapper, the command manager and every controller call made from this
		/// view.
		/// </summary>
		private OblaVo.Bacchus.Common.UI.BusinessObjectSelection mSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
		private OblaVo.Bacchus.Common.Windows.ListDetails.Grids.IGridView mClassificationsView;

		private void KeywordEditCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
            // Changes only the shown text, so the prompt appears while the editor is empty and
            // EditValue itself stays empty.
            if (e.Value == null || string.IsNullOrEmpty(e.Value.ToString()))
			{
				e.DisplayText = Strings.SAddClassificationKeywordText;
			}
		}

		private void KeywordEditEditValueChanged(object sender, System.EventArgs e)
		{
			// Italic while the placeholder prompt is showing, regular once text is typed; each new
			// Font is derived from the current font.
			if (mKeywordEdit.EditValue == null || string.IsNullOrEmpty(mKeywordEdit.EditValue.ToString()))
			{
				mKeywordEdit.Properties.Appearance.Font = new Font(mKeywordEdit.Properties.Appearance.Font, FontStyle.Italic);
			}
			else
			{
				mKeywordEdit.Properties.Appearance.Font = new Font(mKeywordEdit.Properties.Appearance.Font, FontStyle.Regular);
			}
		}

		private void KeywordEditKeyUp(object sender, KeyEventArgs e)
		{
            // Enter runs the same add command as the toolbar button, but only when some keyword
            // text has been entered.
            if (e.KeyCode == Keys.Return && mKeywordEdit.EditValue != null && !string.IsNullOrEmpty(mKeywordEdit.EditValue.ToString()))
			{
				mAddClassificationCommand.ExecuteCommand();
			}
		}
		
		#region Binding

		public override void SuspendBindings()
		{
			mClassificationsBS.RaiseListChangedEvents = false;
		}

		public override void ResumeBindings()
		{
			mClassificationsBS.RaiseListChangedEvents = true;
			// Change events were suppressed while bindings were suspended, so the grid is told to
			// reread every item; false means the list's schema is unchanged.
			mClassificationsBS.ResetBindings(false);
		}
		
		#endregion Binding
		
		#region Private
		
		#region Code generated by VS designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardEventTemplateClassificationsView));
			this.mClassificationsGrid = new DevExpress.XtraGrid.GridControl();
			this.mClassificationsBS = new System.Windows.Forms.BindingSource(this.components);
			this.mClassificationsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mFriendlyNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mListNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mActionsBar = new DevExpress.XtraBars.Bar();
			this.mAddClassificationItem = new DevExpress.XtraBars.BarButtonItem();
			this.mListTypesPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mClassificationListTypesItem = new DevExpress.XtraBars.BarListItem();
			this.mRemoveClassificationItem = new DevExpress.XtraBars.BarButtonItem();
			this.mBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mImages = new System.Windows.Forms.ImageList(this.components);
			this.mKeywordEdit = new DevExpress.XtraEditors.TextEdit();
			this.mAddClassificationLabel = new System.Windows.Forms.Label();
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.mAddClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mRemoveClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mGridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mClassificationsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mClassificationsBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mListTypesPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mKeywordEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridPopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// mClassificationsGrid
			// 
			this.mClassificationsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mClassificationsGrid.DataSource = this.mClassificationsBS;
			this.mClassificationsGrid.Location = new System.Drawing.Point(3, 3);
			this.mClassificationsGrid.MainView = this.mClassificationsGridView;
			this.mClassificationsGrid.Name = "mClassificationsGrid";
			this.mClassificationsGrid.Size = new System.Drawing.Size(680, 177);
			this.mClassificationsGrid.TabIndex = 0;
			this.mClassificationsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mClassificationsGridView});
			// 
			// mClassificationsGridView
			// 
			this.mClassificationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mFriendlyNameColumn,
            this.mListNameColumn,
            this.mPathColumn});
			this.mClassificationsGridView.GridControl = this.mClassificationsGrid;
			this.mClassificationsGridView.Name = "mClassificationsGridView";
			this.mClassificationsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mFriendlyNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// mFriendlyNameColumn
			// 
			this.mFriendlyNameColumn.Caption = "Code/Name";
			this.mFriendlyNameColumn.FieldName = "FriendlyName";
			this.mFriendlyNameColumn.Name = "mFriendlyNameColumn";
			this.mFriendlyNameColumn.Visible = true;
			this.mFriendlyNameColumn.VisibleIndex = 0;
			// 
			// mListNameColumn
			// 
			this.mListNameColumn.Caption = "List";
			this.mListNameColumn.FieldName = "ListName";
			this.mListNameColumn.Name = "mListNameColumn";
			this.mListNameColumn.Visible = true;
			this.mListNameColumn.VisibleIndex = 1;
			// 
			// mPathColumn
			// 
			this.mPathColumn.Caption = "Path";
			this.mPathColumn.FieldName = "Path";
			this.mPathColumn.Name = "mPathColumn";
			this.mPathColumn.Visible = true;
			this.mPathColumn.VisibleIndex = 2;
			// 
			// mBarManager
			// 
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
            this.mAddClassificationItem,
            this.mRemoveClassificationItem,
            this.mClassificationListTypesItem});
			this.mBarManager.MaxItemId = 3;
			// 
			// mActionsBar
			// 
			this.mActionsBar.BarName = "ActionsBar";
			this.mActionsBar.DockCol = 0;
			this.mActionsBar.DockRow = 0;
			this.mActionsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mActionsBar.FloatSize = new System.Drawing.Size(46, 22);
			this.mActionsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddClassificationItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveClassificationItem)});
			this.mActionsBar.OptionsBar.AllowQuickCustomization = false;
			this.mActionsBar.OptionsBar.DisableCustomization = true;
			this.mActionsBar.OptionsBar.DrawDragBorder = false;
			this.mActionsBar.StandaloneBarDockControl = this.mBarDockControl;
			this.mActionsBar.Text = "ActionsBar";
			// 
			// mAddClassificationItem
			// 
			this.mAddClassificationItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.mAddClassificationItem.Caption = "&Add Classification";
			this.mCommandManager.SetCommand(this.mAddClassificationItem, this.mAddClassificationCommand);
			this.mAddClassificationItem.DropDownControl = this.mListTypesPopupMenu;
			this.mAddClassificationItem.Hint = "Press to add an item from \'All Lists\' or select a specific list from the drop-dow" +
				"n.";
			this.mAddClassificationItem.Id = 0;
			this.mAddClassificationItem.ImageIndex = 0;
			this.mAddClassificationItem.Name = "mAddClassificationItem";
			// 
			// mListTypesPopupMenu
			// 
			this.mListTypesPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mClassificationListTypesItem)});
			this.mListTypesPopupMenu.Manager = this.mBarManager;
			this.mListTypesPopupMenu.Name = "mListTypesPopupMenu";
			// 
			// mClassificationListTypesItem
			// 
			this.mClassificationListTypesItem.Caption = "List Types";
			this.mCommandManager.SetCommand(this.mClassificationListTypesItem, this.mAddClassificationCommand);
			this.mClassificationListTypesItem.Id = 2;
			this.mClassificationListTypesItem.Name = "mClassificationListTypesItem";
			// 
			// mRemoveClassificationItem
			// 
			this.mRemoveClassificationItem.Caption = "&Remove Classification(s)";
			this.mCommandManager.SetCommand(this.mRemoveClassificationItem, this.mRemoveClassificationCommand);
			this.mRemoveClassificationItem.Hint = "Remove selected classification(s)";
			this.mRemoveClassificationItem.Id = 1;
			this.mRemoveClassificationItem.ImageIndex = 1;
			this.mRemoveClassificationItem.Name = "mRemoveClassificationItem";
			// 
			// mBarDockControl
			// 
			this.mBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mBarDockControl.Location = new System.Drawing.Point(608, 186);
			this.mBarDockControl.Name = "mBarDockControl";
			this.mBarDockControl.Size = new System.Drawing.Size(74, 23);
			this.mBarDockControl.Text = "standaloneBarDockControl1";
			// 
			// mImages
			// 
			this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
			this.mImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
			this.mImages.Images.SetKeyName(1, "ICS-C-008 Delete.bmp");
			// 
			// mKeywordEdit
			// 
			this.mKeywordEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mKeywordEdit.Location = new System.Drawing.Point(378, 189);
			this.mKeywordEdit.MenuManager = this.mBarManager;
			this.mKeywordEdit.Name = "mKeywordEdit";
			this.mKeywordEdit.Size = new System.Drawing.Size(224, 20);
			this.mKeywordEdit.TabIndex = 5;
			this.mKeywordEdit.EditValueChanged += new System.EventHandler(this.KeywordEditEditValueChanged);
			this.mKeywordEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeywordEditKeyUp);
			this.mKeywordEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.KeywordEditCustomDisplayText);
			// 
			// mAddClassificationLabel
			// 
			this.mAddClassificationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mAddClassificationLabel.AutoSize = true;
			this.mAddClassificationLabel.Location = new System.Drawing.Point(277, 192);
			this.mAddClassificationLabel.Name = "mAddClassificationLabel";
			this.mAddClassificationLabel.Size = new System.Drawing.Size(91, 13);
			this.mAddClassificationLabel.TabIndex = 6;
			this.mAddClassificationLabel.Text = "Add Classification";
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mAddClassificationCommand,
            this.mRemoveClassificationCommand});
			// 
			// mAddClassificationCommand
			// 
			this.mAddClassificationCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
			this.mAddClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
			this.mAddClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
			// 
			// mRemoveClassificationCommand
			// 
			this.mRemoveClassificationCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
			this.mRemoveClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
			this.mRemoveClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
			// 
			// mGridPopupMenu
			// 
			this.mGridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveClassificationItem)});
			this.mGridPopupMenu.Manager = this.mBarManager;
			this.mGridPopupMenu.Name = "mGridPopupMenu";
			// 
			// StandardEventTemplateClassificationsView
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mAddClassificationLabel);
			this.Controls.Add(this.mKeywordEdit);
			this.Controls.Add(this.mBarDockControl);
			this.Controls.Add(this.mClassificationsGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "StandardEventTemplateClassificationsView";
			this.Size = new System.Drawing.Size(686, 218);
			((System.ComponentModel.ISupportInitialize)(this.mClassificationsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mClassificationsBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mListTypesPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mKeywordEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridPopupMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Code generated by VS designer

		private DevExpress.XtraGrid.GridControl mClassificationsGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mClassificationsGridView;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.Bar mActionsBar;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mAddClassificationItem;
		private DevExpress.XtraBars.StandaloneBarDockControl mBarDockControl;
		private System.Windows.Forms.ImageList mImages;
		private DevExpress.XtraBars.BarButtonItem mRemoveClassificationItem;
		private System.Windows.Forms.Label mAddClassificationLabel;
		private DevExpress.XtraEditors.TextEdit mKeywordEdit;
		private DevExpress.XtraGrid.Columns.GridColumn mFriendlyNameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mListNameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mPathColumn;
		private BindingSource mClassificationsBS;
		private DevExpress.XtraBars.BarListItem mClassificationListTypesItem;
		private DevExpress.XtraBars.PopupMenu mListTypesPopupMenu;
		private CommandManager mCommandManager;
		/// <summary>
		/// Shared by the Add button, the list-types drop-down and the Enter key in the keyword box.
		/// </summary>
		private Command mAddClassificationCommand;
		private Command mRemoveClassificationCommand;
		private DevExpress.XtraBars.PopupMenu mGridPopupMenu;

		#endregion Private
	}
}
