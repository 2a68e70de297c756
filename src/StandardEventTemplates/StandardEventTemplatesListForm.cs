/*
 * Hosts a standard event template list view in the form's list panel and sends the new, edit and
 * delete commands to the form's list controller. One selection object is shared by the view, the
 * command manager and both command handlers, so the rows the view marks as selected are what each
 * command acts on. The designer code must create the commands, panel and popup menu before the
 * view and command wiring use them. Double-clicking the grid runs the same edit command as the
 * Open item.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public partial class StandardEventTemplatesListForm : BaseListForm, IStandardEventTemplatesListForm 
	{
		#region Constructors
        /// <summary>
        /// Single selection instance shared by the list view, the command manager and the execute
        /// and update handlers; it is created once and never replaced.
        /// </summary>
        readonly BusinessObjectSelection mSelection = new BusinessObjectSelection();

        public StandardEventTemplatesListForm()
        {
            // Must run first, because both following calls use the panel, popup menu and command
            // objects created here.
            InitializeComponent();
            InitialiseViews();
            InitCommands();
        }

        /// <summary>
        /// Tags each command with its template command ID and points all three at the same two
        /// handlers, which tell them apart only through the command passed in the event args.
        /// </summary>
        private void InitCommands() {
            mNewStandardEventCommand.Tag = StandardEventTemplateCommandID.NewStandardEventTemplate;
            mNewStandardEventCommand.Execute += new CommandEventHandler( ExecuteHandler );
            mNewStandardEventCommand.Update += new CommandEventHandler( UpdateHandler );
            mEditStandardEventCommand.Tag = StandardEventTemplateCommandID.EditStandardEventTemplate;
            mEditStandardEventCommand.Execute += new CommandEventHandler( ExecuteHandler );
            mEditStandardEventCommand.Update += new CommandEventHandler( UpdateHandler );
            mDeleteStandardEventCommand.Tag = StandardEventTemplateCommandID.DeleteStandardEventTemplate;
            mDeleteStandardEventCommand.Execute += new CommandEventHandler( ExecuteHandler );
            mDeleteStandardEventCommand.Update += new CommandEventHandler( UpdateHandler );
            mCommandManager.Selection = mSelection;
        }

        private void InitialiseViews() {
            // The view gets the shared selection and the popup menu holding Open and Delete, and
            // is exposed through StandardEventTemplatesView so the controller can read it.
            var view = new StandardEventTemplatesListView {Selection = mSelection, StandardEventsPopup = mEventsPopupMenu};
            mListViewPanelControl.Controls.Add( view );
            view.Dock = DockStyle.Fill;
            StandardEventTemplatesView = view;
            view.GetGridControl().DoubleClick += new EventHandler(EventsView_DoubleClick);
        }

        private void EventsView_DoubleClick( object sender, EventArgs e )
        {
            mEditStandardEventCommand.ExecuteCommand();
        }

        protected override AppControllerBase CreateFormController() {
            return new StandardEventTemplatesListFormController( this );
        }

        #endregion

        #region IStandardEventTemplatesListForm Members

        private void ExecuteHandler( object sender, CommandEventArgs e ) {
            ListController.ExecuteCommand( e.Command, mSelection );
        }

        private void UpdateHandler( object sender, CommandEventArgs e ) {
            ListController.UpdateCommand(e.Command, mSelection);
        }


        public IStandardEventTemplatesListView StandardEventTemplatesView { get; private set; }




        #endregion

        #region Event Handlers

        private void CloseWindowClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
		private void HelpItemClick(object sender, ItemClickEventArgs e)
		{
			ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/Managing_Standard_Events.htm");
		}

		private void HelpContentsItemClick(object sender, ItemClickEventArgs e)
		{
			ApplicationHelp.DisplayHelpContents(this);
		}

		private void HelpAboutItemClick(object sender, ItemClickEventArgs e)
		{
			BaseModule.ShowAbout(this);
		}


		#endregion
	}
}
