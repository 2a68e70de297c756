/*
 * Adds team members to a stage of an occurrence incident, edits their notes, and removes them.
 * Each public method has an overload that passes save = false, which edits the selected objects in
 * place. With save = true, the parent incident is cloned and the matching stage is looked up in
 * the clone by ID. The changes go there, and the clone is saved through the injected helper or the
 * incident's own Save. In every method the stage and incident are found from the first item in the
 * selection.
 */
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.Notes;
using OblaVo.Bacchus.Common.Windows.Selection;
using Csla;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
  public class TeamMembersCommandHelper
  {
    private BusinessObjectSaveHelper mSaveHelper;

    #region Constructors

    public TeamMembersCommandHelper()
    {

    }

    public TeamMembersCommandHelper(
      BusinessObjectSaveHelper saveHelper)
    {
      mSaveHelper = saveHelper;
    }

    #endregion

    #region Functions

    public void AddTeamMember(IWin32Window parentWindow, BusinessObjectSelection selection)
    {
      AddTeamMember(parentWindow, selection, false);
    }

    public void AddTeamMember(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
    {
      // Expects the first selected item to be a stage whose parent collection belongs to an
      // OccurrenceIncident.
      OccurrenceIncidentStage stage = selection[0] as OccurrenceIncidentStage;
      OccurrenceIncident parent = stage.ParentCollection.Parent as OccurrenceIncident;
      OccurrenceIncident incidentToEdit = save ? parent.Clone() : parent;
      // Looking the stage up by ID maps the selected stage onto the incident being edited, which
      // is the clone when saving.
      OccurrenceIncidentStage stageToEdit = incidentToEdit.Stages.ItemByID(stage.ID);

      SelectResult selectResult = SelectItemForm.SelectItem(parentWindow, "Person", true);

      // A null result adds nobody, but a requested save still runs.
      if (selectResult != null)
      {
        foreach (SelectedItem item in selectResult.SelectedItems)
        {
          // A person already on the stage is skipped, so picking someone twice adds them once;
          // each new member takes its ID and name from the picked item and its department text
          // from the ROPerson held in the item's Object.
          if (stageToEdit.TeamMembers.ItemByPersonID(item.ItemId) == null)
          {
            TeamMember newTeamMember = stageToEdit.TeamMembers.AddNewTeamMember();
            newTeamMember.PersonID = item.ItemId;
            newTeamMember.PersonName = item.ItemName;
            newTeamMember.DepartmentOrganisation = ((ROPerson)item.Object).DepartmentOrganisationDescription;
          }
        }
      }
      if (save)
      {
        SaveIncident(incidentToEdit);
      }
    }

    public void EditTeamMember(IWin32Window parentWindow, BusinessObjectSelection selection)
    {
      EditTeamMember(parentWindow, selection, false);
    }

    public void EditTeamMember(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
    {
      TeamMember teamMember = selection[0] as TeamMember;
      OccurrenceIncidentStage stage = teamMember.ParentCollection.Parent as OccurrenceIncidentStage;
      OccurrenceIncident parent = stage.GetParentIncident();
      OccurrenceIncident incidentToEdit = save ? parent.Clone() : parent;
      OccurrenceIncidentStage stageToEdit = incidentToEdit.Stages.ItemByID(stage.ID);

      foreach (TeamMember member in selection)
      {
        // Each selected member is matched by person ID in the stage being edited, so when saving,
        // the note is written into the clone.
        TeamMember memberToEdit = stageToEdit.TeamMembers.ItemByPersonID(member.PersonID);

        using (EditNoteDialog dialog = new EditNoteDialog())
        {
          dialog.PromptText = Strings.SEditTeamMemberDialogPromptText;
          // Empty notes are accepted, so a note can be cleared; the dialog starts from the
          // member's current note and shows the member's name in its title.
          dialog.AllowEmptyNote = true;
          dialog.Response = memberToEdit.Note;
          dialog.Text = string.Format(Strings.SEditTeamMemberDialogTitle, member.PersonName);
          // Cancelling one dialog only skips that member; the remaining members are still offered,
          // and the save still follows.
          if (dialog.ShowDialog(parentWindow) == DialogResult.OK)
          {
            memberToEdit.Note = dialog.Response;
          }
        }
      }
      if (save)
      {
        SaveIncident(incidentToEdit);
      }
    }

    public void RemoveTeamMember(IWin32Window parentWindow, BusinessObjectSelection selection)
    {
      RemoveTeamMember(parentWindow, selection, false);
    }

    public void RemoveTeamMember(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
    {
      // Confirmation comes before any lookup, so a declined prompt returns without touching the
      // incident.
      using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SRemoveTeamMembersDialogTitle,
        Strings.SRemoveTeamMembersLabel))
      {
        if (prompt.ShowDialog(parentWindow) != DialogResult.OK)
        {
          return;
        }
      }

      TeamMember member = selection[0] as TeamMember;
      OccurrenceIncidentStage stage = member.ParentCollection.Parent as OccurrenceIncidentStage;
      OccurrenceIncident parent = stage.GetParentIncident();
      OccurrenceIncident incidentToEdit = save ? parent.Clone() : parent;
      OccurrenceIncidentStage stageToEdit = incidentToEdit.Stages.ItemByID(stage.ID);

      foreach (TeamMember teamMember in selection)
      {
        stageToEdit.TeamMembers.Remove(teamMember);
      }
      if (save)
      {
        SaveIncident(incidentToEdit);
      }
    }

    /// <summary>
    /// Uses the injected save helper when there is one; otherwise the incident saves itself.
    /// </summary>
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
