// Replacement of the CSLA members this module uses: NotUndoable and RunLocal attributes.
using System;

namespace Csla
{
    /// <summary>Keeps a field out of the n-level undo snapshots.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NotUndoableAttribute : Attribute
    {
    }

    /// <summary>Marks a data portal method that always runs on the client (the data portal here always runs in process).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RunLocalAttribute : Attribute
    {
    }
}
