// Stand-in for DevExpress XtraDataLayout: DataLayoutControl, a layout control that can build its items from a data source's fields.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace DevExpress.XtraDataLayout
{
    /// <summary>A layout control bound to a data source; RetrieveFields makes a captioned editor per field.</summary>
    public class DataLayoutControl : LayoutControl
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; } = string.Empty;
        public bool AutoRetrieveFields { get; set; }

        /// <summary>Adds a text editor bound to each public property of the data source's rows.</summary>
        public void RetrieveFields()
        {
            object row = DataSource;
            if (row is System.Collections.IList && ((System.Collections.IList)row).Count > 0) row = ((System.Collections.IList)row)[0];
            if (row == null) return;
            BeginUpdate();
            try
            {
                foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(row))
                {
                    if (!pd.IsBrowsable) continue;
                    TextEdit edit = new TextEdit();
                    edit.Name = "textEdit" + pd.Name;
                    edit.DataBindings.Add("EditValue", DataSource, pd.Name, true);
                    edit.Properties.ReadOnly = pd.IsReadOnly;
                    LayoutControlItem item = Root.AddItem(pd.DisplayName, edit);
                    item.Name = "ItemFor" + pd.Name;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
