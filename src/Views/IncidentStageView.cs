using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Observer;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	/// <summary>
	/// Child view for editing incident stages
	/// </summary>
	public partial class IncidentStageView : AppViewBase, IObserver
	{
		/// <summary>
		/// Flags for security controls
		/// </summary>
		[Flags]
		private enum OccurrenceIncidentStageControlSet
		{		
			/// <summary>None</summary>
			None = 0,
			/// <summary>
			/// Incident Stage Closure Control Set
			/// </summary>
			Closure            = 1 << 0,
			/// <summary>
			/// Incident Stage Target Date Control Set
			/// </summary>
			TargetDate         = 1 << 1,
			/// <summary>
			/// Incident Control Set Other
			/// </summary>
			Other              = 1 << 2
		}

		#region Attributes

		// Controllers
		private Bacchus.Common.Windows.EditControllers.PersonLookupController mOwnerController;
		private Bacchus.Common.Windows.EditControllers.PersonLookupController mClosedByController;
		private Bacchus.Common.UI.DevX.DateTimeEditController mCompletedDateController;
		private Bacchus.Common.UI.DevX.DateTimeEditController mTargetDateController;

		private bool mCheckControlSecurity = false;

        private EventHandler mStageChangedEvents;
		private EventHandler mActionsChangedEvents;
		private BusinessObjectSelection mSelection = new BusinessObjectSelection();
		private WorkflowStatus mWorkflowStatus;
		private bool mStageDataVisible = true;
		private OccurrenceIncidentStage mStage;
		private AppViewBase mChildView;
		#endregion
		#region Construction
		public IncidentStageView()
		{
			InitializeComponent();
			// Style controls correctly
			mLabelCustomiser.ProcessControls();
			// Set up Controllers

			mOwnerController = new Bacchus.Common.Windows.EditControllers.PersonLookupController(mOwnerEdit);
			mClosedByController = new Bacchus.Common.Windows.EditControllers.PersonLookupController(mCompletedByEdit);

			mCompletedDateController = new Bacchus.Common.UI.DevX.DateTimeEditController(mClosedDateEdit);
			mTargetDateController = new Bacchus.Common.UI.DevX.DateTimeEditController(mTargetDateEdit);

			new Bacchus.Common.UI.DevX.MemoEditController(mDescriptionEdit, false);
		}

		/// <summary>
		/// This is null unless the assigned Controller is an IncidentStageViewController.
		/// </summary>
		private Bacchus.Windows.Occurrences.Controllers.IncidentStageViewController ViewController
		{
			get { return Controller as Bacchus.Windows.Occurrences.Controllers.IncidentStageViewController; }
		}
		#endregion
		#region Public and Internal Methods
        /// <summary>
        /// Activates the View
        /// </summary>
        /// <param name="makeActive">Make it the active view</param>
        /// <remarks>Overridden to set the command manager selection</remarks>
        public override void Activate(bool makeActive)
        {
            // The selection is assigned after base activation, so it takes effect once the view is
            // active.
            base.Activate(makeActive);

            // Make sure the command manager has the correct selection
            mCommandManager.Selection = mSelection;
        }

		internal void BindStage()
		{
			mOwnerEdit.DataBindings.Add("EditValue", Stage, "OwnerPersonID");
			// The lookup is bound to the people list after the value binding, and it needs
			// ViewController to be set.
			Bacchus.Common.UI.DevX.XtraEditorUtils.BindLookupControlToList(mOwnerEdit, ViewController.PeopleList, "ID", "FullName");
            mDescriptionEdit.DataBindings.Add("EditValue", Stage, "Description");
			mTargetDateEdit.DataBindings.Add("EditValue", Stage, "TargetDate");
			mClosedDateEdit.DataBindings.Add("EditValue", Stage, "ClosedDate");
			mCompletedByEdit.DataBindings.Add("EditValue", Stage, "ClosedByPersonID");
			Bacchus.Common.UI.DevX.XtraEditorUtils.BindLookupControlToList(mCompletedByEdit, ViewController.PeopleList, "ID", "FullName");
			// Actions and team members are loaded before the binding source is attached, so the
			// list is filled when it first binds.
			Stage.LoadActions();
			Stage.LoadTeamMembers();
			mActionsBS.DataSource = Stage.Actions;
            // BindStage runs before the Stage setter registers the observer, so the first security
            // pass happens here rather than in Notification.
            if (mCheckControlSecurity)
            {
                CalculateControlSecurity(true);
            }
		}

		/// <summary>
		/// Clearing the bindings detaches the editors from the stage. The editors keep their last
		/// values until the next bind.
		/// </summary>
		internal void ClearDataBindings()
		{
			mOwnerEdit.DataBindings.Clear();
			mDescriptionEdit.DataBindings.Clear();
			mTargetDateEdit.DataBindings.Clear();
			mClosedDateEdit.DataBindings.Clear();
			mCompletedByEdit.DataBindings.Clear();
			// Setting the source to null detaches the action list from the old stage.
			mActionsBS.DataSource = null;
		}

		private void UpdateWorkflowStatus()
		{
			WorkflowStatus currentWorkflow = Stage.WorkflowStatus;
			// Changes are raised only while the stage is below Complete, so reaching Complete or a
			// later status does not raise StageChanged from here.
			if (currentWorkflow < WorkflowStatus.Complete && mWorkflowStatus != currentWorkflow)
			{
				mWorkflowStatus = Stage.WorkflowStatus;
				OnStageChanged();
			}
		}

        public void CalculateControlSecurity(bool canSetToReadOnly)
        {
            OccurrenceIncidentStageControlSet controls = OccurrenceIncidentStageControlSet.None;

            // Closed stages and stages of closed incidents lock every field, but only when the
            // caller allows it. Notification passes false so that a state change unlocks fields
            // instead of relocking them.
            bool isReadOnly = canSetToReadOnly && (Stage.Closed || Stage.IncidentClosed);
            // The closure fields can be unlocked only after the workflow has moved past
            // NotStarted.
            bool workflowStarted = !isReadOnly && Stage.WorkflowStatus > WorkflowStatus.NotStarted;

            if (!isReadOnly)
            {
                if (workflowStarted && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.StageCloseSetToComplete, Stage))
                {
                    controls |= OccurrenceIncidentStageControlSet.Closure;
                }
                if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.StageChangeTargetDate, Stage))
                {
                    controls |= OccurrenceIncidentStageControlSet.TargetDate;
                }
                if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.StageViewEdit, Stage))
                {
                    controls |= OccurrenceIncidentStageControlSet.Other;
                }
            }
            // Set control status
            mClosedDateEdit.Properties.ReadOnly = mCompletedByEdit.Properties.ReadOnly = (controls & OccurrenceIncidentStageControlSet.Closure) != OccurrenceIncidentStageControlSet.Closure;
            mTargetDateEdit.Properties.ReadOnly = (controls & OccurrenceIncidentStageControlSet.TargetDate) != OccurrenceIncidentStageControlSet.TargetDate;
            mOwnerEdit.Properties.ReadOnly = mDescriptionEdit.Properties.ReadOnly = (controls & OccurrenceIncidentStageControlSet.Other) != OccurrenceIncidentStageControlSet.Other;

        }

		/// <summary>
		/// StageChanged is raised only while a stage is bound.
		/// </summary>
		internal void StageNameChanged()
		{
			if (mStage != null)
			{
				OnStageChanged();
			}
		}

		public event EventHandler StageChanged
		{
			add { mStageChangedEvents += value; }
			remove	{ mStageChangedEvents -= value; }
		}

		public event EventHandler ActionsChanged
		{
			add { mActionsChangedEvents += value; }
			remove	{ mActionsChangedEvents -= value; }
		}

		internal void OnActionsChanged()
		{
			if (mActionsChangedEvents != null)
			{
				mActionsChangedEvents(this, EventArgs.Empty);
			}
		}

		private void OnStageChanged()
		{
			if (mStageChangedEvents != null)
			{
				mStageChangedEvents(this, EventArgs.Empty);
			}
		}

		internal OccurrenceIncidentStage Stage
		{
			get { return mStage; }
			set
			{
				// The selection is batched so that listeners see one change, not a clear followed
				// by an add, when the stage is swapped.
				mSelection.BeginUpdate();
				// Security is recalculated only when a stage with a different ID arrives, so
				// rebinding the same stage keeps the current read-only state. A null value never
				// sets the flag.
				mCheckControlSecurity = value != null && (mStage == null || mStage.ID != value.ID); // only check controls if stage is different
				// The old stage's bindings and observer registration must be removed before mStage
				// is replaced. Otherwise both stages would feed the same editors and this view
				// would keep receiving notifications from the old stage.
				if (mStage != null)
				{
					// remove databindings and observer for previous stage
					ClearDataBindings();
					mStage.Unregister(this);
					mSelection.Clear();
				}
				mStage = value;
				if (mStage != null)
				{
					// The status is recorded before binding so that UpdateWorkflowStatus raises
					// StageChanged only on a later real change.
					mWorkflowStatus = mStage.WorkflowStatus;
					BindStage();
					mStage.Register(this);
					OnStageChanged();
					mSelection.Add(mStage);
				}
				mSelection.EndUpdate();
			}
		}

		internal void AddChildDataView(AppViewBase view)
		{
			mChildView = view;
			// The child view is placed at a fixed offset below the field grid and keeps a height
			// of 145. This height is what ResizeView adds or removes.
			mChildView.Location = new Point(86, 118);
			mChildView.Size = new Size(Width - 86, 145);
			mChildView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(mChildView);
		}

		internal bool StageDataVisible
		{
			get { return mStageDataVisible; }
			set
			{
				if (value != mStageDataVisible)
				{
					mStageDataVisible = value;
					ResizeView();
				}
			}
		}

		/// <summary>
		/// ResizeView assumes AddChildDataView has already run, because mChildView is used without
		/// a null check.
		/// </summary>
		private void ResizeView()
		{
			mChildView.Visible = mStageDataVisible;
			// The height changes by the child's height each time. For example, 275 becomes 130
			// when hidden and 275 again when shown. StageDataVisible only calls this on a real
			// change, so the adjustment never applies twice in a row.
			if (mStageDataVisible)
			{
				this.Size = new Size(this.Width, this.Height + mChildView.Height);
			}
			else
			{
				this.Size = new Size(this.Width, this.Height - mChildView.Height);
			}
		}

		#endregion
        #region Command Management
		/// <summary>
		/// All requests to execute a command eventually pass up to the parent view so use this handler
		/// to delegate the request to the Controller passing the BusinessObjectSelection. All
		/// Commands used on this View must have a handler to delegate to the View
		/// </summary>
		/// <param name="sender">Object sending the execute request (ignored)</param>
		/// <param name="e">Command Event Arguements. NOTE: The Command in the arguements must be
		/// the same as one of the commands firing the event that has been registered with the
		/// manager</param>
        private void ExecuteHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
        {
            // These commands need the menu as the tag
            if (e.Command.ID == OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddNonConformanceFindingFromTemplate
                || e.Command.ID == Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddNonConformanceFindingFromWizard)
            {
                e.Command.Tag = sender;
            }
            // Every command goes to the controller with the view's selection, which holds at most
            // the current stage.
            Controller.ExecuteCommand(e.Command, mSelection);
        }

		/// <summary>
		/// The Manager signals to the view that it requires any commands to update their status based
		/// on the selection so that the user is provided with the correct feedback. Use this
		/// method to pass the request to the controller passing the current selection.
		/// </summary>
		/// <param name="sender">Object sending the Update request (ignored)</param>
		/// <param name="e">Command Event Arguements. NOTE: The Command in the arguements must be
		/// one already registered with commandmanager for the View</param>
		private void UpdateHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			// The controller decides each command's enabled state from the current selection.
			Controller.UpdateCommand(e.Command, mSelection);
		}

		/// <summary>
		/// Allows controller to get the manager and register commands
		/// </summary>
		new public Bacchus.CommandsCore.CommandManager CommandManager
		{
			get { return mCommandManager; }
		}
        #endregion

        #region IObserver Implementation

        public void Notification(IObservable sender, ObserverEventArgs e)
        {
			UpdateWorkflowStatus();
			// deal with updating processes on completion
			if (e.Name.Equals("StageCanStart") && (bool)e.Value)
			{
				CalculateControlSecurity(false);
			}

			if (e.Name.Equals("StageStateChanged"))
			{
				CalculateControlSecurity(false);
			}


            // Passthrough mechanism to update all commands
            mCommandManager.UpdateAllCommands();
        }

        #endregion

		// Required for correctly laying out and styling supplied controllers
		internal ErrorProvider ErrorProvider
		{
			get { return mErrorProvider; }
		}

		private void IncidentStageView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The menu opens at the click point converted to screen coordinates. e.X and e.Y
				// are relative to this control.
				mStagePopupMenu.ShowPopup(PointToScreen(new Point(e.X, e.Y)));
			}
		}

		internal BarListItem TemplatesListItem
		{
			get { return mNCTemplateListItem; }
		}

		internal BarListItem WizardListItem
		{
			get { return mNCWizardListItem; }
		}

		internal BarSubItem WizardSubMenu
		{
			get { return mFromWizardItem; }
		}

		internal BarSubItem TemplateSubMenu
		{
			get { return mFromTemplateItem; }
		}
    }
}
