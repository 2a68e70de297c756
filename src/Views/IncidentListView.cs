/*
 * Shows incidents in a non-editable master grid with predefined detail levels for occurrences,
 * stages (which nest actions, findings and team members), classifications and risk assessments,
 * all reached from one data source. The constructor wires grid events after InitializeComponent
 * has built the columns: a shared sort for "Number" fields, cell painting that marks main
 * occurrences and rows raised from findings, shared date formatting and customised status labels.
 * A tooltip handler pairs with the finding icon to show the finding's description. Each grid view
 * is exposed through a wrapper built lazily on first access from the popup menu and selection
 * properties that callers assign.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.Windows.Occurrences.Views.Grids;
using OblaVo.Utilities;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class IncidentListView : BaseListView, IIncidentListView
    {
        /// <summary>
        /// Field name of the classification "List" column; the designer binds the column to it and
        /// the draw and tooltip handlers test it, so a single constant keeps all three in step.
        /// </summary>
        private const string ListColumnFieldName = "ListName";

        public IncidentListView()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the grid, its views and its level tree already
            // exist when the shared grid setup is applied.
            ComplexXtraGridController.SetupGrid(mAviationIncidentsGrid);

            // Custom sort mode makes the grid raise CustomColumnSort for these columns; the
            // handler below only takes over when the column's FieldName is "Number", and any other
            // column falls back to the grid's own ordering.
            mNumberColumn.SortMode = ColumnSortMode.Custom;
            mOccurrenceNumberColumn.SortMode = ColumnSortMode.Custom;
            mFindingNumberColumn.SortMode = ColumnSortMode.Custom;
            mActionsNumberColumn.SortMode = ColumnSortMode.Custom;
            mIncidentsGridView.CustomColumnSort += GridView_CustomColumnSort;
            mOccurrencesGridView.CustomColumnSort += GridView_CustomColumnSort;
            mFindingsGridView.CustomColumnSort += GridView_CustomColumnSort;
            mActionsGridView.CustomColumnSort += GridView_CustomColumnSort;

            // Occurrence numbers get a " (Main)" suffix at paint time, so sorting and the
            // underlying value stay on the plain number.
            mOccurrencesGridView.CustomDrawCell += mOccurrencesGridView_CustomDrawCell;
            
            // One formatter instance is shared by every date column across the master and detail
            // views.
            var dateTimeFormatter = new DateTimeFormatter();
            mStageTargetDateColumn.DisplayFormat.Format = dateTimeFormatter;
            mTargetDateColumn.DisplayFormat.Format = dateTimeFormatter;
            mReportSentColumn.DisplayFormat.Format = dateTimeFormatter;
            mClosedDateColumn.DisplayFormat.Format = dateTimeFormatter;
            mRaisedDateColumn.DisplayFormat.Format = dateTimeFormatter;
            mDateCreatedColumn.DisplayFormat.Format = dateTimeFormatter;
            mRiskAssessmentPerformedDate.DisplayFormat.Format = dateTimeFormatter;
            mActionsTargetDateTimeColumn.DisplayFormat.Format = dateTimeFormatter;
            mActionCompletedDateTimeColumn.DisplayFormat.Format = dateTimeFormatter;
            mEventDateColumn.DisplayFormat.Format = dateTimeFormatter;
            mExportedDateColumn.DisplayFormat.Format = dateTimeFormatter;

            // The occurrence Status column gets both a custom formatter and the display-text
            // handler added below, which replaces the shown text with the label the customisation
            // cache holds for the raw status string.
            mStatusColumn.DisplayFormat.Format = new CustomisableFieldFormatter();
            mStatusColumn.DisplayFormat.FormatType = FormatType.Custom;

            // Called once the columns and their object paths from the designer are in place.
            mDevExpressGridColumnLabelCustomiser.ProcessControls();
            mOccurrencesGridView.CustomColumnDisplayText += mOccurrencesGridView_CustomColumnDisplayText;

            mRiskAssessmentsGridView.CustomDrawCell += mRiskAssessmentsGridView_CustomDrawCell;
        }

        private void mRiskAssessmentsGridView_CustomDrawCell( object sender, RowCellCustomDrawEventArgs e )
        {
            // Only the Title cell is painted specially; a row raised from a finding gets the first
            // image in mImages, and setting Handled stops the grid's default painting of that
            // cell.
            if( e.Column.FieldName == mRiskAssessmentTitleColumn.FieldName )
            {
                var v = ( OccurrenceIncidentRiskAssessment )( (GridView)sender ).GetRow( e.RowHandle );
                if( v != null && v.RaisedFromFinding )
                {
                    XtraGridUtils.DrawCellImage( sender, e, mImages.Images[0] );
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The raw status string is passed to the customisation cache and the returned label
        /// becomes the cell text; other columns keep their normal text.
        /// </summary>
        private void mOccurrencesGridView_CustomColumnDisplayText( object sender, CustomColumnDisplayTextEventArgs e )
        {
            if( e.Column == mStatusColumn )
            {
                var displayText = ClientCustomisationCache.Instance.GetLabel( ( string )e.Value );
                e.DisplayText = displayText;
            }
        }

        private void mOccurrencesGridView_CustomDrawCell( object sender, RowCellCustomDrawEventArgs e )
        {
            // Rows that are not OccurrenceProxy instances are left unchanged; for a main
            // occurrence numbered "12", for example, the cell reads "12 (Main)".
            var occurrenceRow = ((GridView)sender).GetRow( e.RowHandle );
            var occurrenceProxy = occurrenceRow as OccurrenceProxy;
            if( occurrenceProxy != null )
            {
                if( e.Column.FieldName == "Number" && occurrenceProxy.Occurrence.IsMain )
                {
                    e.DisplayText = occurrenceProxy.Occurrence.Number + " (Main)";
                }
            }
        }

        /// <summary>
        /// Same pattern as the risk assessment handler, but keyed on the List column's field name:
        /// rows raised from a finding show the finding icon in place of the default cell painting.
        /// </summary>
        private void mClassificationsView_CustomDrawCell( object sender, RowCellCustomDrawEventArgs e )
        {
            if( e.Column.FieldName == ListColumnFieldName )
            {
                var v = ( OccurrenceIncidentClassification )( (GridView)sender ).GetRow( e.RowHandle );
                if( v.RaisedFromFinding )
                {
                    XtraGridUtils.DrawCellImage(sender, e, mImages.Images[0]);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Shared by the incidents, occurrences, findings and actions views. Both values are turned
        /// into strings and compared with NumericStringComparer, whose result the grid uses because
        /// Handled is set; plain string order would put "10" before "9".
        /// </summary>
        private void GridView_CustomColumnSort( object sender, CustomColumnSortEventArgs e )
        {
            switch( e.Column.FieldName )
            {
                case "Number":
                    e.Handled = true;
                    var value1 = e.Value1.ToString();
                    var value2 = e.Value2.ToString();
                    e.Result = NumericStringComparer.Compare( value1, value2 );
                    break;
                // Leaving Handled false lets the grid sort this column itself.
                default:
                    return;
            }
        }

        private void mAviationIncidentsGridView_DoubleClick( object sender, EventArgs e )
        {
            // Hooked only to the incidents master view. The mouse position is converted to grid
            // client coordinates so the hit test matches what lies under the cursor.
            var view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo( view.GridControl.PointToClient( MousePosition ) );

            // Double-clicks on headers, the indicator or empty space are ignored; only a click on
            // a row cell is passed on.
            if( hitInfo.InRowCell )
            {
                OnGridDoubleClicked( sender, e );
            }
        }

        private void mClassificationTooltipController_GetActiveObjectInfo( object sender, ToolTipControllerGetActiveObjectInfoEventArgs e )
        {
            // Runs only when no tooltip has been chosen yet and the mouse is over this grid.
            // GetViewAt returns whichever master or detail view lies under the pointer, so the hit
            // test is made in that view's coordinates.
            if( e.Info == null && e.SelectedControl == mAviationIncidentsGrid )
            {
                var view = mAviationIncidentsGrid.GetViewAt( e.ControlMousePosition ) as GridView;
                if( view == null )
                    return;
                var hitInfo = view.CalcHitInfo( e.ControlMousePosition );
                // A classification row raised from a finding gets a tooltip with the finding's
                // description, matching the icon painted in the List column.
                if( hitInfo != null && hitInfo.InRowCell && hitInfo.Column.FieldName == ListColumnFieldName )
                {
                    var v = ( OccurrenceIncidentClassification )view.GetRow(hitInfo.RowHandle);
                    if( v != null && v.RaisedFromFinding )
                    {
                        // The row object is passed as the tooltip's identity, so moving to another
                        // row raises a new tooltip.
                        e.Info = new ToolTipControlInfo( v, string.Format(Strings.SRaisedFromFindingDescription, v.FindingDescription ) );
                    }
                }
                // Same tooltip for risk assessments, but the column is matched by reference to the
                // designer's Title column instead of by field name.
                if( hitInfo != null && hitInfo.InRowCell && hitInfo.Column == mRiskAssessmentTitleColumn )
                {
                    var v = (OccurrenceIncidentRiskAssessment)view.GetRow(hitInfo.RowHandle);
                    if (v != null && v.RaisedFromFinding )
                    {
                        e.Info = new ToolTipControlInfo( v, string.Format(Strings.SRaisedFromFindingDescription, v.FindingDescription ) );
                    }
                }
            }
        }

        public override void AssignData( IList data )
        {
            // Only the master list is bound; each detail level is filled through the relation
            // names set on the grid's level tree.
            mAviationIncidentsGrid.DataSource = data;
        }

        public override void SelectAll()
        {
            // Selects rows in the incidents master view only; expanded detail views keep their own
            // selection.
            mIncidentsGridView.SelectAll();
        }

        public override GridControl GetGridControl()
        {
            return mAviationIncidentsGrid;
        }

        public GridView GetGridView()
        {
            return mIncidentsGridView;
        }

        public override GridView MainView
        {
            get { return mIncidentsGridView; }
        }

        /// <summary>
        /// Explicit interface implementation that passes straight through to Control.DoDragDrop, so
        /// callers holding only the interface can start a drag from this control.
        /// </summary>
        DragDropEffects IIncidentListView.DoDragDrop( object data, DragDropEffects allowedEffects )
        {
            return DoDragDrop( data, allowedEffects );
        }

        #region Properties And Fields

        /// <summary>
        /// Lazily created wrappers returned by the view properties below; each stays null until its
        /// property is first read.
        /// </summary>
        private IGridView mIncidentsView;
        private IGridView mStagesView;
        private IGridView mActionsView;
        private IGridView mFindingsView;
        private IGridView mTeamMembersView;
        private IOccurrencesGridView mOccurrencesView;
        private IGridView mClassificationsView;
        private IGridView mRiskAssessmentsView;

        public IGridView IncidentsView
        {
            get
            {
                if( mIncidentsView == null )
                {
                    // The wrapper receives the popup and selection values present at this moment.
                    // Later changes to IncidentsPopup or the base Selection do not reach a wrapper
                    // that already exists, so both must be set before the first read.
                    mIncidentsView = new GridViewWrapper( mIncidentsGridView, IncidentsPopup, Selection, false,
                                                          IncidentsRegisterGridViewTag.Incidents )
                    { AllowOnlyOneMasterRowExpanded = false };
                }
                return mIncidentsView;
            }
        }

        public IGridView StagesView
        {
            get
            {
                if( mStagesView == null )
                {
                    // Unlike the other wrappers, this one is given a second flag in place of a
                    // register tag.
                    mStagesView = new GridViewWrapper( mStagesGridView, StagesPopup, StageSelection, true, true)
                                  {
                                      AllowOnlyOneMasterRowExpanded = false
                                  };
                }
                return mStagesView;
            }
        }

        public IGridView ActionsView
        {
            get
            {
                if( mActionsView == null )
                {
                    mActionsView = new GridViewWrapper( mActionsGridView, ActionsPopup, ActionSelection, true, IncidentsRegisterGridViewTag.Actions );
                }
                return mActionsView;
            }
        }

        public IGridView FindingsView
        {
            get
            {
                if( mFindingsView == null )
                {
                    mFindingsView = new GridViewWrapper( mFindingsGridView, FindingsPopup, FindingSelection, true, IncidentsRegisterGridViewTag.Findings );
                }
                return mFindingsView;
            }
        }

        public IGridView TeamMembersView
        {
            get
            {
                if( mTeamMembersView == null )
                {
                    mTeamMembersView = new GridViewWrapper( mTeamMembersGridView, TeamMembersPopup, TeamMemberSelection, true, IncidentsRegisterGridViewTag.TeamMembers );
                }
                return mTeamMembersView;
            }
        }

        public IOccurrencesGridView OccurrenceView
        {
            get
            {
                if( mOccurrencesView == null )
                {
                    // Occurrences use their own wrapper type, which is why this property returns
                    // IOccurrencesGridView.
                    mOccurrencesView = new OccurrencesGridViewWrapper( mOccurrencesGridView, OccurrencesPopup, OccurrenceSelection, true );
                }
                return mOccurrencesView;
            }
        }

        public IGridView ClassificationsView
        {
            get
            {
                if( mClassificationsView == null )
                {
                    mClassificationsView = new GridViewWrapper( mClassificationsGridView, ClassificationsPopup, ClassificationSelection, true, IncidentsRegisterGridViewTag.Classifications );
                }
                return mClassificationsView;
            }
        }

        public IGridView RiskAssessmentsView
        {
            get
            {
                if( mRiskAssessmentsView == null )
                {
                    mRiskAssessmentsView = new GridViewWrapper( mRiskAssessmentsGridView, RiskAssessmentsPopup, RiskAssessmentsSelection, true, IncidentsRegisterGridViewTag.RiskAssessments );
                }
                return mRiskAssessmentsView;
            }
        }

        /// <summary>
        /// Popups and selections are plain settable properties that the wrappers read only once,
        /// when they are created.
        /// </summary>
        public PopupMenu IncidentsPopup { get; set; }
        public PopupMenu StagesPopup { get; set; }
        public PopupMenu ActionsPopup { get; set; }
        public PopupMenu FindingsPopup { get; set; }
        public PopupMenu TeamMembersPopup { get; set; }
        public PopupMenu OccurrencesPopup { get; set; }
        public PopupMenu ClassificationsPopup { get; set; }
        public PopupMenu RiskAssessmentsPopup { get; set; }

        public BusinessObjectSelection StageSelection { get; set; }
        public BusinessObjectSelection ActionSelection { get; set; }
        public BusinessObjectSelection FindingSelection { get; set; }
        public BusinessObjectSelection TeamMemberSelection { get; set; }
        public BusinessObjectSelection OccurrenceSelection { get; set; }
        public BusinessObjectSelection ClassificationSelection { get; set; }
        public BusinessObjectSelection RiskAssessmentsSelection { get; set; }

        #endregion
    }
}
