/*
 * Enables reinstating a field only for a UIElement that is archived, the reverse of the
 * archive-field check. Null or any other type gives false.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class ReinstateFieldCommandLogic : CommandLogicBase
  {
    public ReinstateFieldCommandLogic()
    {
      CommandLogicID = CommandLogicID.ReinstateFieldCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      UIElement element = obj as UIElement;
      if (element == null)
        return false;
      if (!element.Archived)
        return false;
      return true;
    }
  }
}
