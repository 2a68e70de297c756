/*
 * Opens the detail window for an entry picked from the most-recently-used list of occurrences or
 * of incidents. Each method walks the list the window manager keeps for its type, acts on the
 * first entry whose display name equals the given name, and then stops. An entry whose record
 * loads with ID -1 is removed from the list and the user is warned. For incidents, the same
 * happens when the record is still new. Otherwise the window opens only if the authorisation check
 * passes and a window is returned. If no entry matches, nothing happens.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
  public static class MRUCommandHelper
  {
    public static void OpenOccurrenceMRUItem(IWin32Window parent, string name)
    {
      OblaVo.Bacchus.Common.Windows.MRU.MRUCollection mruCollection = WindowManager.Instance.GetMRUList(typeof(Occurrence));
      foreach (OblaVo.Bacchus.Common.Windows.MRU.MRUEntry entry in mruCollection)
      {
        if (entry.DisplayName == name)
          {
            Occurrence occurrence = Occurrence.GetOccurrence(entry.Key);
            if (occurrence.ID != -1)
            {
              if (!AuthorisationManager.Instance.IsAllowed(
                SecurableCommandID.ViewOccurrenceDetails,
                occurrence))
              {
                // Without permission the method just stops: no message is shown and the entry
                // stays in the list.
                break;
              }

              var windowToOpen = (BaseForm)WindowManager.Instance.GetWindow("Occurrences.OccurrenceDetailsForm", occurrence);

              if (windowToOpen == null)
              {
                break;
              }
              windowToOpen.Show();
              break;
            }
            else
            {
              // Each removal is followed at once by break, so the enumeration does not continue
              // over the changed collection.
              mruCollection.Remove(entry);
              XtraMessageBox.Show(parent, OccurrenceModuleResources.NoMatchingMRUIncident,
                OccurrenceModuleResources.NoMatchingIncidents,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
              break;
            }
        }
      }
    }

    public static void OpenIncidentMRUItem(IWin32Window parent, string name)
    {
      OblaVo.Bacchus.Common.Windows.MRU.MRUCollection mruCollection = WindowManager.Instance.GetMRUList(typeof(OccurrenceIncident));
      foreach (OblaVo.Bacchus.Common.Windows.MRU.MRUEntry entry in mruCollection)
      {
        if (entry.DisplayName == name)
        {
          OccurrenceIncident incident = OccurrenceIncident.GetOccurrenceIncident(entry.Key);
          if (incident.ID != -1 && incident.IsNew == false)
          {
            if (
              !AuthorisationManager.
                Instance.IsAllowed(SecurableCommandID.
                  ViewIncidentDetails,
                  incident))
            {
              break;
            }

            var windowToOpen = (BaseForm)WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm", incident);

            if (windowToOpen == null)
            {
              break;
            }
            windowToOpen.Show();
            break;
          }
          else
          {
            mruCollection.Remove(entry);
            XtraMessageBox.Show(parent, OccurrenceModuleResources.NoMatchingMRUIncident,
              OccurrenceModuleResources.NoMatchingIncidents,
              MessageBoxButtons.OK, MessageBoxIcon.Warning);
            break;
          }
        }
      }
    }
  }
}
