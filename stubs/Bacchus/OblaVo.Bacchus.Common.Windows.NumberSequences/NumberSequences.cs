// Stand-in for the host application's framework: the number-sequence management window (list, filter, new, edit, delete).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.NumberSequences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.NumberSequences
{
    /// <summary>
    /// Manages one kind of number sequence: loads them (LoadData, possibly page by page), lets the
    /// user add, edit and delete them; a sequence still assigned to a reference item can't be deleted.
    /// </summary>
    public abstract class NumberSequencesViewController : AppControllerBase
    {
        protected NumberSequencesView mView;
        protected INumberSequencesList mData;

        /// <summary>The view of the sequences.</summary>
        public override AppViewBase View
        {
            get { return mView; }
        }

        /// <summary>The filter the sequences are loaded with (null = all).</summary>
        public Condition SearchCondition { get; set; }

        /// <summary>The sequences shown.</summary>
        public INumberSequencesList Data
        {
            get { return mData; }
        }

        /// <summary>Loads the sequences again and shows them.</summary>
        public void RefreshData()
        {
            UnwireData();
            mData = LoadData();
            WireData();
            AssignData(mData);
        }

        /// <summary>Starts loading the sequences; returns the list they arrive in.</summary>
        protected abstract INumberSequencesList LoadData();

        /// <summary>Merges a page of loaded sequences into mData.</summary>
        protected virtual void ApplyPageToData(INumberSequencesList page)
        {
        }

        /// <summary>Finishes a paged load.</summary>
        protected virtual void CompleteListPage(IAsyncResult ar)
        {
        }

        /// <summary>A page of sequences arrived.</summary>
        protected void ListPaged(INumberSequencesList page)
        {
            ApplyPageToData(page);
            AssignData(mData);
        }

        /// <summary>The paged load finished.</summary>
        protected void ListPageComplete(IAsyncResult ar)
        {
            CompleteListPage(ar);
            AssignData(mData);
        }

        protected virtual void WireData()
        {
            IBindingList list = mData as IBindingList;
            if (list != null)
            {
                list.ListChanged += DataListChanged;
            }
        }

        protected virtual void UnwireData()
        {
            IBindingList list = mData as IBindingList;
            if (list != null)
            {
                list.ListChanged -= DataListChanged;
            }
        }

        /// <summary>Shows the sequences in the view.</summary>
        protected void AssignData(INumberSequencesList data)
        {
            if (mView != null)
            {
                mView.ShowSequences(data);
            }
        }

        /// <summary>A new, unsaved sequence of the managed kind.</summary>
        protected abstract INumberSequence CreateNewNumberSequence();

        /// <summary>The reference items (e.g. occurrence types) sequences are assigned to.</summary>
        protected abstract IBacchusReadOnlyListBase GetReferenceList();

        /// <summary>The property of a reference item that holds its sequence's ID.</summary>
        protected abstract string GetAssignmentProperty();

        /// <summary>Adds a sequence through the edit dialog; returns it once saved, or null.</summary>
        public INumberSequence NewSequence()
        {
            INumberSequence sequence = CreateNewNumberSequence();
            if (sequence == null || !EditSequence(sequence))
            {
                return null;
            }
            RefreshData();
            return sequence;
        }

        /// <summary>Edits a sequence as it is stored now and saves it; returns whether it was saved.</summary>
        public bool EditSequence(INumberSequence sequence)
        {
            if (sequence == null)
            {
                return false;
            }
            if (!sequence.IsNew)
            {
                sequence.ReadStored();
            }
            using (NumberSequenceDialog dialog = new NumberSequenceDialog(sequence))
            {
                if (dialog.ShowDialog(mView) != DialogResult.OK)
                {
                    return false;
                }
            }
            bool saved = Save(sequence);
            AssignData(mData);
            return saved;
        }

        /// <summary>Whether a reference item still uses the sequence.</summary>
        public bool IsAssigned(INumberSequence sequence)
        {
            IList references = GetReferenceList();
            string propertyName = GetAssignmentProperty();
            if (references == null || sequence == null)
            {
                return false;
            }
            foreach (object item in references)
            {
                PropertyInfo property = item.GetType().GetProperty(propertyName);
                if (property != null && Equals(Convert.ToInt32(property.GetValue(item, null)), sequence.ID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Asks, then deletes a sequence no reference item uses; returns whether it was deleted.</summary>
        public bool DeleteSequence(INumberSequence sequence)
        {
            if (sequence == null)
            {
                return false;
            }
            if (IsAssigned(sequence))
            {
                MessageBox.Show(mView, "The number sequence '" + sequence.Name + "' is in use and can't be deleted.", "Delete Number Sequence", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt("Delete Number Sequence", "Delete the number sequence '" + sequence.Name + "'?"))
            {
                if (prompt.ShowDialog(mView) != DialogResult.OK)
                {
                    return false;
                }
            }
            sequence.Delete();
            bool saved = Save(sequence);
            RefreshData();
            return saved;
        }

        private bool Save(INumberSequence sequence)
        {
            sequence.CheckAllRules();
            if (!sequence.IsValid && !sequence.IsDeleted)
            {
                MessageBox.Show(mView, "The number sequence is not valid.", "Number Sequence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                sequence.SaveSequence();
                return true;
            }
            catch (Exception ex)
            {
                Exception cause = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                MessageBox.Show(mView, "The number sequence can't be saved: " + cause.Message, "Number Sequence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void DataListChanged(object sender, ListChangedEventArgs e)
        {
            AssignData(mData);
        }
    }

    /// <summary>Edits the name, prefix and next number of a sequence.</summary>
    public class NumberSequenceDialog : BaseDialog
    {
        private readonly INumberSequence mSequence;
        private readonly TextBox mNameTextBox;
        private readonly TextBox mPrefixTextBox;
        private readonly NumericUpDown mNextNumberEdit;
        private readonly TextBox mSuffixTextBox;
        private readonly NumericUpDown mDigitsEdit;

        public NumberSequenceDialog(INumberSequence sequence)
        {
            mSequence = sequence;
            Text = "Number Sequence";
            ClientSize = new Size(340, 206);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.Add(new Label { Text = "&Name:", Location = new Point(12, 14), AutoSize = true });
            mNameTextBox = new TextBox { Name = "mNameTextBox", Location = new Point(110, 10), Width = 218, Text = sequence.Name };
            Controls.Add(new Label { Text = "&Prefix:", Location = new Point(12, 42), AutoSize = true });
            mPrefixTextBox = new TextBox { Name = "mPrefixTextBox", Location = new Point(110, 38), Width = 120, Text = sequence.Prefix };
            Controls.Add(new Label { Text = "Ne&xt number:", Location = new Point(12, 70), AutoSize = true });
            mNextNumberEdit = new NumericUpDown { Name = "mNextNumberEdit", Location = new Point(110, 66), Width = 120, Minimum = 1, Maximum = int.MaxValue, Value = Math.Max(1, sequence.NextNumber) };
            Controls.Add(new Label { Text = "&Suffix:", Location = new Point(12, 98), AutoSize = true });
            mSuffixTextBox = new TextBox { Name = "mSuffixTextBox", Location = new Point(110, 94), Width = 120, Text = sequence.Suffix };
            Controls.Add(new Label { Text = "&Digits:", Location = new Point(12, 126), AutoSize = true });
            mDigitsEdit = new NumericUpDown { Name = "mDigitsEdit", Location = new Point(110, 122), Width = 120, Minimum = 0, Maximum = 12, Value = Math.Min(12, Math.Max(0, sequence.NumberOfDigits)) };
            Controls.AddRange(new Control[] { mNameTextBox, mPrefixTextBox, mNextNumberEdit, mSuffixTextBox, mDigitsEdit });
        }

        protected override void OnDialogClosing(DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                if (mNameTextBox.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "A number sequence needs a name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                mSequence.Name = mNameTextBox.Text.Trim();
                mSequence.Prefix = mPrefixTextBox.Text;
                mSequence.NextNumber = (int)mNextNumberEdit.Value;
                mSequence.Suffix = mSuffixTextBox.Text;
                mSequence.NumberOfDigits = (int)mDigitsEdit.Value;
            }
            base.OnDialogClosing(e);
        }
    }

    /// <summary>The list of number sequences with New, Edit and Delete buttons.</summary>
    public class NumberSequencesView : AppViewBase
    {
        private readonly NumberSequencesViewController mController;
        private readonly Label mInstructionLabel;
        private readonly ListView mSequencesList;
        private readonly Button mNewButton;
        private readonly Button mEditButton;
        private readonly Button mDeleteButton;

        public NumberSequencesView(NumberSequencesViewController controller)
        {
            mController = controller;
            mInstructionLabel = new Label { Name = "mInstructionLabel", Dock = DockStyle.Top, Height = 36 };
            mSequencesList = new ListView { Name = "mSequencesList", View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Dock = DockStyle.Fill };
            mSequencesList.Columns.Add("Name", 200);
            mSequencesList.Columns.Add("Prefix", 100);
            mSequencesList.Columns.Add("Next number", 100);
            mSequencesList.Columns.Add("Sample", 120);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            mNewButton = new Button { Name = "mNewButton", Text = "&New..." };
            mEditButton = new Button { Name = "mEditButton", Text = "&Edit..." };
            mDeleteButton = new Button { Name = "mDeleteButton", Text = "&Delete" };
            buttons.Controls.AddRange(new Control[] { mNewButton, mEditButton, mDeleteButton });
            Controls.Add(mSequencesList);
            Controls.Add(buttons);
            Controls.Add(mInstructionLabel);
            mNewButton.Click += delegate { mController.NewSequence(); };
            mEditButton.Click += delegate { mController.EditSequence(SelectedSequence); };
            mDeleteButton.Click += delegate { mController.DeleteSequence(SelectedSequence); };
            mSequencesList.DoubleClick += delegate { mController.EditSequence(SelectedSequence); };
            mSequencesList.SelectedIndexChanged += delegate { UpdateButtons(); };
            Size = new Size(520, 360);
            UpdateButtons();
        }

        /// <summary>The explanation above the list.</summary>
        public string InstructionText
        {
            get { return mInstructionLabel.Text; }
            set { mInstructionLabel.Text = value; }
        }

        /// <summary>The selected sequence, or null.</summary>
        public INumberSequence SelectedSequence
        {
            get { return mSequencesList.SelectedItems.Count == 1 ? mSequencesList.SelectedItems[0].Tag as INumberSequence : null; }
        }

        /// <summary>The number of sequences shown.</summary>
        public int SequenceCount
        {
            get { return mSequencesList.Items.Count; }
        }

        /// <summary>Shows the sequences (from any thread).</summary>
        public void ShowSequences(IList sequences)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { ShowSequences(sequences); }));
                return;
            }
            mSequencesList.BeginUpdate();
            mSequencesList.Items.Clear();
            if (sequences != null)
            {
                foreach (object item in sequences)
                {
                    INumberSequence sequence = item as INumberSequence;
                    if (sequence != null && !sequence.IsDeleted)
                    {
                        mSequencesList.Items.Add(new ListViewItem(new[] { sequence.Name, sequence.Prefix, sequence.NextNumber.ToString(), sequence.DisplayValue }) { Tag = sequence });
                    }
                }
            }
            mSequencesList.EndUpdate();
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool one = SelectedSequence != null;
            mEditButton.Enabled = one;
            mDeleteButton.Enabled = one;
        }
    }

    /// <summary>The filter of the number-sequence window: shows the sequences whose name contains the text.</summary>
    public class NumberSequenceFilterView : AppViewBase
    {
        private readonly TextBox mNameTextBox;
        private readonly Button mSearchButton;

        public NumberSequenceFilterView()
        {
            Controls.Add(new Label { Text = "Name contains:", Location = new Point(8, 10), AutoSize = true });
            mNameTextBox = new TextBox { Name = "mNameTextBox", Location = new Point(100, 7), Width = 160 };
            mSearchButton = new Button { Name = "mSearchButton", Text = "&Search", Location = new Point(268, 5) };
            Controls.Add(mNameTextBox);
            Controls.Add(mSearchButton);
            mSearchButton.Click += delegate { OnSearch(); };
            mNameTextBox.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { OnSearch(); } };
            Size = new Size(360, 36);
        }

        /// <summary>Raised when the user searches.</summary>
        public event EventHandler Search;

        /// <summary>The business object type name of the sequences (the field path prefix).</summary>
        public string NumberSequenceType { get; set; }

        /// <summary>The text searched for.</summary>
        public string SearchText
        {
            get { return mNameTextBox.Text; }
            set { mNameTextBox.Text = value; }
        }

        private void OnSearch()
        {
            EventHandler handler = Search;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Filters the sequences of a NumberSequencesViewController by name.</summary>
    public class NumberSequenceFilterViewController : AppControllerBase
    {
        protected NumberSequenceFilterView mSequencesFilterView;
        protected NumberSequencesViewController mViewController;

        public NumberSequenceFilterViewController(NumberSequencesViewController viewController)
        {
            mViewController = viewController;
            mSequencesFilterView = new NumberSequenceFilterView();
            mSequencesFilterView.Search += delegate { ApplyFilter(mSequencesFilterView.SearchText); };
        }

        public override AppViewBase View
        {
            get { return mSequencesFilterView; }
        }

        /// <summary>Shows only the sequences whose name contains the text (all when empty).</summary>
        public void ApplyFilter(string text)
        {
            string prefix = string.IsNullOrEmpty(mSequencesFilterView.NumberSequenceType) ? string.Empty : mSequencesFilterView.NumberSequenceType + ".";
            mViewController.SearchCondition = string.IsNullOrEmpty(text) ? null : new SimpleCondition(prefix + "Name", Operator.Contains, text);
            mViewController.RefreshData();
        }
    }
}
