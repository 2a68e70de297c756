// Stand-in for the host application's framework: the dialog that picks records (people, incidents...) from a list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.Selection
{
    /// <summary>A record picked: its ID, its name and the record itself.</summary>
    public class SelectedItem
    {
        public SelectedItem(int itemId, string name, object item)
        {
            ItemId = itemId;
            Name = name;
            Object = item;
        }

        public int ItemId { get; private set; }

        public string Name { get; private set; }

        /// <summary>The record's name (as Name).</summary>
        public string ItemName
        {
            get { return Name; }
        }

        public object Object { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The records picked in a SelectItemForm.</summary>
    public class SelectResult
    {
        private readonly List<SelectedItem> mSelectedItems = new List<SelectedItem>();

        public SelectResult(string name)
        {
            Name = name;
        }

        /// <summary>The kind of record picked.</summary>
        public string Name { get; private set; }

        public List<SelectedItem> SelectedItems
        {
            get { return mSelectedItems; }
        }
    }

    /// <summary>Selection of a list of objects (for a remove button).</summary>
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(IEnumerable selection)
        {
            Selection = selection ?? new object[0];
        }

        public IEnumerable Selection { get; private set; }
    }

    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    /// <summary>
    /// Lists the records of a type ("Person" from the reference lists, others from the business
    /// object list class "{Type}sList"/"{Type}List" filtered by a condition) and returns the ones the
    /// user picks; null when cancelled.
    /// </summary>
    public class SelectItemForm : Form
    {
        private readonly ListView mList;
        private readonly TextBox mFilter;
        private readonly List<object> mItems = new List<object>();

        public SelectItemForm(string itemType, IList items, bool multiSelect)
        {
            Text = "Select " + itemType;
            Size = new Size(460, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ItemType = itemType;

            mFilter = new TextBox { Dock = DockStyle.Top };
            mFilter.TextChanged += delegate { FillList(); };
            mList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = multiSelect, HideSelection = false };
            mList.Columns.Add("Name", 400);
            mList.DoubleClick += delegate { if (mList.SelectedItems.Count > 0) { DialogResult = DialogResult.OK; } };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(mList);
            Controls.Add(mFilter);
            Controls.Add(buttons);
            if (items != null)
            {
                foreach (object item in items)
                {
                    mItems.Add(item);
                }
            }
            FillList();
        }

        public string ItemType { get; private set; }

        /// <summary>The records offered.</summary>
        public IList<object> Items
        {
            get { return mItems.AsReadOnly(); }
        }

        /// <summary>Marks the records as picked.</summary>
        public void SelectItems(IEnumerable items)
        {
            foreach (ListViewItem row in mList.Items)
            {
                foreach (object item in items)
                {
                    if (Equals(row.Tag, item))
                    {
                        row.Selected = true;
                    }
                }
            }
        }

        /// <summary>The records picked.</summary>
        public SelectResult GetResult()
        {
            SelectResult result = new SelectResult(ItemType);
            foreach (ListViewItem row in mList.SelectedItems)
            {
                result.SelectedItems.Add(new SelectedItem(GetID(row.Tag), row.Text, row.Tag));
            }
            return result;
        }

        /// <summary>Picks records of the type; null when cancelled.</summary>
        public static SelectResult SelectItem(IWin32Window parent, string itemType, bool multiSelect)
        {
            return SelectItem(parent, new ArrayList { itemType }, multiSelect, itemType, null);
        }

        /// <summary>Picks records of one of the types that meet the condition; null when cancelled.</summary>
        public static SelectResult SelectItem(IWin32Window parent, IList itemTypes, bool multiSelect, string rootType, Condition condition)
        {
            string itemType = rootType;
            if (string.IsNullOrEmpty(itemType) && itemTypes != null && itemTypes.Count > 0)
            {
                itemType = Convert.ToString(itemTypes[0]);
            }
            using (SelectItemForm form = new SelectItemForm(itemType, GetItems(itemType, condition), multiSelect))
            {
                if (form.ShowDialog(parent) != DialogResult.OK)
                {
                    return null;
                }
                SelectResult result = form.GetResult();
                return result.SelectedItems.Count > 0 ? result : null;
            }
        }

        /// <summary>The records of a type that meet the condition.</summary>
        public static IList GetItems(string itemType, Condition condition)
        {
            IList list = null;
            bool filtered = false;
            if (!string.IsNullOrEmpty(itemType))
            {
                list = OblaVo.CSLAUtils.ReferenceListCache.ReferenceListCache.Instance.GetList(itemType);
                if (list == null)
                {
                    list = FetchList(itemType, condition);
                    filtered = true;
                }
            }
            ArrayList result = new ArrayList();
            if (list != null)
            {
                foreach (object item in list)
                {
                    if (condition == null || filtered || condition.Evaluate(item))
                    {
                        result.Add(item);
                    }
                }
            }
            return result;
        }

        private static IList FetchList(string itemType, Condition condition)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (string className in new[] { itemType + "sList", itemType + "List" })
                {
                    Type type = FindType(assembly, className);
                    if (type == null)
                    {
                        continue;
                    }
                    MethodInfo withCondition = type.GetMethod("Get" + type.Name, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(Condition) }, null);
                    if (withCondition != null)
                    {
                        return withCondition.Invoke(null, new object[] { condition }) as IList;
                    }
                    MethodInfo all = type.GetMethod("Get" + type.Name, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                    if (all != null)
                    {
                        return all.Invoke(null, null) as IList;
                    }
                }
            }
            return null;
        }

        private static Type FindType(Assembly assembly, string className)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }
            foreach (Type type in types)
            {
                if (type != null && type.Name == className && typeof(IList).IsAssignableFrom(type))
                {
                    return type;
                }
            }
            return null;
        }

        private void FillList()
        {
            mList.BeginUpdate();
            try
            {
                mList.Items.Clear();
                string filter = mFilter.Text.Trim();
                foreach (object item in mItems)
                {
                    string name = GetName(item);
                    if (filter.Length == 0 || name.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        mList.Items.Add(new ListViewItem(name) { Tag = item });
                    }
                }
            }
            finally
            {
                mList.EndUpdate();
            }
        }

        private static int GetID(object item)
        {
            object value = Read(item, "ID") ?? Read(item, "Key");
            int id;
            return value != null && int.TryParse(value.ToString(), out id) ? id : -1;
        }

        private static string GetName(object item)
        {
            foreach (string member in new[] { "FullName", "FriendlyName", "Name", "Title", "Value" })
            {
                object value = Read(item, member);
                if (value != null && value.ToString().Length > 0)
                {
                    string number = Convert.ToString(Read(item, "Number"));
                    return string.IsNullOrEmpty(number) || member == "FullName" ? value.ToString() : number + " - " + value;
                }
            }
            return Convert.ToString(item);
        }

        private static object Read(object item, string member)
        {
            if (item == null)
            {
                return null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, false);
            return property != null ? property.GetValue(item) : null;
        }
    }
}

namespace OblaVo.Bacchus.Common.Windows.Selection
{
    /// <summary>Picks job roles.</summary>
    public static class SelectJobRolesForm
    {
        /// <summary>The job roles the user picks; null when cancelled.</summary>
        public static List<OblaVo.Bacchus.BusinessObjects.Core.ROJobRole> SelectItem(IWin32Window owner, bool multiSelect)
        {
            using (SelectItemForm form = new SelectItemForm("Job Role", OblaVo.Bacchus.BusinessObjects.Core.ROJobRole.All(), multiSelect))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }
                List<OblaVo.Bacchus.BusinessObjects.Core.ROJobRole> roles = new List<OblaVo.Bacchus.BusinessObjects.Core.ROJobRole>();
                foreach (SelectedItem item in form.GetResult().SelectedItems)
                {
                    OblaVo.Bacchus.BusinessObjects.Core.ROJobRole role = item.Object as OblaVo.Bacchus.BusinessObjects.Core.ROJobRole;
                    if (role != null)
                    {
                        roles.Add(role);
                    }
                }
                return roles;
            }
        }
    }
}
