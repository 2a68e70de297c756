/*
 * Modal dialog that asks the user to confirm disassociating the selected findings and warns that
 * linked risk assessments and classifications will be deleted. DisaccociateFinding creates it,
 * shows it over the given owner and disposes it, returning true only when the result is OK.
 */
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Prompt asking the user to confirm disassociating the selected findings
	/// </summary>
	public class DisassocciateNCFindingPrompt : OblaVo.Bacchus.Common.Windows.Core.BaseDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox mAlertImage;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Constructor
		/// </summary>
		public DisassocciateNCFindingPrompt()
		{
			InitializeComponent();
			// The alert icon is an embedded resource resolved relative to this type's namespace,
			// and its magenta pixels are made transparent.
			System.Drawing.Bitmap lBitmap = new System.Drawing.Bitmap( this.GetType(), "Resources.Alert Icon.bmp" );
			lBitmap.MakeTransparent( System.Drawing.Color.Magenta );
			mAlertImage.Image = lBitmap;

			this.Icon = OccurrenceModuleResources.IncidentsIcon;
		}

		/// <summary>
		/// Shows the disassociate finding prompt
		/// </summary>
		/// <param name="parent"> Owning window of the prompt </param>
		/// <returns></returns>
		public static bool DisaccociateFinding(IWin32Window parent)
		{
			using( DisassocciateNCFindingPrompt netConfigMsg = new DisassocciateNCFindingPrompt() )
			{
				return netConfigMsg.ShowDialog( parent ) == DialogResult.OK;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}


			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// mButtonPanel is configured here but declared in the base dialog; it sits along the
		/// bottom of the 321 by 138 client area.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.mAlertImage = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			( ( System.ComponentModel.ISupportInitialize )( this.mButtonPanel ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mAlertImage ) ).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point( 0, 91 );
			this.mButtonPanel.Size = new System.Drawing.Size( 321, 47 );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 12, 9 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 183, 13 );
			this.label1.TabIndex = 6;
			this.label1.Text = "Disassociate the selected Finding(s)?";
			// 
			// mAlertImage
			// 
			this.mAlertImage.Location = new System.Drawing.Point( 15, 39 );
			this.mAlertImage.Name = "mAlertImage";
			this.mAlertImage.Size = new System.Drawing.Size( 16, 16 );
			this.mAlertImage.TabIndex = 7;
			this.mAlertImage.TabStop = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point( 37, 39 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 243, 36 );
			this.label2.TabIndex = 8;
			this.label2.Text = "Associated Risk Assessments and Classifications will be deleted";
			// 
			// DisassocciateNCFindingPrompt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 321, 138 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.mAlertImage );
			this.Controls.Add( this.label2 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DisassocciateNCFindingPrompt";
			this.Text = "Disassocciate Finding(s)";
			this.Controls.SetChildIndex( this.mButtonPanel, 0 );
			this.Controls.SetChildIndex( this.label2, 0 );
			this.Controls.SetChildIndex( this.mAlertImage, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			( ( System.ComponentModel.ISupportInitialize )( this.mButtonPanel ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.mAlertImage ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion
	}
}
