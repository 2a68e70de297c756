/*
 * Drives master-detail expansion in a grid of incident stages. Each stage row gets three detail
 * relations: actions, findings and team members, picked by the index constants below. The expand
 * check and the emptiness check both load the row's three collections and judge by their counts.
 * The child-list handler then hands those same collections to the grid. The relation count, the
 * names and the child lists must stay in step through the shared index constants.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class StagesGridViewController : GridViewController
    {
        public StagesGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "Stages";
        }

        protected override void HandleLayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {
            // Only layouts with no recorded previous version are changed, so several stage rows
            // can be open at once; layouts that carry a version keep their saved setting.
            if (string.IsNullOrEmpty(e.PreviousVersion))
            {
                mGridView.AllowOnlyOneMasterRowExpanded = false;
            }
        }

        protected override void HandleMasterDetailGetCanExpandRow(object sender, MasterRowCanExpandEventArgs e)
        {
            var stage = GetStage(e.RowHandle);

            if (stage != null)
            {
                // The three collections are loaded before counting; the row may expand if any one
                // has items. When no stage is found, e.Allow keeps the value the event arrived
                // with.
                stage.LoadActions();
                stage.LoadFindings();
                stage.LoadTeamMembers();

                e.Allow = stage.Actions.Count > 0 || stage.Findings.Count > 0 || stage.TeamMembers.Count > 0;
            }
        }

        protected override void IsMasterDetailRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                e.IsEmpty = true;
                return; //In certain layouts if GridControl.InvalidRowHandle is not checked for the grid infinitly loops
            }

            var stage = GetStage(e.RowHandle);
            if (stage != null)
            {
                stage.LoadActions();
                stage.LoadFindings();
                stage.LoadTeamMembers();

                // This is the exact inverse of the expand rule: a row is empty only when all three
                // collections have no items.
                e.IsEmpty = stage.Actions.Count == 0 && stage.Findings.Count == 0 && stage.TeamMembers.Count == 0;
            }
        }

        /// <summary>
        /// The name and child-list handlers share these indexes, which must cover 0 up to the
        /// relation count minus one.
        /// </summary>
        private const Int32 ActionsRelationIndex = 0;
        private const Int32 FindingsRelationIndex = 1;
        private const Int32 TeamMembersRelationIndex = 2;

        protected override void GetMasterDetailRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            switch (e.RelationIndex)
            {
                case ActionsRelationIndex:
                    e.RelationName = "Actions";
                    break;
                case FindingsRelationIndex:
                    e.RelationName = "Findings";
                    break;
                case TeamMembersRelationIndex:
                    e.RelationName = "Team";
                    break;
                // An index outside the three relations gets an empty name.
                default:
                    e.RelationName = "";
                    break;
            }
        }

        protected override void GetMasterDetailChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            var stage = GetStage(e.RowHandle);

            if (stage != null)
            {
                // For example, RelationIndex 2 yields stage.TeamMembers, shown under the name
                // "Team"; any other index leaves ChildList unset.
                switch (e.RelationIndex)
                {
                    case ActionsRelationIndex:
                        e.ChildList = stage.Actions;
                        break;
                    case FindingsRelationIndex:
                        e.ChildList = stage.Findings;
                        break;
                    case TeamMembersRelationIndex:
                        e.ChildList = stage.TeamMembers;
                        break;
                }
            }
        }

        /// <summary>
        /// Callers treat a null result as no stage for that handle and skip the row.
        /// </summary>
        public OccurrenceIncidentStage GetStage(Int32 rowHandle)
        {
            return mGridView.GetRowBusinessObject<OccurrenceIncidentStage>(rowHandle);
        }

        protected override void GetMasterDetailRowRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            // This must equal the number of relation index constants above.
            e.RelationCount = 3;
        }
    }
}
