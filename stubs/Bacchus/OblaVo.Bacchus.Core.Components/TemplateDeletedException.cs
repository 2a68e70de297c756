// Stand-in for the host application's framework: raised when an object is made from a template that was deleted.
using System;

namespace OblaVo.Bacchus.Core.Components
{
    /// <summary>The template asked for no longer exists.</summary>
    [Serializable]
    public class TemplateDeletedException : Exception
    {
        public TemplateDeletedException(int templateID)
            : base(string.Format("The template {0} has been deleted.", templateID))
        {
            TemplateID = templateID;
        }

        public int TemplateID { get; private set; }
    }
}
