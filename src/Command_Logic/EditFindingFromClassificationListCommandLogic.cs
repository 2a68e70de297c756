using OblaVo.Bacchus.BusinessObjects.Occurrences;

using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    /// <summary>
    /// Used to control whether the 'Edit' command on the finding list is enabled or not. It will be
    /// enabled if the user has rights to edit the finding related to the selected classification factor.
    /// </summary>
    public class EditFindingFromClassificationListCommandLogic : CommandLogicBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EditFindingFromClassificationListCommandLogic()
        {
            this.CommandLogicID =
                CommandLogicID.EditFindingLogicFromClassificationList;
        }

        /// <summary>
        /// Determines if the supplied classification factor gives permission to edit the source finding.
        /// To give this permission the classification mut be classified from a finding and the finding
        /// must be editable by the user.
        /// </summary>
        /// <param name="obj">The classification factor to which to apply the command logic</param>
        /// <returns>True iff the finding can be opened for editing by this user</returns>
        public override bool CanExecuteCommand(object obj)
        {
            // A StageID of -1 means there is no stage to locate. This test runs before the cast
            // below, so the cast is known to succeed.
            if (!(obj is OccurrenceIncidentClassification) || ((OccurrenceIncidentClassification)obj).StageID == -1)
            {
                return false;
            }

            OccurrenceIncidentClassification lClassification = (OccurrenceIncidentClassification)obj;

            // Precondition: the classification sits in a collection whose parent is an
            // OccurrenceIncident.
            OccurrenceIncident lOccurrenceIncident = lClassification.ParentCollection.Parent as OccurrenceIncident;

            OccurrenceIncidentStage lStage = lOccurrenceIncident.Stages.ItemByID(lClassification.StageID);

            if (lStage == null)
            {
                return false;
            }

            OccurrenceIncidentFinding lFinding;

            // An NCID of -1 means the factor came from a general finding, found by FindingID. Any
            // other NCID selects a non-conformance.
            if (lClassification.NCID == -1)
            {
                lFinding = lStage.Findings.FindingByID(lClassification.FindingID, FindingType.GeneralFinding);
            }
            else
            {
                lFinding = lStage.Findings.FindingByID(lClassification.NCID, FindingType.NonConformance);
            }

            if (lFinding == null)
            {
                return false;
            }

            // Both branches also require RaisedFromFinding. Only the security command checked
            // differs by finding type.
            if (lFinding.FindingType == FindingType.GeneralFinding)
            {
                return lClassification.RaisedFromFinding && AuthorisationManager.Instance.IsAllowed(
                    SecurableCommandID.EditFindingCommand, lFinding);
            }
            else
            {
                return lClassification.RaisedFromFinding && AuthorisationManager.Instance.IsAllowed(
                    SecurableCommandID.EditNonConformanceCommand, lFinding);
            }
        }
    }
}
