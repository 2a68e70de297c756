// Stand-in for the host application's framework: the dialog that asks the user to confirm a deletion.
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.Deletion
{
    /// <summary>
    /// Asks the user to confirm a deletion: OK confirms, Cancel keeps the items. A derived prompt may
    /// lay out its own text (parameterless constructor); the two-argument form shows a title and a message.
    /// </summary>
    public class ConfirmDeletePrompt : BaseDialog
    {
        private readonly Label mPromptLabel;

        public ConfirmDeletePrompt()
        {
            mPromptLabel = new Label();
            mPromptLabel.Name = "mPromptLabel";
            mPromptLabel.AutoSize = false;
            mPromptLabel.Location = new Point(16, 16);
            mPromptLabel.Size = new Size(320, 60);
            mPromptLabel.Visible = false;
            Controls.Add(mPromptLabel);
            mOkButton.Text = "&Yes";
            mCancelButton.Text = "&No";
            Text = "Delete Confirmation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(351, 140);
        }

        /// <summary>Creates a prompt with the given window title and message.</summary>
        public ConfirmDeletePrompt(string title, string prompt)
            : this()
        {
            Text = title;
            PromptText = prompt;
        }

        /// <summary>The question shown to the user.</summary>
        public string PromptText
        {
            get { return mPromptLabel.Text; }
            set
            {
                mPromptLabel.Text = value;
                mPromptLabel.Visible = !string.IsNullOrEmpty(value);
            }
        }
    }
}
