/*
 * Adds and removes classification items on occurrence incidents in response to UI commands. The
 * shorter overloads pass a null finding and save = false, so by default edits go straight into the
 * selected incident objects and nothing is persisted. With save = true, the work is done on a
 * clone of the incident, and the clone is then stored through SaveIncident. SaveIncident uses the
 * injected save helper when there is one and otherwise calls the incident's own Save.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
  public class IncidentClassificationCommandHelper
  {
    private const string CIncidentDetailsFormName = "Incidents.IncidentDetailsForm";

    /// <summary>
    /// Optional; the parameterless constructor leaves it null, and SaveIncident then falls back to
    /// the incident's Save.
    /// </summary>
    private BusinessObjectSaveHelper mSaveHelper;

    #region Constructors

    public IncidentClassificationCommandHelper()
    {

    }

    public IncidentClassificationCommandHelper(
      BusinessObjectSaveHelper saveHelper)
    {
      mSaveHelper = saveHelper;
    }

    #endregion

    #region Functions

    public void AddClassifications(IWin32Window parent, BusinessObjectSelection selection, string keywordText, int listTypeID)
    {
      AddClassifications(parent, selection, keywordText, listTypeID, null);
    }
    public void AddClassifications(IWin32Window parent, BusinessObjectSelection selection, string keywordText,
      int listTypeID, OccurrenceIncidentFinding finding)
    {
      AddClassifications(parent, selection, keywordText, listTypeID, finding, false);
    }

    /// <summary>
    /// Runs the classification picker once per selected incident, so a selection of three incidents
    /// shows three dialogs; every item returned is added with the given finding, which is null when
    /// called through the shorter overloads.
    /// </summary>
    public void AddClassifications(IWin32Window parent, BusinessObjectSelection selection, string keywordText, 
      int listTypeID, OccurrenceIncidentFinding finding, bool save)
    {
      foreach(OccurrenceIncident incident in selection)
      {
        // Cloning when saving leaves the on-screen incident untouched while the copy is edited and
        // saved.
        var incidentToEdit = save ? incident.Clone() : incident;
        List<ClassificationItem> result = AddEditIncidentClassificationDialog.SelectClassifications(
          parent, listTypeID, keywordText, incidentToEdit.ReportTypeID);
        // A null result adds nothing, but a requested save still follows.
        if (result != null)
          result.ForEach(item => incidentToEdit.Classifications.AddNewOccurrenceIncidentClassification(item, finding));
        if (save)
        {
          SaveIncident(incidentToEdit);
        }
      }
    }

    public void DeleteClassifications(IWin32Window parent, BusinessObjectSelection selection)
    {
      DeleteClassifications(parent, selection, false);
    }

    /// <summary>
    /// The parent incident is taken from the first selected classification only, and all selected
    /// items are removed from that one incident.
    /// </summary>
    public void DeleteClassifications(IWin32Window parent, BusinessObjectSelection selection, bool save)
    {
      var incidentToEdit = save ? (selection[0] as OccurrenceIncidentClassification).GetParentIncident().Clone() : 
        (selection[0] as OccurrenceIncidentClassification).GetParentIncident();
      // Confirmation is asked before anything is removed; any result other than OK returns with
      // the incident unchanged.
      using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SDeleteClassificationDialogTitle,
        Strings.SDeleteIncidentClassificationLabel))
      {
        if (prompt.ShowDialog(parent) != DialogResult.OK)
        {
          return;
        }
      }
      
      foreach(OccurrenceIncidentClassification classification in selection)
      {
        incidentToEdit.Classifications.Remove(classification);
      }
      
      if (save)
      {
        SaveIncident(incidentToEdit);
      }

    }

    private void SaveIncident(OccurrenceIncident incident)
    {
      if (mSaveHelper != null)
      {
        mSaveHelper.SaveBusinessObject(incident);
      }
      else
      {
        incident.Save();
      }
    }

    #endregion
  }
}
