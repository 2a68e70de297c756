// Replacement of the CSLA members this module uses: the NotUndoable attribute.
using System;

namespace Csla
{
    /// <summary>Keeps a field out of the n-level undo snapshots.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NotUndoableAttribute : Attribute
    {
    }
}
