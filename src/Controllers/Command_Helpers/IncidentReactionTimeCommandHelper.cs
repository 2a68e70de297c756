/*
 * Lets the user edit the incident reaction time in a dialog and saves it through the given helper
 * only when the dialog closes with OK; the dialog is bound to a clone.
 */
using System.Windows.Forms;
using CSLA;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
  public class IncidentReactionTimeCommandHelper
  {
    public static void EditReactionTime(IWin32Window parent, BusinessObjectSaveHelper saveHelper)
    {
      using (EditIncidentReactionTimeDialog dialog = new EditIncidentReactionTimeDialog())
      {
        IncidentReactionTime reactionTime = IncidentReactionTime.GetIncidentReactionTime().Clone();

        dialog.BindReactionTime(reactionTime);

        FilterableCollectionBase durationCollection = new FilterableCollectionBase(ReferenceListCache.Instance.GetList("DurationUnit"));
        // Limits the offered duration units by an ID range of 1 to 2.
        durationCollection.Filters.Add(new LongInRangeComparer("ID", 1, 2));
        durationCollection.ApplyFilter();
        dialog.SetDurationList(durationCollection);

        if (dialog.ShowDialog(parent) == DialogResult.OK)
        {
          saveHelper.SaveBusinessObject(reactionTime);
        }
      }
    }
  }
}
