/*
 * Exposes the view's DevExpress DataLayoutControl to code outside the view.
 */
using DevExpress.XtraDataLayout;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public interface ILayoutControlView
    {
        DataLayoutControl LayoutControl { get; }
    }
}
