/*
 * Runs a list window for occurrence incident templates: the constructor builds the list view
 * controller, ExecuteCommand sends each command ID to a handler, and UpdateCommand enables
 * commands from the template selection and the assigned-types selection. Handlers that change data
 * reload the template by ID, change a clone and pass it to mSaveHelper, while edit and routing
 * commands open dialogs with the reloaded template. Activation pushes both selections to the form,
 * reloads the account template that gates routing, and reattaches the list view's event handlers.
 * Deactivation detaches those handlers again.
 */
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.Assignment;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Core.Components;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class OccurrenceIncidentTemplatesListFormController : BaseListFormController
    {
        /// <summary>
        /// Reloaded on every activation and null before the first one, so routing stays disabled
        /// until the window has been activated once.
        /// </summary>
        private BusinessObjects.Administration.AccountTemplate mAccountTemplate;

        public OccurrenceIncidentTemplatesListFormController(OccurrenceIncidentTemplatesListForm form)
            : base(form)
        {
            // Created here so that ListViewController is set before any command, update or
            // activation call reads it.
            ListViewController = new OccurrenceIncidentTemplatesListViewController(new OccurrenceIncidentTemplatesListView(), null);
        }

        protected override void ShowGridMenu(System.Drawing.Point point, string viewName)
        {
            // Only the view named "mTemplatesView" gets the templates menu; every other view name
            // falls through to the types menu.
            if (viewName == "mTemplatesView")
                ((OccurrenceIncidentTemplatesListForm)mListForm).TemplatesMenu.ShowPopup(point);
            else
                ((OccurrenceIncidentTemplatesListForm)mListForm).TypesMenu.ShowPopup(point);
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // Handlers read the template from ListViewController.Selection[0], not from the
            // selection argument; UpdateCommand enables those commands only when exactly one
            // template is selected, which keeps that index valid.
            switch ((CommandLogicID)command.ID)
            {
                case CommandLogicID.OCC_IT_TEMPLATE_BASED_ON: NewTemplateBasedOn((OccurrenceIncidentTemplate)ListViewController.Selection[0]); break;
                case CommandLogicID.OCC_IT_OPEN_RECORDS: OpenRecords(); break;
                case CommandLogicID.OCC_IT_ASSIGN_INCIDENT_TYPES: AssignOccurrenceTypes((OccurrenceIncidentTemplate)ListViewController.Selection[0]); break;
                case CommandLogicID.OCC_IT_SET_AS_DEFAULT: SetAsDefault((OccurrenceIncidentTemplate)ListViewController.Selection[0]); break;
                case CommandLogicID.OCC_IT_DELETE: DeleteTemplates(); break;
                case CommandLogicID.OCC_IT_NEW: NewTemplate(); break;
                case CommandLogicID.OCC_IT_REMOVE_INCIDENT_TYPE: RemoveOccurrenceTypes(); break;
                case CommandLogicID.OCC_IT_ROUTING: OpenRecordForRouting();  break;
                // Command IDs not listed here are ignored.
                default: break;
            }
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch ((CommandLogicID)command.ID)
            {
                case CommandLogicID.OCC_IT_TEMPLATE_BASED_ON:
                case CommandLogicID.OCC_IT_OPEN_RECORDS:
                case CommandLogicID.OCC_IT_ASSIGN_INCIDENT_TYPES: command.Enabled = (ListViewController.Selection.Count == 1); break;
                // Stays disabled when the single selected template is already the default, for
                // example one selected template with IsDefault true gives false.
                case CommandLogicID.OCC_IT_SET_AS_DEFAULT : command.Enabled = (ListViewController.Selection.Count == 1 && !((OccurrenceIncidentTemplate)ListViewController.Selection[0]).IsDefault); break;
                case CommandLogicID.OCC_IT_DELETE: command.Enabled = (ListViewController.Selection.Count > 0); break;
                case CommandLogicID.OCC_IT_NEW: command.Enabled = true; break;
                // Depends on the assigned-types selection only, so it can be enabled whatever the
                // template selection is.
                case CommandLogicID.OCC_IT_REMOVE_INCIDENT_TYPE: command.Enabled = ((OccurrenceIncidentTemplatesListViewController)ListViewController).TypesSelection.Count > 0; break;
                // Needs the account template loaded at activation with routing switched on, plus
                // exactly one selected template.
                case CommandLogicID.OCC_IT_ROUTING: command.Enabled = (mAccountTemplate != null && mAccountTemplate.OccurrenceRoutingEnabled && ListViewController.Selection.Count == 1); break;
            }
        }

        private void NewTemplate()
        {           
            // Nothing is saved in this method; the new object goes straight to the edit dialog.
            OccurrenceIncidentTemplate newTemplate = OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate();
            AddEditOccurrenceIncidentTemplateDialog.EditTemplate(mListForm, newTemplate);
        }

        private void NewTemplateBasedOn(OccurrenceIncidentTemplate existing)
        {
            // Reloads by ID so the copy is built from stored data rather than the list's row
            // object.
            OccurrenceIncidentTemplate existingTemplate = OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(existing.ID);
            AddEditOccurrenceIncidentTemplateDialog.EditTemplate(mListForm, OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate(existingTemplate));
        }            
       
        
        private void DeleteTemplates()
        {
            // Events stay suppressed through the prompt and every save; the finally block turns
            // them back on after a cancel, a normal finish or an exception.
            this.ListViewController.SuppressEvents();
            try
            {

                using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SDeleteIncidentTemplatesDialogTitle, Strings.SDeleteIncidentTemplateLabel))
                {
                    if (prompt.ShowDialog(mListForm) != DialogResult.OK)
                        return;
                }               
                
                // Each selected template is cloned, marked deleted and saved on its own, so if a
                // later save throws, the earlier deletions are already saved.
                foreach (OccurrenceIncidentTemplate template in ListViewController.Selection)
                {
                    OccurrenceIncidentTemplate clone = template.Clone();
                    clone.Delete();
                    this.mSaveHelper.SaveBusinessObject(clone);  
                }
            }
            finally
            {
                this.ListViewController.EnableEvents();
            }
        }

        private void SetAsDefault(OccurrenceIncidentTemplate template)
        {
            // The reloaded template is cloned before IsDefault is set, so only the clone handed to
            // mSaveHelper carries the change.
            OccurrenceIncidentTemplate existingTemplate = OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(template.ID).Clone();
            existingTemplate.IsDefault = true;
            this.mSaveHelper.SaveBusinessObject(existingTemplate);
        }

        private void AssignOccurrenceTypes(OccurrenceIncidentTemplate template)
        {
            OccurrenceIncidentTemplate existing = OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(template.ID);
            // The dialog works on a clone, so when it returns false the reloaded template is
            // unchanged and nothing is saved.
            OccurrenceIncidentTemplate clone = existing.Clone();

            bool result = AssignReferenceItemDialog.AssignData(
                mListForm,
                clone,
                (ReportTypeLookupList)LookupListCache.Instance.GetList("ReportType"),
                "IncidentTemplateID");

            //if the user clicks OK, save the assign incident types
            if (result)            
                this.mSaveHelper.SaveBusinessObject(clone);            
        }

        protected override void OpenRecords()
        {
            // Repeats the enable rule, so a direct call with no selection does nothing.
            if (ListViewController.Selection.Count == 0)
                return;

            OccurrenceIncidentTemplate original = OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(((OccurrenceIncidentTemplate)ListViewController.Selection[0]).ID);
            AddEditOccurrenceIncidentTemplateDialog.EditTemplate(mListForm, original);  
        }

        protected void OpenRecordForRouting()
        {
            if (ListViewController.Selection.Count == 0)
                return;

            // Same reload as OpenRecords, but the result goes to the route ownership editor
            // instead of the edit dialog.
            OccurrenceIncidentTemplate original = OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(((OccurrenceIncidentTemplate)ListViewController.Selection[0]).ID);
            EditTemplateRouteOwnership.EditTemplateOwnership(mListForm, original);
        }

        private void RemoveOccurrenceTypes()
        {
            using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SRemoveOccurrenceTypesDialogTitle, Strings.SRemoveOccurrenceTypesLabel))
            {
                if (prompt.ShowDialog(mListForm) != DialogResult.OK)
                    return;
            }

            BusinessObjectSelection selection = ((OccurrenceIncidentTemplatesListViewController)ListViewController).TypesSelection;
            // The parent comes from the first selected type only, and every removal below is made
            // on a reloaded clone of that one template.
            OccurrenceIncidentTemplate parent = ((OccurrenceIncidentTemplateAssignedType)selection[0]).GetParentTemplate();
            OccurrenceIncidentTemplate current = OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(parent.ID).Clone();

            BusinessObjectSelection remover = new BusinessObjectSelection();
            //Copy to prevent iterating and removing items from the same collection
            foreach (OccurrenceIncidentTemplateAssignedType type in selection)            
                remover.Add(type);

            foreach (OccurrenceIncidentTemplateAssignedType type in remover)            
                current.AssignedTypes.Remove(type);       

            // One save covers all the removals.
            this.mSaveHelper.SaveBusinessObject(current);
        }
       
        public override void InitializeAppControllerCore()
        {
            // The list view controller is initialised and added to AppControllers before its view
            // is added to the form.
            ListViewController.InitializeAppController();
            AppControllers.Add(ListViewController);

            mListForm.AddListView(ListViewController.View);

            // These handlers are detached on deactivation and reattached on activation in
            // ActivateCore.
            ListViewController.GridDoubleClicked += new GridDoubleClickedEventHandler(ListViewController_GridDoubleClicked);
            ListViewController.DataFetchBegin += new EventHandler(ListViewController_DataFetchBegin);
            ListViewController.DataFetchComplete += new EventHandler(ListViewController_DataFetchComplete);
            ListViewController.ShowGridMenu += new ShowGridMenuEventHandler(ListViewController_ShowGridMenu);
        }

        public override void ActivateCore(bool makeActive)
        {
            ListViewController.Activate(makeActive);
            if (makeActive)
            {
                // Hands the current template selection to the form, then the assigned-types
                // selection.
                mListForm.SetSelection(ListViewController.Selection);
                ((OccurrenceIncidentTemplatesListForm)mListForm).SetTypesSelection(((OccurrenceIncidentTemplatesListViewController)ListViewController).TypesSelection);
                // Reloaded on each activation, so a change to the routing setting takes effect the
                // next time the window is activated.
                mAccountTemplate = BusinessObjects.Administration.AccountTemplate.GetAccountTemplate();
                // Handlers removed on deactivation are attached again, once only.
                ListViewController.GridDoubleClicked -= ListViewController_GridDoubleClicked;
                ListViewController.GridDoubleClicked += ListViewController_GridDoubleClicked;
                ListViewController.DataFetchBegin -= ListViewController_DataFetchBegin;
                ListViewController.DataFetchBegin += ListViewController_DataFetchBegin;
                ListViewController.DataFetchComplete -= ListViewController_DataFetchComplete;
                ListViewController.DataFetchComplete += ListViewController_DataFetchComplete;
                ListViewController.ShowGridMenu -= ListViewController_ShowGridMenu;
                ListViewController.ShowGridMenu += ListViewController_ShowGridMenu;
            }
            else
            {
                // While inactive, the list view's grid and fetch events no longer reach this
                // controller.
                ListViewController.GridDoubleClicked -= ListViewController_GridDoubleClicked;
                ListViewController.DataFetchBegin -= ListViewController_DataFetchBegin;
                ListViewController.DataFetchComplete -= ListViewController_DataFetchComplete;
                ListViewController.ShowGridMenu -= ListViewController_ShowGridMenu;
            }
        }

        /// <summary>
        /// Left empty, so this controller sets no caption.
        /// </summary>
        protected override void SetFormCaption()
        {
        }

        #region NavigationController support        

        protected override ModuleKey ModuleKey
        {
            // Identifies this window to the navigation support.
            get { return ModuleKey.OccurrenceIncidentTemplates; }
        }

        #endregion
    }
}
