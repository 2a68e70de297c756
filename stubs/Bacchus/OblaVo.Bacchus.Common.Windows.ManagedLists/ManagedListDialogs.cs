// Stand-in for the host application's framework: the managed-list item editors and the registry of editors by item type.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.ManagedLists
{
    /// <summary>
    /// Base of the dialogs that edit one managed-list item: BindObject binds the editors to the item,
    /// SetDisplayValues copies values that are not bound back onto it, UnbindObject releases it.
    /// </summary>
    public class BaseManagedListItemDialog : BaseDialog
    {
        private IEditableReferenceItem mItem;

        public BaseManagedListItemDialog()
        {
            Text = "Edit Item";
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>The item being edited.</summary>
        public IEditableReferenceItem EditedItem
        {
            get { return mItem; }
        }

        /// <summary>Binds the dialog's editors to the item.</summary>
        public virtual void BindObject(IEditableReferenceItem managedItem)
        {
            mItem = managedItem;
        }

        /// <summary>Releases the editors' bindings.</summary>
        public virtual void UnbindObject()
        {
            mItem = null;
        }

        /// <summary>Copies values the editors hold but don't bind onto the item.</summary>
        public virtual void SetDisplayValues(IEditableReferenceItem managedItem)
        {
        }
    }

    /// <summary>The standard item editor: a Name box bound to the item's name.</summary>
    public class EditManagedListItemDialog : BaseManagedListItemDialog
    {
        protected Label mNameLabel;
        protected DevExpress.XtraEditors.TextEdit mNameEdit;

        public EditManagedListItemDialog()
        {
            mNameLabel = new Label();
            mNameLabel.Name = "mNameLabel";
            mNameLabel.Text = "&Name:";
            mNameLabel.AutoSize = true;
            mNameLabel.Location = new Point(12, 15);
            mNameEdit = new DevExpress.XtraEditors.TextEdit();
            mNameEdit.Name = "mNameEdit";
            mNameEdit.Location = new Point(87, 12);
            mNameEdit.Size = new Size(267, 20);
            mNameEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ClientSize = new Size(372, 110);
            Controls.Add(mNameLabel);
            Controls.Add(mNameEdit);
        }

        public override void BindObject(IEditableReferenceItem managedItem)
        {
            base.BindObject(managedItem);
            mNameEdit.DataBindings.Clear();
            if (managedItem != null)
            {
                mNameEdit.DataBindings.Add("EditValue", managedItem, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        public override void UnbindObject()
        {
            foreach (Binding binding in mNameEdit.DataBindings)
            {
                binding.WriteValue();
            }
            mNameEdit.DataBindings.Clear();
            base.UnbindObject();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            mNameEdit.Select();
        }
    }

    /// <summary>Knows which dialog edits the items of each managed-list item type (by the type's short name).</summary>
    public class ManagedListEditorFactory
    {
        private static readonly ManagedListEditorFactory sInstance = new ManagedListEditorFactory();
        private readonly Dictionary<string, Type> mEditors = new Dictionary<string, Type>(StringComparer.Ordinal);

        public static ManagedListEditorFactory Instance
        {
            get { return sInstance; }
        }

        /// <summary>Registers the editor dialog type for an item type name.</summary>
        public void RegisterEditor(string typeName, Type editorType)
        {
            if (string.IsNullOrEmpty(typeName) || editorType == null)
            {
                throw new ArgumentNullException(string.IsNullOrEmpty(typeName) ? "typeName" : "editorType");
            }
            if (!typeof(BaseManagedListItemDialog).IsAssignableFrom(editorType))
            {
                throw new ArgumentException(editorType.FullName + " is not a managed-list item dialog.", "editorType");
            }
            mEditors[typeName] = editorType;
        }

        /// <summary>Removes the editor of an item type name.</summary>
        public bool UnregisterEditor(string typeName)
        {
            return mEditors.Remove(typeName);
        }

        /// <summary>Whether an editor is registered for the item type name.</summary>
        public bool HasEditor(string typeName)
        {
            return typeName != null && mEditors.ContainsKey(typeName);
        }

        /// <summary>The editor type registered for the item type name, or null.</summary>
        public Type GetEditorType(string typeName)
        {
            Type type;
            return typeName != null && mEditors.TryGetValue(typeName, out type) ? type : null;
        }

        /// <summary>A new editor for the item type name: the registered one, else the standard Name editor.</summary>
        public BaseManagedListItemDialog CreateEditor(string typeName)
        {
            Type type = GetEditorType(typeName);
            return type != null ? (BaseManagedListItemDialog)Activator.CreateInstance(type) : new EditManagedListItemDialog();
        }

        /// <summary>The item type names with an editor.</summary>
        public ICollection<string> RegisteredTypeNames
        {
            get { return mEditors.Keys; }
        }
    }
}
