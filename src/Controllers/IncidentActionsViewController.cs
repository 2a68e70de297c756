/*
 * Controls the actions panel of an incident stage. It creates its view lazily, holds the current
 * stage, and routes the add, edit, delete and close action commands to an actions command helper.
 * Work on the view runs between SuspendBindings and ResumeBindings, and the resume sits in
 * finally, so bindings come back even when a helper throws. After changes it tells the parent
 * stage controller through SetViewVisibility or OnActionsUpdated. The View property must be read
 * before Stage, AddItem or commands touch mView.
 */
using system = System;
using controller = OblaVo.Bacchus.Common.Windows.Core;
using occurrences = OblaVo.Bacchus.BusinessObjects.Occurrences;
using command_logic = OblaVo.Bacchus.CommandsCore;
using ui = OblaVo.Bacchus.Common.UI;
using common = OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Common;


namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class IncidentActionsViewController : controller.AppControllerBase, StageData.ISupportsStageDataView
    {

        private OblaVo.Bacchus.Windows.Occurrences.Views.IncidentActionView mView;
        private Controllers.Command_Helpers.ActionsCommandHelper mActionsHelper;
        private IncidentStageChildDataController mParentController;
        private occurrences.OccurrenceIncidentStage mStage;

        public IncidentActionsViewController(StageData.StageChildDataViewController parentController) 
        {
            mActionsHelper = new Command_Helpers.ActionsCommandHelper(); ;
            // The parent is cast to IncidentStageChildDataController, so any other
            // StageChildDataViewController subtype throws InvalidCastException here.
            mParentController = (IncidentStageChildDataController)parentController;
        }

        #region ISupportsStageDataView Members

        public occurrences.StageDisplayOptions AssociatedDisplayValue
        {
            get { return occurrences.StageDisplayOptions.sdoActions; }
        }

        #endregion

        #region AppControllerBase Properties

        public override controller.AppViewBase View
        {
            get
            {
                // The view is created on first access and reused afterwards, and it gets a back
                // reference to this controller.
                if (mView == null)
                {
                    mView = new Windows.Occurrences.Views.IncidentActionView();
                    mView.Controller = this;
                }
                return mView;
            }
        }

        public string DisplayName
        {
            get { return Strings.SActionsViewHeader; }
        }

        public bool OverrideDisplayOptions
        {
            get
            {
                // False when no stage is set or the stage has no actions. For example, a stage
                // with two actions gives true.
                return (mStage != null) && (mStage.Actions.Count > 0);
            }
        }

        /// <summary>
        /// Adds an action to the current stage by wrapping that stage alone in a selection. It then
        /// has the parent recompute view visibility, passing null.
        /// </summary>
        public void AddItem(object additionalData)
        {
            mView.SuspendBindings();
            try
            {
                ui.BusinessObjectSelection selection = new ui.BusinessObjectSelection();
                selection.Add(mStage);
                AddAction(selection);
            }
            finally
            {
                mView.ResumeBindings();
                // This runs in finally, so visibility is recalculated even if adding throws.
                mParentController.SetViewVisibility(null);
            }
        }
        #endregion

        /// <summary>
        /// The view switches first and the base class last. Deactivating clears the stage here and
        /// on the view.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            View.ActivateCore(makeActive);

            if (!makeActive)
            {
                this.Stage = null;
            }

            base.ActivateCore(makeActive);
        }

        #region Internal methods

        /// <summary>
        /// The setter pushes the same value to the view, so the controller and the view always
        /// refer to the same stage.
        /// </summary>
        internal occurrences.OccurrenceIncidentStage Stage
        {
            get
            {
                return mStage;
            }

            set
            {
                mStage = value;
                mView.Stage = value;
            }
        }

        /// <summary>
        /// Finds the person in the cached Person reference list and returns the full name. It
        /// returns an empty string when the list or the person is absent.
        /// </summary>
        internal string GetOwnerDisplayValue(int personID)
        {
            PersonLookupList personList =
                (PersonLookupList)OblaVo.CSLAUtils.ReferenceListCache.ReferenceListCache.Instance.GetList("Person");

            if (personList != null)
            {
                common.ROPerson actionOwner = personList.ROPersonByID(personID);
                if (actionOwner != null)
                {
                    return actionOwner.FullName;
                }
            }

            return string.Empty;
        }

        #endregion

        #region Command Handling

        public override void ExecuteCommand(command_logic.Command command, ui.BusinessObjectSelection selection)
        {
            mView.SuspendBindings();
            try
            {
                // Keeps only the selected objects that this command's registered logic accepts.
                ui.BusinessObjectSelection validSelection =
                    ui.BusinessObjectSelection.CollectValidSelection(
                        selection,
                        command_logic.CommandLogicStore.Instance.GetCommandLogic(command.ID));

                switch (command.ID)
                {
                    case CommandLogicID.COL_AddAction:
                        {
                            AddAction(validSelection);
                            mParentController.OnActionsUpdated();
                        }
                        break;
                    case CommandLogicID.COL_EditAction:
                        {
                            mActionsHelper.EditAction(mView, selection);
                        }
                        break;
                    case CommandLogicID.COL_DeleteAction:
                        {
                            mActionsHelper.DeleteActions(mView, validSelection);
                            // Deleting can leave the stage with no actions, so visibility is
                            // recomputed before the parent is notified.
                            mParentController.SetViewVisibility(null);
                            mParentController.OnActionsUpdated();
                        }
                        break;
                    case CommandLogicID.COL_CloseAction:
                        {
                            mActionsHelper.CloseActions(mView, validSelection, false);
                        }
                        break;
                    // Other command IDs do nothing, but the bindings are still resumed.
                    default:
                        {
                           break;
                        }
                }
            }
            finally
            {
                mView.ResumeBindings();
            }
        }

        /// <summary>
        /// Add and delete need at least one valid item, close needs exactly one valid item, and
        /// edit needs exactly one selected item of any kind. For example, two valid actions enable
        /// delete but disable close. Unlisted commands keep their current Enabled state.
        /// </summary>
        public override void UpdateCommand(command_logic.Command command, ui.BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case command_logic.CommandLogicID.COL_AddAction:
                case command_logic.CommandLogicID.COL_DeleteAction:
                    ui.BusinessObjectSelection validSelection = ui.BusinessObjectSelection.CollectValidSelection(selection, command_logic.CommandLogicStore.Instance.GetCommandLogic(command.ID), true);
                    command.Enabled = (validSelection.Count > 0); 
                    break;
                case command_logic.CommandLogicID.COL_CloseAction:
                    ui.BusinessObjectSelection validUpdateSelection = ui.BusinessObjectSelection.CollectValidSelection(selection, command_logic.CommandLogicStore.Instance.GetCommandLogic(command.ID), true);
                    command.Enabled = (validUpdateSelection.Count == 1); 
                    break;
                case command_logic.CommandLogicID.COL_EditAction:
                    command.Enabled = selection.Count == 1;
                    break;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both AddItem and the add command add actions through here.
        /// </summary>
        private void AddAction(ui.BusinessObjectSelection validSelection)
        {
            mActionsHelper.AddAction(mView, validSelection);
        }

        public void UpdateAllCommands()
        {
            mView.CommandManager.UpdateAllCommands();
        }

        #endregion 

    }
}
