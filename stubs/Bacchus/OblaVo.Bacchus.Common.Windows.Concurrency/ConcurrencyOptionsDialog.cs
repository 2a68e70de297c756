// Stand-in for the host application's framework: asks what to do when another user changed the record being saved.
using System.Drawing;
using System.Windows.Forms;
using Csla.Validation;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.Concurrency
{
    /// <summary>
    /// Tells the user that someone else saved the record meanwhile and lets them keep their own
    /// changes (save over the other user's) or discard them.
    /// </summary>
    public class ConcurrencyOptionsDialog : BaseDialog
    {
        private readonly Label mMessageLabel;
        private readonly RadioButton mKeepRadio;
        private readonly RadioButton mDiscardRadio;

        public ConcurrencyOptionsDialog(string message)
        {
            Text = "Record Changed by Another User";
            ClientSize = new Size(420, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            mMessageLabel = new Label { Name = "mMessageLabel", Location = new Point(12, 12), Size = new Size(396, 48), Text = message };
            mKeepRadio = new RadioButton { Name = "mKeepRadio", Text = "&Keep my changes and save them", Location = new Point(24, 68), AutoSize = true, Checked = true };
            mDiscardRadio = new RadioButton { Name = "mDiscardRadio", Text = "&Discard my changes", Location = new Point(24, 94), AutoSize = true };
            Controls.AddRange(new Control[] { mMessageLabel, mKeepRadio, mDiscardRadio });
        }

        /// <summary>Whether the user chose to keep their changes.</summary>
        public bool KeepChanges
        {
            get { return mKeepRadio.Checked; }
            set
            {
                mKeepRadio.Checked = value;
                mDiscardRadio.Checked = !value;
            }
        }

        /// <summary>Asks the user; true means keep (and save) their changes, false means discard them.</summary>
        public static bool KeepUserChanges(IWin32Window owner, BrokenRule concurrencyRule)
        {
            string message = concurrencyRule != null && !string.IsNullOrEmpty(concurrencyRule.Description)
                ? concurrencyRule.Description
                : "Another user has saved this record since you opened it.";
            using (ConcurrencyOptionsDialog dialog = new ConcurrencyOptionsDialog(message))
            {
                return dialog.ShowDialog(owner) == DialogResult.OK && dialog.KeepChanges;
            }
        }
    }
}
