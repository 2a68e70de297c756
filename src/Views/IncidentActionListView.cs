/*
 * A user control that lists incident actions in one DevExpress grid whose columns are built by the
 * designer part and then adjusted by the constructor. Three date columns share one formatter, the
 * incident and action number columns switch to custom sorting, and some captions are swapped for
 * customised labels. Callers fill the grid through AssignData and edit or complete an action
 * through a modal dialog. ActionGridView wraps the grid view with the popup menu and selection,
 * creating the wrapper once on first use.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Utilities;
using DevExpress.XtraBars;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class IncidentActionListView : BaseListView, IActionListView
    {
        const string IncidentNumberLabelPath = "OccurrenceIncident.Number";
        const string IncidentTypeLabelPath = "OccurrenceIncident.ReportType";

        GridViewWrapper mActionsView;

        public IncidentActionListView()
        {
            // Must run first, because every column touched by the steps below is created there.
            InitializeComponent();

            OblaVo.Bacchus.Common.UI.DevX.ComplexXtraGridController.SetupGrid(mActionGrid);

            DateFormatColumns();

            CustomiseColumns();
        }

        private void DateFormatColumns()
        {
            var targetdateformat = mActionTargetDateColumn.DisplayFormat;
            var completeddateformat = mActionCompletedDateColumn.DisplayFormat;
            var incidenttargetdate = mIncidentTargetDateColumn.DisplayFormat;

            // One formatter instance is shared by all three date columns.
            var dateandtimeformat = new DateTimeFormatter();

            incidenttargetdate.Format = dateandtimeformat;
            completeddateformat.Format = dateandtimeformat;
            targetdateformat.Format = dateandtimeformat;

            mIncidentNumberColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            mActionNumberColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        }

        private void CustomiseColumns()
        {
            // Runs before the captions are set below, so those three captions end up as the final
            // values.
            mDevExpressGridColumnLabelCustomiser.ProcessControls();

            mIncidentNumberColumn.Caption = ClientCustomisationCache.Instance.GetLabel(IncidentNumberLabelPath).AppendTokenizedIncidentToLabel();

            mIncidentReportTypeColumn.Caption = ClientCustomisationCache.Instance.GetLabel(IncidentTypeLabelPath).AppendTokenizedIncidentToLabel();

            // The target date caption has no label path, so the designer caption is extended
            // instead.
            mIncidentTargetDateColumn.Caption = mIncidentTargetDateColumn.Caption.AppendTokenizedIncidentToLabel();
        }

        public override GridView MainView
        {
            get { return mActionGridView; }
        }

        public override void AssignData(IList data)
        {
            // Rows show in ascending action target date order, as set up by the designer.
            mActionGrid.DataSource = data;
        }

        public bool EditAction(OccurrenceIncidentAction action)
        {
            return EditAction(action, false);
        }

        public IGridView ActionGridView
        {
            get
            {
                // ActionRegisterPopupMenu is read only here, so it must be set before the first
                // read of this property.
                if (mActionsView == null)
                {
                    mActionsView = new GridViewWrapper(
                        mActionGridView,
                        ActionRegisterPopupMenu,
                        Selection);
                }

                return mActionsView;
            }
        }

        public bool CompleteAction(OccurrenceIncidentAction action)
        {
            return EditAction(action, true);
        }

        public DevExpress.XtraGrid.GridControl Grid
        {
            get
            {
                return mActionGrid;
            }
        }

        private bool EditAction(OccurrenceIncidentAction incidentAction, bool complete)
        {
            // The closing person and time are written onto the action before it is bound, so the
            // dialog shows them.
            if (complete)
            {
                incidentAction.ClosedByPersonID = IdentityUtils.GetCurrentUserID();
                incidentAction.ClosedDate = System.DateTime.Now.ToString();
            }

            using (var form = new AddEditActionDialog())
            {
                form.BindAction(incidentAction);

                var result = form.ShowDialog(this, complete, incidentAction.GetParentStage().Closed) == DialogResult.OK;
                // Bindings are cleared before the using block disposes the form, and the result is
                // true only when the dialog returned OK.
                form.ClearDataBindings();

                return result;
            }
        }

        public DevExpress.XtraBars.PopupMenu ActionRegisterPopupMenu { get; set; }
    }
}
