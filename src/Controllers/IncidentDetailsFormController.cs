/*
 * Runs an incident details window. It loads an incident business object and shows one main
 * incidents view plus one occurrence view per occurrence of that incident. Menu commands are
 * enabled from permissions, the selection and the incident's closed state, then passed to command
 * helpers. The base controller calls the overrides here for fetching, creating, cloning,
 * committing, rule checking and activation. OnEditObjectChanged rebuilds the occurrence views
 * whenever the edited object changes. mOccurrenceControllers holds the occurrence views in tab
 * order, while each child's ListIndex points into Incident.Occurrences, and both must be kept in
 * step when views are added or removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Reporting;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Observer;
using OblaVo.Filters.Conditions;
using OblaVo.Utilities;


using DevExpress.XtraBars;

using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	public class IncidentDetailsFormController : BaseDetailsFormController, IObserver
	{
		#region Public Methods
		/// <summary>
		/// Both command helpers are built on the same mSaveHelper as the base controller, so saves
		/// started from either helper share one save path.
		/// </summary>
		public IncidentDetailsFormController(OccurrenceIncidentDetailsForm detailsForm)
		: base(detailsForm)
		{
			mIncidentsHelper = new IncidentsCommandHelper(mSaveHelper);
            mOccurrenceHelper = new OccurrencesCommandHelper(mSaveHelper);
			ParentForm = detailsForm;
		}

		public override UpdateController CreateUpdateController()
		{
			return new OccurrenceIncidentUpdateController(ParentForm);
		}

		protected override string GetRecordTypeName()
		{
			return TokenCustomiser.ResolveTokens(Strings.SIncidentTypeName);
		}
		#endregion



		#region Overridden Members

		/// <summary>
		/// Edits are pushed down in order: base first, then the main incidents view, then each
		/// occurrence view in tab order, so every child's pending input reaches its business object
		/// before a save or rule check.
		/// </summary>
		public override void CommitValues()
		{
			base.CommitValues();
			mIncidentsController.CommitValues();
			foreach (OccurrenceDetailViewController occController in mOccurrenceControllers)
			{
				occController.CommitValues();
			}
		}

		/// <summary>
		/// Follows the same order as CommitValues, so broken rules are gathered from the main view
		/// and from every occurrence view.
		/// </summary>
		public override void ProcessBrokenRules()
		{
			base.ProcessBrokenRules();
			mIncidentsController.ProcessBrokenRules();
			foreach (OccurrenceDetailViewController occController in mOccurrenceControllers)
			{
				occController.ProcessBrokenRules();
			}
		}

		/// <summary>
		/// A rule whose description starts with the key closes the dialog and has the key plus one
		/// following character stripped. With the 30-character key, Remove(0, 31) turns
		/// "AccepetedOccurrenceConcurrency:Text" into "Text" before the base handler shows it.
		/// </summary>
		protected override void HandleConcurrencyError(ConcurrencyErrorEventArgs e)
		{
			if (e.ConcurrencyRule.Description.StartsWith(AcceptedOccurrenceConcurrencyKey))
			{
				e.CloseDialog = true;
				e.ConcurrencyRule.Description = e.ConcurrencyRule.Description.Remove(0, AcceptedOccurrenceConcurrencyKey.Length + 1);
			}
			base.HandleConcurrencyError(e);
		}
	
		private OccurrenceIncidentDetailsForm IncidentDetailsForm
		{
			get
			{
				return mDetailsForm as OccurrenceIncidentDetailsForm;
			}
		}

        /// <summary>
        /// The stored incident is used by the next CloneAndRegister call only, which then clears
        /// it.
        /// </summary>
        public void SetCachedIncident(OccurrenceIncident incident)
        {
            mCachedIncident = incident;
        }

		/// <summary>
		/// The main view always receives the current incident, even null. Registering as observer
		/// sends IsDirty changes to Notification. Occurrence views are rebuilt only when
		/// mBusinessObject is set, and controls are then enabled as read-only if the incident is
		/// closed.
		/// </summary>
		protected override void OnEditObjectChanged()
		{
			mIncidentsController.Incident = Incident;

			if(Incident != null)
			{
				Incident.Register(this);
				if(mBusinessObject != null)
				{
					ReloadOccurrences();
				}
				EnableControls(true);
			}
			DetailsForm.UpdateBusinessObjectStatusIndicator();
		}

        private OccurrenceIncident Incident
        {
            get { return mBusinessObject as OccurrenceIncident; }
            
        }

        /// <summary>
        /// When a cached incident is set, it is reloaded by ID through a list query and the first
        /// row is kept as mPreClonedObject. The original object is returned without cloning, and
        /// the cache is cleared so later calls take the base path.
        /// </summary>
        protected override IBacchusGenericBusinessBase CloneAndRegister(IBacchusGenericBusinessBase origObject)
        {
            if (mCachedIncident != null)
            {
                OccurrenceIncidentsList loadedList = OccurrenceIncidentsList.GetOccurrenceIncidentsList(
                        new SimpleCondition(
                        "OccurrenceIncident.ID",
                        Operator.Equal,
                        mCachedIncident.ID));
                mPreClonedObject = loadedList[0];
                mCachedIncident = null;
                return origObject;

            }
            else
            {
                return base.CloneAndRegister(origObject);
            }
        }


		/// <summary>
		/// Only a copy is sorted, so the order of Incident.Occurrences is left untouched. IndexOf
		/// maps each sorted item back to its list index. Example: list [B "12", A main "15", C "3"]
		/// sorts to [A, C, B] and calls AddOccurrence(1), (2), (0), so tabs follow sorted order
		/// while ListIndex keeps list positions.
		/// </summary>
		internal void ReloadOccurrences()
		{
			ClearOccurrences();
            ArrayList items = new ArrayList(Incident.Occurrences);
            items.Sort(new OccurrenceSorter());
            foreach (Occurrence occurrence in items)
            {
                AddOccurrence(Incident.Occurrences.IndexOf(occurrence));
            }
		}

        /// <summary>
        /// The views are rebuilt after nominating so the new main occurrence moves to the first tab
        /// and its caption gets the main header.
        /// </summary>
        internal void NominateMainOccurrence(int ID)
        {
            Incident.NominateMainOccurrence(ID);
            ReloadOccurrences();
        }

        /// <summary>
        /// While ListIndex values run from 0 to Count-1, passing Count-1 removes the controller
        /// with the highest list index on each pass. The count drops by one each time until no
        /// controllers remain.
        /// </summary>
        internal void ClearOccurrences()
        {
			while(mOccurrenceControllers.Count > 0)
			{
				RemoveOccurrence(mOccurrenceControllers.Count -1);
			}
		}

		/// <summary>
		/// The child is initialised and activated before its view is added to the form. The caption
		/// uses the occurrence number, or the assigned-on-save label when the number is empty, and
		/// appends the main header for the main occurrence. Example: empty number and IsMain gives
		/// label + " " + header.
		/// </summary>
		internal void AddOccurrence(int index)
		{
            OccurrenceDetailViewController occController = new OccurrenceDetailViewController();
            mOccurrenceControllers.Add(occController);
            occController.InitializeAppController();
            occController.ActivateCore(true);
			Occurrence occurrence = Incident.Occurrences[index];
			string caption = string.Format("{0}{1}",
					(string.IsNullOrEmpty(occurrence.Number)) ? Strings.SAssignedOnSaveLabel : occurrence.Number,
					(occurrence.IsMain) ? string.Format(" {0}",Strings.SMainOccurrenceHeader) : string.Empty);
			IncidentDetailsForm.AddOccurrenceView((OccurrenceDetailsView)occController.View, caption);
			occController.ParentForm = ParentForm;
			occController.Occurrence = occurrence;
			occController.ParentForm = ParentForm;
			// ListIndex records the position in Incident.Occurrences; RemoveOccurrence matches on
			// this value, not on tab position.
			occController.ListIndex = index;
		}

		/// <summary>
		/// index is a list position, not a tab position. The loop finds the tab position of the
		/// controller with that ListIndex and decrements every larger ListIndex, so the values stay
		/// contiguous once the occurrence leaves. Example: ListIndexes [2, 0, 1] with index 0 gives
		/// viewIndex 1 and leaves [1, 0]. The view is removed, then the controller is deactivated
		/// and dropped.
		/// </summary>
		internal void RemoveOccurrence(int index)
		{
			int viewIndex = 0;
			for(int i=0;i<mOccurrenceControllers.Count;i++)
			{
                OccurrenceDetailViewController currentController = mOccurrenceControllers[i];
                if (currentController.ListIndex == index)
                {
                    viewIndex = i;
                    continue;
                }

				if(currentController.ListIndex > index)
				{
					--currentController.ListIndex;
				}
			}

            OccurrenceDetailViewController controller2delete = mOccurrenceControllers[viewIndex];
			IncidentDetailsForm.RemoveOccurrenceView(viewIndex);
            controller2delete.Activate(false);
			mOccurrenceControllers.RemoveAt(viewIndex);
		}

		/// <summary>
		/// The two handlers attached here are detached on deactivation and reattached on activation
		/// by ActivateCore.
		/// </summary>
		public override void InitializeAppControllerCore()
		{
			mIncidentsController = new IncidentsViewController();
			mIncidentsController.InitializeAppController();
			mIncidentsController.StageSaveRequired += new StageSaveRequiredHandler(mIncidentsController_StageSaveRequired);
			mIncidentsController.PrintNonConformance += new PrintNonConformanceHandler(mIncidentsController_PrintNonConformance);
			AppControllers.Add(mIncidentsController);
		}

		/// <summary>
		/// Children are switched first, then form wiring is done or undone, and the base runs last.
		/// </summary>
		public override void ActivateCore(bool makeActive)
		{
			mIncidentsController.Activate(makeActive);
            if (mOccurrenceControllers != null)
            {
                foreach (AppControllerBase occController in mOccurrenceControllers)
                {
                    occController.Activate(makeActive);
                }
            }
			

			if(makeActive)
			{
				// The main view is placed on the form and its adapters are rebuilt on every
				// activation, so menus reflect current report types and templates.
				IncidentDetailsForm.AddMainView((IncidentsView)mIncidentsController.View);
                mIncidentsController.ParentForm = IncidentDetailsForm;
				InitialiseListAdapters();
				// The handlers removed on deactivation are added again, once.
				mIncidentsController.StageSaveRequired -= new StageSaveRequiredHandler(mIncidentsController_StageSaveRequired);
				mIncidentsController.StageSaveRequired += new StageSaveRequiredHandler(mIncidentsController_StageSaveRequired);
				mIncidentsController.PrintNonConformance -= new PrintNonConformanceHandler(mIncidentsController_PrintNonConformance);
				mIncidentsController.PrintNonConformance += new PrintNonConformanceHandler(mIncidentsController_PrintNonConformance);
			}
			else
			{
				// Deactivation unbinds the adapters, detaches both handlers and unregisters the
				// observer added in OnEditObjectChanged.
				if(mReportTypesAdapter != null)
				{
					mReportTypesAdapter.DataSource = null;
				}
				if(mTemplatesAdapter != null)
				{
					mTemplatesAdapter.DataSource = null;
				}
				if(mIncidentsController !=null)
				{
					mIncidentsController.StageSaveRequired -= new StageSaveRequiredHandler(mIncidentsController_StageSaveRequired);
					mIncidentsController.PrintNonConformance -= new PrintNonConformanceHandler(mIncidentsController_PrintNonConformance);
				}
				if(Incident != null)
				{
				    Incident.Unregister(this);

				}
			}

			base.ActivateCore(makeActive);

			// The context reaches the main view only on activation, and only when
			// mAdditionalContext is an IncidentDetailsContext.
			if(Context != null)
			{
				if(makeActive)
				{
					mIncidentsController.SetContext(Context);
				}
			}
		}

		/// <summary>
		/// The most-recently-used list, the report types filtered by job role, and the cached
		/// template list are bound to their menus. Each item shows Name and carries ID as its
		/// value. NewOccurrence and ApplyTemplate read these adapters by item index.
		/// </summary>
		private void InitialiseListAdapters()
		{
			((OccurrenceIncidentDetailsForm)DetailsForm).MRUItemAdapter.DataSource = WindowManager.Instance.GetMRUList(typeof(OccurrenceIncident));
	
			mReportTypesAdapter = new BarListItemAdapter(IncidentDetailsForm.NewOccurrenceMenu, IncidentDetailsForm.ReportTypesListItem);
			mReportTypesAdapter.HideMenuIfEmpty = false;
			mReportTypesAdapter.DisplayMember = "Name";
			mReportTypesAdapter.ValueMember = "ID";
            mReportTypesAdapter.DataSource = ReportTypeLookupList.GetActiveReportTypesFilteredByJobRole();

			mTemplatesAdapter = new BarListItemAdapter(IncidentDetailsForm.ApplyTemplateMenu, IncidentDetailsForm.TemplatesListItem);
			mTemplatesAdapter.HideMenuIfEmpty = false;
			// ApplyTemplate compares the clicked item's text with this placeholder to ignore
			// clicks on an empty menu.
			mTemplatesAdapter.EmptyPlaceHolderText = Strings.SNoTemplatesText;
			mTemplatesAdapter.DisplayMember = "Name";
			mTemplatesAdapter.ValueMember = "ID";
            mTemplatesAdapter.DataSource = (OccurrenceIncidentTemplateLookupList)LookupListCache.Instance.GetList("OccurrenceIncidentTemplateLookupList");
		}

		/// <summary>
		/// The whole incident is saved first, and only after a successful save is the first stage
		/// with the requested stage type handed back in e.Stage. If no stage matches, e.Stage is
		/// left unchanged. The save result is returned either way.
		/// </summary>
		private  bool mIncidentsController_StageSaveRequired(object sender, StageSaveEventArgs e)
		{
			bool success = SaveBusinessObject();
			if(success)
			{
				foreach(OccurrenceIncidentStage stage in Incident.Stages)
				{
					if(stage.StageTypeID == e.StageTypeID)
					{
						e.Stage = stage;
						break;
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Finding IDs are collected in selection order into an array sized to the selection, and
		/// are printed under the window's title.
		/// </summary>
		private  void mIncidentsController_PrintNonConformance(object sender, PrintNonConformanceEventArgs e)
		{
			string subName = mDetailsForm.Text;
			int[] ids = new int[e.Selection.Count];
			int i =0;
			foreach(OccurrenceIncidentFinding f in e.Selection)
			{
				ids[i++] = f.ID;
			}
			Reports.PrintUI(subName, ModuleKey.OccurrencesMainModule, 1, "Incident", IncidentDetailsForm.DoEnableDesign, ids);
		}

		/// <summary>
		/// Anything that is not an incident, or an incident not fully loaded, must be fetched
		/// again.
		/// </summary>
		protected override bool RefetchRequired(IBacchusGenericBusinessBase objectToCheck)
		{
            var incidentToCheck = objectToCheck as OccurrenceIncident;
            return incidentToCheck == null || !incidentToCheck.FullyLoaded;
		}

		protected override IBacchusGenericBusinessBase FetchBusinessObjectWithKey(int key)
		{
			return OccurrenceIncident.GetOccurrenceIncident(key);
		}

		protected override IBacchusGenericBusinessBase CreateNewBusinessObject(object additionalData)
		{
			return OccurrenceIncident.NewOccurrenceIncident();
		}
	
		/// <summary>
		/// With no incident loaded, every command keeps its current state. Commands not listed in
		/// the switch are also left untouched.
		/// </summary>
		public override void UpdateCommand(Command command, BusinessObjectSelection selection)
		{
		    if (Incident == null)
                return;
			switch(command.ID)
			{
				case CommandLogicID.CloseBusinessObject:
					break;
				case CommandLogicID.RefreshMenu:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ListViewRefresh);
                    break;
				case CommandLogicID.CloseOccurence:
				case CommandLogicID.TransferOccurrence:
				case CommandLogicID.AddStagesMenu:
				case CommandLogicID.EditWorkflow:
					// A one-item selection holding the incident is checked against the command's
					// logic, and the command is enabled when that check keeps it.
					BusinessObjectSelection commandSelection = new BusinessObjectSelection();
					commandSelection.Add(Incident);
					command.Enabled = (BusinessObjectSelection.CollectValidSelection(commandSelection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true)).Count >0;
					break;
				case CommandLogicID.DeleteOccurrences:
					// GetType equality means only an exact OccurrenceIncident at the head of the
					// selection shows the command, and only then is the delete permission tested.
					command.Visible = selection.Count > 0 && selection[0].GetType() == typeof(OccurrenceIncident);
					command.Enabled = command.Visible
						&& AuthorisationManager.Instance.IsAllowed(SecurableCommandID.DeleteIncident, (OccurrenceIncident)selection[0]);
					break;
				case CommandLogicID.IncidentProperties:
					command.Enabled = true;
					break;
				case CommandLogicID.NonConformances:
					command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ManageRiskAssessmentMatrices);
					break;
				case CommandLogicID.EditWorkflowTemplates:
				case CommandLogicID.ManageStandardEvents:
					command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ManageTemplates);
					break;
				case CommandLogicID.NewOccurrence:
					command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.AddOccurrence) && !Incident.Closed;
					break;
				case CommandLogicID.TransferOccurrenceToIncident:
                    // On a closed incident this command is disabled, while its Visible state is
                    // left as last set.
                    if (Incident.Closed)
                    {
                        command.Enabled = false;
                        break;
                    }
					if(selection.Count > 0 && selection[0].GetType() == typeof(Occurrence))
					{
						command.Visible = true;
						command.Enabled = (Incident.StatusID != (int)IncidentStatuses.Closed) && (!((Occurrence)selection[0]).IsMain)
							&& AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditIncident);
					}
					else
					{
						command.Visible = false;
                        command.Enabled = false;
					}
					break;
				// The command is visible when an Occurrence is selected. It is enabled only if
				// that occurrence is not already main and editing the incident is allowed.
				case CommandLogicID.MarkAsMain:
                    if (Incident.Closed)
                    {
                        command.Enabled = false;
                        break;
                    }
					if(selection.Count > 0)
					{

						Occurrence occ = selection[0] as Occurrence;
						if(occ != null)
						{
							command.Visible = true;
							if(!occ.IsMain && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditIncident))
							{
								command.Enabled = true;
							}
							else
							{
								command.Enabled = false;
							}
						}
						else
						{
							command.Visible = false;
							command.Enabled = false;
						}
					}
					else
					{
						command.Visible = false;
						command.Enabled = false;
					}
					break;
				// Visible is set only when something is selected; with an empty selection it keeps
				// its previous value. A closed incident always disables the command, whatever the
				// command logic allows.
				case CommandLogicID.DeleteOccurrence:
					{
                        object selected = selection.Count > 0 ? selection[0] : null;
						if(selected != null)
						{
                            command.Visible = (selected is Occurrence);
						}
						command.Enabled = (BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true)).Count >0;
                        if (Incident.Closed)
                        {
                            command.Enabled = false;
                        }
					}
					break;
				case CommandLogicID.StartMindGenius:
					command.Enabled = MindGeniusHelper.IsMindGeniusInstalled();
					break;
				case CommandLogicID.Save:
				case CommandLogicID.SaveAndClose:
					command.Enabled = true;
					break;
				case CommandLogicID.NavigateForward:
					command.Enabled = CanNavigateForward();
					break;
				case CommandLogicID.NavigateBack:
					command.Enabled = CanNavigateBack();
					break;
				case CommandLogicID.Print:
				case CommandLogicID.PrintPreview:
				case CommandLogicID.QuickPrint:
				case CommandLogicID.QuickPreview:
					command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.PrintReports);
					break;
				case CommandLogicID.PrintDesign:
					command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.DesignReports);
					break;
                case CommandLogicID.ApplyTemplate:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditIncident, Incident) && !Incident.Closed;
                    break;
				// An occurrence target is checked against its own incident status. Any other
				// target is treated as an incident and checked for its Closed flag.
				case CommandLogicID.AddAttachmentMenu:
					{
						object attachTarget = selection.Count > 0 ? selection[0] : null;
						if(attachTarget != null)
						{
							if(attachTarget is Occurrence)
							{
								command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditOccurrence, attachTarget as Occurrence)
									&& ((Occurrence)attachTarget).IncidentStatusID != (int)IncidentStatuses.Closed;
							}
							else
							{
								command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.AddIncidentAttachment, attachTarget as OccurrenceIncident)
									&& !((OccurrenceIncident)attachTarget).Closed;
							}
						}
						else
						{
							command.Enabled = false;
						}
					}
					break;
				// Unlike attachments, notes are blocked for any target once the loaded incident is
				// closed.
				case CommandLogicID.AddNoteMenu:
                    if (Incident.Closed)
                    {
                        command.Enabled = false;
                        break;
                    }
					{
						object noteTarget = selection.Count > 0 ? selection[0] : null;
						if(noteTarget != null)
						{
							if(noteTarget is Occurrence)
							{
								command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditOccurrence, noteTarget as Occurrence);
							}
							else
							{
								command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.AddIncidentNote, noteTarget as OccurrenceIncident);
							}
						}
						else
						{
							command.Enabled = false;
						}
					}
					break;
				case CommandLogicID.ReactionTime:
					command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditReactionTime);
					break;
			}
		}

        
		/// <summary>
		/// Selection-based cases read selection[0] directly, so they depend on a non-empty
		/// selection.
		/// </summary>
		public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
		{
			switch(command.ID)
			{
				case CommandLogicID.AddAttachmentMenu:
					// Only an incident attachment refreshes the main view, and only when the
					// helper reports success.
					if(selection[0] is OccurrenceIncident)
					{
						if(mIncidentsHelper.AddAttachment(ParentForm, 
							(OccurrenceIncident)selection[0], false))
						{
							mIncidentsController.Refresh();
							break;
						}
					}				
					else
					{
						mOccurrenceHelper.AddAttachment(IncidentDetailsForm,
							(Occurrence)selection[0], false);
					}
					break;
				case CommandLogicID.AddNoteMenu:
                    object relObject = selection[0];
                    if (relObject.GetType() == typeof(OccurrenceIncident))
                    {
                        if (mIncidentsHelper.AddIncidentNote(ParentForm, relObject as OccurrenceIncident))
                        {
                            mIncidentsController.Refresh();
                        }
                    }
                    else if (relObject.GetType() == typeof(Occurrence))
                    {
                        mOccurrenceHelper.AddOccurrenceNote(ParentForm, relObject as Occurrence);
                    }
					break;
                case CommandLogicID.IncidentProperties:
					// BeginEdit before the dialog lets CancelEdit roll back the incident when the
					// dialog is dismissed, and ApplyEdit keeps the changes when it is confirmed.
					if(selection[0].GetType() == typeof(OccurrenceIncident))
					{
						((OccurrenceIncident)selection[0]).BeginEdit();
						if(mIncidentsHelper.ShowIncidentProperties(ParentForm, selection[0] as OccurrenceIncident, false))
						{
							((OccurrenceIncident)selection[0]).ApplyEdit();
						}
						else
						{
							((OccurrenceIncident)selection[0]).CancelEdit();			
						}
					}
					else if(selection[0].GetType() == typeof(Occurrence))
					{
						mOccurrenceHelper.ShowOccurrenceProperties(ParentForm, selection[0] as Occurrence, false);
					}
					break;
                case CommandLogicID.ReactionTime:
					IncidentReactionTimeCommandHelper.EditReactionTime(mDetailsForm, mSaveHelper);
					break;
				case CommandLogicID.MarkAsMain:
					if(selection[0].GetType() == typeof(Occurrence))
					{
						NominateMainOccurrence(((Occurrence)selection[0]).ID);
					}
					break;
				case CommandLogicID.DeleteOccurrence:
					if(selection[0].GetType() == typeof(Occurrence))
					{
						mIncidentsHelper.DeleteOccurrence(DetailsForm, 
							Incident, (Occurrence)selection[0], false);
					}		
					break;
				case CommandLogicID.TransferOccurrenceToIncident:
					mIncidentsHelper.TransferOccurrenceFromIncident(DetailsForm,
						Incident, (Occurrence)selection[0]);
					break;
				case CommandLogicID.Save:
					// The selected tab is remembered and restored around the save, so the user
					// stays on the same tab.
					mSelectedPage = ((OccurrenceIncidentDetailsForm)mDetailsForm).SelectedTab;
					SaveBusinessObject();
					((OccurrenceIncidentDetailsForm)mDetailsForm).SelectedTab = mSelectedPage;
					break;
				case CommandLogicID.SaveAndClose:
					if(SaveBusinessObject())
					{
						mDetailsForm.BeginClose();
					}
					break;
				case CommandLogicID.CloseOccurence:
					mIncidentsHelper.CloseIncident(mDetailsForm, Incident);
					break;
				case CommandLogicID.TransferOccurrence:
					mIncidentsHelper.ReopenIncident(mDetailsForm, Incident);
					EnableControls(true);
					break;
				case CommandLogicID.DeleteOccurrences:
					if(mIncidentsHelper.DeleteIncident(mDetailsForm, Incident))
					{
						mDetailsForm.BeginClose();
					}
					break;
				case CommandLogicID.NewOccurrence:
                    // Tag carries the clicked report-type item and is cleared after use.
                    NewOccurrence((BarListItem)command.Tag, Incident);
					command.Tag = null;
					break;
				case CommandLogicID.AddStagesMenu:
					{
						// An incident selection is passed on as it is; any other selection is
						// replaced by the loaded incident. The result is then filtered by the
						// command's logic.
						BusinessObjectSelection relatedSelection = new BusinessObjectSelection();;
						if(selection[0] is OccurrenceIncident)
						{
							relatedSelection = selection;
						}
						else
						{
							relatedSelection.Add(Incident);
						}

						mIncidentsHelper.AddStage(mDetailsForm, BusinessObjectSelection.CollectValidSelection(
							relatedSelection, CommandLogicStore.Instance.GetCommandLogic(command.ID)));
					}
					break;
				case CommandLogicID.ApplyTemplate:
					ApplyTemplate((BarListItem)command.Tag);
					break;
                case CommandLogicID.NonConformances:
                    EditRiskAssessmentTemplates();
                    break;
				case CommandLogicID.EditWorkflowTemplates:
					ManageIncidentTemplates();
					break;
                case CommandLogicID.ManageStandardEvents:
                    ManageStandardEvents();
                    break;
                case CommandLogicID.RefreshMenu:
					AssignNewObject(null);
					break;
				case CommandLogicID.EditWorkflow:
					EditWorkflow(selection);
					break;
				case CommandLogicID.NavigateForward:
					NavigateForward();
					break;
				case CommandLogicID.NavigateBack:
					NavigateBack();
					break;
				case CommandLogicID.ExpandAll:
					mIncidentsController.ExpandAllSections();
					break;
				case CommandLogicID.CollapseAll:
					mIncidentsController.CollapseAllSections();
					break;
				case CommandLogicID.Print:
					Reports.PrintUI(IncidentDetailsForm);
					break;
				case CommandLogicID.PrintPreview:
					Reports.PreviewUI(IncidentDetailsForm);
					break;
				case CommandLogicID.PrintDesign:
                    Reports.DesignUI(IncidentDetailsForm);
					break;
				case CommandLogicID.QuickPrint:
					Reports.Print(IncidentDetailsForm);
					break;
				case CommandLogicID.QuickPreview:
					Reports.Preview(IncidentDetailsForm);
					break;
				case CommandLogicID.StartMindGenius:
					MindGeniusHelper.LaunchMindGenius();
					break;
			}
		}


		/// <summary>
		/// Stage list events are switched off while the workflow is edited and switched back on in
		/// finally, even if the helper throws. Stages are reloaded only when the helper reports a
		/// change.
		/// </summary>
		private void EditWorkflow(BusinessObjectSelection selection)
		{
			SuppressEvents();
			try
			{
				if(mIncidentsHelper.EditWorkflow(
					mDetailsForm, selection, (OccurrenceIncidentStageTypeLookupList)LookupListCache.Instance.GetList(
					"OccurrenceIncidentStageType")))
				{
					mIncidentsController.ReloadStages();
				}
			}
			finally
			{
				EnableEvents();
			}
		}

        /// <summary>
        /// The three manage methods open a window by its registered key and do nothing when no
        /// window is returned.
        /// </summary>
        private void EditRiskAssessmentTemplates()
        {
            BaseForm form =
                (BaseForm)WindowManager.Instance.GetWindow("Occurrences.RiskAssessmentMatrixListForm");
            if (form != null)
            {
                form.Show();
            }
        }

		private void ManageIncidentTemplates()
		{
			BaseForm form =
				(BaseForm)WindowManager.Instance.GetWindow("Occurrences.IncidentTemplates.OccurrenceIncidentTemplatesListForm");
			
			if(form != null)
			{
				form.Show();
			}
		}

        private void ManageStandardEvents()
        {
            BaseForm form =
                (BaseForm)WindowManager.Instance.GetWindow("Occurrences.StandardEvents.StandardEventTemplatesListForm");
            
            if (form != null)
            {
                form.Show();
            }
        }

        /// <summary>
        /// The item index is used directly as an index into the report types data source, which
        /// relies on menu items following the data source order. The new occurrence's ID becomes
        /// the form's selected occurrence.
        /// </summary>
        private void NewOccurrence(BarListItem barListItem, OccurrenceIncident incident)
		{
			ROReportType reportType = (ROReportType)mReportTypesAdapter.DataSource[barListItem.ItemIndex];
			Occurrence occurrence = incident.Occurrences.AddNewOccurrence(reportType);

		    ((OccurrenceIncidentDetailsForm)mDetailsForm).SelectedOccurrenceID = occurrence.ID;
		}

		/// <summary>
		/// The method returns early when the placeholder item was clicked or the prompt is not
		/// confirmed, and finally still re-enables events. The template's location comes from the
		/// main occurrence, or is -1 when there is none.
		/// </summary>
		private void ApplyTemplate(BarListItem barListItem)
		{
			SuppressEvents();
			try
			{
                if (barListItem.Strings.Count == 1 &&
                    barListItem.Strings[0] == mTemplatesAdapter.EmptyPlaceHolderText) return;
				// check with the user if it is ok
				using(ApplyTemplatePrompt prompt = new ApplyTemplatePrompt())
				{
					if(prompt.ShowDialog(mDetailsForm) != DialogResult.OK)
					{
						return;
					}
				}

				int templateID = (int)mTemplatesAdapter.ValueOfIndex(barListItem.ItemIndex);

				OccurrenceIncidentTemplate template =
					OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(templateID);

				Occurrence mainOccurrence = Incident.GetMainOccurrence();
				int locationID = (mainOccurrence == null)? -1 : mainOccurrence.LocationID;

				Incident.ApplyTemplate(template, locationID);
				
				mIncidentsController.ReloadStages();
			}
			finally
			{
				EnableEvents();
			}
		}

		/// <summary>
		/// SuppressEvents and EnableEvents only affect list-changed events on Incident.Stages.
		/// </summary>
		public override void SuppressEvents()
		{
			Incident.Stages.RaiseListChangedEvents = false;
		}

		public override void EnableEvents()
		{
			Incident.Stages.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Setting each child's Occurrence to null and back makes the child take up the occurrence
		/// again after its IncidentStatusID has been copied from the main incident.
		/// </summary>
		public void UpdateControls(IncidentControlSet controlSet)
		{
			mIncidentsController.UpdateControls(controlSet);
			Occurrence tempOccurrence = null;
			foreach (OccurrenceDetailViewController occurrenceDVController in mOccurrenceControllers)
			{
				//have to ensure to update the data in the occurrences on the permission changed
				tempOccurrence = occurrenceDVController.Occurrence;
				tempOccurrence.IncidentStatusID = mIncidentsController.Incident.StatusID;
				occurrenceDVController.Occurrence = null;
				occurrenceDVController.Occurrence = tempOccurrence;
			}
		}

		/// <summary>
		/// With makeReadOnly true, a closed incident gets None and every control is locked; with
		/// false the closed state is ignored. Otherwise each permission adds its own flag. Example:
		/// not closed and only EditIncident allowed gives Other.
		/// </summary>
		public void EnableControls(bool makeReadOnly)
		{
			bool incidentClosed = makeReadOnly && Incident.Closed;
			IncidentControlSet flags = IncidentControlSet.None;
			if(!incidentClosed)
			{
                if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditIncidentCompletion,Incident))
                {
					flags |= IncidentControlSet.Completion;
				}
                if ((Incident != null) && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditGeneralInfo,Incident))
                {
					flags |= IncidentControlSet.KeyFields;
				}
                if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditIncident, Incident))
                {
					flags |= IncidentControlSet.Other;
				}
			}
			UpdateControls(flags);
		}
		#endregion

		#region IObserver Members

		/// <summary>
		/// Only IsDirty notifications are acted on, to update the form's unsaved-changes indicator.
		/// </summary>
		void IObserver.Notification(IObservable sender, ObserverEventArgs e)
		{
			if(e.Name == "IsDirty")
			{
				mDetailsForm.UpdateBusinessObjectStatusIndicator();
			}
		}
		#endregion

		#region Public Properties
		public IncidentDetailsContext Context
		{
			get{return mAdditionalContext as IncidentDetailsContext;}
		}
		#endregion

        #region Sorters

        /// <summary>
        /// The main occurrence sorts before all others, and the rest are ordered by Number through
        /// NumericStringComparer. The same reference compares equal.
        /// </summary>
        private class OccurrenceSorter : IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                Occurrence occX = x as Occurrence;
                Occurrence occY = y as Occurrence;

                if (occX == occY) return 0;

                if (occX.IsMain) return -1;
                if (occY.IsMain) return 1;
                return NumericStringComparer.Compare(occX.Number, occY.Number);
            }

            #endregion
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The description prefix that HandleConcurrencyError looks for; its length plus one is
        /// stripped from the description.
        /// </summary>
        private const string AcceptedOccurrenceConcurrencyKey = "AccepetedOccurrenceConcurrency";

        /// <summary>
        /// Items are kept in the same order as the form's occurrence tabs, so a position here is
        /// also a tab index for RemoveOccurrenceView.
        /// </summary>
        private readonly Collection<OccurrenceDetailViewController> mOccurrenceControllers 
            = new Collection<OccurrenceDetailViewController>();
        
        private IncidentsViewController mIncidentsController;
        private BarListItemAdapter mReportTypesAdapter;
        private BarListItemAdapter mTemplatesAdapter;

        private IncidentsCommandHelper mIncidentsHelper;
        private OccurrencesCommandHelper mOccurrenceHelper;

        /// <summary>
        /// Set by SetCachedIncident and cleared by the next CloneAndRegister call.
        /// </summary>
        private OccurrenceIncident mCachedIncident;
		/// <summary>
		/// Holds the tab that was selected before a Save so it can be selected again afterwards.
		/// </summary>
		private int mSelectedPage = 0;
        #endregion
    }
}
