// Stand-in for the host application's framework: helpers that bind the DevExpress lookup editors to lists.
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using OblaVo.XtraControls;

namespace OblaVo.Bacchus.Common.UI.DevX
{
    /// <summary>Binding and set-up of lookup editors.</summary>
    public static class XtraEditorUtils
    {
        /// <summary>Shows the list in the lookup: the value is valueMember, the text displayMember, with the columns given (default: the display column).</summary>
        public static void BindLookupControlToList(this LookUpEditBase edit, IList list, string valueMember, string displayMember, params LookUpColumnInfo[] columns)
        {
            if (edit == null)
            {
                return;
            }
            RepositoryItemLookUpEditBase properties = edit.Properties;
            properties.DataSource = null;
            properties.ValueMember = valueMember;
            properties.DisplayMember = displayMember;
            RepositoryItemLookUpEdit lookup = properties as RepositoryItemLookUpEdit;
            if (lookup != null)
            {
                lookup.Columns.Clear();
                if (columns != null && columns.Length > 0)
                {
                    foreach (LookUpColumnInfo column in columns)
                    {
                        lookup.Columns.Add(column);
                    }
                }
                else
                {
                    lookup.Columns.Add(new LookUpColumnInfo(displayMember));
                }
                lookup.ShowHeader = columns != null && columns.Length > 1;
            }
            properties.DataSource = list;
        }

        /// <summary>Shows a hierarchical list (ID, Name, ParentID) in a tree lookup.</summary>
        public static void BindLookupTreeViewToList(this TreeViewLookupEdit edit, IList list)
        {
            BindLookupTreeViewToList(edit, list, "ID", "Name", "ParentID");
        }

        /// <summary>Shows a hierarchical list in a tree lookup.</summary>
        public static void BindLookupTreeViewToList(this TreeViewLookupEdit edit, IList list, string valueMember, string displayMember, string parentMember)
        {
            if (edit == null)
            {
                return;
            }
            edit.Properties.DataSource = null;
            edit.Properties.ValueMember = valueMember;
            edit.Properties.DisplayMember = displayMember;
            edit.ParentMember = parentMember;
            edit.Properties.DataSource = list;
        }

        /// <summary>Gives an editor the common look: empty text for no value.</summary>
        public static void SetupControl(BaseEdit edit)
        {
            if (edit == null)
            {
                return;
            }
            edit.Properties.NullText = string.Empty;
        }

        /// <summary>SetupControl for each editor.</summary>
        public static void SetupControls(BaseEdit[] edits)
        {
            if (edits == null)
            {
                return;
            }
            foreach (BaseEdit edit in edits)
            {
                SetupControl(edit);
            }
        }
    }
}
