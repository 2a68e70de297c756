using System.Windows.Forms;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Asks for confirmation before forms are deleted, warning that forms which already have
	/// occurrences are archived instead.
	/// </summary>
	public class DeleteFormPrompt : BaseDialog
	{
		private System.ComponentModel.IContainer components;
		private Label mPromptLabel;

		#region Constructors

		/// <summary>
		/// Builds the prompt; hasOccurrences chooses the text that says some of the forms will be
		/// archived rather than deleted.
		/// </summary>
		public DeleteFormPrompt(bool hasOccurrences)
		{
			InitializeComponent();
			IconUtils.LoadIcon(this);
			mPromptLabel.Text = hasOccurrences ? Strings.SArchiveFormsOnDeletePromptText : Strings.SDeleteFormsPromptText;
		}

		#endregion

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mPromptLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point(0, 62);
			this.mButtonPanel.Size = new System.Drawing.Size(329, 47);
			// 
			// mPromptLabel
			// 
			this.mPromptLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mPromptLabel.Location = new System.Drawing.Point(12, 18);
			this.mPromptLabel.Name = "mPromptLabel";
			this.mPromptLabel.Size = new System.Drawing.Size(305, 41);
			this.mPromptLabel.TabIndex = 3;
			// 
			// DeleteFormPrompt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(329, 109);
			this.Controls.Add(this.mPromptLabel);
			this.Name = "DeleteFormPrompt";
			this.Text = "Delete Form Confirmation";
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			this.Controls.SetChildIndex(this.mPromptLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
