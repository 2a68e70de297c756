/*
 * Closes an occurrence by building an incident from a clone of the selected occurrence with a
 * standard event template, closing that incident and saving it through the supplied save helper.
 * When the save succeeds, the helper's SaveSuccess event triggers the confirmation and the
 * OccurrenceClosed event. CloseOccurrence casts the first selected item directly, so callers rely
 * on CanCloseOccurrence to ensure exactly one eligible occurrence is selected.
 */
using System;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Utilities;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class OccurrenceCloseCommandHelper
    {
        private OccurrenceIncident mSavedIncident;
        /// <summary>
        /// Kept in a field so that IncidentSaveSuccess, which runs during the save, can reach it.
        /// It may be null.
        /// </summary>
        private IIncidentCreationConfirmation mCreationConfirmation;

        public event EventHandler OccurrenceClosed;

        public bool CloseOccurrence(BusinessObjectSelection selection, int standardEventTemplateID, IBusinessObjectSaveHelper saveHelper, IIncidentCreationConfirmation creationConfirmation)
        {
            mCreationConfirmation = creationConfirmation;
            var occurrence = (Occurrence)selection[0];
            // The incident is built from a clone, not from the selected occurrence itself.
            var copy = occurrence.Clone();
            OccurrenceIncident incident;
            try
            {
                incident = OccurrenceIncident.NewOccurrenceIncident(standardEventTemplateID, copy);
            }
            catch (Core.Components.TemplateDeletedException)
            {
                if (mCreationConfirmation != null)
                {
                    mCreationConfirmation.ShowFailure();
                }
                return false;
            }
            incident.CloseIncident();
            // The handler is attached only for this one save and removed in finally, so later
            // saves through the same helper do not raise OccurrenceClosed.
            saveHelper.SaveSuccess += IncidentSaveSuccess;
            try
            {
                return saveHelper.SaveBusinessObject(incident);
            }
            finally
            {
                saveHelper.SaveSuccess -= IncidentSaveSuccess;
            }
        }

        private void IncidentSaveSuccess(object sender, BusinessObjectSaveEventArgs e)
        {
            mSavedIncident = (OccurrenceIncident)e.BusinessObject;
            if (mCreationConfirmation != null)
            {
                mCreationConfirmation.ShowConfirmation(mSavedIncident);
            }
            OnOccurrenceClosed();
        }

        private void OnOccurrenceClosed()
        {
            EventHandlerUtils.SafeNotify(OccurrenceClosed, this);
        }

        /// <summary>
        /// Returns true only when exactly one item is selected, it is not new, its ParentID is -1
        /// and the user is allowed CloseOccurrence on it.
        /// </summary>
        public bool CanCloseOccurrence(BusinessObjectSelection selection, IAuthorisationManager authorisationManager)
        {
            if (selection.Count != 1)
                return false;
            var occurrence = (Occurrence)selection[0];
            return !occurrence.IsNew && occurrence.ParentID == -1 && authorisationManager.IsAllowed(SecurableCommandID.CloseOccurrence, occurrence);
        }
    }
}
