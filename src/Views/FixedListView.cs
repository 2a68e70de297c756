/*
 * Edits the CheckList of the UIElement given as DataSource, as an ordered list of strings. The
 * text box adds entries, and the list box selection turns the delete and move buttons on or off.
 * Every change writes to CheckList first and then rebinds the list box to it. DataSource must be
 * set before any handler runs, because every handler reads mDataSource.CheckList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class FixedListView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays true until the text box is first clicked or entered, and while true TextChanged
        /// keeps Add disabled.
        /// </summary>
        private bool mFirstClicked = true;
        private UIElement mDataSource;


        public FixedListView()
        {
            InitializeComponent();
        }

        public UIElement DataSource
        {
            get { return this.mDataSource ;}
            set 
            {
                this.mDataSource = value;
                // Rebinds at once, so the value must not be null: RefreshDataSource reads its
                // CheckList.
                this.RefreshDataSource();
            }
        }

        private void RefreshDataSource()
        {
            this.mListItemsListBoxControl.DataSource = this.mDataSource.CheckList;
            this.mListItemsListBoxControl.Refresh();
        }

        private void mAddItemSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.mItemTextEdit.Text != System.String.Empty)
            {
                // Can't have commas in the list (the quality database uses commas between multiple values in the same field)
                // and we don't particularly want semi-colons either
                string newListItem = this.mItemTextEdit.Text.Replace(';',',');
                // Semicolons become commas first, then every comma becomes a space, so "a;b,c" is
                // stored as "a b c".
                newListItem = newListItem.Replace(',',' ');
                // Duplicates are silently skipped, but the text is still reselected below so the
                // user can retype.
                if (!this.mDataSource.CheckList.Contains(newListItem))
                {
                    this.mDataSource.CheckList.Add(newListItem);
                }
                // Selecting all the text lets the next keystroke replace the entry just added.
                this.mItemTextEdit.Focus();
                this.mItemTextEdit.SelectAll();
                this.RefreshDataSource();
            }
        }

        private void itemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
                {
                    // Return takes the same path as the Add button, so its empty-text check and
                    // cleaning also apply here.
                    if (e.KeyChar == System.Convert.ToChar(Keys.Return))
                    {
                        this.mAddItemSimpleButton_Click(sender, new System.EventArgs());
                    }
                }

        private void mDeleteItemSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.mListItemsListBoxControl.SelectedItem != null)
            {
                // Removes by string value, and Add keeps values unique, so this removes exactly
                // the selected entry.
                this.mDataSource.CheckList.Remove(this.mListItemsListBoxControl.SelectedItem.ToString());
                this.RefreshDataSource();
                // Re-evaluates the buttons for the new count and selection; removing the last
                // entry disables all three.
                this.mListItemsListBoxControl_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private void mListItemsListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.mDataSource.CheckList.Count == 0)
            {
                // Disable movement and deletion since the list is empty
                this.mMoveUpSimpleButton.Enabled = this.mMoveDownSimpleButton.Enabled = false;
                this.mDeleteItemSimpleButton.Enabled = false;
                return;
            }

            this.mDeleteItemSimpleButton.Enabled = true;

            if (this.mListItemsListBoxControl.SelectedIndex == 0)
            {
                // At the top of the list, can't move up
                this.mMoveUpSimpleButton.Enabled = false;
            }
            else
            {
                this.mMoveUpSimpleButton.Enabled = true;
            }

            // With one entry, index 0 is also Count - 1, so both move buttons are disabled and
            // Delete stays enabled.
            if (this.mListItemsListBoxControl.SelectedIndex == (this.mDataSource.CheckList.Count - 1))
            {
                // At the bottom of the list, can't move down
                this.mMoveDownSimpleButton.Enabled = false;
            }
            else
            {
                this.mMoveDownSimpleButton.Enabled = true;
            }
        }

        private void mMoveUpSimpleButton_Click(object sender, EventArgs e)
        {
            // Move Up is enabled only when SelectedIndex is above 0, so index - 1 is in range.
            this.SwapItems(this.mListItemsListBoxControl.SelectedItem, this.mDataSource.CheckList[this.mListItemsListBoxControl.SelectedIndex - 1]);
            this.RefreshDataSource();
        }

        private void SwapItems(object item1, object item2)
        {
            // Items are found by value, so the swap depends on entries being unique.
            int firstListIndex = this.mDataSource.CheckList.IndexOf((string)item1);
            int secondListIndex = this.mDataSource.CheckList.IndexOf((string)item2);

            this.mDataSource.CheckList[firstListIndex] = (string)(item2);
            this.mDataSource.CheckList[secondListIndex] = (string)(item1);

            this.mListItemsListBoxControl.DataSource = this.mDataSource.CheckList;
            // Reselects the moved item at its new index. For example, with ["a","b","c"] and "b"
            // selected, moving up gives ["b","a","c"] with index 0 selected.
            this.mListItemsListBoxControl.SelectedIndex = this.mDataSource.CheckList.IndexOf((string)item1);
        }

        private void mMoveDownSimpleButton_Click(object sender, EventArgs e)
        {
            // Move Down is enabled only below the last index, so index + 1 is in range.
            this.SwapItems(this.mListItemsListBoxControl.SelectedItem, this.mDataSource.CheckList[this.mListItemsListBoxControl.SelectedIndex + 1]);
            this.RefreshDataSource();
        }

        private void mItemTextEdit_TextChanged(object sender, EventArgs e)
        {
            if (this.mItemTextEdit.Text == System.String.Empty || mFirstClicked)
            {
                // Replaces the italic prompt font with a regular one once the user starts editing.
                Font newFont = new Font(this.mItemTextEdit.Font, FontStyle.Regular);
                this.mItemTextEdit.Font = newFont;
                this.mAddItemSimpleButton.Enabled = false;
            }
            else
            {
                this.mAddItemSimpleButton.Enabled = true;
            }
        }

        private void mItemTextEdit_Click(object sender, EventArgs e)
        {
            if (mFirstClicked)
            {
                // The flag is cleared before the text, so the TextChanged raised by clearing sees
                // it as false; the empty text still disables Add.
                mFirstClicked = false;
                this.mItemTextEdit.Text = "";
            }
        }
    }
}
