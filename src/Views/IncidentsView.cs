/*
 * Edits one OccurrenceIncident inside a group of collapsible sections. The constructor wraps the
 * designer's editors in edit controllers and registers the indicator panels. Assigning Incident
 * unbinds any previous incident, binds the new one, and subscribes to its Stages list. Stage
 * changes are forwarded to the view controller, which calls back AddStageView, RemoveStageView or
 * ExpandStageView to keep one panel per stage. Those panels sit at group positions offset by the
 * number of plugin panels added. A controller of type IncidentsViewController must be attached
 * before Incident is set, because binding reads its lookup lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.DocumentReference;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.CustomControls;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using OblaVo.QPulse.Windows.Extensibility.Types;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Common;
using DataIndicatorPanel = OblaVo.CustomControls.DataIndicatorPanel;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public partial class IncidentsView : AppViewBase, IQPulsePluginViewContainer
	{
		private PersonLookupController mOwnerPersonLookupController;
		private PersonLookupController mClosedByPersonLookupController;
		private OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController mReportedDateTimeController;
		private OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController mEventDateTimeController;
		private OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController mClosedDateTimeController;
		private OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController mTargetDateTimeController;
		private OblaVo.Bacchus.Common.Windows.EditControllers.LookupEditController mReportTypeController;
		private OblaVo.Bacchus.Common.Windows.EditControllers.LookupEditController mPriorityController;
		private OblaVo.Bacchus.Common.UI.DevX.TreeViewLookupEditController mDepartmentController;
		private OblaVo.Bacchus.Common.Windows.EditControllers.LookupEditController mStatusController;
		private OblaVo.Bacchus.Common.Windows.DocumentReference.DocumentRevisionFieldPresenter mDocumentFieldPresenter;
		private IncidentsCommandHelper mIncidentsHelper;
		/// <summary>
		/// Indicator key for mErrorWarningsPanel, compared in its EvaluateProperty handler; the
		/// hint shown is the ToString of the incident's ErrorCollection.
		/// </summary>
		private const string BrokenRulesIndicator = "ErrorCollection";
		/// <summary>
		/// Indicator key for warnings; the hint comes from the incident's MyWarningsCollection in
		/// the same handler.
		/// </summary>
		private const string WarningsIndicator = "MyWarningsCollection";
		/// <summary>
		/// Number of plugin panels inserted so far; StageStartIndex adds it so that stage panels
		/// shift past the plugins.
		/// </summary>
		private int mPluginCount;
		/// <summary>
		/// Holds only the most recently added plugin panel; each AddPluginView call overwrites it.
		/// </summary>
		private PluginCollapsablePanel mPluginPanel;

		public CollapsablePanel IncidentPanel
		{
			// Returns the summary panel, not the whole panel group.
			get { return mSummaryPanel; }
		}

		/// <summary>
		/// The designer puts four panels at positions 0–3 (Summary, Classification, Risk
		/// Assessment, Properties). With no plugins, stage 0 goes to position 3; after one plugin
		/// it goes to 4.
		/// </summary>
		private int mDefaultStageStartIndex = 3;
        /// <summary>
        /// Plugins start at position 1, right after the summary panel; the second plugin goes to 1
        /// + 1 = 2.
        /// </summary>
        private int mDefaultPluginStartIndex = 1;

		public IncidentsView()
		{
			InitializeComponent();

			XtraEditorUtils.SetupControls(new LookUpEditBase[]
			                              	{
			                              		mStatusLookupEdit, mTypeLookupEdit, mOwnerPersonLookupEdit, mDeptTreeViewLookupEdit,
			                              		mClosedByPersonLookupEdit, mPriorityLookupEdit
			                              	});
			// Each editor gets its controller once here, and the fields keep them for BindIncident
			// and UpdateControls.
			mReportedDateTimeController =
				new DateTimeEditController(mReportSentDateTimeEdit);
			mEventDateTimeController = new DateTimeEditController(mEventDateTimeEdit);
			mClosedDateTimeController = new DateTimeEditController(mCloseDateTimeEdit);
			mTargetDateTimeController = new DateTimeEditController(mTargetDateTimeEdit);
			mOwnerPersonLookupController = new PersonLookupController(mOwnerPersonLookupEdit);
			mClosedByPersonLookupController = new PersonLookupController(mClosedByPersonLookupEdit);
			mReportTypeController = new LookupEditController(mTypeLookupEdit);
			mPriorityController = new LookupEditController(mPriorityLookupEdit);
		    mDepartmentController = new TreeViewLookupEditController(mDeptTreeViewLookupEdit);
			mStatusController = new LookupEditController(mStatusLookupEdit);

			// Runs after InitializeComponent, which registers each label's object path through
			// SetObjectPath.
			mLabelCustomiser.ProcessControls();

			// The numbers index mIndicatorImageList (0 notes, 1 attachments, 2 attributes image),
			// and the names are the keys matched in the two handlers below.
			mPropertiesIndicatorPanel.AddIndicator(new PropertyIndicator("Notes", 0, "This Incident has Notes"));
			mPropertiesIndicatorPanel.AddIndicator(new PropertyIndicator("Attachments", 1, "This Incident has Attachments"));
			mPropertiesIndicatorPanel.AddIndicator(
				new PropertyIndicator("Properties", 2, "Properties have been defined for this Incident"));
			mPropertiesIndicatorPanel.EvaluateProperty += mPropertiesIndicatorPanel_EvaluateProperty;
			mPropertiesIndicatorPanel.IndicatorClicked += mPropertiesIndicatorPanel_IndicatorClicked;

			// Images 3 and 4 of mIndicatorImageList; visibility is not set by this view's handler,
			// only the hint.
			mErrorWarningsPanel.AddIndicator(new PropertyIndicator(BrokenRulesIndicator, 3, "Errors"));
			mErrorWarningsPanel.AddIndicator(new PropertyIndicator(WarningsIndicator, 4, "Warnings"));
			mErrorWarningsPanel.EvaluateProperty += mErrorWarningsPanel_EvaluateProperty;

			mIncidentsHelper = new IncidentsCommandHelper();
		}

		public override void Refresh()
		{
			base.Refresh();
			mPropertiesIndicatorPanel.Refresh();
			mPropertiesIndicatorPanel.Invalidate();
			// Clearing first makes the following assignment a change even when Incident is the
			// same object as before.
			mPropertiesIndicatorPanel.DataSource = null;
			mPropertiesIndicatorPanel.DataSource = Incident;
		}

		/// <summary>
		/// Shows each indicator only when its collection is non-empty. "Properties" is driven by
		/// the Costs count. Any other name leaves ShowIndicator as the panel set it.
		/// </summary>
		private void mPropertiesIndicatorPanel_EvaluateProperty(object sender, EvaluatePropertyEventArgs e)
		{
			if (e.PropertyName.Equals("Notes"))
			{
				e.ShowIndicator = Incident.Notes.Count > 0;
				return;
			}

			if (e.PropertyName.Equals("Attachments"))
			{
				e.ShowIndicator = Incident.Attachments.Count > 0;
				return;
			}

			if (e.PropertyName.Equals("Properties"))
			{
				e.ShowIndicator = Incident.Costs.Count > 0;
				return;
			}
		}

		/// <summary>
		/// Commits before checking the name, so a click on any indicator commits pending values.
		/// Each dialog receives the incident and false as its last argument.
		/// </summary>
		private void mPropertiesIndicatorPanel_IndicatorClicked(object sender, IndicatorClickedEventArgs e)
		{
			// Call the commit method
			CommitValues();

			if (e.Indicator.PropertyName.Equals("Notes"))
			{
				mIncidentsHelper.ShowNotesProperties(ParentForm, Incident, false);
			}

			if (e.Indicator.PropertyName.Equals("Attachments"))
			{
				mIncidentsHelper.ShowAttachmentProperties(ParentForm, Incident, false);
			}

			if (e.Indicator.PropertyName.Equals("Properties"))
			{
				mIncidentsHelper.ShowIncidentProperties(ParentForm, Incident, false);
			}
		}

		/// <summary>
		/// Only sets the tooltip text; e.g. the errors indicator's hint becomes
		/// Incident.ErrorCollection.ToString().
		/// </summary>
		private void mErrorWarningsPanel_EvaluateProperty(object sender, EvaluatePropertyEventArgs e)
		{
			if (e.PropertyName == BrokenRulesIndicator)
			{
				e.Indicator.Hint = Incident.ErrorCollection.ToString();
			}
			else if (e.PropertyName == WarningsIndicator)
			{
				e.Indicator.Hint = Incident.MyWarningsCollection.ToString();
			}
		}

		private IncidentsViewController ViewController
		{
			// An "as" cast, so this is null when mController is not an IncidentsViewController,
			// and the members read from it would then throw.
			get { return mController as IncidentsViewController; }
		}

		internal void AddClassificationView(AppViewBase view)
		{
			// Controls.Add runs between BeginInit and EndInit; the view is docked to fill only
			// after it is added.
			mClassificationPanel.BeginInit();
			mClassificationPanel.Controls.Add(view);
			mClassificationPanel.EndInit();
			view.Dock = DockStyle.Fill;
		}

		internal void AddRiskAssessmentView(AppViewBase view)
		{
			mRiskAssessmentPanel.BeginInit();
			mRiskAssessmentPanel.Controls.Add(view);
			mRiskAssessmentPanel.EndInit();
			view.Dock = DockStyle.Fill;
		}

		internal void AddPropertiesView(AppViewBase view)
		{
			mPropertiesPanel.BeginInit();
			mPropertiesPanel.Controls.Add(view);
			mPropertiesPanel.EndInit();
			view.Dock = DockStyle.Fill;
		}

		public void AddPluginView(IQPulsePlugin plugin, IQPulsePluginController controller)
		{
			mPluginPanel = new PluginCollapsablePanel(plugin.Title, plugin.HeaderImage, plugin.PluginView);
			mPluginPanel.Controller = controller;
			// With mPluginCount = 0 the first plugin goes to position 1; the count is incremented
			// afterwards, so the next plugin lands at 2.
			mIncidentPanel.CollapsablePanels.Insert(mPluginPanel, mDefaultPluginStartIndex + mPluginCount);
			mPluginCount++;
		}

		internal void AddStageView(int index, IncidentStageView view)
		{
			// The index is the stage's position in Incident.Stages; with one plugin, stage 2 is
			// inserted at 3 + 1 + 2 = 6.
			mIncidentPanel.CollapsablePanels.Insert(new IncidentStagePanel(view), StageStartIndex + index);
		}

		internal void ExpandStageView(int index)
		{
			// Expands the stage's panel and collapses every other panel in the group.
			mIncidentPanel.CollapseAllButOne(mIncidentPanel.CollapsablePanels[StageStartIndex + index]);
		}

		internal void RemoveStageView(int index)
		{
			// Uses the same offset as AddStageView, so the add and remove calls stay in step only
			// if mPluginCount does not change between them.
			mIncidentPanel.CollapsablePanels.RemoveAt(StageStartIndex + index);
		}

		internal void ExpandAllSections()
		{
			mIncidentPanel.ExpandAll();
		}

		internal void CollapseAllSections()
		{
			mIncidentPanel.CollapseAll();
		}

		private int StageStartIndex
		{
			// Recomputed on each read, so adding a plugin moves where every later stage call
			// lands.
			get { return mDefaultStageStartIndex + mPluginCount; }
		}

		private OccurrenceIncident mIncident;

		internal OccurrenceIncident Incident
		{
			get { return mIncident; }
			set
			{
				// Unsubscribes and clears bindings before the swap, so the old incident no longer
				// drives this view. Adding bindings again without clearing would bind the same
				// control property twice.
				if (mIncident != null)
				{
					mIncident.Stages.ListChanged -= Stages_ListChanged;
					ClearDataBindings();
				}

				mIncident = value;
				// A null value leaves the view with no bindings and no stage subscription.
				if (mIncident != null)
				{
					BindIncident();
					mIncident.Stages.ListChanged += Stages_ListChanged;
				}
			}
		}

		private void Stages_ListChanged(object sender, ListChangedEventArgs e)
		{
			// NewIndex gives the stage's list position for both additions and deletions. Reset
			// reloads all stages. Other change types, such as ItemChanged, are ignored.
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					ViewController.AddStage(e.NewIndex);
					break;
				case ListChangedType.ItemDeleted:
					ViewController.RemoveStage(e.NewIndex);
					break;
				case ListChangedType.Reset:
					ViewController.ReloadStages();
					break;
			}
		}

		private void BindIncident()
		{
			// Created fresh on every bind; ClearDataBindings calls Cleanup on it, so it must run
			// after at least one BindIncident.
			mDocumentFieldPresenter = new DocumentRevisionFieldPresenter(mDocumentEdit, mIncident,
				SecurableCommandID.PlugInDocumentLink, false);

			Binding numberBinding = new Binding("Text", mIncident, "Number");
			// The Format handler changes only the displayed text, not the incident's Number.
			numberBinding.Format += numberBinding_Format;
			mNumberTextEdit.DataBindings.Add(numberBinding);

			// These lookups get their item lists from ViewController, so binding fails if no
			// IncidentsViewController is attached.
			XtraEditorUtils.BindLookupControlToList(mStatusLookupEdit, ViewController.AviationIncidentStatusLookupItemList,
			                                        "ID", "Name");
			XtraEditorUtils.BindLookupControlToList(mPriorityLookupEdit, ViewController.PriorityLookupList, "ID", "Name");

			mTargetDateTimeEdit.DataBindings.Add("EditValue", mIncident, "TargetDate");
			XtraEditorUtils.BindLookupControlToList(mTypeLookupEdit, ViewController.ReportTypeLookupItemList, "ID", "Name");
			mTypeLookupEdit.DataBindings.Add("EditValue", mIncident, "ReportTypeID");
			mOwnerPersonLookupController.BindField(mIncident, "OwnerPersonID");
			mIsMORCheckEdit.DataBindings.Add("Checked", mIncident, "IsMOR");
            XtraEditorUtils.BindLookupTreeViewToList(mDeptTreeViewLookupEdit, ViewController.DepartmentLookupItemList, "ID", "Name", "ParentID");
			mDeptTreeViewLookupEdit.DataBindings.Add("EditValue", mIncident, "DepartmentID");
			mRegulatorNumberTextEdit.DataBindings.Add("Text", mIncident, "RegulatorNumber");
			mCloseDateTimeEdit.DataBindings.Add("EditValue", mIncident, "ClosedDate");
			mEventDateTimeEdit.DataBindings.Add("EditValue", mIncident, "EventDate");
			mClosedByPersonLookupController.BindField(mIncident, "ClosedByPersonID");
			mReportSentDateTimeEdit.DataBindings.Add("EditValue", mIncident, "ReportSentDate");

			// Both person lookups share the same list from the view controller.
			mClosedByPersonLookupController.List = ViewController.PersonLookupItemList;
			mOwnerPersonLookupController.List = ViewController.PersonLookupItemList;

			mStatusLookupEdit.DataBindings.Add("EditValue", mIncident, "StatusID");
			mPriorityLookupEdit.DataBindings.Add("EditValue", mIncident, "PriorityID");
			mIsMORIndicator.DataBindings.Add("Visible", mIncident, "IsMOR");
			mTitleEdit.DataBindings.Add("EditValue", mIncident, "Title");
			mDocumentEdit.DataBindings.Add("EditValue", mIncident, "RevisionDescription");

			// Both indicator panels evaluate against this incident, through the EvaluateProperty
			// handlers above.
			mPropertiesIndicatorPanel.DataSource = mIncident;
			mErrorWarningsPanel.DataSource = mIncident;
		}

		// If we have not yet been saved to the database, 
		// display a special string instead of empty number
		void numberBinding_Format(object sender, ConvertEventArgs e)
		{
			// For a new incident whose Number is null or "", the box shows
			// Strings.SAssignedOnSaveLabel; once Number holds a value, that value is shown.
			if (mIncident.IsNew && String.IsNullOrEmpty(mIncident.Number))
			{
				e.Value = Strings.SAssignedOnSaveLabel;
			}
		}

		/// <summary>
		/// Also sets the DataSource of the status, type, owner and department lookups to null. The
		/// priority and closed-by lookups keep theirs.
		/// </summary>
		public void ClearDataBindings()
		{
			mReportSentDateTimeEdit.DataBindings.Clear();
			mPriorityLookupEdit.DataBindings.Clear();
			mNumberTextEdit.DataBindings.Clear();
			mStatusLookupEdit.DataBindings.Clear();
			mStatusLookupEdit.Properties.DataSource = null;
			mTargetDateTimeEdit.DataBindings.Clear();
			mTypeLookupEdit.DataBindings.Clear();
			mTypeLookupEdit.Properties.DataSource = null;
			mOwnerPersonLookupEdit.DataBindings.Clear();
			mOwnerPersonLookupEdit.Properties.DataSource = null;
			mIsMORCheckEdit.DataBindings.Clear();
			mDeptTreeViewLookupEdit.DataBindings.Clear();
			mDeptTreeViewLookupEdit.Properties.DataSource = null;
			mRegulatorNumberTextEdit.DataBindings.Clear();
			mCloseDateTimeEdit.DataBindings.Clear();
			mTitleEdit.DataBindings.Clear();
			mEventDateTimeEdit.DataBindings.Clear();
			mClosedByPersonLookupEdit.DataBindings.Clear();
			mIsMORIndicator.DataBindings.Clear();
			mTitleEdit.DataBindings.Clear();
			mDocumentEdit.DataBindings.Clear();

			mDocumentFieldPresenter.Cleanup();
		}

		// Methods and properties required by the controller
		// for changing and keeping track of the status of the view

		internal ErrorProvider ErrorProvider
		{
			get { return mErrorProvider; }
		}

		internal Label RiskAssessmentMetricLabel
		{
			get { return mRiskAssessmentsCountLabel; }
		}

		internal ToolTip ViewToolTip
		{
			get { return mViewTooltip; }
		}

		/// <summary>
		/// Each group of editors is read-only unless controlSet contains its whole flag. For
		/// example, with KeyFields | Other, the closed-by and closed-date editors are read-only,
		/// and the key fields and other fields are editable.
		/// </summary>
		internal void UpdateControls(IncidentControlSet controlSet)
		{
		    // Closed by, closed date
		    mClosedByPersonLookupEdit.Properties.ReadOnly =
		        mCloseDateTimeEdit.Properties.ReadOnly = (controlSet & IncidentControlSet.Completion) != IncidentControlSet.Completion;

		    // Target date amd mandatory reporting rule
		    mTargetDateTimeEdit.Properties.ReadOnly =
		        mIsMORCheckEdit.Properties.ReadOnly =
		            mNumberTextEdit.Properties.ReadOnly = (controlSet & IncidentControlSet.KeyFields) != IncidentControlSet.KeyFields;
		    // The Other flag covers every remaining editable field, including the document link.
		    mTypeLookupEdit.Properties.ReadOnly =
		        mStatusLookupEdit.Properties.ReadOnly =
		            mDeptTreeViewLookupEdit.Properties.ReadOnly =
		                mTitleEdit.Properties.ReadOnly =
		                    mEventDateTimeEdit.Properties.ReadOnly =
		                        mOwnerPersonLookupEdit.Properties.ReadOnly =
		                            mReportSentDateTimeEdit.Properties.ReadOnly =
		                                mRegulatorNumberTextEdit.Properties.ReadOnly = mPriorityLookupEdit.Properties.ReadOnly =
		                                    mDocumentEdit.Properties.ReadOnly = (controlSet & IncidentControlSet.Other) != IncidentControlSet.Other;

		    // Update the lookup controller, where known
        	mOwnerPersonLookupController.UpdateControls();
			// The lookup controllers are refreshed after ReadOnly is set so they see the new
			// state; the date controllers are not refreshed here.
			mClosedByPersonLookupController.UpdateControls();
			mReportTypeController.UpdateControls();
			mPriorityController.UpdateControls();
            mDepartmentController.UpdateControls();
			mStatusController.UpdateControls();
		}
	}
}
