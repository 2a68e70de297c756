using System;
using System.Drawing;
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
using OblaVo.Bacchus.Windows.Occurrences.StageData;

using OblaVo.CSLAUtils.ReferenceListCache;

using Csla;
using Csla.Core;


namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
  {
  /// <summary>
  /// Controller for the action list of an incident template stage. It binds the stage's Actions
  /// collection, adds and edits actions through a validating dialog, and deletes them after
  /// confirmation.
  /// </summary>
  public class IncidentTemplateActionViewController : AppControllerBase, ISupportsStageDataView
    {
    IncidentTemplateActionView mView;


    StageChildDataViewController 
      mParentController;

    OccurrenceIncidentTemplateStage 
      mTemplateStage;

    OccurrenceIncidentTemplateAction 
      mEditAction;

    AddEditIncidentTemplateActionDialog
      mActionDialog;

    bool mEditApplied;

    public IncidentTemplateActionViewController(StageChildDataViewController parentController)
      {
      mView = new IncidentTemplateActionView();
      mView.Controller = this;

      mParentController = parentController;
      }

    #region Implement ISupportsStageDetail

    public StageDisplayOptions AssociatedDisplayValue
      {
      get { return StageDisplayOptions.EditActions; }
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
      get { return Strings.SActionsViewHeader; }
      }

    /// <summary>
    /// Provides a value indicating whether the system should show additional 
    /// display options for a parent collection. This value should be used 
    /// when there is no AssociatedDisplayOption associated with this class.
    /// </summary>
    public bool OverrideDisplayOptions
      {
      // This is true only while a stage is bound and it has at least one action.
      get { return (mTemplateStage != null && mTemplateStage.Actions.Count > 0); }
      }

    /// <summary>
    /// Gives access to the edit methods in this class.
    /// </summary>
    public void AddItem(object additionalData)
      {
      mView.SuspendBindings();
      try
        {
        AddAction();
        }
      finally
        {
        // Unlike the team member controller, visibility is refreshed inside finally, so it also
        // runs when adding throws.
        mView.ResumeBindings();
        mParentController.SetViewVisibility(null);
        }
      }

    /// <summary>
    /// Adds or removes handlers based on the value of makeActive.
    /// </summary>
    /// <param name="makeActive"></param>
    public override void ActivateCore(bool makeActive)
      {
      View.Activate(makeActive);

      // Deactivation clears the stage and unbinds the view's list.
      if (makeActive)
        SetOwnerList();
      else
        TemplateStage = null;

      base.ActivateCore(makeActive);
      }

    /// <summary>
    /// Sets the data source for the edit controls.
    /// </summary>
    void SetOwnerList()
      {
      mView.SetOwnerList(ReferenceListCache.Instance.GetList("Person"));
      }
    #endregion

    internal OccurrenceIncidentTemplateStage TemplateStage
      {
      get { return mTemplateStage; }

      set
        {
        mTemplateStage = value;

        if (mTemplateStage != null)
          mView.BindList(mTemplateStage.Actions);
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
          case CommandLogicID.AddIncidentTemplateAction:
            AddAction();
            break;

          case CommandLogicID.EditIncidentTemplateAction:
            EditAction((OccurrenceIncidentTemplateAction)selection[0]);
            break;

          case CommandLogicID.DeleteIncidentTemplateAction:
            DeleteActions(selection);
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
        case CommandLogicID.EditIncidentTemplateAction:
          command.Enabled = (selection.Count == 1);
          break;

        case CommandLogicID.DeleteIncidentTemplateAction:
          command.Enabled = (selection.Count > 0);
          break;
        }
      }
    #endregion

    #region Add and edit methods

    /// <summary>
    /// Adds one action with the option of assigning a responsible person.
    /// </summary>
    void AddAction()
      {
      // The new action is added to the collection before the dialog opens. Cancelling the dialog
      // calls CancelEdit on it and then removes it from Actions.
      OccurrenceIncidentTemplateAction action =
        mTemplateStage.Actions.AddNewOccurrenceIncidentTemplateAction();

      mEditApplied = false;
      EditAction(action);
      if (!mEditApplied)
        mTemplateStage.Actions.Remove(action);
      }

    /// <summary>
    /// Shows a dialog to edit the selected action.
    /// </summary>
    /// <param name="action"></param>
    void EditAction(OccurrenceIncidentTemplateAction action)
      {
      // These fields are kept so the DialogClosing handler can reach the action and the dialog
      // being edited. They hold only one edit at a time.
      mEditAction = action;
      // BeginEdit takes a snapshot of the action, so the dialog can change it through bindings and
      // CancelEdit can restore it.
      mEditAction.BeginEdit();

      bool popupResult;

      using (mActionDialog = new AddEditIncidentTemplateActionDialog())
        {
        mActionDialog.Icon = mView.ParentForm.Icon;

        mActionDialog.DialogClosing += DialogClosing;

        mActionDialog.SetOwnerList(ReferenceListCache.Instance.GetList("Person"));
        mActionDialog.BindAction(mEditAction);

        popupResult = (mActionDialog.ShowDialog(mView) == DialogResult.OK);

        // The dialog is unbound before ApplyEdit or CancelEdit, so the bindings are detached
        // before the edit level of the action changes.
        mActionDialog.UnbindAction();

        if (popupResult)
          mEditAction.ApplyEdit();
        else
          mEditAction.CancelEdit();
        mEditApplied = popupResult;

        // The handler is detached before the dialog is disposed. If ShowDialog throws, this line
        // and the edit completion above are both skipped.
        mActionDialog.DialogClosing -= DialogClosing;
        }
      }

    void DialogClosing(object sender, DialogClosingEventArgs e)
      {
      // Only an OK close is validated. Other results close without checks, and the edit is then
      // cancelled.
      if (e.Result == DialogResult.OK)
        {
        // The target date duration is read from the dialog before the rules run, so they check the
        // value the user entered.
        mEditAction.TargetDateDuration = mActionDialog.GetTargetDateDuration();
        mEditAction.CheckAllRules();
        if (!mEditAction.IsValid)
          {
          mActionDialog.ShowBrokenRules(mEditAction);
          // Cancelling keeps the dialog open with the broken rules shown, so OK cannot close it
          // while the action is invalid.
          e.Cancel = true;
          }
        }
      }

    /// <summary>
    /// Deletes the selected actions.
    /// </summary>
    /// <param name="selection"></param>
    void DeleteActions(BusinessObjectSelection selection)
      {
      // The template is reached through the parent collection's parent. When it has at least one
      // ownership entry, the prompt uses the longer message, formatted with a line break.
      string message = (((OccurrenceIncidentTemplate)(object)mTemplateStage.ParentCollection.Parent).Ownership.Count > 0) ?
        String.Format(Strings.SDeleteActionWithOwnersLabel, Environment.NewLine) : 
        Strings.SDeleteActionLabel;

      using (ConfirmDeletePrompt dialog =
             new ConfirmDeletePrompt(Strings.SDeleteActionDialogTitle, message))
        {
        if (dialog.ShowDialog(mView) != DialogResult.OK)
          return;
        }

      // Actions are removed only after confirmation.
      foreach (OccurrenceIncidentTemplateAction item in selection)
        mTemplateStage.Actions.Remove(item);

      mParentController.SetViewVisibility(null);
      }
    #endregion
    }
  }
