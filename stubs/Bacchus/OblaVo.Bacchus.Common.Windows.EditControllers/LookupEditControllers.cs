// Stand-in for the host application's framework: controllers of the lookup editors (lists, people, quick add).
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ManagedLists;

namespace OblaVo.Bacchus.Common.Windows.EditControllers
{
    /// <summary>Controller of a lookup editor; can add a new item to a managed list through its editor.</summary>
    public class LookupEditController : BaseEditController
    {
        public LookupEditController()
            : base(null)
        {
        }

        public LookupEditController(Control control)
            : base(control)
        {
        }

        /// <summary>
        /// Creates a new item of the managed list type (its static New method), edits it in the editor
        /// registered for the type and saves it; returns the saved item or null.
        /// </summary>
        public IEditableReferenceItem ManuallyAddNewItem(string typeName, IWin32Window owner)
        {
            Type type = FindItemType(typeName);
            if (type == null || !ManagedListEditorFactory.Instance.HasEditor(typeName))
            {
                return null;
            }
            MethodInfo create = type.GetMethod("New" + type.Name, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
            IEditableReferenceItem item = create != null ? create.Invoke(null, null) as IEditableReferenceItem : null;
            if (item == null)
            {
                return null;
            }
            BusinessObjectSaveHelper saveHelper = new BusinessObjectSaveHelper();
            using (BaseManagedListItemDialog dialog = ManagedListEditorFactory.Instance.CreateEditor(typeName))
            {
                dialog.BindObject(item);
                DialogClosingEventHandler closing = delegate(object sender, DialogClosingEventArgs e)
                {
                    if (e.Result == DialogResult.OK && !saveHelper.SaveBusinessObject(item))
                    {
                        dialog.ShowBrokenRules(item);
                        e.Cancel = true;
                    }
                };
                dialog.DialogClosing += closing;
                DialogResult result = dialog.ShowDialog(owner);
                dialog.DialogClosing -= closing;
                dialog.UnbindObject();
                if (result != DialogResult.OK)
                {
                    return null;
                }
            }
            if (List != null && !List.IsReadOnly && !List.IsFixedSize && !List.Contains(item))
            {
                List.Add(item);
            }
            return item;
        }

        private static Type FindItemType(string typeName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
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
                    if (type != null && type.Name == typeName && typeof(IEditableReferenceItem).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>Controller of a person lookup: shows the people by their full name, keeps the person's ID.</summary>
    public class PersonLookupController : LookupEditController
    {
        public PersonLookupController(Control control)
            : base(control)
        {
        }

        protected override void ApplyList()
        {
            IList list = List;
            if (list != null && list.Count > 0)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(list[0]);
                string display = properties.Find("FullName", true) != null ? "FullName" : "Name";
                if (DisplayMember != display)
                {
                    DisplayMember = display;
                    return;
                }
            }
            base.ApplyList();
        }
    }

    /// <summary>Controller of a tree lookup that searches the list as the user types.</summary>
    public class SearchTreeViewLookupEditController : TreeViewLookupEditController
    {
        public SearchTreeViewLookupEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a multi-select list editor (several items chosen from the list).</summary>
    public class MultiSelectListEditController : BaseEditController
    {
        public MultiSelectListEditController(Control control)
            : base(control)
        {
            SetMultiSelect(true);
        }

        protected override void ApplyList()
        {
            IMultiSelectListEdit edit = Control as IMultiSelectListEdit;
            if (edit != null)
            {
                edit.DataSource = List;
                return;
            }
            base.ApplyList();
        }
    }

    /// <summary>Controller of a group of check boxes (one per list item).</summary>
    public class CheckArrayController : BaseEditController
    {
        public CheckArrayController(Control control)
            : base(control)
        {
        }

        protected override void ApplyList()
        {
            OblaVo.Bacchus.Windows.OccurrencesControls.CheckArray array = Control as OblaVo.Bacchus.Windows.OccurrencesControls.CheckArray;
            if (array != null)
            {
                array.SetItems(List, DisplayMember, ValueMember);
                return;
            }
            base.ApplyList();
        }
    }
}
