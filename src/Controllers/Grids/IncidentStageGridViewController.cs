/*
 * Drives the incident stages grid as a master-detail view in which every stage row has three
 * detail relations: actions, team members and findings, at indices 0, 1 and 2. The grid asks for
 * the relation count, each relation's name, whether a row can expand or is empty, and the child
 * list. Each of those handlers either resolves the stage through GetStage and reads its three
 * counts, or calls the Load method for the chosen relation. IncidentNumber is also sorted through
 * NumericStringComparer. For layouts saved without a version, more than one master row may be
 * expanded at a time.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Utilities;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class IncidentStageGridViewController : GridViewController
    {
        #region Constants

        /// <summary>
        /// These indices must stay in step with the names in GetMasterDetailRelationName, the lists
        /// in GetMasterDetailChildList, and the count of 3 reported by
        /// GetMasterDetailRowRelationCount.
        /// </summary>
        private const int ActionsRelationIndex = 0;
        private const int TeamMembersRelationIndex = 1;
        private const int FindingsRelationIndex = 2;

        private const string IncidentNumberFieldName = "IncidentNumber";

        #endregion Constants

        #region Constructors

        public IncidentStageGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "Stages";
        }
        #endregion Constructors

        #region Event Handlers

        protected override void HandleLayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {
            // This change resets this setting (removing it in the
            // current version has no affect, so it is safe to set). 
            // This provent the findings, teams and actions grids, for 
            // example, from not working right.
            if (string.IsNullOrEmpty(e.PreviousVersion))
            {
                mGridView.AllowOnlyOneMasterRowExpanded = false;
            }
        }

        /// <summary>
        /// Only IncidentNumber is compared, on the ToString of both values; every other column
        /// stays unhandled and keeps the grid's default sort.
        /// </summary>
        protected override void HandleCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == IncidentNumberFieldName)
            {
                e.Handled = true;
                string first = e.Value1.ToString();
                string last = e.Value2.ToString();
                e.Result = NumericStringComparer.Compare(first, last);
            }
        }

        /// <summary>
        /// Each case calls the stage's Load method before handing its list to the grid, so detail
        /// data is fetched only when that relation is opened. The event args must be a
        /// CustomMasterRowEventArgs or the cast throws. An index outside 0 to 2 leaves ChildList
        /// unset.
        /// </summary>
        protected override void GetMasterDetailChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            ROIncidentStageInfo stage = GetStage(e.RowHandle);
            switch (((CustomMasterRowEventArgs)e).RelationIndex)
            {
                case ActionsRelationIndex:
                    {
                        stage.LoadActions();
                        e.ChildList = stage.IncidentStageChildActions;
                        break;
                    }
                case TeamMembersRelationIndex:
                    {
                        stage.LoadTeamMembers();
                        e.ChildList = stage.IncidentStageChildTeamMembers;
                        break;
                    }
                case FindingsRelationIndex:
                    {
                        stage.LoadFindings();
                        e.ChildList = stage.IncidentStageChildFindings;
                        break;
                    }
            }
        }

        /// <summary>
        /// A stage can expand when any one of its three counts is above zero; for example, 0
        /// actions, 2 findings and 0 team members allows it.
        /// </summary>
        protected override void HandleMasterDetailGetCanExpandRow(object sender, MasterRowCanExpandEventArgs e)
        {
            ROIncidentStageInfo stage = GetStage(e.RowHandle);
            e.Allow = stage.StageActionsCount > 0 || stage.StageFindingsCount > 0 || stage.StageTeamMembersCount > 0;
        }

        /// <summary>
        /// A handle of int.MinValue is answered as empty before GetStage is called. Otherwise a row
        /// is empty only when all three counts are zero, the exact opposite of the expand test
        /// above.
        /// </summary>
        protected override void IsMasterDetailRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if (e.RowHandle == int.MinValue) 
            {
                e.IsEmpty = true;
                return;
            }
            ROIncidentStageInfo stage = GetStage(e.RowHandle);
            e.IsEmpty = stage.StageActionsCount == 0 && stage.StageTeamMembersCount == 0 && stage.StageFindingsCount == 0;
        }

        protected override void GetMasterDetailRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            switch (((CustomMasterRowEventArgs)e).RelationIndex)
            {
                case ActionsRelationIndex:
                    e.RelationName = "Actions";
                    break;
                case TeamMembersRelationIndex:
                    e.RelationName = "Team";
                    break;
                case FindingsRelationIndex:
                    e.RelationName = "Findings";
                    break;
                default:
                    e.RelationName = "";
                    break;
            }
        }

        protected override void GetMasterDetailRowRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 3;
        }

        #endregion Event Handlers

        #region Public Methods

        /// <summary>
        /// Shared by all three master-detail handlers to turn a row handle into its
        /// ROIncidentStageInfo.
        /// </summary>
        public ROIncidentStageInfo GetStage(int rowHandle)
        {
            return mGridView.GetRowBusinessObject<ROIncidentStageInfo>(rowHandle);
        }
        #endregion Public Methods

        #region Public Properties

        public int DataRowCount
        {
            get { return mGridView.DataRowCount; }
        }

        #endregion Public Properties
    }
}
