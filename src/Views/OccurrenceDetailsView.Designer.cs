namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class OccurrenceDetailsView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DropEvents();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mPanelGroup = new OblaVo.Bacchus.Windows.Occurrences.Views.OccurrenceDetailsPanelGroup();
			this.mFormPanel = new OblaVo.Bacchus.Windows.Occurrences.Views.OccurrenceDetailsViewPanel();
			this.mFormLabel = new System.Windows.Forms.Label();
			this.mPropertiesPanel = new OblaVo.Bacchus.Windows.Occurrences.Views.OccurrenceDetailsViewPanel();
			this.mPropertiesLabel = new System.Windows.Forms.Label();
			this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mFormPanel)).BeginInit();
			this.mFormPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPropertiesPanel)).BeginInit();
			this.mPropertiesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mPanelGroup
			// 
			this.mPanelGroup.AutoScroll = true;
			this.mPanelGroup.AutoScrollMargin = new System.Drawing.Size(4, 4);
			this.mPanelGroup.CollapsablePanels.AddRange(new OblaVo.CustomControls.CollapsablePanel[]
				{
					this.mFormPanel,
					this.mPropertiesPanel
				});
			this.mPanelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPanelGroup.GradientEndColor = System.Drawing.Color.White;
			this.mPanelGroup.GradientStartColor = System.Drawing.Color.White;
			this.mPanelGroup.Location = new System.Drawing.Point(0, 0);
			this.mPanelGroup.Name = "mPanelGroup";
			this.mPanelGroup.Size = new System.Drawing.Size(840, 526);
			this.mPanelGroup.TabIndex = 0;
			// 
			// mFormPanel
			// 
			this.mFormPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mFormPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.mFormPanel.BorderWidth = 5;
			this.mFormPanel.Controls.Add(this.mFormLabel);
			this.mFormPanel.HeaderGradientEndColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.mFormPanel.HeaderGradientStartColor = System.Drawing.SystemColors.Highlight;
			this.mFormPanel.Location = new System.Drawing.Point(4, 4);
			this.mFormPanel.Name = "mFormPanel";
			this.mFormPanel.PanelGroup = this.mPanelGroup;
			this.mFormPanel.Size = new System.Drawing.Size(832, 400);
			this.mFormPanel.TabIndex = 0;
			// 
			// mFormLabel
			// 
			this.mFormLabel.AutoSize = true;
			this.mFormLabel.BackColor = System.Drawing.Color.Transparent;
			this.mFormLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mFormLabel.ForeColor = System.Drawing.Color.White;
			this.mFormLabel.Location = new System.Drawing.Point(44, 10);
			this.mFormLabel.Name = "mFormLabel";
			this.mFormLabel.Size = new System.Drawing.Size(0, 13);
			this.mFormLabel.TabIndex = 0;
			// 
			// mPropertiesPanel
			// 
			this.mPropertiesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mPropertiesPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.mPropertiesPanel.BorderWidth = 5;
			this.mPropertiesPanel.Controls.Add(this.mPropertiesLabel);
			this.mPropertiesPanel.HeaderGradientEndColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.mPropertiesPanel.HeaderGradientStartColor = System.Drawing.SystemColors.Highlight;
			this.mPropertiesPanel.IsCollapsed = true;
			this.mPropertiesPanel.Location = new System.Drawing.Point(4, 408);
			this.mPropertiesPanel.Name = "mPropertiesPanel";
			this.mPropertiesPanel.PanelGroup = this.mPanelGroup;
			this.mPropertiesPanel.Size = new System.Drawing.Size(832, 31);
			this.mPropertiesPanel.TabIndex = 1;
			// 
			// mPropertiesLabel
			// 
			this.mPropertiesLabel.AutoSize = true;
			this.mPropertiesLabel.BackColor = System.Drawing.Color.Transparent;
			this.mPropertiesLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mPropertiesLabel.ForeColor = System.Drawing.Color.White;
			this.mPropertiesLabel.Location = new System.Drawing.Point(44, 10);
			this.mPropertiesLabel.Name = "mPropertiesLabel";
			this.mPropertiesLabel.Size = new System.Drawing.Size(63, 13);
			this.mPropertiesLabel.TabIndex = 0;
			this.mPropertiesLabel.Text = "Properties";
			// 
			// mErrorProvider
			// 
			this.mErrorProvider.ContainerControl = this;
			// 
			// OccurrenceDetailsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mPanelGroup);
			this.Name = "OccurrenceDetailsView";
			this.Size = new System.Drawing.Size(840, 526);
			((System.ComponentModel.ISupportInitialize)(this.mFormPanel)).EndInit();
			this.mFormPanel.ResumeLayout(false);
			this.mFormPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPropertiesPanel)).EndInit();
			this.mPropertiesPanel.ResumeLayout(false);
			this.mPropertiesPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private OccurrenceDetailsPanelGroup mPanelGroup;
		private OccurrenceDetailsViewPanel mFormPanel;
		private System.Windows.Forms.Label mFormLabel;
		private OccurrenceDetailsViewPanel mPropertiesPanel;
		private System.Windows.Forms.Label mPropertiesLabel;
		private System.Windows.Forms.ErrorProvider mErrorProvider;
	}
}
