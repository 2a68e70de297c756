/*
 * Enables the archive-field command only for a UIElement that is not yet archived. Null or any
 * other type disables it, the reverse of ReinstateFieldCommandLogic.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class ArchiveFieldCommandLogic : CommandLogicBase
  {
    public ArchiveFieldCommandLogic()
    {
      CommandLogicID = CommandLogicID.ArchiveFieldCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      UIElement element = obj as UIElement;
      if (element == null)
          return false;
      if (element.Archived)
          return false;
      return true;
    }
  }
}
