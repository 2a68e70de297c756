// Stand-in for DevExpress Utils: the small option enums that appearance and editor settings use.
namespace DevExpress.Utils
{
    /// <summary>A three-state boolean: true, false or the owner's default.</summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    /// <summary>Horizontal text alignment.</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    /// <summary>Vertical text alignment.</summary>
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    /// <summary>Whether text wraps onto more lines.</summary>
    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    /// <summary>How text that does not fit is cut.</summary>
    public enum Trimming
    {
        Default,
        None,
        Character,
        Word,
        EllipsisCharacter,
        EllipsisWord,
        EllipsisPath
    }

    /// <summary>How a value is formatted for display.</summary>
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>Which mouse action opens a cell editor.</summary>
    public enum EditorShowMode
    {
        Default,
        MouseDown,
        MouseUp,
        Click,
        MouseDownFocused
    }
}
