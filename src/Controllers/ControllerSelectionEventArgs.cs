/*
 * Event data that carries two AppControllerBase references, a detail controller and a filter
 * controller, through plain get/set properties with no checks; both start null until set.
 */
using System;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
  public class ControllerSelectionEventArgs : EventArgs
  {
    private AppControllerBase mDetailController;
    private AppControllerBase mFilterController;

    public AppControllerBase DetailController
    {
      get { return mDetailController; }
      set { mDetailController = value; }
    }

    public AppControllerBase FilterController
    {
      get { return mFilterController; }
      set { mFilterController = value; }
    }
  }
}
