// Stand-in for DevExpress XtraDataLayout: DataLayoutControl, the layout control the form designer's canvas uses.
using DevExpress.XtraLayout;

namespace DevExpress.XtraDataLayout
{
    /// <summary>A layout control (data-aware in the original; the module places its own bound editors in it).</summary>
    public class DataLayoutControl : LayoutControl
    {
    }
}
