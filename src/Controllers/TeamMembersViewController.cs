using System;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.StageData;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.CSLAUtils.ReferenceListCache;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	/// <summary>
	/// Stage 1 Team Members Controller class
	/// </summary>
	public class TeamMembersViewController : AppControllerBase, ISupportsStageDataView
	{
		/// <summary>
		/// Created lazily by View. AddItem, ExecuteCommand, UpdateAllCommands and the Stage setter
		/// use this field directly, so View must be read first.
		/// </summary>
		IncidentTeamMembersView mView;

		TeamMembersCommandHelper mTeamMembersHelper;
		StageChildDataViewController mParentController;

		OccurrenceIncidentStage mStage;

		/// <summary>
		/// Initialises a new instance of TemmMembersViewController
		/// </summary>
		/// <param name="controller"></param>
		public TeamMembersViewController(StageChildDataViewController controller)
		{
			mTeamMembersHelper = new TeamMembersCommandHelper();
			mParentController = controller;
		}
		#region ISupportsStageDataView Members

		/// <summary>
		/// Returns the view relevant StageDisplayOptions
		/// </summary>
		public StageDisplayOptions AssociatedDisplayValue
		{
			get { return StageDisplayOptions.Team_Members; }
		}

		/// <summary>
		/// Required override, returns the view associated with this controller.
		/// </summary>
		public override AppViewBase View
		{
			get
			{
				if (mView == null)
				{
					mView = new IncidentTeamMembersView();
					mView.Controller = this;
				}
				return mView;
			}
		}

		/// <summary>
		/// Gets the display name
		/// </summary>
		public string DisplayName
		{
			get { return Strings.STeamMembersViewHeader; }
		}

		/// <summary>
		/// Whether should override stage header options
		/// </summary>
		public bool OverrideDisplayOptions
		{
			get
			{
				// False when no stage is loaded. True once the stage has at least one team member.
				return mStage != null ? mStage.TeamMembers.Count > 0 : false;
			}
		}

		/// <summary>
		/// Adds a team member to the current stage.
		/// </summary>
		/// <param name="additionalData"></param>
		public void AddItem(object additionalData)
		{
			// Bindings stay suspended while the member is added and are resumed in finally, so a
			// failed add does not leave the view frozen.
			mView.SuspendBindings();
			try
			{
				BusinessObjectSelection selection = new BusinessObjectSelection();
				// The helper receives a selection holding only the current stage.
				selection.Add(mStage);

				AddTeamMember(selection);
			}
			finally
			{
				mView.ResumeBindings();
				// Runs after bindings resume, and also when the add fails, because the member
				// count may have changed.
				mParentController.SetViewVisibility();
			}
		}
		#endregion

		/// <summary>
		/// Overrides ActivateCore, activates or deactivates the controller and its view
		/// </summary>
		/// <param name="makeActive"></param>
		public override void ActivateCore(bool makeActive)
		{
			// Clearing the stage on deactivation also clears the view's stage, and UpdateCommand
			// then disables every command.
			View.ActivateCore(makeActive);
			if (!makeActive)
				Stage = null;

			base.ActivateCore(makeActive);
		}

		internal OccurrenceIncidentStage Stage
		{
			get { return mStage; }
			// Keeps the view and this controller on the same stage.
			set { mView.Stage = mStage = value; }
		}

		/// <summary>
		/// Returns the department description or the full name from the cached "Person" list, or an
		/// empty string when the list or the person is missing.
		/// </summary>
		internal string GetPersonDisplayValue(int personID, bool departmentColumn)
		{
			PersonLookupList PersonList = (PersonLookupList)ReferenceListCache.Instance.GetList("Person");
			if (PersonList != null)
			{
				ROPerson ThePerson = PersonList.ROPersonByID(personID);
				if (ThePerson != null)
				{
					if (departmentColumn)
						return ThePerson.DepartmentOrganisationDescription;
					else
						return ThePerson.FullName;
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// Executes the given command
		/// </summary>
		/// <param name="command"></param>
		/// <param name="selection"></param>
		public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
		{
			mView.SuspendBindings();
			try
			{
				// obtain the associated command logic
				ICommandLogic CmdLogic = CommandLogicStore.Instance.GetCommandLogic(command.ID);
				// Edit and Remove act only on items valid for the command's logic. Add gets the
				// raw selection.
				BusinessObjectSelection validSelection = BusinessObjectSelection.CollectValidSelection(selection, CmdLogic);
				switch (command.ID)
				{
					case CommandLogicID.Add_Team_Members:
						AddTeamMember(selection);
						break;

					case CommandLogicID.Edit_Team_Members:
						mTeamMembersHelper.EditTeamMember(mView, validSelection);
						break;

					case CommandLogicID.Remove_Team_Members:
						mTeamMembersHelper.RemoveTeamMember(mView, validSelection);
						mParentController.SetViewVisibility();
						break;
				}
			}
			finally
			{
				mView.ResumeBindings();
			}
		}

		/// <summary>
		/// Updates the state of the given command
		/// </summary>
		/// <param name="command"></param>
		/// <param name="selection"></param>
		public override void UpdateCommand(Command command, BusinessObjectSelection selection)
		{
			// disable cmds if Record has been closed
			if (Stage == null || Stage.Closed || Stage.ParentCollection.Parent.Closed)
			{
				command.Enabled = false;
				return;
			}

			// Stage is non-null here, and neither it nor its parent record is closed.
			switch (command.ID)
			{
				case CommandLogicID.Add_Team_Members:
					command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.Occurrence_Add_Team_Member, Stage);
					break;

				case CommandLogicID.Remove_Team_Members:
					// Remove needs at least one valid item. Edit needs exactly one.
					command.Enabled = BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
					break;

				case CommandLogicID.Edit_Team_Members:
					command.Enabled = BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1;
					break;
			}
		}

		void AddTeamMember(BusinessObjectSelection selection)
		{
			mTeamMembersHelper.AddTeamMember(mView, selection);
		}

		/// <summary>
		/// Invokes Update on all commands
		/// </summary>
		public void UpdateAllCommands()
		{
			mView.CommandManager.UpdateAllCommands();
		}
	}
}
