// Stand-in for the host application's framework: storage kinds of fields and where a property is shown.
using System;

namespace Alsavia.SQL.Metadata
{
    /// <summary>How a field's value is stored.</summary>
    public enum DataKind
    {
        Unknown = 0,
        String,
        Integer,
        Decimal,
        Bit,
        DateTime,
        List,
        MultiList
    }

    /// <summary>Where a property may be offered.</summary>
    [Flags]
    public enum VisibilityTargets
    {
        None = 0,
        ListLayoutDesigner = 1,
        ReportDesigner = 2,
        FilterBuilder = 4,
        All = ListLayoutDesigner | ReportDesigner | FilterBuilder
    }

    /// <summary>Marks where a property is visible.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class VisibilityAttribute : Attribute
    {
        public VisibilityAttribute(VisibilityTargets targets)
        {
            Targets = targets;
        }

        public VisibilityTargets Targets { get; private set; }

        public bool IsVisibleIn(VisibilityTargets target)
        {
            return (Targets & target) == target;
        }
    }
}
