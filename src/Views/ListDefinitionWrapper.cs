/*
 * Adapts a ListDefinition's column names into bindable ListColumn rows and keeps the two in step.
 * Adding or removing a row also adds or removes its name in the definition's Columns. Each row's
 * PropertyChanged goes to one handler, which keeps a single key column and copies its name into
 * DisplayColumn.
 */
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class ListDefinitionWrapper : BindingList<ListColumn>
    {
        #region Fields
        /// <summary>
        /// Definition that row additions, removals and key changes are written back into.
        /// </summary>
        private ListDefinition mDefinition;
        #endregion

        #region Constructors
        public ListDefinitionWrapper(ListDefinition def)
        {
            mDefinition = def;
            ListColumn column;
            // A new definition starts with only a key "Name" column and DisplayColumn "Name". An
            // existing one gets one row per stored name, and the row whose name matches
            // DisplayColumn is the key.
            if (def.IsNew)
            {
                column = new ListColumn()
                {
                    ColumnName = "Name",
                    IsKey = true
                };
                column.PropertyChanged += new PropertyChangedEventHandler(listcol_PropertyChanged);
                def.DisplayColumn = "Name";
                Add(column);
            }
            else
            {
                foreach (string item in def.Columns)
                {
                    column = new ListColumn() { ColumnName = item };
                    if (def.DisplayColumn == item)
                        column.IsKey = true;
                    column.PropertyChanged += new PropertyChangedEventHandler(listcol_PropertyChanged);
                    // base.Add skips this class's Add, so names already in def.Columns are not
                    // appended a second time.
                    base.Add(column);
                }
            }
        }
        #endregion

        #region Methods
        private void listcol_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a column turning key matters here. Clearing the other rows re-enters this
            // handler with IsKey false, and that case is ignored.
            if (e.PropertyName == "IsKey" && ((ListColumn)sender).IsKey)
            {
                ListColumn col = (ListColumn)sender;
                foreach (ListColumn c in this)
                {
                    if ((object)col != (object)c)
                        c.IsKey = false;
                    else
                        mDefinition.DisplayColumn = c.ColumnName;
                }
            }
        }

        public void Add(ListColumn column)
        {
            column.PropertyChanged += new PropertyChangedEventHandler(listcol_PropertyChanged);
            mDefinition.Columns.Add(column.ColumnName);
            base.Add(column);
        }

        public void Remove(ListColumn column)
        {
            column.PropertyChanged -= new PropertyChangedEventHandler(listcol_PropertyChanged);
            mDefinition.Columns.Remove(column.ColumnName);
            base.Remove(column);
            // Whatever was removed, "Name" becomes key again. For example, removing key "Code"
            // from the rows Name and Code leaves Name as key and DisplayColumn as "Name".
            foreach (ListColumn item in this)
            {
                if (item.ColumnName == "Name")
                {
                    item.IsKey = true;
                }
            }
        }
        #endregion
    }
}
