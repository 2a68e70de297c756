// Stand-in for the host application's framework: the dialog that assigns reference items (e.g. occurrence types) to an object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core.Assignment;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.Assignment
{
    /// <summary>
    /// Lists the items of a reference list with a check box each: checked items are assigned to the
    /// target. An item already assigned elsewhere (its assignment property names another object)
    /// says so. OK assigns the newly checked items and removes the unchecked ones.
    /// </summary>
    public class AssignReferenceItemDialog : BaseDialog
    {
        private readonly IAssignmentTarget mTarget;
        private readonly IList mItems;
        private readonly string mAssignmentProperty;
        private readonly CheckedListBox mItemsListBox;
        private readonly int mTargetID;

        public AssignReferenceItemDialog(IAssignmentTarget target, IList items, string assignmentProperty, string typeName)
        {
            mTarget = target;
            mItems = items;
            mAssignmentProperty = assignmentProperty;
            mTargetID = ReadInt(target, "ID");
            Text = "Assign " + Plural(string.IsNullOrEmpty(typeName) ? "Item" : SplitWords(typeName));
            ClientSize = new Size(360, 360);
            MinimumSize = new Size(280, 260);
            Label prompt = new Label { Text = "Check the items to assign:", Location = new Point(12, 10), AutoSize = true };
            mItemsListBox = new CheckedListBox { Name = "mItemsListBox", Location = new Point(12, 30), Size = new Size(336, 270), CheckOnClick = true, IntegralHeight = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            Controls.Add(prompt);
            Controls.Add(mItemsListBox);
            Fill();
        }

        /// <summary>Shows the dialog; returns whether the user confirmed (the target is then updated).</summary>
        public static bool AssignData(IWin32Window owner, IAssignmentTarget target, IList items, string assignmentProperty)
        {
            return AssignData(owner, target, items, assignmentProperty, null);
        }

        /// <summary>Shows the dialog for items of a named type; returns whether the user confirmed.</summary>
        public static bool AssignData(IWin32Window owner, IAssignmentTarget target, IList items, string assignmentProperty, string typeName)
        {
            if (target == null || items == null)
            {
                return false;
            }
            using (AssignReferenceItemDialog dialog = new AssignReferenceItemDialog(target, items, assignmentProperty, typeName))
            {
                return dialog.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>Checks or unchecks the entry of the item with the ID.</summary>
        public void SetChecked(int itemID, bool isChecked)
        {
            for (int i = 0; i < mItemsListBox.Items.Count; i++)
            {
                if (((Entry)mItemsListBox.Items[i]).ID == itemID)
                {
                    mItemsListBox.SetItemChecked(i, isChecked);
                }
            }
        }

        /// <summary>Applies the checks to the target: assigns the checked items, removes the unchecked ones.</summary>
        public void ApplyAssignments()
        {
            for (int i = 0; i < mItemsListBox.Items.Count; i++)
            {
                Entry entry = (Entry)mItemsListBox.Items[i];
                bool isChecked = mItemsListBox.GetItemChecked(i);
                bool assigned = mTarget.IsAssigned(entry.ID);
                if (isChecked && !assigned)
                {
                    mTarget.AssignItem(entry.Item);
                }
                else if (!isChecked && assigned)
                {
                    mTarget.UnassignItem(entry.ID);
                }
            }
        }

        protected override void OnDialogClosing(DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                ApplyAssignments();
            }
            base.OnDialogClosing(e);
        }

        private void Fill()
        {
            List<Entry> entries = new List<Entry>();
            foreach (object item in mItems)
            {
                int id = ReadInt(item, "ID");
                if (id <= 0)
                {
                    continue;
                }
                object owner = Read(item, mAssignmentProperty);
                int ownerID = owner == null ? -1 : Convert.ToInt32(owner);
                string name = Convert.ToString(Read(item, "Name") ?? item);
                bool elsewhere = ownerID > 0 && ownerID != mTargetID && !mTarget.IsAssigned(id);
                entries.Add(new Entry(item, id, elsewhere ? name + " (assigned elsewhere)" : name));
            }
            entries.Sort((a, b) => string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase));
            foreach (Entry entry in entries)
            {
                mItemsListBox.Items.Add(entry, mTarget.IsAssigned(entry.ID));
            }
        }

        private static object Read(object item, string propertyName)
        {
            if (item == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }
            PropertyInfo property = item.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
            return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(item, null) : null;
        }

        private static int ReadInt(object item, string propertyName)
        {
            object value = Read(item, propertyName);
            return value == null ? -1 : Convert.ToInt32(value);
        }

        private static string SplitWords(string name)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (char c in name)
            {
                if (char.IsUpper(c) && text.Length > 0)
                {
                    text.Append(' ');
                }
                text.Append(c);
            }
            return text.ToString();
        }

        private static string Plural(string words)
        {
            return words.EndsWith("s", StringComparison.OrdinalIgnoreCase) ? words : words + "s";
        }

        /// <summary>One line of the list.</summary>
        private sealed class Entry
        {
            public Entry(object item, int id, string text)
            {
                Item = item;
                ID = id;
                Text = text;
            }

            public object Item { get; private set; }

            public int ID { get; private set; }

            public string Text { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
