/*
 * Adapts a grid view for occurrence registers, tagged for classifications, so that columns can be
 * added and removed at run time from summary UI elements.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Views.Grids
{
    public class OccurrencesGridViewWrapper : GridViewWrapper, IOccurrencesGridView
    {
        public OccurrencesGridViewWrapper(DevExpress.XtraGrid.Views.Grid.GridView gridView, DevExpress.XtraBars.PopupMenu popupMenu, BusinessObjectSelection selection, bool isNestedView) :
            base(gridView, popupMenu, selection, isNestedView, IncidentsRegisterGridViewTag.Classifications)
        { }

        #region IOccurrencesGridView Members

        /// <summary>
        /// Looks the column up by Name, which CreateColumn sets to the element name, so passing
        /// that same element name removes the column.
        /// </summary>
        public void RemoveColumn(string elementName)
        {
            mGridView.Columns.Remove(mGridView.Columns.ColumnByName(elementName));
        }

        /// <summary>
        /// Refreshes the editor and the data so the new column shows values straight away.
        /// </summary>
        public void AddColumn(ROSummaryUIElement element)
        {
            mGridView.Columns.Add(CreateColumn(element));

            mGridView.RefreshEditor(false);
            mGridView.RefreshData();
        }

        /// <summary>
        /// Name and FieldName both take ElementName, which binds the column to the data field of
        /// that name, while the caption shows the element's FieldName. Boolean data gets a plain
        /// text editor instead of the grid's default editor for that type.
        /// </summary>
        private static DevExpress.XtraGrid.Columns.GridColumn CreateColumn(ROSummaryUIElement element)
        {
            DevExpress.XtraGrid.Columns.GridColumn c = new DevExpress.XtraGrid.Columns.GridColumn();
            c.Name = element.ElementName;
            c.FieldName = element.ElementName;
            c.Caption = element.FieldName;

            if (element.DataType == "boolean")
                c.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

            return c;
        }

        #endregion
    }
}
