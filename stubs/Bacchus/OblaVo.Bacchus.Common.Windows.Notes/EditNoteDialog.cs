// Stand-in for the host application's framework: the dialog that adds or edits the text of a note.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.Notes
{
    /// <summary>
    /// Edits the text of a note. Response holds the text; OK is refused while the text is empty
    /// unless AllowEmptyNote is set. A read-only dialog shows the text without letting it change.
    /// </summary>
    public class EditNoteDialog : BaseDialog
    {
        private readonly Label mPromptLabel;
        private readonly TextBox mNoteTextBox;
        private readonly LinkLabel mHelpLink;
        private readonly bool mReadOnly;
        private string mErrorText = "A note is required.";

        public EditNoteDialog()
            : this(false)
        {
        }

        /// <summary>Creates the dialog; a read-only dialog can't change the note.</summary>
        public EditNoteDialog(bool readOnly)
        {
            mReadOnly = readOnly;
            ClientSize = new Size(424, 262);
            mPromptLabel = new Label();
            mPromptLabel.Name = "mPromptLabel";
            mPromptLabel.Text = "Note:";
            mPromptLabel.AutoSize = false;
            mPromptLabel.Location = new Point(12, 10);
            mPromptLabel.Size = new Size(400, 18);
            mPromptLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            mNoteTextBox = new TextBox();
            mNoteTextBox.Name = "mNoteTextBox";
            mNoteTextBox.Multiline = true;
            mNoteTextBox.AcceptsReturn = true;
            mNoteTextBox.ScrollBars = ScrollBars.Vertical;
            mNoteTextBox.Location = new Point(12, 30);
            mNoteTextBox.Size = new Size(400, 160);
            mNoteTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mNoteTextBox.ReadOnly = readOnly;
            mNoteTextBox.TextChanged += delegate { mErrorProvider.SetError(mNoteTextBox, string.Empty); };

            mHelpLink = new LinkLabel();
            mHelpLink.Name = "mHelpLink";
            mHelpLink.Text = "Help";
            mHelpLink.AutoSize = true;
            mHelpLink.Location = new Point(12, 196);
            mHelpLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            mHelpLink.Visible = false;
            mHelpLink.LinkClicked += HelpLinkClicked;

            Controls.Add(mPromptLabel);
            Controls.Add(mNoteTextBox);
            Controls.Add(mHelpLink);
            Text = "Note";
            MinimumSize = new Size(300, 220);
            if (readOnly)
            {
                mOkButton.Enabled = false;
                AcceptButton = null;
            }
            else
            {
                AcceptButton = null;
            }
        }

        /// <summary>The text above the note box.</summary>
        public string PromptText
        {
            get { return mPromptLabel.Text; }
            set { mPromptLabel.Text = value; }
        }

        /// <summary>The note text.</summary>
        public string Response
        {
            get { return mNoteTextBox.Text; }
            set { mNoteTextBox.Text = value ?? string.Empty; }
        }

        /// <summary>The message shown when OK is pressed with an empty note.</summary>
        public string ErrorText
        {
            get { return mErrorText; }
            set { mErrorText = value; }
        }

        /// <summary>Whether OK is accepted with an empty note.</summary>
        public bool AllowEmptyNote { get; set; }

        /// <summary>Whether the note can't be changed.</summary>
        public bool ReadOnly
        {
            get { return mReadOnly; }
        }

        /// <summary>The help page for this use of the dialog; shows a Help link when set.</summary>
        public string HelpContextLink
        {
            get { return (string)mHelpLink.Tag; }
            set
            {
                mHelpLink.Tag = value;
                mHelpLink.Visible = !string.IsNullOrEmpty(value);
            }
        }

        protected override void OnDialogClosing(DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK && !mReadOnly && !AllowEmptyNote && Response.Trim().Length == 0)
            {
                mErrorProvider.SetError(mNoteTextBox, mErrorText);
                MessageBox.Show(this, mErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            base.OnDialogClosing(e);
        }

        private void HelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string page = HelpContextLink;
            if (string.IsNullOrEmpty(page))
            {
                return;
            }
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, page);
            if (File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                MessageBox.Show(this, "Help page not installed: " + page, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
