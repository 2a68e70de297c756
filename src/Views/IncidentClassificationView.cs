/*
 * Shows the classifications of one occurrence incident in a grid and wires the add, remove and
 * goto-finding commands to it. Setting Incident loads the incident's classifications into the
 * binding source and puts the incident into a one-item selection. Grid selection changes are
 * copied into a second selection. The add command acts on the incident selection, while remove and
 * edit-finding act on the classification selection. Rows raised from a finding get an image and a
 * tooltip in the List column, and the keyword box shows placeholder text when empty and runs the
 * add command on Enter.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Windows.Occurrences.Extensibility;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.CommandsCore;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public class IncidentClassificationView : OblaVo.Bacchus.Common.Windows.Core.AppViewBase
	{
		#region Private Constants

		/// <summary>
		/// Used by the List column definition, the cell drawing and the tooltip hit test, so
		/// renaming it changes all three together.
		/// </summary>
		private const string ListColumnFieldName = "ListName";

		#endregion

		#region Private Fields

		/// <summary>
		/// Null until Incident is set, and null again if null is assigned.
		/// </summary>
		private OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncident mIncident;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Mirrors the grid's selected rows; remove and edit-finding commands run against it.
		/// </summary>
		private OblaVo.Bacchus.Common.UI.BusinessObjectSelection mClassificationSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
		/// <summary>
		/// Holds at most one item, the current incident; the add command runs against it.
		/// </summary>
		private OblaVo.Bacchus.Common.UI.BusinessObjectSelection mIncidentSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
		private DevExpress.XtraGrid.GridControl mClassificationGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mClassificationGridView;
		/// <summary>
		/// Holds the remove and edit-finding commands; mIncidentCommandManager holds only the add
		/// command.
		/// </summary>
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command mRemoveClassificationCommand;
		private OblaVo.Bacchus.CommandsCore.CommandManager mIncidentCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command mAddClassificationCommand;
		private DevExpress.XtraGrid.Columns.GridColumn mCodeNameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mListNameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mPathColumn;
		private System.Windows.Forms.BindingSource mClassificationBS;
		private System.Windows.Forms.ImageList mImages;
		private DevExpress.XtraEditors.TextEdit mKeywordTextEdit;
		private DevExpress.XtraBars.StandaloneBarDockControl mStandaloneBarDockControl;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.Bar mAddRemoveToolbar;
		private DevExpress.XtraBars.BarButtonItem mAddClassifierItem;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mRemoveClassificationItem;
		private DevExpress.Utils.ToolTipController mFindingsTooltipController;
		private System.Windows.Forms.Label mAddLabel;
		private DevExpress.XtraBars.PopupMenu mListPopupMenu;
		private DevExpress.XtraBars.BarListItem mListTypesListItem;
		private DevExpress.XtraBars.PopupMenu mClassificationGridPopupMenu;
		private DevExpress.XtraBars.BarButtonItem mEditOpenFindingItem;
		private OblaVo.Bacchus.CommandsCore.Command mEditFindingCommand;

		#endregion

		#region Constructors

		public IncidentClassificationView()
		{
			InitializeComponent();

			// Must follow InitializeComponent, which is where the grid is created.
			SimpleXtraGridController.SetupGrid( mClassificationGrid );
		}

		#endregion

		#region Public Methods

		public override void Activate(bool makeActive)
		{
			base.Activate (makeActive);

			// Set command manager selections.
			mCommandManager.Selection = mClassificationSelection;
			// Reassigned on each activation so both managers evaluate their commands against this
			// view's selections.
			mIncidentCommandManager.Selection = mIncidentSelection;
		}

		#endregion

		#region Private Event Handlers

		#region View event Handlers

		private void mClassificationGridView_SelectionChanged( object sender, DevExpress.Data.SelectionChangedEventArgs e )
		{
			// Keeps mClassificationSelection in step with the grid so the remove and edit-finding
			// commands see the rows the user picked.
			XtraGridUtils.TransferViewToSelection( sender, mClassificationSelection, e );
		}

		#endregion View event Handlers

		#endregion Private Event Handlers

		#region Internal Properties

		internal OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncident Incident
		{
			get
			{
				return mIncident;
			}
			set
			{
				// The clear and the add happen between BeginUpdate and EndUpdate, so they form a
				// single update of the selection.
				mIncidentSelection.BeginUpdate();

				// Old bindings and selection are cleared only if an incident was set; assigning
				// the same incident again clears and rebinds, reloading its classifications.
				if ( mIncident != null )
				{
					ClearBindings();
					mIncidentSelection.Clear();
				}

				mIncident = value;

				if ( mIncident != null )
				{
					BindView();
					mIncidentSelection.Add( mIncident );
				}

				mIncidentSelection.EndUpdate();
			}
		}

		public OblaVo.Bacchus.Common.UI.BusinessObjectSelection IncidentSelection { get { return mIncidentSelection; } }

		#endregion

		#region Protected Methods

		private void BindView()
		{
			// Classifications are loaded before binding so the grid receives a filled list.
			mIncident.LoadClassifications();
			mClassificationBS.DataSource = mIncident.Classifications;
		}

		private void ClearBindings()
		{
			mClassificationBS.DataSource = null;
		}

		public override void SuspendBindings()
		{
			// Grid stops hearing list changes until ResumeBindings is called; callers should pair
			// the two.
			mClassificationBS.RaiseListChangedEvents = false;
		}

		public override void ResumeBindings()
		{
			mClassificationBS.RaiseListChangedEvents = true;
			// Passing false tells the binding source the item values changed but not their schema,
			// so the grid rereads all rows.
			mClassificationBS.ResetBindings( false );

			// Update user selection.
			XtraGridUtils.TransferViewToSelection( mClassificationGridView, mClassificationSelection, new SelectionChangedEventArgs() );

		}

		#endregion

		#region Private Event Handlers

		private void mClassificationGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// Only List column cells are drawn here; the direct cast expects every bound row to be
			// an OccurrenceIncidentClassification.
			if(e.Column.FieldName.Equals(ListColumnFieldName))			
			{
				var classification = (OccurrenceIncidentClassification)mClassificationGridView.GetRow(e.RowHandle);
				if(classification.RaisedFromFinding)
				{
					// Image 0 of mImages marks a classification raised from a finding; setting
					// Handled makes the grid skip its default drawing of that cell.
					XtraGridUtils.DrawCellImage(sender, e, mImages.Images[0]);
					e.Handled = true;
				}
			}
		}

		private void mFindingsTooltipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// Acts only when no other tooltip was supplied and the pointer is over the
			// classification grid.
			if(e.Info==null && e.SelectedControl==mClassificationGrid)
			{
				var hitInfo = mClassificationGridView.CalcHitInfo(e.ControlMousePosition);
				if(hitInfo!=null && hitInfo.InRowCell && hitInfo.Column.FieldName.Equals(ListColumnFieldName))
				{
					var classification = mClassificationGridView.GetRow(hitInfo.RowHandle) as OccurrenceIncidentClassification;
					if(classification!=null && classification.RaisedFromFinding)
					{
						// The tooltip is keyed by the classification and shows the finding's
						// description in the SRaisedFromFindingDescription format.
						e.Info = new ToolTipControlInfo(classification, string.Format(Strings.SRaisedFromFindingDescription, classification.FindingDescription));
					}
				}
			}
		}

		#endregion Private Event Handlers

		#region Helpers

		/// <summary>
		/// When the command comes from a BarListItem, that item is stored in Command.Tag for the
		/// command logic to read; the finally block clears Tag even if the command throws.
		/// </summary>
		private void ExecuteHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			if ( sender is DevExpress.XtraBars.BarListItem )
			{
				e.Command.Tag = sender;
			}

			try
			{
				// Add runs on the incident selection, every other command on the classification
				// selection.
				var selection = ( e.Command.ID == CommandLogicID.AddClassification ) ? mIncidentSelection : mClassificationSelection;
				Controller.ExecuteCommand( e.Command,  selection );
			}
			finally
			{
				e.Command.Tag = null;
			}
		}

		private void UpdateHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			// Uses the same selection choice as ExecuteHandler so a command's enabled state
			// matches what executing it would act on.
			var selection = ( e.Command.ID == CommandLogicID.AddClassification ) ? mIncidentSelection : mClassificationSelection;
			Controller.UpdateCommand( e.Command, selection );
		}

		#endregion

		/// <summary>
		/// Returns an empty string when the editor has no value, never the placeholder text.
		/// </summary>
		internal string KeywordText
		{
			get
			{
				if ( mKeywordTextEdit.EditValue == null )
				{
					return "";
				}

				return mKeywordTextEdit.EditValue.ToString();
			}
		}

		private void mKeywordTextEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			// Italic marks the empty state shown with the placeholder; each change builds a new
			// Font from the current one.
			if ( mKeywordTextEdit.EditValue == null || string.IsNullOrEmpty( mKeywordTextEdit.EditValue.ToString() ))
			{
				mKeywordTextEdit.Properties.Appearance.Font = new Font( mKeywordTextEdit.Properties.Appearance.Font, System.Drawing.FontStyle.Italic );
			}
			else
			{
				mKeywordTextEdit.Properties.Appearance.Font = new Font( mKeywordTextEdit.Properties.Appearance.Font, System.Drawing.FontStyle.Regular );
			}
		}

		private void mKeywordTextEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			if ( e.Value == null || string.IsNullOrEmpty(e.Value.ToString()) )
			{
				// Changes only what is displayed; EditValue stays empty, so KeywordText still
				// returns "".
				e.DisplayText = Strings.SAddClassificationKeywordText;;
			}
		}

		private void mKeywordTextEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Enter )
			{
				// Enter with empty text does nothing; with text it runs the add command through
				// its Execute handler.
				if ( mKeywordTextEdit.EditValue != null && !string.IsNullOrEmpty( mKeywordTextEdit.EditValue.ToString() ) )
				{
					mAddClassificationCommand.ExecuteCommand();
				}
			}
		}

		private void mClassificationGridView_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// Shows the menu holding the Goto Associated Finding item.
			XtraGridUtils.ShowPopupMenu( sender, e, mClassificationGridPopupMenu );
		}

		/// <summary>
		/// Exposes the List Types item of the add drop-down, which is also bound to the add
		/// command.
		/// </summary>
		internal DevExpress.XtraBars.BarListItem ClassificationListsItem
		{
			get { return mListTypesListItem; }
		}

		public CommandManager CommandManager
		{
			get { return mCommandManager; }
		} 

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( IncidentClassificationView ) );
			this.mClassificationGrid = new DevExpress.XtraGrid.GridControl();
			this.mClassificationBS = new System.Windows.Forms.BindingSource( this.components );
			this.mClassificationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mCodeNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mListNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mFindingsTooltipController = new DevExpress.Utils.ToolTipController( this.components );
			this.mStandaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mAddLabel = new System.Windows.Forms.Label();
			this.mKeywordTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager( this.components );
			this.mRemoveClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command( this.components );
			this.mEditFindingCommand = new OblaVo.Bacchus.CommandsCore.Command( this.components );
			this.mRemoveClassificationItem = new DevExpress.XtraBars.BarButtonItem();
			this.mEditOpenFindingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mIncidentCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager( this.components );
			this.mAddClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command( this.components );
			this.mAddClassifierItem = new DevExpress.XtraBars.BarButtonItem();
			this.mListPopupMenu = new DevExpress.XtraBars.PopupMenu( this.components );
			this.mListTypesListItem = new DevExpress.XtraBars.BarListItem();
			this.mBarManager = new DevExpress.XtraBars.BarManager( this.components );
			this.mAddRemoveToolbar = new DevExpress.XtraBars.Bar();
			this.mImages = new System.Windows.Forms.ImageList( this.components );
			this.mClassificationGridPopupMenu = new DevExpress.XtraBars.PopupMenu( this.components );
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationGrid ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationBS ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationGridView ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mKeywordTextEdit.Properties ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mListPopupMenu ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mBarManager ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationGridPopupMenu ) ).BeginInit();
			this.SuspendLayout();
			// 
			// mClassificationGrid
			// 
			this.mClassificationGrid.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.mClassificationGrid.DataSource = this.mClassificationBS;
			this.mClassificationGrid.Location = new System.Drawing.Point( 23, 18 );
			this.mClassificationGrid.MainView = this.mClassificationGridView;
			this.mClassificationGrid.Name = "mClassificationGrid";
			this.mClassificationGrid.Size = new System.Drawing.Size( 661, 158 );
			this.mClassificationGrid.TabIndex = 0;
			this.mClassificationGrid.ToolTipController = this.mFindingsTooltipController;
			this.mClassificationGrid.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mClassificationGridView} );
			// 
			// mClassificationGridView
			// 
			this.mClassificationGridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mCodeNameColumn,
            this.mListNameColumn,
            this.mPathColumn} );
			this.mClassificationGridView.GridControl = this.mClassificationGrid;
			this.mClassificationGridView.Name = "mClassificationGridView";
			this.mClassificationGridView.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mListNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)} );
			this.mClassificationGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler( this.mClassificationGridView_SelectionChanged );
			this.mClassificationGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler( this.mClassificationGridView_CustomDrawCell );
			this.mClassificationGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler( this.mClassificationGridView_ShowGridMenu );
			// 
			// mCodeNameColumn
			// 
			this.mCodeNameColumn.Caption = "Code/Name";
			this.mCodeNameColumn.FieldName = "FriendlyName";
			this.mCodeNameColumn.Name = "mCodeNameColumn";
			this.mCodeNameColumn.Visible = true;
			this.mCodeNameColumn.VisibleIndex = 1;
			this.mCodeNameColumn.Width = 176;
			// 
			// mListNameColumn
			// 
			this.mListNameColumn.Caption = "List";
			this.mListNameColumn.FieldName = ListColumnFieldName;
			this.mListNameColumn.Name = "mListNameColumn";
			this.mListNameColumn.Visible = true;
			this.mListNameColumn.VisibleIndex = 0;
			this.mListNameColumn.Width = 183;
			// 
			// mPathColumn
			// 
			this.mPathColumn.Caption = "Path";
			this.mPathColumn.FieldName = "ClassificationPath";
			this.mPathColumn.Name = "mPathColumn";
			this.mPathColumn.Visible = true;
			this.mPathColumn.VisibleIndex = 2;
			this.mPathColumn.Width = 301;
			// 
			// mFindingsTooltipController
			// 
			this.mFindingsTooltipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.mFindingsTooltipController_GetActiveObjectInfo);
			// 
			// mStandaloneBarDockControl
			// 
			this.mFindingsTooltipController.SetAllowHtmlText( this.mStandaloneBarDockControl, DevExpress.Utils.DefaultBoolean.False );
			this.mStandaloneBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mStandaloneBarDockControl.AutoSizeInLayoutControl = true;
			this.mStandaloneBarDockControl.Location = new System.Drawing.Point( 619, 183 );
			this.mStandaloneBarDockControl.Name = "mStandaloneBarDockControl";
			this.mStandaloneBarDockControl.Size = new System.Drawing.Size( 63, 25 );
			this.mFindingsTooltipController.SetSuperTip( this.mStandaloneBarDockControl, null );
			this.mStandaloneBarDockControl.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.mFindingsTooltipController.SetAllowHtmlText( this.barDockControlTop, DevExpress.Utils.DefaultBoolean.False );
			this.mFindingsTooltipController.SetSuperTip( this.barDockControlTop, null );
			// 
			// barDockControlBottom
			// 
			this.mFindingsTooltipController.SetAllowHtmlText( this.barDockControlBottom, DevExpress.Utils.DefaultBoolean.False );
			this.mFindingsTooltipController.SetSuperTip( this.barDockControlBottom, null );
			// 
			// barDockControlLeft
			// 
			this.mFindingsTooltipController.SetAllowHtmlText( this.barDockControlLeft, DevExpress.Utils.DefaultBoolean.False );
			this.mFindingsTooltipController.SetSuperTip( this.barDockControlLeft, null );
			// 
			// barDockControlRight
			// 
			this.mFindingsTooltipController.SetAllowHtmlText( this.barDockControlRight, DevExpress.Utils.DefaultBoolean.False );
			this.mFindingsTooltipController.SetSuperTip( this.barDockControlRight, null );
			// 
			// mAddLabel
			// 
			this.mFindingsTooltipController.SetAllowHtmlText( this.mAddLabel, DevExpress.Utils.DefaultBoolean.False );
			this.mAddLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mAddLabel.AutoSize = true;
			this.mAddLabel.Location = new System.Drawing.Point( 338, 191 );
			this.mAddLabel.Name = "mAddLabel";
			this.mAddLabel.Size = new System.Drawing.Size( 95, 13 );
			this.mFindingsTooltipController.SetSuperTip( this.mAddLabel, null );
			this.mAddLabel.TabIndex = 9;
			this.mAddLabel.Text = "Add Classification:";
			this.mAddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mKeywordTextEdit
			// 
			this.mKeywordTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mKeywordTextEdit.Location = new System.Drawing.Point( 439, 188 );
			this.mKeywordTextEdit.Name = "mKeywordTextEdit";
			this.mKeywordTextEdit.Properties.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Italic );
			this.mKeywordTextEdit.Properties.Appearance.Options.UseFont = true;
			this.mKeywordTextEdit.Size = new System.Drawing.Size( 174, 20 );
			this.mKeywordTextEdit.TabIndex = 1;
			this.mKeywordTextEdit.ToolTip = "Enter a value and press \'+\' to search for a match or leave it empty to browse for " +
			"a match.";
			this.mKeywordTextEdit.EditValueChanged += new System.EventHandler( this.mKeywordTextEdit_EditValueChanged );
			this.mKeywordTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler( this.mKeywordTextEdit_KeyUp );
			this.mKeywordTextEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler( this.mKeywordTextEdit_CustomDisplayText );
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange( new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mRemoveClassificationCommand,
            this.mEditFindingCommand} );
			// 
			// mRemoveClassificationCommand
			// 
			this.mRemoveClassificationCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.RemoveClassification;
			this.mRemoveClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler( this.ExecuteHandler );
			this.mRemoveClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler( this.UpdateHandler );
			// 
			// mEditFindingCommand
			// 
			this.mEditFindingCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditIncidentFinding;
			this.mEditFindingCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler( this.ExecuteHandler );
			this.mEditFindingCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler( this.UpdateHandler );
			// 
			// mRemoveClassificationItem
			// 
			this.mRemoveClassificationItem.Caption = "&Remove Classification";
			this.mCommandManager.SetCommand( this.mRemoveClassificationItem, this.mRemoveClassificationCommand );
			this.mRemoveClassificationItem.Hint = "Remove selected Classification items.";
			this.mRemoveClassificationItem.Id = 1;
			this.mRemoveClassificationItem.ImageIndex = 2;
			this.mRemoveClassificationItem.Name = "mRemoveClassificationItem";
			// 
			// mEditOpenFindingItem
			// 
			this.mEditOpenFindingItem.Caption = "&Goto Associated Finding";
			this.mCommandManager.SetCommand( this.mEditOpenFindingItem, this.mEditFindingCommand );
			this.mEditOpenFindingItem.Id = 6;
			this.mEditOpenFindingItem.Name = "mEditOpenFindingItem";
			// 
			// mIncidentCommandManager
			// 
			this.mIncidentCommandManager.Commands.AddRange( new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mAddClassificationCommand} );
			// 
			// mAddClassificationCommand
			// 
			this.mAddClassificationCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddClassification;
			this.mAddClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler( this.ExecuteHandler );
			this.mAddClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler( this.UpdateHandler );
			// 
			// mAddClassifierItem
			// 
			this.mAddClassifierItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.mAddClassifierItem.Caption = "&Add Classification";
			this.mIncidentCommandManager.SetCommand( this.mAddClassifierItem, this.mAddClassificationCommand );
			this.mAddClassifierItem.DropDownControl = this.mListPopupMenu;
			this.mAddClassifierItem.Hint = "Press to add a classification item.";
			this.mAddClassifierItem.Id = 0;
			this.mAddClassifierItem.ImageIndex = 1;
			this.mAddClassifierItem.Name = "mAddClassifierItem";
			// 
			// mListPopupMenu
			// 
			this.mListPopupMenu.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mListTypesListItem)} );
			this.mListPopupMenu.Manager = this.mBarManager;
			this.mListPopupMenu.Name = "mListPopupMenu";
			// 
			// mListTypesListItem
			// 
			this.mListTypesListItem.Caption = "List Types";
			this.mIncidentCommandManager.SetCommand( this.mListTypesListItem, this.mAddClassificationCommand );
			this.mListTypesListItem.Id = 2;
			this.mListTypesListItem.Name = "mListTypesListItem";
			// 
			// mBarManager
			// 
			this.mBarManager.AllowCustomization = false;
			this.mBarManager.AllowQuickCustomization = false;
			this.mBarManager.Bars.AddRange( new DevExpress.XtraBars.Bar[] {
            this.mAddRemoveToolbar} );
			this.mBarManager.DockControls.Add( this.barDockControlTop );
			this.mBarManager.DockControls.Add( this.barDockControlBottom );
			this.mBarManager.DockControls.Add( this.barDockControlLeft );
			this.mBarManager.DockControls.Add( this.barDockControlRight );
			this.mBarManager.DockControls.Add( this.mStandaloneBarDockControl );
			this.mBarManager.Form = this;
			this.mBarManager.Images = this.mImages;
			this.mBarManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
            this.mAddClassifierItem,
            this.mRemoveClassificationItem,
            this.mListTypesListItem,
            this.mEditOpenFindingItem} );
			this.mBarManager.MaxItemId = 11;
			// 
			// mAddRemoveToolbar
			// 
			this.mAddRemoveToolbar.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mAddRemoveToolbar.Appearance.Options.UseBackColor = true;
			this.mAddRemoveToolbar.BarName = "Tools";
			this.mAddRemoveToolbar.DockCol = 0;
			this.mAddRemoveToolbar.DockRow = 0;
			this.mAddRemoveToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mAddRemoveToolbar.FloatLocation = new System.Drawing.Point( -641, 294 );
			this.mAddRemoveToolbar.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddClassifierItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveClassificationItem)} );
			this.mAddRemoveToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mAddRemoveToolbar.OptionsBar.DrawDragBorder = false;
			this.mAddRemoveToolbar.StandaloneBarDockControl = this.mStandaloneBarDockControl;
			this.mAddRemoveToolbar.Text = "Tools";
			// 
			// mImages
			// 
			this.mImages.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( "mImages.ImageStream" ) ) );
			this.mImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mImages.Images.SetKeyName( 0, "ICA-I-028 Findings Indicator.bmp" );
			this.mImages.Images.SetKeyName( 1, "ICI-C-015 Add Action.bmp" );
			this.mImages.Images.SetKeyName( 2, "ICI-C-018 Delete Action.bmp" );
			// 
			// mClassificationGridPopupMenu
			// 
			this.mClassificationGridPopupMenu.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditOpenFindingItem)} );
			this.mClassificationGridPopupMenu.Manager = this.mBarManager;
			this.mClassificationGridPopupMenu.Name = "mClassificationGridPopupMenu";
			// 
			// IncidentClassificationView
			// 
			this.mFindingsTooltipController.SetAllowHtmlText( this, DevExpress.Utils.DefaultBoolean.False );
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.mKeywordTextEdit );
			this.Controls.Add( this.mAddLabel );
			this.Controls.Add( this.mStandaloneBarDockControl );
			this.Controls.Add( this.mClassificationGrid );
			this.Controls.Add( this.barDockControlLeft );
			this.Controls.Add( this.barDockControlRight );
			this.Controls.Add( this.barDockControlBottom );
			this.Controls.Add( this.barDockControlTop );
			this.Name = "IncidentClassificationView";
			this.Size = new System.Drawing.Size( 697, 219 );
			this.mFindingsTooltipController.SetSuperTip( this, null );
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationGrid ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationBS ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationGridView ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mKeywordTextEdit.Properties ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mListPopupMenu ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mBarManager ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mClassificationGridPopupMenu ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns the binding source, tooltip controller, command
			// managers, commands, menus, bar manager and image list, so disposing it releases them
			// all.
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
