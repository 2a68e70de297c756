/*
 * Hosts the detail views of one occurrence and routes its menu and toolbar commands to a form
 * controller. Each designer command except OpenMRUCommand and LaunchMindgenius raises
 * ExecuteHandler or UpdateHandler, or both, and these pass the command and the current selection
 * on to that controller. The alert panel is unbound before the edited object changes and rebound
 * to the new object afterwards. The form also supplies report data. ShowPreview switches it into a
 * preview mode in which commands are disabled and the save prompt is skipped.
 */
#region File Header

#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Controls.Alerts;
using DevExpress.XtraBars;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.CommonStructures;

#endregion // Using Directives

#endregion // File Header

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public partial class OccurrenceDetailsForm : BaseDetailsForm, IReportDataProvider
	{
		
		public OccurrenceDetailsForm()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			// The adapter wraps the MRU list item built by InitializeComponent, so it has to be
			// created after that call; it starts with a null data source.
			mMRUListItemAdapter
				= new BarListItemAdapter( null, this.mOccurenceMRUItem )
				      	{
				      		HideMenuIfEmpty = true,
				      		DisplayMember = "DisplayName",
				      		ValueMember = "Key"
				      	};
			
			// The customisers run only after InitializeComponent has created the bar items and
			// registered their token formats with SetTokenFormat.
			this.mLabelCustomiser.ProcessControls();
            this.mCaptionTokenCustomiser.ProcessControls();
            this.mHintTokenCustomiser.ProcessControls();
		}

		private readonly BarListItemAdapter mMRUListItemAdapter;

		/// <summary>
		/// Only ShowPreview sets this flag, and nothing in this class clears it; ShowSavePrompt
		/// reads it.
		/// </summary>
		private bool mPreviewMode;

		#region Properties

		public BarListItemAdapter MRUItemAdapter
		{
			get { return mMRUListItemAdapter; }
		}

        protected override AppControllerBase CreateFormController()
        {
            return new OccurrenceDetailsFormController(this);
        }

        public override AlertPanel AlertPanel
        {
            get { return this.mAlertPanel; }
        }

        #endregion

        #region Callbacks

        public override void ClearBindings()
        {
            this.DetailsFormController.ClearBindings();
        }

        /// <summary>
        /// Unbinding first keeps the alert panel from holding the outgoing object while the change
        /// happens.
        /// </summary>
        protected override void BeforeEditObjectChange()
        {
            // Detach the data sources from the alert panel:
            this.mAlertPanel.DataSource = null;
        }

        /// <summary>
        /// Controls[0] is the first control in the form's collection; among the controls added in
        /// InitializeComponent, that is mCanvasPanel.
        /// </summary>
        protected override void AfterEditObjectChange()
        {
            // Attach the data sources to the alert panel:
            this.mAlertPanel.DataSource = this.EditObject;
            ( this.Controls[0] ).Focus();
        }

        #endregion

        #region View Management

        public void AddView( AppViewBase view )
        {
            mCanvasPanel.Controls.Add( view );
            // Views are added to the canvas and fill it, so a later view is laid over an earlier
            // one.
            view.Dock = DockStyle.Fill;
        }

        #endregion

        #region Other Properties

        internal BarSubItem NewOccurrenceMenu
        {
            get { return this.mNewOccurrenceMenu; }
        }

        internal BarListItem ReportTypesListItem
        {
            get { return this.mReportTypesItem; }
        }

        internal BarSubItem CloseOccurrenceMenu
        {
            get { return this.mCloseOccurrenceItem; }
        }

        internal BarListItem StandardEventsListItem
        {
            get { return this.mStandardEventsListItem; }
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// CloseUpdateOnlyCommand shares the CloseOccurrence ID but has no Execute handler, so only
        /// CloseCommand, from the standard events list, arrives here with that ID.
        /// </summary>
        private void ExecuteHandler( object sender, CommandEventArgs e )
        {
            // Temporary hack in order to get the sender into the new and close commands
            if( e.Command.ID == CommandLogicID.NewOccurrence
                || e.Command.ID == CommandLogicID.CloseOccurrence )
                {
                // The Tag carries the bar item that fired the command into ExecuteCommand
                // alongside the command itself.
                e.Command.Tag = sender;
                }

            mFormController.ExecuteCommand( e.Command, mSelection );
        }

        private void UpdateHandler( object sender, CommandEventArgs e )
        {
            mFormController.UpdateCommand( e.Command, mSelection );
        }

        private void OpenMRUCommand_Execute( object sender, CommandEventArgs e )
        {
            // With an empty MRU list the method returns before changing the cursor.
            if( this.mMRUListItemAdapter.DataSourceEmpty )
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            var menuItem = sender as BarListItem;
            if( menuItem != null )
            {
                // The clicked entry's ItemIndex selects the matching string in
                // mOccurenceMRUItem.Strings, and that string is passed on as the key.
                String key = mOccurenceMRUItem.Strings[ menuItem.ItemIndex ];
                MRUCommandHelper.OpenOccurrenceMRUItem( this, key );
            }

            Cursor = Cursors.Default;
        }

        #endregion

        #region IReportDataProvider Members

        /// <summary>
        /// The order matters: the flag is set first, the controller is initialized and activated,
        /// the occurrence is previewed, and only then are the commands disabled and the form shown.
        /// </summary>
        public void ShowPreview( ReportForm form )
        {
            //change menus so only preview appears
            mPreviewMode = true;
            form.PopulatePropertiesList();
            FormController.InitializeAppController();
            FormController.Activate(true);
            ((OccurrenceDetailsFormController)FormController).PreviewOccurrence(form);
            
            // Every registered command is disabled, and after that the command manager as a whole.
            foreach(Command cmd in CommandManager.Commands)
            {
                cmd.Enabled = false;
            }

            CommandManager.Enabled = false;

            // These bar items are disabled directly, because some of them, such as the Actions and
            // Edit menus, have no command bound that the loop above could switch off.
            this.mAddNoteItem.Enabled =
                this.mAddAttachmentItem.Enabled =
                this.mEditPropertiesItem.Enabled =
                this.mActionsMenu.Enabled =
                this.mNewOccurrenceMenu.Enabled =
                this.mEditMenu.Enabled =
                this.mPrintMenuItem.Enabled =
                this.mPrintPreviewItem.Enabled =
                this.mPrintToolbarItem.Enabled =
                this.mReportDesignerItem.Enabled =
                this.mNewOccurrenceToolbarItem.Enabled =
                this.mLaunchMindGeniusItem.Enabled = false;

            Show();
        }

        public override DialogResult ShowSavePrompt()
        {
            if (!mPreviewMode)
            {
                return base.ShowSavePrompt();    
            }

            // In preview mode the user is never prompted, and No is returned as the answer.
            return DialogResult.No;
        }

        #endregion


        #region Explicit Interface Implementation

        int IReportDataProvider.DataContext
        {
            // For example, a ReportFormID of 3 gives a data context of 35. The cast throws if
            // EditObject is not an Occurrence.
            get
            {
                // Data context is the occurrence type + the mask for Reporting module
                return ( ( (Occurrence)EditObject ).ReportFormID + 32 );
            }
        }

        bool IReportDataProvider.EnableDesign
        {
            get
            {
                return AuthorisationManager.Instance.IsAllowed( SecurableCommandID.ReportDesignerOccurrenceDetails );
            }
        }

        ModuleKey IReportDataProvider.ModuleKey
        {
            get
            {
                return ModuleKey.Occurrences;
            }
        }

        string IReportDataProvider.ModuleName
        {
            get
            {
                return "Occurrences";
            }
        }

        System.ComponentModel.ITypedList IReportDataProvider.ReportData
        {
            get
            {
                // The report data is a one-row typed list holding a proxy of the edited
                // occurrence.
                var report_data = new TypedList( typeof( OccurrenceProxy ) );
                report_data.Add( new OccurrenceProxy( (Occurrence)EditObject ) );
                return report_data;
            }
        }

        string IReportDataProvider.Text
        {
            get
            {
                return Text;
            }
        }

        #endregion

        public override void UpdateBusinessObjectStatusIndicator()
        {
            // With no edited object the indicator keeps its current visibility, which the designer
            // sets to Never.
            if( EditObject != null )
            {
                // The Modified item is shown when the object is dirty, with the conversion done by
                // DXPropertyConverter.
                this.mBusinessObjectModifiedItem.Visibility
                    = DXPropertyConverter.BoollToBarItemVisibility( EditObject.IsDirty );
            }
        }

        protected override void InitForm()
        {
            base.InitForm();
            // This replaces the 400 by 300 minimum size set in InitializeComponent with 500 by
            // 400.
            this.MinimumSize = new Size( 500, 400 );
        }

        private void mCloseAllModuleWindowsItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Closes every window that shares this form's module key.
            CloseAllWindows( this.WindowModuleKey );
        }

        private void mCloseOccurrenceDetailsWindows_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Uses a fixed window key string, so only the occurrence details windows are closed.
            CloseAllWindows( "Occurrences.OccurrenceDetailsForm" );
        }

        #region Overrides of XtraForm

        public override ModuleKeys WindowModuleKey
        {
            get { return ModuleKeys.Occurrences; }
        }

        #endregion

        private void mTileWindowItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            TileWindows();
        }

        private void mCascadeWindowItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            CascadeWindows();
        }

        private void mCloseWindowItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            Close();
        }

        private void mAboutItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            BaseModule.ShowAbout( this );
        }

        private void mHelpItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Opens help at the occurrence lifecycle topic by keyword path; Contents and Index
            // opens the contents page instead.
            ApplicationHelp.DisplayHelpForKeyword( this, "Help_File/Occurrences module/OCCURRENCE LIFECYCLE.htm" );
        }

        private void mContentsItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            ApplicationHelp.DisplayHelpContents( this );
        }
    }
}
