// Stand-in for DevExpress XtraTab.ViewInfo: the hit information of a point in a tab control.
namespace DevExpress.XtraTab.ViewInfo
{
    /// <summary>What part of a tab control a point is over.</summary>
    public enum XtraTabHitTest
    {
        None,
        PageHeader,
        PageClient
    }

    /// <summary>The part and page at a point of a tab control.</summary>
    public class XtraTabHitInfo
    {
        public XtraTabHitInfo()
        {
            HitTest = XtraTabHitTest.None;
        }

        public XtraTabHitTest HitTest { get; set; }
        public XtraTabPage Page { get; set; }
    }
}
