/*
 * Drives the occurrences list window. The constructor attaches a list-view controller, a task pane
 * controller and an update controller to the form. Activate(true) fills the New and Close menus
 * from lookup lists, hooks the cancel-fetch button and folder presenters, reapplies the last view
 * and starts a search; Activate(false) undoes those subscriptions and clears the menu data.
 * ExecuteCommand routes each command ID to helpers that act on the current grid selection, and
 * UpdateCommand sets each command's Enabled or Down state from selection size, permissions and
 * view options. The fetch hooks push status-bar changes onto the form's thread with BeginInvoke,
 * and mCommandHelper stays null until InitializeAppControllerCore has run.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Reporting;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.Common.Windows.Views;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Concrete controller class for List forms
    /// </summary>
    public class OccurrenceListFormController : BaseListFormController
    {
        #region Variables
        /// <summary>
        /// Created in InitializeAppControllerCore with the shared save helper; the delete, accept,
        /// reject, attach, note and properties commands all call through it, so it is null before
        /// initialisation.
        /// </summary>
        OccurrencesCommandHelper mCommandHelper;               
        /// <summary>
        /// Binds the active report types to the New Occurrence menu; rebuilt on every activation
        /// and its DataSource cleared on deactivation. NewOccurrence indexes its DataSource by the
        /// clicked item's position.
        /// </summary>
        BarListItemAdapter mReportTypesAdapter;
        /// <summary>
        /// Binds standard event templates to the Close Occurrence menu; UpdateCommand disables
        /// CLOSE while it is null or empty, and GetStandardEventTemplateID maps a clicked item back
        /// to its ID.
        /// </summary>
        BarListItemAdapter mStandardEventsAdapter;
        #endregion

        #region Properties
        /// <summary>
        /// Interface view of the form kept from the constructor; supplies the folder providers and
        /// the close confirmation, unlike OccurrenceForm, which casts the base mListForm to the
        /// concrete class.
        /// </summary>
        private IOccurrenceListForm OccurrenceListForm
        {
            get;
            set;
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// constructor
        /// creates and registers view type and controller
        /// </summary>
        public OccurrenceListFormController(IOccurrenceListForm form, ICurrentViewProvider viewProvider)
            : base(form, viewProvider, ModuleKey.Occurrences)
        {
            // Stored before anything else so later members can reach the occurrence-specific
            // providers without casting mListForm.
            OccurrenceListForm = form;

            // The list view controller receives the same save helper that
            // InitializeAppControllerCore later gives to the command helper, so saves made from
            // the grid and from commands go through one object.
            ListViewController = new OccurrenceListViewController(form.OccurrenceListView, mSaveHelper);
            // Double-clicking a row goes through this class's OpenRecords override, so an
            // occurrence that belongs to an incident opens inside the incident form instead of on
            // its own.
            ListViewController.GridDoubleClicked += delegate { OpenRecords(); };
            // The plain list view is the only view type registered here, and the next lines mark
            // it as the active one.
            mListViewControllers.Add((int)ListViewTypes.ListView, 
                (IListViewController)ListViewController);            

            // The task pane controller is created here and is later resized in
            // InitializeAppControllerCore and toggled on and off during fetches.
            TaskPaneController = new OccurrenceTaskPaneController(form.TaskPaneView);

            mUpdateController = new OccurrenceUpdateController(mListForm);            

            // Must match the key used when registering the list view controller above, otherwise
            // the active view would refer to no registered controller.
            mActiveViewType = (int)ListViewTypes.ListView;
        }

        /// <summary>
        /// Get the name of the details form
        /// </summary>
        protected override string GetDetailsFormName()
        {
            // Window key for the details form; NewOccurrence passes the same literal to
            // WindowManager, so the two must stay in step.
            return "Occurrences.OccurrenceDetailsForm";            
        } // GetDetailsFormName

        /// <summary>
        /// Gets the name of the record type
        /// </summary>
        protected override string GetRecordTypeName()
        {
            // ResolveTokens replaces the brace tokens in the resource string, in the same way as
            // the "{Occurrences}" text in UpdateCount.
            return TokenCustomiser.ResolveTokens(Strings.SOccurrenceTypeName);
        } // GetRecordTypeName

        /// <summary>
        /// gets the module key
        /// </summary>
        protected override ModuleKey ModuleKey
        {
            get { return ModuleKey.Occurrences; }
        } // ModuleKey

        /// <summary>
        /// Gets the occurrenc eform
        /// </summary>
        public OccurrenceListForm OccurrenceForm
        {
            get
            {
                // The as-cast yields null if the base form is not the concrete OccurrenceListForm;
                // members below use the result directly without checking.
                return mListForm as OccurrenceListForm;
            } // get
        } // OccurrenceForm

        /// <summary>
        /// Gets the view controller
        /// </summary>
        public OccurrenceListViewController ViewController
        {
            get
            {
                // Returns null if the base ListViewController is not an
                // OccurrenceListViewController, which the constructor always assigns.
                return ListViewController as OccurrenceListViewController;
            } // get
        } // ViewController
        #endregion

        #region Other Methods

        /// <summary>
        /// The base initialisation runs first, then the command helper is created and the task
        /// pane's navigation bar is resized by hand.
        /// </summary>
        public override void InitializeAppControllerCore()
        {
            base.InitializeAppControllerCore();

            mCommandHelper = new OccurrencesCommandHelper(mSaveHelper);

            // manually resize the main nav bar as it wasn't initially greyed out
            this.TaskPaneController.CastTo<OccurrenceTaskPaneController>().ResizeMainNavBar();
            
        } // InitializeAppControllerCore
        
        /// <summary>
        /// Performed when the form is activated/deactivated
        /// </summary>
        /// <param name="makeActive"></param>
        public override void Activate(bool makeActive)
        {
            // Activation builds menu data, subscriptions and presenters, and deactivation tears
            // them down; base.Activate runs after either branch.
            if (makeActive)
            {
                // The adapters are rebuilt on each activation, so the New and Close menus pick up
                // the current report types and event templates.
                this.InitialiseListAdapters();

                this.ViewController.PopupMenu = this.OccurrenceForm.PopupMenu;

                // Paired with the removal in the deactivation branch so that repeated activations
                // do not stack duplicate Cancel handlers.
                this.OccurrenceForm.CancelFetchItem.ItemClick += this.CancelFetchItem_ItemClick;

                // Escape acts as the shortcut for cancelling a running fetch.
                this.OccurrenceForm.CancelFetchItem.ItemShortcut = new BarShortcut(Keys.Escape);

                // search folders
                SearchFolderPresenter = new SearchFolderPresenter(this.OccurrenceListForm.SearchFolderProvider);            
                // A new presenter is created on each activation, and this subscription is removed
                // again when the form is deactivated.
                SearchFolderPresenter.EditCriteriaExecute +=
                    SearchFolderPresenterEditCriteria;

                // user folders
                VirtualFolderPresenter = new VirtualFolderPresenter(this.OccurrenceListForm.VirtualFolderProvider);            

                // apply last view
                this.ApplyLastView(this.ListViewController);

                // The search runs only after the last view has been applied, so it starts from the
                // restored view.
                this.Search();
            }
            else
            {
                // Only the data sources are cleared; the adapter objects stay assigned, so
                // UpdateCommand's null check matters only before the first activation.
                this.mReportTypesAdapter.DataSource = null;
                this.mStandardEventsAdapter.DataSource = null;

                this.OccurrenceForm.CancelFetchItem.ItemClick -= this.CancelFetchItem_ItemClick;

                // Unsubscribes from the presenter created during the most recent activation, which
                // is why activation must come before deactivation.
                this.SearchFolderPresenter.EditCriteriaExecute -=
                            this.SearchFolderPresenterEditCriteria;
            }

            // The base class is notified last, after this controller has set up or torn down its
            // own state.
            base.Activate(makeActive);
        } // Activate

        /// <summary>
        /// Bridges the bar button click to CancelFetch, which asks the list view controller to stop
        /// retrieving.
        /// </summary>
        private void CancelFetchItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CancelFetch();
        } // CancelFetchItem_ItemClick

        /// <summary>
        /// Builds the New menu from report types filtered by job role and the Close menu from the
        /// cached standard event templates. Both menus show Name and carry ID, and both stay
        /// visible when empty. The recent-items list for occurrences is loaded as well.
        /// </summary>
        private void InitialiseListAdapters()
        {
            this.mReportTypesAdapter = new BarListItemAdapter(this.OccurrenceForm.NewOccurrenceMenu, 
                this.OccurrenceForm.ReportTypesListItem)
            {
                HideMenuIfEmpty = false,
                DisplayMember = "Name",
                ValueMember = "ID",
            };

            mStandardEventsAdapter = new BarListItemAdapter(this.OccurrenceForm.CloseOccurrenceMenu,
                this.OccurrenceForm.StandardEventsListItem)
            {
                HideMenuIfEmpty = false,
                DisplayMember = "Name",
                ValueMember = "ID",
                DataSource = LookupListCache.Instance.GetList("StandardEventTemplatesLookupList")
            };

            // Assigned after the object initialiser, unlike the standard events list, which is set
            // inside its initialiser.
            this.mReportTypesAdapter.DataSource = ReportTypeLookupList.GetActiveReportTypesFilteredByJobRole();

            ((OccurrenceListForm)ListForm).MRUItemAdapter.DataSource =
                WindowManager.Instance.GetMRUList(typeof(Occurrence));
        } // InitialiseListAdapters

        /// <summary>
        /// Executes appropriate logic for the given command
        /// </summary>
        /// <param name="command"></param>
        /// <param name="selection">Selected objects to work on</param>
        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // Any command ID not listed below falls through the switch and does nothing;
            // UNSPECIFIED is an explicit no-op.
            switch (command.ID)
            {
                case (CommandLogicID)GenericCommandLogicID.UNSPECIFIED:
                    break;
                case (CommandLogicID)GenericCommandLogicID.CLOSE:
                    mListForm.Close();
                    break;
                case (CommandLogicID)GenericCommandLogicID.REFRESH:
                    // Reloads the grid by passing null to RefreshData.
                    ListViewController.RefreshData(null);
                    break;
                case (CommandLogicID)GenericCommandLogicID.REFRESHTASKPANE:
                    this.TaskPaneController.RefreshMyActions();
                    break;
                case (CommandLogicID)GenericCommandLogicID.SELECTALL:
                    ViewController.SelectAll();
                    break;
                case (CommandLogicID)GenericTypedCommandLogicID.NEW:
                    // The command's Tag holds the BarListItem the user clicked; it is cleared
                    // after use so a later run cannot pick up a stale menu item.
                    this.NewOccurrence((BarListItem)command.Tag);
                    command.Tag = null;
                    break;
                case (CommandLogicID)GenericTypedCommandLogicID.OPEN:
                    OpenRecords();
                    break;
                // Before deleting, the selection is cut down to the items the command's logic
                // accepts, so only qualifying occurrences are passed to the helper.
                case (CommandLogicID)GenericTypedCommandLogicID.DELETE:
                    (this.mCommandHelper as  OccurrencesCommandHelper).DeleteOccurrences(mListForm, 
                        BusinessObjectSelection.CollectValidSelection(ListViewController.Selection as BusinessObjectSelection, 
                        CommandLogicStore.Instance.GetCommandLogic(command.ID)), true);
                    break;
                // Accept works on the filtered selection in the same way as delete, but passes
                // false as its final flag.
                case (CommandLogicID)GenericTypedCommandLogicID.PROMOTE:
                    (mCommandHelper as OccurrencesCommandHelper).AcceptOccurrence(mListForm, 
                        BusinessObjectSelection.CollectValidSelection(ListViewController.Selection as BusinessObjectSelection, 
                        CommandLogicStore.Instance.GetCommandLogic(command.ID)), false);
                    break;
                // After rejecting, the grid control is repainted so that changes to the rejected
                // rows show straight away.
                case (CommandLogicID)GenericTypedCommandLogicID.DEMOTE:
                    (mCommandHelper as OccurrencesCommandHelper).RejectOccurrence(mListForm, 
                        BusinessObjectSelection.CollectValidSelection(ListViewController.Selection as BusinessObjectSelection, 
                        CommandLogicStore.Instance.GetCommandLogic(command.ID)), true);
                    ((Control)((AppControllerBase)ListViewController).View).Refresh();
                    break;
                // Closes the selected occurrences with the template chosen from the Close menu, or
                // -1 when the command carries no menu item; the confirmation object is bound to
                // this form.
                case (CommandLogicID)OccurrenceCommandLogicID.CLOSE:
                    var closeCommandHelper = new OccurrenceCloseCommandHelper();
                    closeCommandHelper.CloseOccurrence( 
                        ListViewController.Selection as BusinessObjectSelection,
                        this.GetStandardEventTemplateID(command.Tag),
                        mSaveHelper,
                        new IncidentCreationConfirmation(this.OccurrenceListForm));
                    break;
                // Opens the column chooser on the occurrence grid.
                case (CommandLogicID)OccurrenceCommandLogicID.CUSTOMISECOLUMNS:
                    (ViewController as OccurrenceListViewController).ChooseColumns();
                    break;
                case (CommandLogicID)GenericCommandLogicID.PRINT:
                    // The five report commands all work on the occurrence form; UpdateCommand
                    // enables them only for users with report permissions.
                    Reports.PrintUI(OccurrenceForm);
                    break;
                case (CommandLogicID)GenericCommandLogicID.PRINTPREVIEW:
                    Reports.PreviewUI(OccurrenceForm);
                    break;
                case (CommandLogicID)GenericCommandLogicID.REPORTDESIGNER:
                    Reports.DesignUI(OccurrenceForm);
                    break;
                case (CommandLogicID)GenericCommandLogicID.PRINTSINGLEREPORT:
                    Reports.Print(OccurrenceForm);
                    break;
                case (CommandLogicID)GenericCommandLogicID.PRINTPREVIEWSINGLEREPORT:
                    Reports.Preview(OccurrenceForm);
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.AUTOROWHEIGHT:
                    (ViewController as OccurrenceListViewController).ToggleRowAutoHeight();
                    break;
                case (CommandLogicID)GenericCommandLogicID.TOGGLETPVIS:
                    mListForm.ToggleTaskPaneVisibility();
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.GROUPBY:
                    (ViewController as OccurrenceListViewController).ToggleGroupBy();
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.FILTERSUMMARY:
                    mListForm.ToggleFilterSummary();
                    break;
                // Uses only the first selected occurrence; UpdateCommand enables ATTACH only when
                // exactly one open occurrence is selected.
                case (CommandLogicID)OccurrenceCommandLogicID.ATTACH:
                    (mCommandHelper as OccurrencesCommandHelper).AddAttachment(base.ListForm,
                        ListViewController.Selection[0] as Occurrence, true);
                    break;
                // Opens the filter builder as an alternative to the task pane search.
                case (CommandLogicID)OccurrenceCommandLogicID.CLASSIC_SEARCH:
                    this.LaunchFilterBuilder();
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.MINDMAP:
                    // UpdateCommand enables this command only when MindGeniusHelper reports that
                    // the program is installed.
                    MindGeniusHelper.LaunchMindGenius();
                    break;
                // Like ATTACH and PROPERTIES, works on the first selected item, and its enable
                // rule requires exactly one valid selection.
                case (CommandLogicID)OccurrenceCommandLogicID.ADD_NOTE:
                    mCommandHelper.AddOccurrenceNote((IWin32Window)base.ListForm,
                        ListViewController.Selection[0] as Occurrence, true);
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.PROPERTIES:
                    mCommandHelper.ShowOccurrenceProperties(base.ListForm,
                        ListViewController.Selection[0] as Occurrence, true);
                    break;
                // Loads the view that the current-view provider reports for the user.
                case (CommandLogicID)GenericCommandLogicID.APPLYVIEW:
                    base.LoadView(mCurrentViewProvider.GetCurrentUserView());
                    break;
                case (CommandLogicID)GenericCommandLogicID.CREATEVIEW:
                    this.CreateView();
                    break;
                case (CommandLogicID)GenericCommandLogicID.RENAMEVIEW:
                    this.RenameView();
                    break;
                // The list of user views is refreshed after a delete so the removed view
                // disappears from the form.
                case (CommandLogicID)GenericCommandLogicID.DELETEVIEW:
                    this.DeleteView();
                    mListForm.RefreshUserViews();
                    break;
            } // switch
        } // ExecuteCommand

        /// <summary>
        /// Sets Enabled for action commands and Down for toggle commands. IDs not listed are
        /// enabled by default.
        /// </summary>
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            OccurrenceCloseCommandHelper closeCommandHelper;

            switch (command.ID)
            {
                case (CommandLogicID)GenericTypedCommandLogicID.NEW:
                    command.Enabled = 
                        AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CreateOccurrence);
                    break;
                case (CommandLogicID)GenericTypedCommandLogicID.OPEN:
                    // Because && short-circuits, the Count test stops Selection[0] from being read
                    // when nothing is selected.
                    command.Enabled = (ListViewController.Selection.Count >= 1 && 
                        AuthorisationManager.Instance.IsAllowed(
                        SecurableCommandID.RetrieveOccurrence, (Occurrence)ListViewController.Selection[0]));
                    break;
                case (CommandLogicID)GenericTypedCommandLogicID.DELETE:
                    // DELETE and DEMOTE pass an extra true to CollectValidSelection, which PROMOTE
                    // and ADD_NOTE do not; the command is enabled when at least one selected item
                    // qualifies.
                    command.Enabled = (BusinessObjectSelection.CollectValidSelection(ListViewController.Selection as BusinessObjectSelection, 
                        CommandLogicStore.Instance.GetCommandLogic(command.ID), true)).Count > 0;
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.ATTACH:
                    // Requires close permission on the first item, exactly one selected item, and
                    // that item not closed. For example, two rows selected, or one closed row,
                    // disables the command.
                    command.Enabled = base.ListViewController.Selection.Count >= 1
                        && AuthorisationManager.Instance.IsAllowed(
                        SecurableCommandID.CloseOccurrence, (Occurrence)base.ListViewController.Selection[0])
                        && ListViewController.Selection.Count == 1 
                        && (ListViewController.Selection[0] as Occurrence).IncidentStatusID != (int)IncidentStatus.Closed;
                    break;
                // Enabled when at least one selected item passes the command logic's validity
                // check.
                case (CommandLogicID)GenericTypedCommandLogicID.PROMOTE:
                    command.Enabled = (BusinessObjectSelection.CollectValidSelection(ListViewController.Selection as BusinessObjectSelection, 
                        CommandLogicStore.Instance.GetCommandLogic(command.ID))).Count > 0;
                    break;
                case (CommandLogicID)GenericTypedCommandLogicID.DEMOTE:
                    command.Enabled = (BusinessObjectSelection.CollectValidSelection(ListViewController.Selection as BusinessObjectSelection, 
                        CommandLogicStore.Instance.GetCommandLogic(command.ID), true)).Count > 0;
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.CLOSE:
                    // With no close or resolve events loaded there is nothing to pick, so the
                    // check on permissions and selection is skipped.
                    if (this.mStandardEventsAdapter == null
                        || this.mStandardEventsAdapter.DataSourceEmpty)
                    {
                        // disable the command if there are no close/resolve events to choose from
                        command.Enabled = false;
                        break;
                    }

                    // A new close helper decides from the whole selection and the current user's
                    // permissions.
                    closeCommandHelper = new OccurrenceCloseCommandHelper();
                    command.Enabled = closeCommandHelper.CanCloseOccurrence(ListViewController.Selection,
                        AuthorisationManager.Instance);
                    break;
                // The four print and preview commands share one permission; the designer needs a
                // separate one.
                case (CommandLogicID)GenericCommandLogicID.PRINT:
                case (CommandLogicID)GenericCommandLogicID.PRINTPREVIEW:
                case (CommandLogicID)GenericCommandLogicID.PRINTSINGLEREPORT:
                case (CommandLogicID)GenericCommandLogicID.PRINTPREVIEWSINGLEREPORT:
                    command.Enabled = 
                        AuthorisationManager.Instance.IsAllowed(SecurableCommandID.MngReports);
                    break;
                case (CommandLogicID)GenericCommandLogicID.REPORTDESIGNER:
                    command.Enabled = 
                        AuthorisationManager.Instance.IsAllowed(SecurableCommandID.DesignReports);
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.AUTOROWHEIGHT:
                    // The button's pressed state mirrors the grid's automatic row height option;
                    // GROUPBY below mirrors the group panel in the same way.
                    command.Down = ((OccurrenceListView)((AppControllerBase)ListViewController).View).GetGridView().OptionsView.RowAutoHeight;
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.GROUPBY:
                    command.Down = ((OccurrenceListView)((AppControllerBase)ListViewController).View).GetGridView().OptionsView.ShowGroupPanel;
                    break;
                case (CommandLogicID)GenericCommandLogicID.TOGGLETPVIS:
                    // Toggle buttons show the form's current state, here whether the task pane is
                    // visible.
                    command.Down = mListForm.TaskPaneVisible;
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.FILTERSUMMARY:
                    command.Down = mListForm.CurrentLocationIsVisible;
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.MINDMAP:
                    // Checked on every command update, so the button follows whether MindGenius is
                    // installed.
                    command.Enabled = MindGeniusHelper.IsMindGeniusInstalled();
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.ADD_NOTE:
                    // Needs exactly one valid item, because the note helper works only on
                    // Selection[0].
                    command.Enabled = (BusinessObjectSelection.CollectValidSelection(ListViewController.Selection as BusinessObjectSelection, 
                        CommandLogicStore.Instance.GetCommandLogic(command.ID))).Count == 1;
                    break;
                case (CommandLogicID)OccurrenceCommandLogicID.PROPERTIES:
                    // Read permission is checked on the first item; the final test limits it to a
                    // single selection. For example, three rows selected gives false.
                    command.Enabled = ListViewController.Selection.Count >= 1
                        && AuthorisationManager.Instance.IsAllowed(
                        SecurableCommandID.RetrieveOccurrence, (Occurrence)ListViewController.Selection[0])
                        && ListViewController.Selection.Count == 1;
                    break;
                case (CommandLogicID)GenericCommandLogicID.APPLYVIEW:
                case (CommandLogicID)GenericCommandLogicID.CREATEVIEW:
                    // Applying or creating a view is always allowed.
                    command.Enabled = true;
                    break;
                case (CommandLogicID)GenericCommandLogicID.DELETEVIEW:
                case (CommandLogicID)GenericCommandLogicID.RENAMEVIEW:
                    // Renaming or deleting is allowed only when the current view may be edited.
                    command.Enabled = this.CanEditCurrentView();
                    break;
                default:
                    // Every other command, such as REFRESH, SELECTALL or CLOSE, stays enabled.
                    command.Enabled = true;
                    break;
            } // switch command.ID
        } // UpdateCommand

        /// <summary>
        /// Creates a new occurrence
        /// </summary>
        /// <param name="barListItem"></param>
        private void NewOccurrence(BarListItem barListItem)
        {
            // The clicked item's ItemIndex indexes the same report types list that filled the
            // menu. For example, the third entry (index 2) creates an occurrence of DataSource[2].
            var obj = Occurrence.NewOccurrence(
                (ROReportType)this.mReportTypesAdapter.DataSource[barListItem.ItemIndex]);
            // The window manager is given the details form key and the new object; the form is
            // shown only if the result is a BaseForm.
            BaseForm frm = WindowManager.Instance.GetWindow("Occurrences.OccurrenceDetailsForm", obj) as BaseForm;
            if(frm != null)
                frm.Show();
        } // NewOccurrence
        #endregion


        /// <summary>
        /// A single selected occurrence that belongs to an incident opens inside the incident
        /// details form; anything else goes to the base behaviour.
        /// </summary>
        protected override void OpenRecords()
        {
            // With nothing selected there is nothing to open, and the cursor is left unchanged.
            if (ListViewController.Selection.Count == 0) return;

            // added following event handler for opening occurrences when incident is open
            // as the occurrence details form may not be a form but a form controller in an
            // open incident, in which case it needs to be brought into focus
            ListForm.Cursor = Cursors.WaitCursor;

            // The finally block puts the cursor back even if loading the incident or showing a
            // form throws.
            try
            {
                // Only a single selection is considered for the incident route; multiple rows give
                // null and fall through to the base method.
                var selectedItem = ListViewController.Selection.Count == 1
                    ? (IBacchusGenericBusinessBase)ListViewController.Selection[0]
                    : null;

                // ParentID above zero marks an occurrence linked to an incident, and the user also
                // needs both open permissions. For example, ParentID 0 means base.OpenRecords
                // opens the occurrence directly.
                if (selectedItem != null
                    && (selectedItem as Occurrence).ParentID > 0
                    && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CanOpenIncident)
                    && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CanOpenOccurrence))
                {
                    // try to open the Incident Form
                    OccurrenceIncident parent =
                        OccurrenceIncident.GetOccurrenceIncident((selectedItem as Occurrence).ParentID);

                    // If the incident cannot be loaded, nothing opens, and the base method is not
                    // used as a fallback.
                    if (parent != null)
                    {
                        // The window is looked up by the incident ID with a clone; the loaded
                        // original is then handed to the form controller as its cached copy.
                        BaseForm frm = WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm",
                            parent.ID, parent.Clone(), null, null, null, null) as BaseForm;

                        if (frm != null)
                        {
                            // set the cached copy of the incident that we've already created/loaded
                            (frm.FormController as IncidentDetailsFormController).SetCachedIncident(parent);

                            // show the form
                            frm.Show();

                            // fetch the Occurrence controller/form in the Incident
                            (frm as OccurrenceIncidentDetailsForm).SelectedOccurrenceID =
                                (selectedItem as Occurrence).ID;
                        }
                    }
                }
                else
                {
                    base.OpenRecords();
                }
            }
            finally
            {
                // Runs whether or not anything was opened.
                ListForm.Cursor = Cursors.Default;
            }
        } // OpenRecords

        /// <summary>
        /// Maps a clicked Close-menu item to its event template ID through the adapter's value
        /// member; returns -1 when the command carries no tag.
        /// </summary>
        private int GetStandardEventTemplateID(object tag)
        {
            if (tag != null)
            {
                BarListItem itemLink = (BarListItem)tag;
                // The ItemIndex lines up with the adapter's list, so ValueOfIndex returns that
                // row's ID.
                return (int)this.mStandardEventsAdapter.ValueOfIndex(itemLink.ItemIndex);
            }
            else
            {
                return -1;
            }
        } // GetStandardEventTemplateID

        /// <summary>
        /// Sets the views current location to be the same as that of the controllers
        /// </summary>
        protected override void SetFormCurrentLocation()
        {
            // Copies the list view controller's location onto the form so the filter summary shows
            // the current folder or search.
            mListForm.CurrentLocation = ListViewController.CurrentLocation;
        } // SetFormCurrentLocation

        #region IFolderDataProvider Members

        public void CancelFetch()
        {
            // Stopping is delegated to the list view controller; FetchCompleted then hides the
            // cancel button and progress bar.
            ListViewController.CancelFetch();
        } // CancelFetch

        /// <summary>
        /// BeginInvoke queues the work on the thread that owns the form's handle and returns
        /// without waiting, so the bar items are changed only on that thread.
        /// </summary>
        protected override void FetchCompleted()
        {
            var occListForm = (OccurrenceListForm)mListForm;
            occListForm.BeginInvoke(new MethodInvoker(() =>
            {
                this.UpdateCount();

                // Hides the cancel button and progress bar together and re-enables the task pane
                // search, undoing FetchBegin.
                occListForm.CancelFetchItem.Visibility = occListForm.FetchProgressBar.Visibility = BarItemVisibility.Never;

                TaskPaneController.SearchEnabled = true;
            }));            
        } // FetchCompleted

        private void UpdateCount()
        {
            var occForm = (OccurrenceListForm)mListForm;

            // The status text is the resolved label followed by the count; for example, a count of
            // 42 ends the caption with "42".
            occForm.FetchStatusItem.Caption = TokenCustomiser.ResolveTokens("{Occurrences} Found : ") +
                ViewController.OccurrenceCount;
        } // UpdateCount        

        /// <summary>
        /// Reverses FetchCompleted: it shows the start text and the cancel and progress items, and
        /// disables searching while the fetch runs.
        /// </summary>
        protected override void FetchBegin()
        {
            var occListForm = (OccurrenceListForm)mListForm;

            occListForm.BeginInvoke(new MethodInvoker(() =>
            {
                occListForm.FetchStatusItem.Caption = "Starting Search...";

                occListForm.CancelFetchItem.Visibility = occListForm.FetchProgressBar.Visibility = BarItemVisibility.Always;

                // Forces an immediate repaint of the newly shown items.
                occListForm.CancelFetchItem.Refresh();
                occListForm.FetchProgressBar.Refresh();

                TaskPaneController.SearchEnabled = false;
            }));
        } // FetchBegin

        /// <summary>
        /// Moves the bar forward by 10 on each call and wraps it, so it cycles without tracking
        /// real progress. For example, 40 becomes 50, and 90 becomes 100, which wraps to 10.
        /// </summary>
        protected override void UpdateProgress(int progressValue)
        {
            var occListForm = (OccurrenceListForm)mListForm;
            occListForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                // increment progress and wrap back to 10 if value reaches 100%
                var val = (int)occListForm.FetchProgressBar.EditValue + 10;
                // Keeps the bar between 10 and 90, so it is never shown full.
                if (val >= 100)
                    val = 10;
                occListForm.FetchProgressBar.EditValue = val;

                // The found count is refreshed on each progress tick, so the caption grows while
                // the fetch runs.
                UpdateCount();

                occListForm.FetchProgressBar.Refresh();
                occListForm.FetchStatusItem.Refresh();
                occListForm.CancelFetchItem.Refresh();
            }));
        } // UpdateProgress
        #endregion

        #region Data Retrieval Methods

        protected override OblaVo.Filters.Controls.FieldDefCollection GetAdvancedSearchFields()
        {
            // Supplies the occurrence field definitions used to build advanced search conditions.
            return OccurrenceFields.Get();
        } // GetAdvancedSearchFields

        public override bool LoadView(UserViewInfo view, bool applyingDefault)
        {
            // A null view is not loaded and reports false.
            if(view != null)
                return this.DoLoadView(view);
            else
                return false;
        } // LoadView

        /// <summary>
        /// Records the list view as the last register and stores the current view info and search
        /// condition under that key. The settings object is assumed to be OccurrenceSettings.
        /// </summary>
        protected override void SetLastViewSettings(ISettingsBase modSettings)
        {
            var OccurrenceSettings = modSettings as OccurrenceSettings;
            OccurrenceSettings.LastRegister = (int)ListViewTypes.ListView;

            OccurrenceSettings.AddLastViewAndSearchCondition(
                (int)ListViewTypes.ListView, this.GetCurrentViewInfo(), 
                ListViewController.SearchCondition);
        } // SetLastViewSettings
        #endregion

        #region IFolderDataProvider Members

        internal IFolderDataProvider FolderDataProvider
        {
            get
            {
                // The as-cast returns null when the form does not implement IFolderDataProvider.
                return mListForm as IFolderDataProvider;
            }
        }        
        #endregion

        /// <summary>
        /// Left empty on purpose, so occurrence lists skip the base class's view filter.
        /// </summary>
        protected override void ApplyViewsFilter()
        {
            // Do not Apply Views filter for occurrences
        } // ApplyViewsFilter

        private delegate void IntParameterDelegate(int value);

        private delegate void NoParamDelegate();
    } // OccurrenceListFormController 
} // OblaVo.Bacchus.Windows.Occurrences.Controllers
