// Stand-in for the host application's framework: the dialog that adds a new item to a reference list from a lookup box.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.QuickAdd
{
    /// <summary>
    /// Creates a new reference item of the descriptor's type named after the text typed in a lookup,
    /// lets the user check the name (and, for hierarchical lists, pick a parent), and saves it on OK.
    /// </summary>
    public class QuickAddReferenceItemDialog : BaseDialog
    {
        protected IEditableReferenceItem mNewItem;
        protected Panel mAdditionalInfoPanel;
        protected Panel mAddAsChildPanel;
        protected Panel mParentPanel;
        protected TextBox mNameTextBox;
        protected CheckBox mAddAsChildCheckBox;
        protected ListBox mParentListBox;
        private readonly BusinessObjectDescriptor mDescriptor;

        public QuickAddReferenceItemDialog()
            : this(null, string.Empty)
        {
        }

        public QuickAddReferenceItemDialog(BusinessObjectDescriptor objectDescriptor, string textToAdd)
        {
            mDescriptor = objectDescriptor;
            Text = "Add New Item";
            ClientSize = new Size(360, 260);
            Panel namePanel = new Panel { Name = "mNamePanel", Dock = DockStyle.Top, Width = ClientSize.Width, Height = 40 };
            namePanel.Controls.Add(new Label { Text = "&Name:", Location = new Point(12, 14), AutoSize = true });
            mNameTextBox = new TextBox { Name = "mNameTextBox", Location = new Point(80, 10), Width = 268, Text = textToAdd ?? string.Empty, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            namePanel.Controls.Add(mNameTextBox);
            mAdditionalInfoPanel = new Panel { Name = "mAdditionalInfoPanel", Dock = DockStyle.Top, Height = 0, Visible = false };
            mAddAsChildPanel = new Panel { Name = "mAddAsChildPanel", Dock = DockStyle.Top, Height = 24 };
            mAddAsChildCheckBox = new CheckBox { Name = "mAddAsChildCheckBox", Text = "Add as a &child of:", Location = new Point(12, 2), AutoSize = true };
            mAddAsChildPanel.Controls.Add(mAddAsChildCheckBox);
            mParentPanel = new Panel { Name = "mParentPanel", Dock = DockStyle.Top, Height = 120 };
            mParentListBox = new ListBox { Name = "mParentListBox", Dock = DockStyle.Fill, DisplayMember = "Name", Enabled = false };
            mParentPanel.Controls.Add(mParentListBox);
            mAddAsChildCheckBox.CheckedChanged += delegate { mParentListBox.Enabled = mAddAsChildCheckBox.Checked; };
            Controls.Add(mParentPanel);
            Controls.Add(mAddAsChildPanel);
            Controls.Add(mAdditionalInfoPanel);
            Controls.Add(namePanel);
            mNewItem = CreateNewItem();
        }

        /// <summary>
        /// Adds the text typed in a lookup editor as a new item of the descriptor's type; on success the
        /// event is marked handled and its display value is the new item's name.
        /// </summary>
        public static bool QuickAddNewItem(BusinessObjectDescriptor descriptor, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e, IWin32Window parentWindow)
        {
            string text = e.DisplayValue == null ? string.Empty : e.DisplayValue.ToString();
            using (QuickAddReferenceItemDialog dialog = new QuickAddReferenceItemDialog(descriptor, text))
            {
                bool added = dialog.ShowDialog(parentWindow) == DialogResult.OK;
                if (added)
                {
                    e.Handled = true;
                    e.DisplayValue = dialog.ItemName;
                }
                return added;
            }
        }

        /// <summary>The name the new item was saved with.</summary>
        public string ItemName { get; private set; }

        /// <summary>The item created (saved once the dialog closes with OK).</summary>
        public IEditableReferenceItem NewItem
        {
            get { return mNewItem; }
        }

        /// <summary>Shows the new item's values.</summary>
        protected virtual void DataBind()
        {
            bool hierarchical = mNewItem != null && mNewItem.IsHierarchical;
            mAddAsChildPanel.Visible = hierarchical;
            mParentPanel.Visible = hierarchical;
            if (hierarchical)
            {
                object list = InvokeStatic(mNewItem.GetType().Assembly, mNewItem.GetType().FullName + "sList", "Get" + mNewItem.GetType().Name + "sList");
                if (list is System.Collections.IEnumerable)
                {
                    foreach (object item in (System.Collections.IEnumerable)list)
                    {
                        mParentListBox.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>Copies the values of extra editors onto the new item.</summary>
        protected virtual void ApplyAdditionalValues()
        {
        }

        /// <summary>Shrinks the dialog to the panels it shows.</summary>
        protected virtual void SetInitialHeight()
        {
        }

        protected override void InitForm()
        {
            base.InitForm();
            DataBind();
            SetInitialHeight();
        }

        protected override void OnDialogClosing(DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                string name = mNameTextBox.Text.Trim();
                if (name.Length == 0 || mNewItem == null)
                {
                    MessageBox.Show(this, "Enter a name for the new item.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                mNewItem.Name = name;
                IReferenceItem parent = mAddAsChildCheckBox.Checked ? mParentListBox.SelectedItem as IReferenceItem : null;
                if (parent != null)
                {
                    mNewItem.ParentID = parent.ID;
                }
                ApplyAdditionalValues();
                mNewItem.CheckAllRules();
                if (!mNewItem.IsValid)
                {
                    ShowBrokenRules(mNewItem);
                    e.Cancel = true;
                    return;
                }
                MethodInfo save = mNewItem.GetType().GetMethod("Save", Type.EmptyTypes);
                object saved = save != null ? save.Invoke(mNewItem, null) : null;
                if (saved is IEditableReferenceItem)
                {
                    mNewItem = (IEditableReferenceItem)saved;
                }
                ItemName = name;
            }
            base.OnDialogClosing(e);
        }

        /// <summary>A new item of the descriptor's business object type (its static New{Type}() method, or its constructor).</summary>
        private IEditableReferenceItem CreateNewItem()
        {
            Type type = DescribedType();
            if (type == null)
            {
                return null;
            }
            MethodInfo factory = type.GetMethod("New" + type.Name, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
            object item = factory != null ? factory.Invoke(null, null) : Activator.CreateInstance(type, true);
            return item as IEditableReferenceItem;
        }

        private Type DescribedType()
        {
            return mDescriptor != null ? mDescriptor.ObjectType : null;
        }

        private static object InvokeStatic(Assembly assembly, string typeName, string methodName)
        {
            Type type = assembly.GetType(typeName);
            MethodInfo method = type != null ? type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null) : null;
            return method != null ? method.Invoke(null, null) : null;
        }
    }
}
