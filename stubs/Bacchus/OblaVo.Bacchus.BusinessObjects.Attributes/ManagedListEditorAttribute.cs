// Stand-in for the application's business objects: marks a dialog as the editor of a managed list's items.
using System;

namespace OblaVo.Bacchus.BusinessObjects.Attributes
{
    /// <summary>The dialog edits items of the given business object type.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ManagedListEditorAttribute : Attribute
    {
        public ManagedListEditorAttribute(Type itemType)
        {
            ItemType = itemType;
        }

        /// <summary>The type of the items edited.</summary>
        public Type ItemType { get; private set; }
    }
}
