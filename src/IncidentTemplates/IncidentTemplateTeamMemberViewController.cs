using System;
using System.Windows.Forms;

using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.Notes;
using OblaVo.Bacchus.Common.Windows.Selection;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates;
using OblaVo.Bacchus.Windows.Occurrences.StageData;

using OblaVo.CSLAUtils.ReferenceListCache;

using Csla;
using Csla.Core;


namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
  {
  /// <summary>
  /// Controller for the team member list of an incident template stage. It binds the stage's
  /// TeamMembers collection to its view, adds people picked in a selection dialog, edits their
  /// notes, and removes them after confirmation.
  /// </summary>
  public class IncidentTemplateTeamMemberViewController : AppControllerBase, ISupportsStageDataView
    {
    IncidentTemplateTeamMemberView mView;

    StageChildDataViewController 
      mParentController;

    PersonLookupList mPersonList;

    OccurrenceIncidentTemplateStage 
      mTemplateStage;

    public IncidentTemplateTeamMemberViewController(StageChildDataViewController parentController)
      {
      mView = new IncidentTemplateTeamMemberView();
      mView.Controller = this;

      mParentController = parentController;
      }

    #region Implement ISupportsStageDetail

    public StageDisplayOptions AssociatedDisplayValue
      {
      get { return StageDisplayOptions.EditTeamMembers; }
      }
    #endregion

    #region Implement ISupportsAdd

    /// <summary>
    /// Provides an overridable property to set the view.
    /// </summary>
    public override AppViewBase View
      {
      get { return mView; }
      }

    /// <summary>
    /// Provides the name to display for the view.
    /// </summary>
    public string DisplayName
      {
      get { return Strings.STeamMembersViewHeader; }
      }

    /// <summary>
    /// Provides a value indicating whether the system should show additional 
    /// display options for a parent collection. This value should be used 
    /// when there is no AssociatedDisplayOption associated with this class.
    /// </summary>
    public bool OverrideDisplayOptions
      {
      // This is true only while a stage is bound and it has at least one team member. Before
      // binding, or after deactivation clears the stage, it is false.
      get { return (mTemplateStage != null && mTemplateStage.TeamMembers.Count > 0); }
      }

    /// <summary>
    /// Gives access to the edit methods in this class.
    /// </summary>
    public void AddItem(object additionalData)
      {
      // Bindings are suspended while the collection changes and resumed in finally, so an
      // exception in the selection dialog cannot leave the view with bindings off.
      mView.SuspendBindings();
      try
        {
        AddTeamMember();
        }
      finally
        {
        mView.ResumeBindings();
        }
        
      // Runs only after bindings resume. If AddTeamMember throws, visibility is not refreshed.
      mParentController.SetViewVisibility(null);
      }

    /// <summary>
    /// Adds or removes handlers based on the value of makeActive.
    /// </summary>
    /// <param name="makeActive"></param>
    public override void ActivateCore(bool makeActive)
      {
      View.Activate(makeActive);

      // The person list is loaded on activation before anything uses it. EditTeamMember
      // dereferences mPersonList, so an edit before the first activation would fail.
      if (makeActive)
        SetPersonList();
      else
        TemplateStage = null;

      base.ActivateCore(makeActive);
      }

    /// <summary>
    /// Sets the data source for the edit controls.
    /// </summary>
    void SetPersonList()
      {
      mPersonList =
        (PersonLookupList)ReferenceListCache.Instance.GetList("Person");

      mView.SetPersonList(mPersonList);
      }
    #endregion

    internal OccurrenceIncidentTemplateStage TemplateStage
      {
      get { return mTemplateStage; }

      set
        {
        mTemplateStage = value;

        // A null stage unbinds the view instead of binding an empty list.
        if (mTemplateStage != null)
          mView.BindList(mTemplateStage.TeamMembers);
        else
          mView.UnbindList();
        }
      }

    #region Implement ICommandTarget

    /// <summary>
    /// Provides the overridable method to execute a command.
    /// </summary>
    /// <param name="command"></param>
    /// <param name="selection"></param>
    public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
      {
      mView.SuspendBindings();
      try
        {
        switch (command.ID)
          {
          case CommandLogicID.AddTeamMember:
            AddTeamMember();
            break;

          case CommandLogicID.EditTeamMember:
            // Only the first selected item is edited. UpdateCommand enables this command only when
            // exactly one item is selected.
            EditTeamMember((OccurrenceIncidentTemplateTeamMember)selection[0]);
            break;

          case CommandLogicID.DeleteTeamMember:
            DeleteTeamMembers(selection);
            // DeleteTeamMembers already refreshes visibility after a confirmed removal. This call
            // also runs when the user cancels, so visibility is refreshed either way.
            mParentController.SetViewVisibility(null);
            break;
          }
        }
      finally
        {
        mView.ResumeBindings();
        }
      }

    /// <summary>
    /// Updates the status of a command.
    /// </summary>
    /// <param name="command"></param>
    /// <param name="selection"></param>
    public override void UpdateCommand(Command command, BusinessObjectSelection selection)
      {
      switch (command.ID)
        {
        case CommandLogicID.EditTeamMember:
          command.Enabled = (selection.Count == 1);
          break;

        case CommandLogicID.DeleteTeamMember:
          command.Enabled = (selection.Count > 0);
          break;
        }
      }
    #endregion

    #region Add, edit and delete methods

    /// <summary>
    /// Adds the people picked by the user as team members.
    /// </summary>
    void AddTeamMember()
      {
      SelectResult result =
        SelectItemForm.SelectItem(mView, "Person", true);

      // A null result means the selection was cancelled, and nothing is added. Every selected
      // person is added in turn. The selection dialog is opened with multiple selection allowed.
      if (result != null)
        {
        foreach (SelectedItem selectedItem in result.SelectedItems)
          {
          // Requires a bound stage. mTemplateStage is null before binding and after deactivation.
          mTemplateStage.TeamMembers.AddNewOccurrenceIncidentTemplateTeamMember(selectedItem.ItemId);
          }
        }
      }

    /// <summary>
    /// Shows a dialog to edit a team member.
    /// </summary>
    /// <param name="teamMember"></param>
    void EditTeamMember(OccurrenceIncidentTemplateTeamMember teamMember)
      {
      PersonLookup person = mPersonList.ROPersonByID(teamMember.PersonID);

      // A team member whose person is not in the cached lookup list is silently skipped, because
      // the dialog title needs the person's name.
      if (person == null)
        return;

      using (EditNoteDialog dialog = new EditNoteDialog())
        {
        dialog.PromptText = Strings.SEditTeamMemberDialogPromptText;
        // An empty note is accepted, so confirming with a blank response clears the existing note.
        dialog.AllowEmptyNote = true;
        dialog.Response = teamMember.Note;
        dialog.Text = 
          String.Format(Strings.SEditTeamMemberDialogTitle, person.FullName);

        // The note is written only on OK. Cancelling leaves it unchanged.
        if (dialog.ShowDialog(mView) == DialogResult.OK)
          teamMember.Note = dialog.Response;
        }
      }

    /// <summary>
    /// Removes the selected team members.
    /// </summary>
    /// <param name="selection"></param>
    void DeleteTeamMembers(BusinessObjectSelection selection)
      {
      using (ConfirmDeletePrompt dialog =
             new ConfirmDeletePrompt(Strings.SRemoveTeamMembersDialogTitle,
                                     Strings.SRemoveTeamMembersLabel))
        {
        if (dialog.ShowDialog(mView) != DialogResult.OK)
          return;
        }

      // Removal happens only after confirmation. Closing the dialog any other way returns before
      // anything is removed.
      foreach (OccurrenceIncidentTemplateTeamMember item in selection)
        mTemplateStage.TeamMembers.Remove(item);

      mParentController.SetViewVisibility(null);
      }
    #endregion
    }
  }
