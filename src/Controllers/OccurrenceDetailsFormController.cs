/*
 * Runs an occurrence details window by owning a child detail-view controller that shows the
 * occurrence and forwarding commit, validation, refresh and binding-clear calls to it.
 * InitializeAppControllerCore must run before ActivateCore, because it creates the child
 * controller and command helpers. Each activation rebuilds the menu adapters for report types,
 * standard events and recent records, and NewOccurrence and GetStandardEventID read IDs from those
 * adapters. Commands are enabled and run against the current selection, mostly gated by permission
 * checks. Once an occurrence is assigned, the controller registers as its observer, and IsDirty
 * notifications refresh the form's status indicator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.ActiveObjects;
using OblaVo.Observer;
using DevExpress.XtraBars;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Common.Reporting;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// The controller for the occurrences details form.
    /// </summary>
    public class OccurrenceDetailsFormController : BaseDetailsFormController, IObserver
    {
        /// <summary>
        /// Child controller that owns the occurrence view; commit, broken-rule processing, refresh
        /// and binding cleanup are forwarded to it, so it must exist before any of those run.
        /// </summary>
        private OccurrenceDetailViewController mDetailsController;
        /// <summary>
        /// Built around the base class's mSaveHelper and used for accept, reject, delete,
        /// properties, attachment and note commands.
        /// </summary>
        private OccurrencesCommandHelper mCommandHelper;

        /// <summary>
        /// Maps items in the new-occurrence menu to report type IDs; it is rebuilt on every
        /// activation and its data source is cleared on deactivation.
        /// </summary>
        private BarListItemAdapter mReportTypesAdapter;
        /// <summary>
        /// Maps items in the close-occurrence menu to standard event template IDs, which
        /// GetStandardEventID reads by item index.
        /// </summary>
        private BarListItemAdapter mStandardEventsAdapter;

        private AttachmentsCommandHelper mAttachmentsCommandHelper;

        /// <summary>
        /// Constructs an occurrence details form.
        /// </summary>
        /// <param name="form">The form on which to base the occurrence details form.</param>
        public OccurrenceDetailsFormController(OccurrenceDetailsForm form)
            : base(form)
        {
        }

        /// <summary>
        /// Gets the details form.
        /// </summary>
        private OccurrenceDetailsForm OccurrenceDetailsForm
        {
            // The as-cast yields null if the base form is of another type, so callers here assume
            // the constructor received an OccurrenceDetailsForm.
            get { return mDetailsForm as OccurrenceDetailsForm; }
        }

        /// <summary>
        /// Sets the form caption.
        /// </summary>
        protected override void SetFormCaption()
        {
            // The caption joins four parts with " - ". For example, Number "123" and report type
            // "Audit" give "123 - Audit - <resolved details label> - " followed by a fixed suffix.
            // An empty Number is replaced by the SAssignedOnSaveLabel string.
            mDetailsForm.Text = String.Format("{0} - {1} - {2} - {3}", Occurrence.Number != String.Empty ? Occurrence.Number : Strings.SAssignedOnSaveLabel, Occurrence.ReportTypeName, TokenCustomiser.ResolveTokens("{Occurrence} Details"), "Q-Pulse");
        }

        /// <summary>
        /// Create the update controller.
        /// </summary>
        /// <returns>The update controller.</returns>
        public override UpdateController CreateUpdateController()
        {
            // The update controller is built on the base DetailsForm rather than the typed
            // property.
            return new OccurrenceUpdateController(DetailsForm);
        }

        /// <summary>
        /// Initializes application control.
        /// </summary>
        public override void InitializeAppControllerCore()
        {
            // Create and initialise the details controller.
            mDetailsController = new OccurrenceDetailViewController();
            // The child is initialised first so later calls such as ActivateCore and
            // OnEditObjectChanged can use it.
            mDetailsController.InitializeAppController();

            // Relies on mSaveHelper already being set by the base class when this runs.
            mCommandHelper = new OccurrencesCommandHelper(mSaveHelper);

            mAttachmentsCommandHelper = new AttachmentsCommandHelper();
            
            // Base initialisation runs last, after the child controller and both helpers exist.
            base.InitializeAppControllerCore();
        }

        /// <summary>
        /// Activates or deactivates the controller.
        /// </summary>
        /// <param name="makeActive">True to make the controller active.</param>
        public override void ActivateCore(bool makeActive)
        {
            // The parent form is reassigned on every activation, before the child is activated or
            // deactivated.
            mDetailsController.ParentForm = OccurrenceDetailsForm;
            mDetailsController.ActivateCore(makeActive);

            // Activation adds the child's view and rebuilds all adapters with fresh lists;
            // deactivation only detaches the report type list.
            if (makeActive)
            {
                OccurrenceDetailsForm.AddView(mDetailsController.View);
                // The adapters are created here, so New, Close with a standard event, and the
                // recent-records menu depend on an earlier activation.
                InitialiseListAdapters();
            }
            else
            {
                // Assumes an activation has already run, since that is where the adapter is
                // created.
                mReportTypesAdapter.DataSource = null;
            }

            // Base activation follows the child's, after the view and adapters are in place.
            base.ActivateCore(makeActive);
        }

        /// <summary>
        /// Initialises the adapters for the list fields.
        /// </summary>
        private void InitialiseListAdapters()
        {
            mReportTypesAdapter = new BarListItemAdapter(OccurrenceDetailsForm.NewOccurrenceMenu, OccurrenceDetailsForm.ReportTypesListItem);
            // Keeps the menu shown even when the filtered list has no entries.
            mReportTypesAdapter.HideMenuIfEmpty = false;
            mReportTypesAdapter.DisplayMember = "Name";
            // Items display Name and store ID; ValueOfIndex later returns the ID, which callers
            // cast to int.
            mReportTypesAdapter.ValueMember = "ID";
            // Only active report types permitted for the user's job role are offered.
            mReportTypesAdapter.DataSource = ReportTypeLookupList.GetActiveReportTypesFilteredByJobRole();

            mStandardEventsAdapter = new BarListItemAdapter(OccurrenceDetailsForm.CloseOccurrenceMenu, OccurrenceDetailsForm.StandardEventsListItem);
            mStandardEventsAdapter.HideMenuIfEmpty = false;
            mStandardEventsAdapter.DisplayMember = "Name";
            mStandardEventsAdapter.ValueMember = "ID";
            // The standard event list comes from the shared lookup cache by name and is cast to
            // IList for the adapter.
            mStandardEventsAdapter.DataSource = (IList)LookupListCache.Instance.GetList("StandardEventTemplatesLookupList");

            // Fills the recent-records menu with the window manager's most-recently-used list for
            // occurrences.
            OccurrenceDetailsForm.MRUItemAdapter.DataSource = (IList)WindowManager.Instance.GetMRUList(typeof(Occurrence));
        }

        /// <summary>
        /// Get the occurrence record type name.
        /// </summary>
        /// <returns>The occurrence record type name.</returns>
        protected override string GetRecordTypeName()
        {
            // Token resolution lets the customised name for occurrences replace the placeholder.
            return TokenCustomiser.ResolveTokens(Strings.SOccurrenceTypeName);
        }

        /// <summary>
        /// Called when the object being edited changes.
        /// </summary>
        protected override void OnEditObjectChanged()
        {
            // Layout is suspended while the child receives the new occurrence, which may be null,
            // and resumed afterwards.
            mDetailsController.SuspendLayout();
            mDetailsController.Occurrence = Occurrence;

            if (Occurrence != null)
            {
                // Registration routes the occurrence's change notifications to
                // IObserver.Notification below.
                Occurrence.Register(this);
            }

            mDetailsController.ResumeLayout();
            // The status indicator is refreshed immediately so it matches the newly assigned
            // object.
            DetailsForm.UpdateBusinessObjectStatusIndicator();
        }

        /// <summary>
        /// Gets the occurrence being edited.
        /// </summary>
        private Occurrence Occurrence
        {
            // Null when no business object is set or it is not an Occurrence.
            get { return mBusinessObject as Occurrence; }
        }

        /// <summary>
        /// Previews an occurrence report form.
        /// </summary>
        /// <param name="form">The report form to preview.</param>
        public void PreviewOccurrence(ReportForm form)
        {
            mDetailsController.PreviewOccurrenceForm(form);
        }

        /// <summary>
        /// Commits the current control values.
        /// </summary>
        public override void CommitValues()
        {
            // Base values are committed first, then the child's controls.
            base.CommitValues();
            mDetailsController.CommitValues();
        }

        /// <summary>
        /// Processes broken rules.
        /// </summary>
        public override void ProcessBrokenRules()
        {
            // Base rules are processed first, then the child's.
            base.ProcessBrokenRules();
            mDetailsController.ProcessBrokenRules();
        }

        #region IBaseProcessHandler Members

        /// <summary>
        /// Determines whether the record should be refetched on edit.
        /// </summary>
        /// <param name="objectToCheck">The business object to check.</param>
        /// <returns>True if refetching is required.</returns>
        protected override bool RefetchRequired(IBacchusGenericBusinessBase objectToCheck)
        {
            Occurrence occurrence = objectToCheck as Occurrence;
            // Refetches when the object is not an Occurrence or is only partly loaded. For
            // example, a summary row with FullyLoaded false is fetched again by key.
            return occurrence == null || !occurrence.FullyLoaded;
        }

        /// <summary>
        /// Fetches the occurrence with the given key.
        /// </summary>
        /// <param name="key">The key of the occurrence.</param>
        /// <returns>The fetched occurrence.</returns>
        protected override IBacchusGenericBusinessBase FetchBusinessObjectWithKey(int key)
        {
            return Occurrence.GetOccurrence(key);
        }

        /// <summary>
        /// Generates a new occurrence record.
        /// </summary>
        /// <param name="additionalData">The report type ID, if any.</param>
        /// <returns>The new occurrence.</returns>
        protected override IBacchusGenericBusinessBase CreateNewBusinessObject(object additionalData)
        {
            // An int here is the report type ID that NewOccurrence passes to AssignNewObject;
            // anything else creates an occurrence without a report type.
            if (additionalData != null && additionalData is int)
            {
                return Occurrence.NewOccurrence((int)additionalData);
            }

            return Occurrence.NewOccurrence();
        }

        #endregion

        #region Command Helpers

        /// <summary>
        /// Updates a command.
        /// </summary>
        /// <param name="command">The command to update.</param>
        /// <param name="selection">The current selection.</param>
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            // Commands not listed keep their current Enabled state.
            switch (command.ID)
            {
                case CommandLogicID.Save:
                case CommandLogicID.SaveAndClose:
                    // Save commands are always enabled; validation happens during the save itself.
                    command.Enabled = true;
                    break;

                case CommandLogicID.NewType:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceNew);
                    break;

                case CommandLogicID.PrintDesigner:
                case CommandLogicID.PrintPreviewDesigner:
                case CommandLogicID.Print:
                case CommandLogicID.PrintPreview:
                    // All four print variants share one reporting permission.
                    command.Enabled = AuthorisationManager.Instance.IsAllowed( SecurableCommandID.ReportingOccurrencePrint );
                    break;

                case CommandLogicID.ReportDesigner:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ReportingOccurrenceDesign);
                    break;

                case CommandLogicID.NavigateForward:
                    command.Enabled = CanNavigateForward();
                    break;

                case CommandLogicID.NavigateBack:
                    command.Enabled = CanNavigateBack();
                    break;

                case CommandLogicID.Accept:
                case CommandLogicID.Decline:
                case CommandLogicID.EditDelete:
                    // Enabled when at least one selected object passes the command logic's
                    // validity check; the true flag is passed through unchanged.
                    command.Enabled = BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;

                case CommandLogicID.CloseOccurrence:
                    OccurrenceCloseCommandHelper helper;
                    helper = new OccurrenceCloseCommandHelper();
                    // A new close helper is created on each update and decides from the selection
                    // and the user's permissions.
                    command.Enabled = helper.CanCloseOccurrence(selection, AuthorisationManager.Instance);
                    break;

                case CommandLogicID.ShowOccurrenceProperties:
                    // This permission, and the two below, are checked against the current
                    // occurrence rather than globally.
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.GUIOccurrenceShowProperties, Occurrence);
                    break;

                case CommandLogicID.AddAttachment:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.GUIOccurrenceAddAttachment, Occurrence);
                    break;

                case CommandLogicID.AddOccurrenceNote:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.GUIOccurrenceAddNote, Occurrence);
                    break;
            }
        }

        /// <summary>
        /// Executes a command.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        /// <param name="selection">The selection.</param>
        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.Save:
                    SaveBusinessObject();
                    break;

                case CommandLogicID.SaveAndClose:
                    // The window closes only if the save succeeded.
                    if (SaveBusinessObject())
                    {
                        mDetailsForm.BeginClose();
                    }
                    break;

                case CommandLogicID.Accept:
                    // Short-circuit order matters: accept runs only after a successful save, and
                    // the window closes only if both succeed.
                    if (SaveBusinessObject() && mCommandHelper.AcceptOccurrence(mDetailsForm, selection, true))
                    {
                        mDetailsForm.BeginClose();
                    }                    
                    break;

                case CommandLogicID.CloseOccurrence:
                    // A separate save helper is used for closing, with handlers attached only for
                    // this call.
                    BusinessObjectSaveHelper helper = new BusinessObjectSaveHelper();
                    helper.SignatureRequired += new BusinessObjectEventHandler(SaveHelperSignatureRequired);
                    BusinessObjectEventHandler saveFailureHandler = delegate(object sender, BusinessObjectSaveEventArgs e)
                    {
                        // On a failed save, the occurrence's remaining broken rules are shown on
                        // this form.
                        BrokenRulesProcessor.DisplayRemainingBrokenRules(e.BusinessObject, mDetailsForm);
                    };
                    helper.SaveFailure += saveFailureHandler;

                    OccurrenceCloseCommandHelper closeHelper = new OccurrenceCloseCommandHelper();
                    EventHandler closeHandler = delegate { mDetailsForm.BeginClose(); };
                    // The window begins closing only when the close helper raises
                    // OccurrenceClosed.
                    closeHelper.OccurrenceClosed += closeHandler;
                    // The tag carries the clicked standard-event menu item; with no tag, the ID
                    // passed is -1.
                    closeHelper.CloseOccurrence(selection, GetStandardEventID(command.Tag), helper, new IncidentCreationConfirmation(mDetailsForm));
                    // Handlers are detached after the call so repeated closes do not stack them.
                    // Removing a new delegate for the same method works because delegates with the
                    // same target and method compare equal.
                    closeHelper.OccurrenceClosed -= closeHandler;
                    helper.SaveFailure -= saveFailureHandler;
                    helper.SignatureRequired -= new BusinessObjectEventHandler(SaveHelperSignatureRequired);

                    break;

                case CommandLogicID.Decline:
                    mCommandHelper.RejectOccurrence(mDetailsForm, selection);
                    break;

                case CommandLogicID.EditDelete:
                    // Only the first selected object is deleted, and the window closes once
                    // deletion succeeds.
                    if (mCommandHelper.DeleteOccurrence(
                            mDetailsForm, selection[0] as Occurrence))
                    {
                        mDetailsForm.BeginClose();
                    }
                    break;

                case CommandLogicID.NewType:
                    // The tag holds the clicked report-type item; it is cleared so a later
                    // execution does not reuse it.
                    NewOccurrence((BarListItem)command.Tag, selection);
                    command.Tag = null;
                    break;

                case CommandLogicID.NavigateForward:
                    NavigateForward();
                    break;

                case CommandLogicID.NavigateBack:
                    NavigateBack();
                    break;

                case CommandLogicID.PrintDesigner:
                    Reports.PrintUI(OccurrenceDetailsForm);
                    break;

                case CommandLogicID.PrintPreviewDesigner:
                    Reports.PreviewUI(OccurrenceDetailsForm);
                    break;

                case CommandLogicID.ReportDesigner:
                    Reports.DesignUI(OccurrenceDetailsForm);
                    break;

                case CommandLogicID.Print:
                    Reports.Print(OccurrenceDetailsForm);
                    break;

                case CommandLogicID.PrintPreview:
                    Reports.Preview(OccurrenceDetailsForm);
                    break;

                case CommandLogicID.ShowOccurrenceProperties:
                    // The view is refreshed only when the helper reports a change; the same
                    // pattern applies to attachments and notes below.
                    if ( mCommandHelper.ShowOccurrenceProperties( DetailsForm, Occurrence, false ) )
                    {
                        mDetailsController.Refresh();
                    }
                    break;

                case CommandLogicID.AddAttachment:
                    if ( mCommandHelper.AddAttachment(DetailsForm, Occurrence, false) ) 
                    { 
                        mDetailsController.Refresh();
                    }
                    break;

                case CommandLogicID.AddOccurrenceNote:
                    if (mCommandHelper.AddOccurrenceNote(DetailsForm, Occurrence, false)) 
                    { 
                        mDetailsController.Refresh(); 
                    }
                    break;
            }
        }

        /// <summary>
        /// Converts the clicked standard-event menu item into its template ID, or -1 when there is
        /// none.
        /// </summary>
        private int GetStandardEventID(object tag)
        {
            if (tag != null)
            {
                BarListItem item = (BarListItem) tag;
                // The item's index selects the adapter row. For example, index 2 returns the ID of
                // the third standard event in the list.
                return (int)mStandardEventsAdapter.ValueOfIndex(item.ItemIndex);
            }

            return -1;
        }

        #endregion
        
        #region Occurrence Actions

        /// <summary>
        /// Start an occurrence.
        /// </summary>
        /// <param name="barListItem">The clicked report type list item.</param>
        /// <param name="selection">The current selection.</param>
        private void NewOccurrence(BarListItem barListItem, BusinessObjectSelection selection)
        {
            // The report type ID is read from the adapter by item index and handed to
            // AssignNewObject; CreateNewBusinessObject treats an int as a report type ID.
            int value = (int)mReportTypesAdapter.ValueOfIndex(barListItem.ItemIndex);
            AssignNewObject(value);
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Clears the bindings of the details controller.
        /// </summary>
        public override void ClearBindings()
        {
            // Bindings are cleared only when the child has a data source bound.
            if (mDetailsController.DataSource != null)
            {
                mDetailsController.ClearBindings();
            }
        }

        #endregion

        /// <summary>
        /// Handles notification of an event.
        /// </summary>
        /// <param name="sender">The object triggering the event.</param>
        /// <param name="e">Event-specific arguments.</param>
        void IObserver.Notification(IObservable sender, ObserverEventArgs e)
        {
            // Only IsDirty changes matter here, keeping the saved/unsaved indicator current while
            // the user edits.
            if (e.Name == "IsDirty")
            {
                DetailsForm.UpdateBusinessObjectStatusIndicator();
            }
        }
    }
}
