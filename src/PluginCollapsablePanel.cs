/*
 * Hosts a plugin's user control inside a collapsible panel that has a header title, a header image
 * and a link indicator. A hidden error label sits in the same place as the plugin control and is
 * swapped in when the plugin raises an exception. Assigning Controller subscribes the panel to the
 * plugin's data, visibility and exception events. The handlers may be called off the UI thread, so
 * each one marshals its UI work through Invoke. Build the panel with the three-argument
 * constructor before setting Controller, because the handlers use the plugin control and the error
 * label that SetupPanel creates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using OblaVo.CustomControls;

using OblaVo.QPulse.Windows.Extensibility.Interfaces;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	public class PluginCollapsablePanel : CollapsablePanel
	{
		/// <summary>
		/// Set only through Controller; the link indicator asks it whether the plugin has data.
		/// </summary>
		private IQPulsePluginController mController;

		/// <summary>
		/// Has the same position and size as the plugin control, so showing it in place of the
		/// plugin control needs no layout change.
		/// </summary>
		private Label mErrorMessage;
		private UserControl mPluginControl;
		
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Label mTitleLabel;
		private System.Windows.Forms.ImageList mHeaderImage;

		private OblaVo.CustomControls.DataIndicatorPanel mLinkIndicatorPanel;
		private System.Windows.Forms.ImageList mAlertImages;
		

		public PluginCollapsablePanel()
		{
			this.InitializeComponent();
		}

		public PluginCollapsablePanel(String headerText, Image headerImage, UserControl control)
			: this()
		{
			this.SetupPanel(headerText, headerImage, control);
		}

		/// <summary>
		/// BeginInit and EndInit bracket the changes, and finally makes sure EndInit and the header
		/// repaint run even if setup throws.
		/// </summary>
		private void SetupPanel(String headerText, Image headerImage, UserControl pluginControl)
		{
			try
			{
				BeginInit();

				mTitleLabel.Text = headerText;
				mHeaderImage.Images.Add(headerImage);
				// The header image is the only entry in mHeaderImage, so index 0 selects it.
				this.ImageIndex = 0;

				this.IsCollapsed = true;

				mLinkIndicatorPanel.EvaluateProperty += new EvaluatePropertyEventHandler(LinkIndicatorPanelEvaluateProperty);
				mLinkIndicatorPanel.AddIndicator(new PropertyIndicator("inidcatorIcon.bmp", 0, "link"));
				mLinkIndicatorPanel.Location = new Point(717, 5);

				// Same object as pluginControl; its Height keeps the plugin's own height while the
				// width follows the panel.
				Control tempPluginControl = pluginControl as Control;
				pluginControl.Location = new Point(0, this.HeaderHeight + 1);
				pluginControl.Size = new Size(this.Width, tempPluginControl.Height);
				pluginControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				this.Controls.Add(pluginControl);
				mPluginControl = pluginControl;

				mErrorMessage = new Label();
				mErrorMessage.Location = new Point(0, this.HeaderHeight + 1);
				mErrorMessage.Size = new Size(this.Width, tempPluginControl.Height);
				mErrorMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				// Starts with the raw format text; HandlePluginException replaces it with the
				// formatted message.
				mErrorMessage.Text = Strings.SPluginUnhandledException;
				mErrorMessage.Visible = false;
				this.Controls.Add(mErrorMessage);
				
			}
			finally
			{
				this.EndInit();
				InvalidateHeader();
			}
		}


		/// <summary>
		/// Handlers are only ever added, so assigning the same controller twice subscribes each
		/// handler twice.
		/// </summary>
		public IQPulsePluginController Controller
		{
			set
			{
				mController = value;
				mController.PluginDataChange += UpdatePanel;
				mController.PluginVisibilityChange += UpdateVisibility;
				mController.PluginExceptionThrown += HandlePluginException;
			}

			get
			{
				return mController;
			}
		}

		/// <summary>
		/// Invoke is synchronous, so the error label is hidden before the plugin control and
		/// indicator are shown and the indicator is refreshed.
		/// </summary>
		public void UpdatePanel(Object s, EventArgs e)
		{
			Action update = new Action(() =>
			{
				mErrorMessage.Visible = false;
			});

			if (this.InvokeRequired)
			{
				Invoke(update);
			}
			else
			{
				update();
			}

			Action showHideIndicatorPanel = new Action(() =>
			{
				mPluginControl.Visible = true;
				mLinkIndicatorPanel.Visible = true;
				mLinkIndicatorPanel.UpdateIndicators();
			});

			if(this.InvokeRequired)
			{
				Invoke(showHideIndicatorPanel);
			}
			else
			{
				showHideIndicatorPanel();
			}
		}

		public void UpdateVisibility(Object s, QPulsePluginVisibilityChangeEventArgs e)
		{
			Action<bool> setVisible = new Action<bool>((bool visible) =>
			{
				this.Visible = visible;
			});

			if(this.InvokeRequired)
			{
				// The visibility flag is passed through Invoke as the delegate's argument.
				Invoke(setVisible, new object[] {e.Visible});
				return;
			}

			setVisible(e.Visible);
		}

		private void InvokeHandlePluginException(string errorMessage)
		{
			Action<string> handlePluginException = new Action<string>((string _errorMessage) =>
			{
				// Shows the panel itself too, so the error is visible even after a visibility
				// event hid it.
				this.Visible = true;
				mErrorMessage.Text = _errorMessage;
				mErrorMessage.Visible = true;
				mPluginControl.Visible = false;
				mLinkIndicatorPanel.Visible = false;
			});
			
			if(this.InvokeRequired)
			{
				Invoke(handlePluginException, new object[] {errorMessage});
				return;
			}

			handlePluginException(errorMessage);
		}

		public void HandlePluginException(Object s, QPulsePluginExceptionEventArgs e)
		{
			InvokeHandlePluginException(String.Format(Strings.SPluginUnhandledException, e.PluginException.Message));
		}

		private void LinkIndicatorPanelEvaluateProperty(object sender, EvaluatePropertyEventArgs e)
		{
			// Needs Controller to be set; the indicator uses image 0 only while the plugin reports
			// data.
			if (mController.PluginHasData())
			{
				e.Indicator.ImageIndex = 0;
				e.ShowIndicator = true;
			}
			else
			{
				e.ShowIndicator = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the image lists and the indicator panel created in
			// InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginCollapsablePanel));
			this.mTitleLabel = new System.Windows.Forms.Label();
			this.mHeaderImage = new System.Windows.Forms.ImageList(this.components);
			this.mLinkIndicatorPanel = new OblaVo.CustomControls.DataIndicatorPanel(this.components);
			this.mAlertImages = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// mTitleLabel
			// 
			this.mTitleLabel.AutoSize = true;
			this.mTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.mTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mTitleLabel.ForeColor = System.Drawing.SystemColors.Window;
			this.mTitleLabel.Location = new System.Drawing.Point(44, 7);
			this.mTitleLabel.Name = "mTitleLabel";
			this.mTitleLabel.Size = new System.Drawing.Size(0, 13);
			this.mTitleLabel.TabIndex = 0;
			// 
			// mHeaderImage
			// 
			this.mHeaderImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.mHeaderImage.ImageSize = new System.Drawing.Size(24, 24);
			this.mHeaderImage.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// mLinkIndicatorPanel
			// 
			this.mLinkIndicatorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mLinkIndicatorPanel.BackColor = System.Drawing.Color.Transparent;
			this.mLinkIndicatorPanel.ImageList = this.mAlertImages;
			this.mLinkIndicatorPanel.Location = new System.Drawing.Point(0, 0);
			this.mLinkIndicatorPanel.Name = "mLinkIndicatorPanel";
			this.mLinkIndicatorPanel.Size = new System.Drawing.Size(38, 23);
			this.mLinkIndicatorPanel.TabIndex = 0;
			// 
			// mAlertImages
			// 
			this.mAlertImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mAlertImages.ImageStream")));
			this.mAlertImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mAlertImages.Images.SetKeyName(0, "indicatorIcon.png");
			// 
			// PluginCollapsablePanel
			// 
			this.Controls.Add(this.mTitleLabel);
			this.Controls.Add(this.mLinkIndicatorPanel);
			this.ImageList = this.mHeaderImage;
			this.Size = new System.Drawing.Size(792, 28);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
