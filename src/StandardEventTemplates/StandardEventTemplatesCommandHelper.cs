/*
 * Carries out the New, Edit and Delete commands of the standard event template list and decides
 * when each is enabled. A command is recognised by its Tag cast to StandardEventTemplateCommandID,
 * and untagged commands are ignored. ExecuteCommand also skips disabled commands, so the enabling
 * rules in UpdateCommand gate execution. Edit and Delete work on clones rather than on the
 * selected objects: edit opens a clone of a freshly fetched copy, and delete marks a clone of each
 * selected template and saves it through the save helper.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
	using OblaVo.Bacchus.BusinessObjects.Core;
	using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
	using OblaVo.Bacchus.Common.UI;
	using OblaVo.Bacchus.CommandsCore;
	using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;

	public class StandardEventTemplatesCommandHelper
    {
        private readonly IStandardEventTemplatesListView mStandardEventTemplatesListView;
        private readonly IStandardEventTemplateFetcher mFetcher;
        private readonly IBusinessObjectSaveHelper mSaveHelper;

        public StandardEventTemplatesCommandHelper(
            IStandardEventTemplatesListView listView, IStandardEventTemplateFetcher fetcher, IBusinessObjectSaveHelper saveHelper)
        {
            mStandardEventTemplatesListView = listView;
            mFetcher = fetcher;
            mSaveHelper = saveHelper;
        }

        public void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // Relies on UpdateCommand having enabled the command for the current selection, which
            // is what keeps selection[0] valid in the edit case.
            if (command.Enabled == false)
                return;
            if (command.Tag == null)
                return;
            switch ((StandardEventTemplateCommandID)command.Tag)
            {
                case StandardEventTemplateCommandID.NewStandardEventTemplate:
            	    NewStandardEventTemplate();
                    break;
                case StandardEventTemplateCommandID.EditStandardEventTemplate:
                    EditStandardEventTemplate(selection);
                    break;
                case StandardEventTemplateCommandID.DeleteStandardEventTemplate:
                    DeleteStandardEventTemplates(selection);
                    break;
                default:
                    break;
            }
        }
        
        public void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            if (command.Tag == null)
                return;
            switch ((StandardEventTemplateCommandID)command.Tag)
            {
                case StandardEventTemplateCommandID.NewStandardEventTemplate:
                    command.Enabled = true;
                    break;
                case StandardEventTemplateCommandID.EditStandardEventTemplate:
                    // Edit needs exactly one item and it must be a template; with none or two
                    // selected it stays disabled.
                    command.Enabled = selection.Count == 1 && (selection[0] is StandardEventTemplate);
                    break;
                case StandardEventTemplateCommandID.DeleteStandardEventTemplate:
                    // Only the first selected item is type-checked; with an empty selection the
                    // Count test short-circuits before selection[0] is read.
                    command.Enabled = selection.Count > 0 &&
                        selection[0] is StandardEventTemplate;
                    break;
                default:
                    break;
            }
        }

        private void NewStandardEventTemplate()
        {
            StandardEventTemplate standardEventTemplate = StandardEventTemplate.NewStandardEventTemplate();
            mStandardEventTemplatesListView.EditStandardEventTemplate(standardEventTemplate);
        }

        private void EditStandardEventTemplate(BusinessObjectSelection selection)
        {
            StandardEventTemplate selectedStandardEventTemplate = (StandardEventTemplate)selection[0];
            // The template is fetched again by ID instead of being edited from the list's
            // instance; a null result means nothing is opened.
            StandardEventTemplate freshStandardEventTemplate = 
                mFetcher.FetchStandardEventTemplate(selectedStandardEventTemplate.ID);
            if (freshStandardEventTemplate != null)
            {
                StandardEventTemplate clone = freshStandardEventTemplate.Clone();
                mStandardEventTemplatesListView.EditStandardEventTemplate(clone);
            }
        }

        private void DeleteStandardEventTemplates(BusinessObjectSelection selection)
        {
            if (mStandardEventTemplatesListView.PromptForDeleteConfirmation())
            {
                // Bindings are suspended for the whole loop and resumed once, after the last save.
                mStandardEventTemplatesListView.SuspendBindings();
                foreach (StandardEventTemplate standardEventTemplate in selection)
                {
                    // Each selected template is cloned, and the clone is marked deleted and saved,
                    // so Delete is never called on the instance held in the selection.
                    StandardEventTemplate clone = standardEventTemplate.Clone();
                    clone.Delete();
                    mSaveHelper.SaveBusinessObject(clone);
                }
                mStandardEventTemplatesListView.ResumeBindings();
            }
        }
    }
}
