// Stand-in for the host application's framework: controllers that bind an editor to a field of an object and to its list.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace OblaVo.Bacchus.Common.UI.DevX
{
    /// <summary>
    /// Binds one editor: BindField binds its value to a member of an object (written back as it
    /// changes), List gives a lookup editor its items, UpdateControls re-reads the bound value.
    /// </summary>
    public class BaseEditController
    {
        protected readonly Control mControl;
        private IList mList;
        private string mDisplayMember = "Name";
        private string mValueMember = "ID";
        private object mBoundObject;
        private string mBoundMember;
        private bool mMultiSelect;

        public BaseEditController(Control control)
        {
            mControl = control;
            LookUpEditBase lookup = control as LookUpEditBase;
            if (lookup != null)
            {
                lookup.ProcessNewValue += Lookup_ProcessNewValue;
            }
        }

        /// <summary>
        /// Adds the text the user typed as a new item of the list (referenceTypeName names the list's
        /// item type); true when an item was added and chosen. The base adds nothing.
        /// </summary>
        protected virtual bool AddNewItem(string referenceTypeName, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            return false;
        }

        private void Lookup_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            // Without a ListKey the type is named by the cached list the lookup is bound to.
            string typeName = !string.IsNullOrEmpty(ListKey) ? ListKey
                : OblaVo.Bacchus.Core.Components.LookupListCache.Instance.GetListName(((LookUpEditBase)mControl).Properties.DataSource) ?? ControlName;
            if (AddNewItem(typeName, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>The editor.</summary>
        public Control Control
        {
            get { return mControl; }
        }

        /// <summary>The name of the field the editor belongs to; the editor is named after it ("Name" + "control").</summary>
        public string ControlName
        {
            get { return mControlName; }
            set
            {
                mControlName = value;
                if (mControl != null && !String.IsNullOrEmpty(value))
                {
                    mControl.Name = value + "control";
                }
            }
        }

        private string mControlName;

        /// <summary>The kind of object the field belongs to.</summary>
        public string ObjectContext { get; set; }

        /// <summary>The key of the cached list the items come from.</summary>
        public string ListKey { get; set; }

        /// <summary>The object the editor is bound to.</summary>
        public object BoundObject
        {
            get { return mBoundObject; }
        }

        /// <summary>The member of the items shown.</summary>
        public string DisplayMember
        {
            get { return mDisplayMember; }
            set
            {
                mDisplayMember = value;
                ApplyList();
            }
        }

        /// <summary>The member of the items stored as the value.</summary>
        public string ValueMember
        {
            get { return mValueMember; }
            set
            {
                mValueMember = value;
                ApplyList();
            }
        }

        /// <summary>The items a lookup editor offers.</summary>
        public IList List
        {
            get { return mList; }
            set
            {
                mList = value;
                ApplyList();
            }
        }

        /// <summary>True when several items can be chosen.</summary>
        public bool MultiSelect
        {
            get { return mMultiSelect; }
        }

        /// <summary>True when the editor can choose several items (SetMultiSelect).</summary>
        public bool IsMultiSelect
        {
            get { return mMultiSelect; }
        }

        /// <summary>The name of the editor property bound to the field.</summary>
        protected virtual string BoundProperty
        {
            get { return mControl is CheckEdit ? "Checked" : "EditValue"; }
        }

        /// <summary>Binds the editor to a member of an object.</summary>
        public virtual void BindField(object dataSource, string member)
        {
            if (mControl == null)
            {
                return;
            }
            mControl.DataBindings.Clear();
            mBoundObject = dataSource;
            mBoundMember = member;
            if (dataSource != null && !string.IsNullOrEmpty(member))
            {
                Binding binding = new Binding(BoundProperty, dataSource, member, true, DataSourceUpdateMode.OnPropertyChanged);
                mControl.DataBindings.Add(binding);
            }
        }

        /// <summary>Removes the binding and empties the editor.</summary>
        public virtual void UnbindAndClearValue()
        {
            if (mControl == null)
            {
                return;
            }
            mControl.DataBindings.Clear();
            mBoundObject = null;
            mBoundMember = null;
            BaseEdit edit = mControl as BaseEdit;
            if (edit != null)
            {
                edit.EditValue = null;
            }
        }

        /// <summary>Lets the editor choose several items (or one).</summary>
        public virtual void SetMultiSelect(bool multiSelect)
        {
            mMultiSelect = multiSelect;
            OblaVo.XtraControls.TreeViewLookupEdit tree = mControl as OblaVo.XtraControls.TreeViewLookupEdit;
            if (tree != null)
            {
                tree.MultiSelect = multiSelect;
            }
        }

        /// <summary>Re-reads the bound value and the list into the editor.</summary>
        public virtual void UpdateControls()
        {
            if (mControl == null)
            {
                return;
            }
            ApplyList();
            foreach (Binding binding in mControl.DataBindings)
            {
                binding.ReadValue();
            }
        }

        /// <summary>Gives a lookup editor the list.</summary>
        protected virtual void ApplyList()
        {
            LookUpEditBase lookup = mControl as LookUpEditBase;
            if (lookup != null)
            {
                // A lookup the module bound to its list itself (XtraEditorUtils) keeps that list.
                if (mList == null)
                {
                    return;
                }
                lookup.Properties.ValueMember = mValueMember;
                lookup.Properties.DisplayMember = mDisplayMember;
                lookup.Properties.DataSource = mList;
                return;
            }
            ComboBoxEdit combo = mControl as ComboBoxEdit;
            if (combo != null)
            {
                combo.Properties.Items.Clear();
                if (mList != null)
                {
                    foreach (object item in mList)
                    {
                        combo.Properties.Items.Add(BarListItemAdapter.MemberValue(item, mDisplayMember));
                    }
                }
            }
        }
    }

    /// <summary>Controller of a memo editor.</summary>
    public class MemoEditController : BaseEditController
    {
        public MemoEditController(Control control)
            : this(control, false)
        {
        }

        /// <summary>With acceptsTab, Tab is typed into the text instead of moving the focus.</summary>
        public MemoEditController(Control control, bool acceptsTab)
            : base(control)
        {
            AcceptsTab = acceptsTab;
            MemoEdit memo = control as MemoEdit;
            if (memo != null)
            {
                memo.Properties.AcceptsTab = acceptsTab;
            }
        }

        public bool AcceptsTab { get; private set; }
    }

    /// <summary>Controller of a date (and time) editor.</summary>
    public class DateTimeEditController : BaseEditController
    {
        public DateTimeEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a tree lookup: the items' parent member builds the tree.</summary>
    public class TreeViewLookupEditController : BaseEditController
    {
        public TreeViewLookupEditController(Control control)
            : base(control)
        {
        }

        /// <summary>The member of the items holding the parent's value.</summary>
        public string ParentMember
        {
            get
            {
                OblaVo.XtraControls.TreeViewLookupEdit tree = Control as OblaVo.XtraControls.TreeViewLookupEdit;
                return tree != null ? tree.ParentMember : null;
            }
            set
            {
                OblaVo.XtraControls.TreeViewLookupEdit tree = Control as OblaVo.XtraControls.TreeViewLookupEdit;
                if (tree != null)
                {
                    tree.ParentMember = value;
                }
            }
        }
    }

    /// <summary>Controller of a text editor.</summary>
    public class TextEditController : BaseEditController
    {
        public TextEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a date editor.</summary>
    public class DateEditController : BaseEditController
    {
        public DateEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a time editor.</summary>
    public class TimeEditController : BaseEditController
    {
        public TimeEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a check box editor (bound through Checked).</summary>
    public class CheckEditController : BaseEditController
    {
        public CheckEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a combo box editor: the list fills its items.</summary>
    public class ComboBoxEditController : BaseEditController
    {
        public ComboBoxEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a number editor.</summary>
    public class SpinEditController : BaseEditController
    {
        public SpinEditController(Control control)
            : base(control)
        {
        }
    }

    /// <summary>Controller of a search editor (a value picked from the list by a search).</summary>
    public class SearchEditController : BaseEditController
    {
        public SearchEditController(Control control)
            : base(control)
        {
            OblaVo.XtraControls.SearchEdit search = control as OblaVo.XtraControls.SearchEdit;
            if (search != null)
            {
                search.DisplayValue += Search_DisplayValue;
            }
        }

        private void Search_DisplayValue(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (List == null || e.EditValue == null)
            {
                return;
            }
            foreach (object item in List)
            {
                object value = BarListItemAdapter.MemberValue(item, ValueMember);
                if (value != null && value.ToString() == e.EditValue.ToString())
                {
                    e.DisplayText = Convert.ToString(BarListItemAdapter.MemberValue(item, DisplayMember));
                    return;
                }
            }
        }
    }
}
