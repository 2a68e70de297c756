/*
 * Feeds master-detail callbacks for a grid whose master rows are incidents. Each incident row
 * reports four relations, with indexes 0 to 3 mapped to the names Occurrences, Stages,
 * Classifications and RiskAssessments. The emptiness and can-expand checks accept only the
 * relation index equal to the grid's DefaultRelationIndex and then look at the matching count on
 * the incident, so at most that one relation can open. When a relation opens, the child list
 * handler loads the incident's collection on demand and hands it to the grid. Occurrences are
 * first wrapped in a proxy list built from property descriptors that are computed once and shared
 * by every instance.
 */
using System;
using System.ComponentModel;

using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;

using OblaVo.Bacchus.Windows.Occurrences.Views;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using LayoutUpgradeEventArgs = OblaVo.Bacchus.Common.Windows.ListDetails.Grids.LayoutUpgradeEventArgs;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    /// <summary>
    /// Has to be a subclass of GridViewController since BacchusGridView defined
    /// in Common.Windows.ListDetails.Grids talks about GridViewController directly rather 
    /// than IBacchusGridView.
    /// </summary>
    public class IncidentGridViewController : GridViewController
	{
        /// <summary>
        /// Relation indexes; they must agree with the count of 4 reported by
        /// GetMasterDetailRowRelationCount and with the name, emptiness, expand and child-list
        /// switches, which all key on these values.
        /// </summary>
        private const int OccurrenceRelationIndex = 0;
        private const int StagesRelationIndex = 1;
        private const int ClassificationsRelationIndex = 2;
        private const int RiskAssessmentsRelationIndex = 3;
        /// <summary>
        /// Relation names returned to the grid for the indexes above, in the same order, so index 0
        /// gives OccurrencesRelationName.
        /// </summary>
        private const string OccurrencesRelationName = "Occurrences";
        private const string StagesRelationName = "Stages";
        private const string ClassificationsRelationName = "Classifications";
        private const string RiskAssessmentsRelationName = "RiskAssessments";
        /// <summary>
        /// Descriptors for the occurrence proxy list, static so that they are built once on first
        /// use and shared by all instances of this controller.
        /// </summary>
        private static PropertyDescriptor[] mOccurrenceColumnDescriptors;

        //constructor
        public IncidentGridViewController(IGridView gridView)
            : base(gridView)
        {
            //Really hacky magic string, if we have more nested object then this needs to be set in the HandleMasterDetailGetCanExpandRow event handler
            this.mRelationName = OccurrencesRelationName;
        }

        /// <summary>
        /// Runs when a saved grid layout is upgraded. An empty or null previous version means there
        /// was no earlier layout, and only then is the grid set to let several master rows be
        /// expanded at once.
        /// </summary>
        protected override void HandleLayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PreviousVersion))
            {
                this.mGridView.AllowOnlyOneMasterRowExpanded = false;
            }
        }

        protected override void GetMasterDetailRowRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 4; // we have 4 relations at this level (Occurrences, Stages, Classifications and Risk Assessments)
        }

        /// <summary>
        /// Maps a relation index to its name; any index outside 0 to 3 gets an empty name.
        /// </summary>
        protected override void GetMasterDetailRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            switch (e.RelationIndex)
            {
                case OccurrenceRelationIndex:
                    e.RelationName = OccurrencesRelationName;
                    break;
                case StagesRelationIndex:
                    e.RelationName = StagesRelationName;
                    break;
                case ClassificationsRelationIndex:
                    e.RelationName = ClassificationsRelationName;
                    break;
                case RiskAssessmentsRelationIndex:
                    e.RelationName = RiskAssessmentsRelationName;
                    break;
                default:
                    e.RelationName = String.Empty;
                    break;
            }
        }

        /// <summary>
        /// Reports whether a relation of a master row has no detail rows. An invalid row handle, a
        /// null sender or any relation other than the grid's default relation is treated as empty,
        /// so only the default relation can show detail.
        /// </summary>
        protected override void IsMasterDetailRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                e.IsEmpty = true;
                return;
            }

            GridViewWrapper gridView = (GridViewWrapper)sender;
            if (gridView == null)
            {
                e.IsEmpty = true;
                return;
            }

            if (e.RelationIndex != gridView.DefaultRelationIndex)
            {
                e.IsEmpty = true;
                return;
            }

            // Example: with DefaultRelationIndex 1 and an incident whose StagesCount is 0, the
            // Stages case sets IsEmpty true; with StagesCount 3 it sets false. When no incident is
            // found for the row, IsEmpty is left as the event arguments had it.
            OccurrenceIncident incident = this.GetIncident(e.RowHandle);
            if (incident != null)
            {
                switch (e.RelationIndex)
                {
                    case StagesRelationIndex:
                        e.IsEmpty = (incident.StagesCount == 0);
                        break;
                    case OccurrenceRelationIndex:
                        e.IsEmpty = incident.OccurrencesCount == 0;
                        break;
                    case ClassificationsRelationIndex:
                        e.IsEmpty = incident.ClassificationsCount == 0;
                        break;
                    case RiskAssessmentsRelationIndex:
                        e.IsEmpty = incident.RiskAssessmentsCount == 0;
                        break;
                    default:
                        e.IsEmpty = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the same filtering as IsMasterDetailRowEmpty and gives the opposite answer, so
        /// the two handlers agree. A relation can be expanded only when it is the default relation
        /// and its count on the incident is above zero.
        /// </summary>
        protected override void HandleMasterDetailGetCanExpandRow(object sender, MasterRowCanExpandEventArgs e)
        {
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                e.Allow = false;
                return;
            }

            GridViewWrapper gridView = (GridViewWrapper)sender;
            if (gridView == null)
            {
                e.Allow = false;
                return;
            }

            if (e.RelationIndex != gridView.DefaultRelationIndex)
            {
                e.Allow = false;
                return;
            }

            OccurrenceIncident incident = this.GetIncident(e.RowHandle);
            if (incident != null)
            {
                switch (e.RelationIndex)
                {
                    case StagesRelationIndex:
                        e.Allow = incident.StagesCount > 0;
                        break;
                    case OccurrenceRelationIndex:
                        e.Allow = incident.OccurrencesCount > 0;
                        break;
                    case ClassificationsRelationIndex:
                        e.Allow = incident.ClassificationsCount > 0;
                        break;
                    case RiskAssessmentsRelationIndex:
                        e.Allow = incident.RiskAssessmentsCount > 0;
                        break;
                    default:
                        e.Allow = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Supplies the detail rows for an expanded relation. Each case calls the incident's Load
        /// method before reading the collection, so child data is fetched only when the relation is
        /// opened.
        /// </summary>
        protected override void GetMasterDetailChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            OccurrenceIncident incident = this.GetIncident(e.RowHandle);
            if (incident != null)
            {
                switch (e.RelationIndex)
                {
                    case StagesRelationIndex:
                        incident.LoadStages();
                        e.ChildList = incident.Stages;
                        break;
                    case OccurrenceRelationIndex:
                        incident.LoadOccurrences();
                        // Occurrences are not handed over directly but copied into a proxy list
                        // whose columns come from the shared descriptors.
                        OccurrenceProxyList occurrencesProxyList = new OccurrenceProxyList(OccurrenceColumnDescriptors);
                        occurrencesProxyList.AddOccurrences(incident.Occurrences);
                        e.ChildList = occurrencesProxyList;
                        break;
                    case ClassificationsRelationIndex:
                        incident.LoadClassifications();
                        e.ChildList = incident.Classifications;
                        break;
                    case RiskAssessmentsRelationIndex:
                        incident.LoadRiskAssessments();
                        e.ChildList = incident.RiskAssessments;
                        break;
                    // An unknown relation index gives no child list; when no incident is found for
                    // the row, ChildList is not set at all.
                    default:
                        e.ChildList = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Looks up the business object behind a grid row handle, typed as an incident; the
        /// emptiness, expand and child-list handlers all depend on it.
        /// </summary>
        public OccurrenceIncident GetIncident(int rowHandle)
        {
            return this.mGridView.GetRowBusinessObject<OccurrenceIncident>(rowHandle);
        }

        #region private members

        static private PropertyDescriptor[] OccurrenceColumnDescriptors
        {
            get
            {
                // Lazy initialisation: the first read calls
                // OccurrencePropertyHelper.GetProperties, and every later read returns the stored
                // array.
                if (mOccurrenceColumnDescriptors == null)
                {
                    mOccurrenceColumnDescriptors = OccurrencePropertyHelper.GetProperties();
                }
                return mOccurrenceColumnDescriptors;
            }
        }
        #endregion
    }
}
