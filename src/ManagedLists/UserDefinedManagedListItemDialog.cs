/*
 * Builds an edit dialog at run time for one item of a user-defined reference list, with one text
 * editor per field placed in a data layout control. BindObject adds an editor for the list's
 * display column first, then Name, then each other additional column. Each editor's EditValue is
 * bound to the item's Name or to a row's ColumnValue. UnbindObject pushes editor values back into
 * the bound objects and removes every editor, so it has to run before the same dialog binds
 * another item.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;

namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    public class UserDefinedManagedListItemDialog : OblaVo.Bacchus.Common.Windows.ManagedLists.BaseManagedListItemDialog
    {
        /// <summary>
        /// Next tab index, raised by one per added editor, so tab order follows the order in which
        /// BindObject adds fields.
        /// </summary>
        private int mTabIndex;
        /// <summary>
        /// Editors keyed by field name; Dictionary.Add in AddTextEditControl throws if two fields
        /// share a name.
        /// </summary>
        private Dictionary<string, Control> mControls = new Dictionary<string, Control>();
        private DevExpress.XtraEditors.TextEdit mNameEdit;
        private System.ComponentModel.IContainer components;
        private DataLayoutControl mLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        public UserDefinedManagedListItemDialog()
        {
            InitializeComponent();
        }

        public override void BindObject(IEditableReferenceItem managedItem)
        {
            ReferenceListItem item = managedItem as ReferenceListItem;

            ListDefinition listDef = ListDefinition.GetTableDefinition(item.ListTypeID);
            item.ValidateColumns(listDef.Columns);
            
            item.DisplayColumn = listDef.DisplayColumn;
            string column = listDef.DisplayColumn;

            // When the display column is Name, this block adds nothing and the Name editor comes
            // first. Otherwise the matching additional row's editor is added first, so it gets tab
            // index 0 and the top layout slot.
            if (column != "Name")
            {
                foreach (AdditionalColumnRow row in item.AdditionalData)
                {
                    if (row.ColumnName == column)
                    {
                        AddTextEditControl(row.ColumnName, row.ColumnName);

                        BindControl(row.ColumnName, row, "ColumnValue");
                    }
                }
            }

            AddTextEditControl("Name", "Name");
            BindControl("Name", item, "Name");

            foreach (AdditionalColumnRow row in item.AdditionalData)
            {
                // Skips the display column added above, whose name is already a key in mControls.
                if (row.ColumnName != column)
                {
                    AddTextEditControl(row.ColumnName, row.ColumnName);

                    BindControl(row.ColumnName, row, "ColumnValue");
                }
            }
        }

        public override void UnbindObject()
        {
            foreach (KeyValuePair<string, Control> entry in mControls)
            {
                UnBindControl(entry.Key);
            }

            mControls.Clear();

            mLayoutControl.Clear();
        }

        public override void SetDisplayValues(IEditableReferenceItem managedItem)
        {
        }

        private void BindControl(string name, object item, string propertyName)
        {
            Control c = mControls[name];
            // Binds EditValue to the named property of the given object, which is the item itself
            // for Name and an AdditionalColumnRow for extra columns.
            c.DataBindings.Add("EditValue", item, propertyName);
        }

        private void UnBindControl(string name)
        {
            foreach (System.Windows.Forms.Binding b in mControls[name].DataBindings)
            {
                // Values are written back before the bindings are cleared, because clearing first
                // would lose edits the bindings had not yet pushed.
                b.WriteValue();
            }
            mControls[name].DataBindings.Clear();
        }

        private void AddTextEditControl(string name, string displayName)
        {
            TextEdit te = new TextEdit();
            te.Name = name;

            if (name == "Name")
            {
                mNameEdit = te;
            }

            te.TabIndex = mTabIndex;

            mControls.Add(name, te);

            // Build layout control.
            LayoutControlItem lci = new LayoutControlItem(mLayoutControl, te);
            lci.Text = displayName;
            mLayoutControl.AddItem(lci);
            mTabIndex++;

            // Grows the dialog by one editor height, capped at 212 pixels. With 20-pixel editors a
            // height of 190 becomes 210, and the next editor would reach 230, so the height is set
            // to 212.
            if (Height < 212 && Height + te.Height <= 212)
            {
                Height += te.Height;
            }
            else
            {
                Height = 212;
            }
        }
        #region Designer generated code

        private void UserDefinedManagedListItemDialog_Load(object sender, System.EventArgs e)
        {
            // Focuses the first editor in the layout, which is the first field BindObject added.
            mLayoutControl.FocusHelper.FocusFirst();
        }

        #region Component Designer generated code

        private void UserDefinedManagedListItemDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OblaVo.Bacchus.Common.ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Administration/Adding_And_Editing_List_Items.htm");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 83);
            this.mButtonPanel.Size = new System.Drawing.Size(372, 47);
            // 
            // mLayoutControl
            // 
            this.mLayoutControl.AllowCustomizationMenu = false;
            this.mLayoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mLayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.mLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.mLayoutControl.Location = new System.Drawing.Point(13, 5);
            this.mLayoutControl.Name = "mLayoutControl";
            this.mLayoutControl.Root = this.layoutControlGroup1;
            this.mLayoutControl.Size = new System.Drawing.Size(344, 71);
            this.mLayoutControl.TabIndex = 3;
            this.mLayoutControl.Text = "dataLayoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(344, 71);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UserDefinedManagedListItemDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 130);
            this.Controls.Add(this.mLayoutControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDefinedManagedListItemDialog";
            this.Text = "Edit Item";
            this.Load += new System.EventHandler(UserDefinedManagedListItemDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.UserDefinedManagedListItemDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mLayoutControl, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
