/*
 * Shows a modal confirmation before findings are deleted: DeleteFinding creates the prompt, shows
 * it over the given parent, reports whether it closed with OK, and disposes it afterwards. The
 * constructor builds the labels and loads an embedded alert bitmap for the icon.
 */
using System.Windows.Forms;
using System.Drawing;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Asks the user to confirm the deletion of the selected findings.
	/// </summary>
	public class DeleteObservationFindingPrompt : BaseDialog
	{
		private System.ComponentModel.IContainer components;
		private Label label1;
		private PictureBox mAlertImage;
		private Label label2;

		/// <summary>
		/// Class constructor
		/// </summary>
		public DeleteObservationFindingPrompt()
		{
			InitializeComponent();
			// The resource name is resolved relative to this type's namespace, so the bitmap must
			// be embedded under that path or construction throws.
			Bitmap bmp = new Bitmap(GetType(), "Resources.Alert Icon.bmp");
			// Magenta pixels become transparent so the icon blends with the dialog background.
			bmp.MakeTransparent(Color.Magenta);
			mAlertImage.Image = bmp;
			Icon = OccurrenceModuleResources.IncidentsIcon;
		}

		/// <summary>
		/// Shows the prompt and returns whether the user confirmed the deletion
		/// </summary>
		/// <param name="parent"></param>
		public static bool DeleteFinding(IWin32Window parent)
		{
			using (DeleteObservationFindingPrompt prompt = new DeleteObservationFindingPrompt())
			{
				// Cancel, closing the window or any other result counts as not confirmed.
				return prompt.ShowDialog(parent) == DialogResult.OK;
			}
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never creates components, so it may still be null here.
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
			this.label1 = new System.Windows.Forms.Label();
			this.mAlertImage = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAlertImage)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point(0, 86);
			this.mButtonPanel.Size = new System.Drawing.Size(299, 47);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Delete the selected Finding(s)?";
			// 
			// mAlertImage
			// 
			this.mAlertImage.Location = new System.Drawing.Point(15, 39);
			this.mAlertImage.Name = "mAlertImage";
			this.mAlertImage.Size = new System.Drawing.Size(16, 16);
			this.mAlertImage.TabIndex = 4;
			this.mAlertImage.TabStop = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(37, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(243, 36);
			this.label2.TabIndex = 5;
			this.label2.Text = "Associated Risk Assessments and Classifications will be deleted";
			// 
			// DeleteObservationFindingPrompt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(299, 133);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mAlertImage);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeleteObservationFindingPrompt";
			this.Text = "Delete Finding(s)";
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.mAlertImage, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAlertImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
