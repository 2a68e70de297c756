// Stand-in for the host application's framework: helpers for the DevExpress grids (selection, menus, drawing, set-up).
using System;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Common.UI.DevX
{
    /// <summary>Grid helpers shared by the views.</summary>
    public static class XtraGridUtils
    {
        /// <summary>Copies the rows selected in the grid view (or the focused row) into the selection.</summary>
        public static void TransferViewToSelection(object gridView, BusinessObjectSelection selection, SelectionChangedEventArgs e)
        {
            ColumnView view = gridView as ColumnView;
            if (view == null || selection == null)
            {
                return;
            }
            GridView grid = view as GridView;
            selection.BeginUpdate();
            try
            {
                selection.Clear();
                int[] rows = view.GetSelectedRows();
                if (rows.Length == 0 && view.FocusedRowHandle >= 0)
                {
                    rows = new[] { view.FocusedRowHandle };
                }
                foreach (int handle in rows)
                {
                    if (handle < 0 || (grid != null && grid.IsGroupRow(handle)))
                    {
                        continue;
                    }
                    object row = view.GetRow(handle);
                    if (row != null && !selection.Contains(row))
                    {
                        selection.Add(row);
                    }
                }
            }
            finally
            {
                selection.EndUpdate();
            }
        }

        /// <summary>Shows the popup menu at the point of a row menu request.</summary>
        public static void ShowPopupMenu(object sender, PopupMenuShowingEventArgs e, PopupMenu menu)
        {
            GridView view = sender as GridView;
            if (menu == null || view == null || e.MenuType != GridMenuType.Row && e.MenuType != GridMenuType.User)
            {
                return;
            }
            Point point = view.GridControl != null ? view.GridControl.PointToScreen(e.Point) : e.Point;
            menu.ShowPopup(point);
            e.Allow = false;
        }

        /// <summary>Adds the item to a column header's menu.</summary>
        public static void ShowGridColumnMenu(object sender, PopupMenuShowingEventArgs e, DXMenuItem item)
        {
            if (e.Menu == null || item == null || e.MenuType != GridMenuType.Column)
            {
                return;
            }
            item.Tag = e.HitInfo != null ? (object)e.HitInfo.Column : null;
            if (!e.Menu.Items.Contains(item))
            {
                e.Menu.Items.Add(item);
            }
        }

        /// <summary>Draws the cell's background, the image at its left, then the cell's text beside it.</summary>
        public static void DrawCellImage(object sender, RowCellCustomDrawEventArgs e, Image image)
        {
            if (image == null || e.Graphics == null)
            {
                return;
            }
            Rectangle bounds = e.Bounds;
            if (!e.Appearance.BackColor.IsEmpty)
            {
                using (Brush background = new SolidBrush(e.Appearance.BackColor))
                {
                    e.Graphics.FillRectangle(background, bounds);
                }
            }
            int size = Math.Min(image.Height, bounds.Height);
            e.Graphics.DrawImage(image, new Rectangle(bounds.Left, bounds.Top + (bounds.Height - size) / 2, size, size));
            Rectangle textBounds = new Rectangle(bounds.Left + size + 2, bounds.Top, Math.Max(0, bounds.Width - size - 2), bounds.Height);
            using (Brush brush = new SolidBrush(e.Appearance.ForeColor.IsEmpty ? SystemColors.ControlText : e.Appearance.ForeColor))
            {
                Font font = e.Appearance.Font ?? SystemFonts.DefaultFont;
                StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                e.Graphics.DrawString(e.DisplayText ?? string.Empty, font, brush, textBounds, format);
            }
            e.Handled = true;
        }

        /// <summary>Gives a notes grid row's preview text: the note's text.</summary>
        public static void CalcPreviewTextHandler(object sender, CalcPreviewTextEventArgs e)
        {
            object row = e.Row;
            if (row == null)
            {
                GridView view = sender as GridView;
                row = view != null ? view.GetRow(e.RowHandle) : null;
            }
            if (row == null)
            {
                return;
            }
            foreach (string member in new[] { "NoteText", "Text", "Description" })
            {
                System.ComponentModel.PropertyDescriptor property = System.ComponentModel.TypeDescriptor.GetProperties(row).Find(member, false);
                if (property != null)
                {
                    e.PreviewText = System.Convert.ToString(property.GetValue(row));
                    return;
                }
            }
        }

        /// <summary>Draws the note preview text of a row (the grid's preview text), word-wrapped.</summary>
        public static void CustomDrawNotePreview(GridView view, RowObjectCustomDrawEventArgs e)
        {
            if (view == null || e.Graphics == null)
            {
                return;
            }
            string text = view.GetPreviewText(e.RowHandle);
            using (Brush brush = new SolidBrush(SystemColors.GrayText))
            {
                Font font = e.Appearance.Font ?? SystemFonts.DefaultFont;
                e.Graphics.DrawString(text ?? string.Empty, font, brush, e.Bounds);
            }
            e.Handled = true;
        }

        /// <summary>Draws "There are no notes" on an empty notes grid.</summary>
        public static void CustomDrawNotesEmptyForeground(GridView view, CustomDrawEventArgs e)
        {
            if (view == null || e.Graphics == null || view.RowCount > 0)
            {
                return;
            }
            using (Brush brush = new SolidBrush(SystemColors.GrayText))
            {
                StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                e.Graphics.DrawString("There are no notes", e.Appearance.Font ?? SystemFonts.DefaultFont, brush, e.Bounds, format);
            }
            e.Handled = true;
        }
    }

    /// <summary>Sets a grid up as a simple read-only list (one row per record, no grouping).</summary>
    public static class SimpleXtraGridController
    {
        public static void SetupGrid(GridControl grid)
        {
            foreach (GridView view in Views(grid))
            {
                view.OptionsBehavior.Editable = false;
                view.OptionsView.ShowGroupPanel = false;
                view.OptionsView.ShowIndicator = false;
                view.OptionsSelection.MultiSelect = true;
            }
        }

        internal static System.Collections.Generic.List<GridView> Views(GridControl grid)
        {
            System.Collections.Generic.List<GridView> views = new System.Collections.Generic.List<GridView>();
            if (grid == null)
            {
                return views;
            }
            GridView main = grid.MainView as GridView;
            if (main != null)
            {
                views.Add(main);
            }
            foreach (object view in grid.ViewCollection)
            {
                GridView gridView = view as GridView;
                if (gridView != null && !views.Contains(gridView))
                {
                    views.Add(gridView);
                }
            }
            return views;
        }
    }

    /// <summary>Sets a grid up as a register list (read-only, several rows selectable, grouping allowed).</summary>
    public static class ComplexXtraGridController
    {
        public static void SetupGrid(GridControl grid)
        {
            foreach (GridView view in SimpleXtraGridController.Views(grid))
            {
                view.OptionsBehavior.Editable = false;
                view.OptionsSelection.MultiSelect = true;
                view.OptionsView.ShowIndicator = true;
            }
        }
    }
}
