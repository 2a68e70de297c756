// Stand-in for DevExpress Utils.Controls: the kinds of designer events a drag visualizer follows (added by helper dxb for XtraLayout.Dragging).
namespace DevExpress.Utils.Controls
{
    /// <summary>A mouse or drag event forwarded from a designer.</summary>
    public enum EventType
    {
        Enter,
        Leave,
        MouseMove,
        MouseDown,
        MouseUp,
        Click,
        DoubleClick
    }
}
