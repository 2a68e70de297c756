// Stand-in for DevExpress XtraLayout: LayoutItemDragController, which drops an item into a group at a point.
using System;
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Drops an item into a group where a point says (before the item under the point, else at the end).</summary>
    public class LayoutItemDragController
    {
        private readonly BaseLayoutItem mItem;
        private readonly LayoutGroup mTarget;
        private readonly Point mPoint;

        public LayoutItemDragController(BaseLayoutItem dragItem, LayoutGroup target, Point point)
        {
            mItem = dragItem;
            mTarget = target;
            mPoint = point;
        }

        public LayoutItemDragController(BaseLayoutItem dragItem, BaseLayoutItem baseItem, DevExpress.XtraLayout.Utils.InsertType insertType)
        {
            mItem = dragItem;
            mTarget = baseItem as LayoutGroup ?? (baseItem == null ? null : baseItem.Parent);
            mPoint = Point.Empty;
        }

        /// <summary>Inserts the dragged item (a new or hidden one) into the target group.</summary>
        public void DragWildItem()
        {
            if (mItem == null || mTarget == null) return;
            LayoutControl owner = mTarget.Owner;
            LayoutGroup group = mTarget;
            int index = group.Items.Count;
            if (owner != null && mPoint != Point.Empty)
            {
                BaseLayoutItem under = owner.CalcHitInfo(mPoint).Item;
                if (under != null && under != owner.Root && under != mItem)
                {
                    group = under as LayoutGroup ?? under.Parent ?? mTarget;
                    int at = group.Items.IndexOf(under);
                    index = at < 0 ? group.Items.Count : (mPoint.Y > under.ViewBounds.Y + under.ViewBounds.Height / 2 ? at + 1 : at);
                }
            }
            if (mItem.Parent != null) mItem.Parent.Items.Remove(mItem);
            mItem.HasExplicitBounds = false;
            if (owner != null && mItem.Owner != owner) mItem.SetOwner(owner);
            group.Items.Insert(index, mItem);
            if (owner != null) owner.PerformItemsLayout();
        }

        public void Drag() { DragWildItem(); }
    }
}
