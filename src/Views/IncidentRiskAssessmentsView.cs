/*
 * Shows one incident's risk assessments in a grid and sends toolbar, popup-menu and double-click
 * commands to the controller. Two selections drive the commands: mIncidentSelection holds just the
 * current incident and backs the add command through mIncidentCommandManager, while
 * mAssessmentSelection follows the grid's selected rows and backs edit, delete and goto-finding
 * through mCommandManager. Setting Incident rebinds the grid, and Activate hands both selections
 * to their command managers. Title cells of assessments raised from a finding get an indicator
 * image and a tooltip with the finding's description.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public partial class IncidentRiskAssessmentsView : OblaVo.Bacchus.Common.Windows.Core.AppViewBase
	{
		public IncidentRiskAssessmentsView()
		{
			InitializeComponent();
			OblaVo.Bacchus.Common.UI.DevX.SimpleXtraGridController.SetupGrid(mAssessmentsGrid);

			Utilities.DateTimeFormatter f = new Utilities.DateTimeFormatter();

			// The designer marks this column's format type as Custom; this supplies the formatter
			// object that does the formatting.
			mPerformedDateColumn.DisplayFormat.Format = f;

			// Tie in the customiser
			mDevExpressGridColumnLabelCustomiser.ProcessControls();
		}

		public override void Activate(bool makeActive)
		{
			base.Activate(makeActive);

			// Commands read their selection from the manager, so they work on the grid rows or the
			// incident only after activation.
			mCommandManager.Selection = mAssessmentSelection;
			mIncidentCommandManager.Selection = mIncidentSelection;
		}

	
		BusinessObjects.Occurrences.OccurrenceIncident mIncident;
		internal BusinessObjects.Occurrences.OccurrenceIncident Incident
		{
			get
			{
				return mIncident;
			}
			set
			{
				// The old incident's bindings and selection are cleared before the field is
				// replaced; afterwards the selection holds only the new incident, or nothing when
				// value is null.
				mIncidentSelection.BeginUpdate();

				if (mIncident != null)
				{
					ClearBindings();
					mIncidentSelection.Clear();
				}

				mIncident = value;

				if (mIncident != null)
				{
					BindView();
					mIncidentSelection.Add(mIncident);
				}

				mIncidentSelection.EndUpdate();
			}
		}

		OblaVo.Bacchus.Common.UI.BusinessObjectSelection mIncidentSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
		public OblaVo.Bacchus.Common.UI.BusinessObjectSelection IncidentSelection
		{
			get
			{
				return mIncidentSelection;
			}
		}

		OblaVo.Bacchus.Common.UI.BusinessObjectSelection mAssessmentSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();

		void BindView()
		{
            // Assessments are loaded before the list is handed to the binding source, so the grid
            // shows them on first bind.
            mIncident.LoadRiskAssessments();
			mAssessmentsBS.DataSource = mIncident.RiskAssessments;
		}

		void ClearBindings()
		{
			mAssessmentsBS.DataSource = null;
		}

		public override void SuspendBindings()
		{
			mAssessmentsBS.RaiseListChangedEvents = false;
		}

		public override void ResumeBindings()
		{
			mAssessmentsBS.RaiseListChangedEvents = true;
			// Rows may have changed while events were off, so the grid is refreshed and the
			// selection copied again from the view.
			mAssessmentsBS.ResetBindings( false );

			OblaVo.Bacchus.Common.UI.DevX.XtraGridUtils.TransferViewToSelection( mAssessmentsView, mAssessmentSelection, new DevExpress.Data.SelectionChangedEventArgs() );
		}

		private void mAssessmentsView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			OblaVo.Bacchus.Common.UI.DevX.XtraGridUtils.TransferViewToSelection(sender, mAssessmentSelection, e);
		}

		private void ExecuteHandler(object sender, CommandsCore.CommandEventArgs e)
		{
			// Only the create command acts on the incident itself; every other command ID gets the
			// selected assessments. UpdateHandler follows the same rule.
			OblaVo.Bacchus.Common.UI.BusinessObjectSelection s = (e.Command.ID == CommandsCore.CommandLogicID.CreateOccurrenceIncidentRiskAssessment) ? mIncidentSelection : mAssessmentSelection;
			Controller.ExecuteCommand(e.Command, s);
		}

		private void UpdateHandler(object sender, CommandsCore.CommandEventArgs e)
		{
			OblaVo.Bacchus.Common.UI.BusinessObjectSelection s = (e.Command.ID == CommandsCore.CommandLogicID.CreateOccurrenceIncidentRiskAssessment) ? mIncidentSelection : mAssessmentSelection;
			Controller.UpdateCommand(e.Command, s);
		}

		public CommandsCore.CommandManager CommandManager
		{
			get
			{
				return mCommandManager;
			}
		}

		private void mAssessmentsGridView_DoubleClick(object sender, EventArgs e)
		{
			GridView v = sender as GridView;

			// The screen mouse position is converted to grid coordinates, so only a double-click
			// on a data cell edits, not one on a header or empty space.
			GridHitInfo hitInfo = v.CalcHitInfo(v.GridControl.PointToClient(Control.MousePosition));
			if (hitInfo.InRowCell)
				EditAssessment.ExecuteCommand();
		}

		const string TitleColumnFieldName = "Title";

		private void mAssessmentsView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if ( e.Column.FieldName == TitleColumnFieldName)
			{
				BusinessObjects.Occurrences.OccurrenceIncidentRiskAssessment a = (BusinessObjects.Occurrences.OccurrenceIncidentRiskAssessment)mAssessmentsView.GetRow(e.RowHandle);

				if (a.RaisedFromFinding)
				{
					// Image index 3 is the findings indicator; setting Handled skips the grid's
					// default drawing of the cell.
					OblaVo.Bacchus.Common.UI.DevX.XtraGridUtils.DrawCellImage( sender, e, mToolbarImages.Images[3] );
					e.Handled = true;
				}
			}
		}

		private void mFindingsTooltipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// A tooltip is built only when no other handler has supplied one and the mouse is over
			// the grid.
			if (e.Info == null && e.SelectedControl == mAssessmentsGrid)
			{
				GridHitInfo info = mAssessmentsView.CalcHitInfo(e.ControlMousePosition);

				if (info != null && info.InRowCell)
				{
					if (info.Column.FieldName == TitleColumnFieldName)
					{
						BusinessObjects.Occurrences.OccurrenceIncidentRiskAssessment a = (BusinessObjects.Occurrences.OccurrenceIncidentRiskAssessment)mAssessmentsView.GetRow( info.RowHandle );

						if (a != null)
						{
							if (a.RaisedFromFinding)
							{
								e.Info = new ToolTipControlInfo(a, string.Format(Strings.SRaisedFromFindingDescription, a.FindingDescription));
							}
						}
					}
				}
			}

		}

        private void mAssessmentsView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // Right-clicking opens the menu holding goto-finding, edit and delete.
            OblaVo.Bacchus.Common.UI.DevX.XtraGridUtils.ShowPopupMenu( sender, e, mRiskAssessmentGridPopupMenu );
        }
	}
}
