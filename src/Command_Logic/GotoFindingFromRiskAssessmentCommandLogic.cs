using OblaVo.Bacchus.BusinessObjects.Occurrences;

using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    /// <summary>
    /// Used to control whether the 'Go To' command on the finding list is enabled or not. It will be
    /// enabled if the user has rights to edit the finding from which the risk assessment was raised.
    /// </summary>
    public class GotoFindingFromRiskAssessmentCommandLogic : CommandLogicBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GotoFindingFromRiskAssessmentCommandLogic()
        {
            this.CommandLogicID = CommandLogicID.GotoFindingFromRiskAssessmentLogic;
        }

        /// <summary>
        /// Determines if the supplied risk assessment gives permission to browse the source finding.
        /// To give this permission the risk assessment must have been raised from a finding that
        /// exists in the incident.  In addition the finding must be editable by the user.
        /// </summary>
        /// <param name="obj">The risk assessment to which to apply the command logic</param>
        /// <returns>True iff the finding can be opened for editing by this user</returns>
        public override bool CanExecuteCommand(object obj)
        {
            OccurrenceIncidentRiskAssessment lRiskAssessment = obj as OccurrenceIncidentRiskAssessment;

            if (lRiskAssessment == null)
            {
                return false;
            }

            if (!lRiskAssessment.RaisedFromFinding)
            {
                // Not raised from a finding.
                return false;
            }

            // FindingID wins. When both FindingID and NCID are positive, only the general finding
            // is looked up. Zero or negative values in both give false.
            if (lRiskAssessment.FindingID > 0)
            {
                // A risk assessment that is not held by an incident cannot be traced to its
                // finding, so the command stays disabled.
                OccurrenceIncident lIncident =
                    lRiskAssessment.ParentCollection.Parent as OccurrenceIncident;

                if (lIncident == null)
                {
                    return false;
                }

                OccurrenceIncidentFinding lFinding =
                    lIncident.FindingByID(lRiskAssessment.FindingID, FindingType.GeneralFinding);

                if (lFinding == null)
                {
                    return false;
                }

                // The right to edit the finding, not merely to view it, decides whether Go To is
                // enabled.
                return AuthorisationManager.Instance.IsAllowed(
                                SecurableCommandID.EditFindingCommand, lFinding);
            }
            else if (lRiskAssessment.NCID > 0)
            {
                OccurrenceIncident lIncident =
                    lRiskAssessment.ParentCollection.Parent as OccurrenceIncident;

                if (lIncident == null)
                {
                    return false;
                }

                OccurrenceIncidentFinding lFinding =
                    lIncident.FindingByID(lRiskAssessment.NCID, FindingType.NonConformance);

                if (lFinding == null)
                {
                    return false;
                }

                // Non-conformances are checked against their own edit command rather than the
                // general finding one.
                return AuthorisationManager.Instance.IsAllowed(
                                SecurableCommandID.EditNonConformanceCommand, lFinding);
            }
            else
            {
                return false;
            }
        }
    }
}
