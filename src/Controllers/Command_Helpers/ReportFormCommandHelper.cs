/*
 * Archives, reinstates or deletes the report forms in a selection and persists each change through
 * the save helper passed in. Each form is cloned and has its assigned types loaded before it is
 * changed, so the saved copy carries those types and the selected object itself is not modified.
 * Archive and delete ask for confirmation first; reinstate does not.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
  public class ReportFormCommandHelper
  {
    public void ArchiveReportForms(System.Windows.Forms.IWin32Window parent,
      BusinessObjectSelection selection, OblaVo.Bacchus.BusinessObjects.Core.IBusinessObjectSaveHelper helper)
    {
      using (var prompt = new ArchiveFormPrompt())
      {
        // Only Cancel aborts; any other result goes on to archive every selected form.
        if (System.Windows.Forms.DialogResult.Cancel == prompt.ShowDialog(parent))
        {
          return;
        }
      }

      ReportForm reportFormToEdit;
      foreach (ReportForm form in selection)
      {
        reportFormToEdit = form.Clone();
        reportFormToEdit.LoadAssignedTypes();

        reportFormToEdit.Archived = true;
        // Archiving also deactivates the form; reinstating clears Archived but does not touch
        // IsActive.
        reportFormToEdit.IsActive = false;
        helper.SaveBusinessObject(reportFormToEdit);
      }
    }

    public void ReInstateReportForms(System.Windows.Forms.IWin32Window parent,
      BusinessObjectSelection selection, OblaVo.Bacchus.BusinessObjects.Core.IBusinessObjectSaveHelper helper)
    {
      ReportForm reportFormToEdit;
      foreach (ReportForm form in selection)
      {
        reportFormToEdit = form.Clone();
        reportFormToEdit.LoadAssignedTypes();

        reportFormToEdit.Archived = false;
        helper.SaveBusinessObject(reportFormToEdit);
      }
    }

    public void DeleteReportForms(System.Windows.Forms.IWin32Window parent,
      BusinessObjectSelection selection, OblaVo.Bacchus.BusinessObjects.Core.IBusinessObjectSaveHelper helper)
    {
      // Checked before the prompt so the prompt can be told whether any selected form is in use;
      // the scan stops at the first form with occurrences.
      bool hasOccurrences = false;
      foreach (ReportForm form in selection)
      {
        if (ReportForm.HasOccurrences(form.ID))
        {
          hasOccurrences = true;
          break;
        }
      }
      using (DeleteFormPrompt prompt = new DeleteFormPrompt(hasOccurrences))
      {
        if (System.Windows.Forms.DialogResult.Cancel == prompt.ShowDialog(parent))
        {
          return;
        }
      }

      ReportForm formToEdit;
      // Walks the selection backwards and skips items that are not ReportForm. A form with
      // occurrences is archived and deactivated instead of deleted, so a selection of one used and
      // one unused form ends with one archived and one deleted.
      for (int i = selection.Count - 1; i > -1; i--)
      {
        ReportForm form = selection[i] as ReportForm;
        if (form != null)
        {
          formToEdit = form.Clone();
          formToEdit.LoadAssignedTypes();
          if (ReportForm.HasOccurrences(formToEdit.ID))
          {
            formToEdit.Archived = true;
            formToEdit.IsActive = false;
            helper.SaveBusinessObject(formToEdit);
          }
          else
          {
            formToEdit.Delete();
            helper.SaveBusinessObject(formToEdit);
          }
        }
      }      
    }
  }
}
