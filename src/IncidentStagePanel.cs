/*
 * A collapsible panel that shows one incident stage. It hosts the stage view below its header and
 * fills the header with the stage type name, a workflow status icon, an actions count and
 * error/warning indicators. The constructor subscribes to the view's StageChanged and
 * ActionsChanged events, and each StageChanged refreshes every header element from the view's
 * current Stage. Tooltips are built on demand from that same Stage, so the handlers assume the
 * constructor that takes a view was used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;

using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.CustomControls;
using OblaVo.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Summary description for IncidentStagePanel.
	/// </summary>
	public class IncidentStagePanel : CollapsablePanel
	{
		#region Field declarations
		/// <summary>
		/// These names are matched against the EvaluateProperty argument to choose which stage
		/// collection's text becomes the indicator hint.
		/// </summary>
		private const string BrokenRulesIndicator = "ErrorCollection";
		private const string WarningsIndicator = "MyWarningsCollection";

		private OblaVo.Bacchus.Windows.Occurrences.Views.IncidentStageView mIncidentStageView;
		/// <summary>
		/// True only while Collapse runs, so that OnLayout skips recalculating the expanded height
		/// mid-collapse.
		/// </summary>
		private bool mCollapsing;

		private System.ComponentModel.IContainer components;
		private Label mStageTypeLabel;
		private ImageList mHeaderImages;
		private Label mActionsCountLabel;
		private ToolTipController mTooltipController;
		private DataIndicatorPanel mErrorWarningsIndicatorPanel;
        private ImageList mAlertImages;
		#endregion Field declarations

		#region Construction and finalisation
		public IncidentStagePanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Chaining to this() creates the designer controls first, so the label and indicator panel
		/// exist before they are positioned here.
		/// </summary>
		public IncidentStagePanel(OblaVo.Bacchus.Windows.Occurrences.Views.IncidentStageView incidentStageView)
            : this()
		{
            // Start collapsed.
            IsCollapsed = true;

			mIncidentStageView = incidentStageView;
			mIncidentStageView.StageChanged += new EventHandler(mStageView_StageChanged);
			mIncidentStageView.ActionsChanged += new EventHandler(mIncidentStageView_ActionsChanged);

			// The designer leaves this label at 0,0, so it is placed here; its top-right anchor
			// keeps it near the right edge when the panel resizes.
			mActionsCountLabel.Location = new Point(690, 7);

			AddView();

			mErrorWarningsIndicatorPanel.AddIndicator(new PropertyIndicator(BrokenRulesIndicator, 0, "Errors"));
			mErrorWarningsIndicatorPanel.AddIndicator(new PropertyIndicator(WarningsIndicator, 1, "Warnings"));
			// Hints are filled lazily through this event rather than stored on the indicators.
			mErrorWarningsIndicatorPanel.EvaluateProperty += new EvaluatePropertyEventHandler(mErrorWarningsIndicatorPanel_EvaluateProperty);

            mErrorWarningsIndicatorPanel.Location = new Point(717, 5);
		}

		protected override void Dispose(bool disposing)
		{
			// Handlers are detached only on an explicit dispose, which drops the panel's
			// references from the view's events.
			if (disposing && (components != null))
			{
				if (mIncidentStageView != null)
				{
					// A new delegate instance still removes the subscription, because delegates
					// compare equal by target and method.
					mIncidentStageView.StageChanged -= new EventHandler(mStageView_StageChanged);
					mIncidentStageView.ActionsChanged -= new EventHandler(mIncidentStageView_ActionsChanged);
					mErrorWarningsIndicatorPanel.EvaluateProperty -= new EvaluatePropertyEventHandler(mErrorWarningsIndicatorPanel_EvaluateProperty);
					mIncidentStageView = null;
				}

				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion Construction / Finalisation

		#region Event handlers

		private void mErrorWarningsIndicatorPanel_EvaluateProperty(object sender, EvaluatePropertyEventArgs e)
		{
			if (e.PropertyName == BrokenRulesIndicator)
			{
				// Set the hint on the broken rules indicators based on the type of indicator.
                e.Indicator.Hint = mIncidentStageView.Stage.ErrorCollection.ToString();
			}
			else if (e.PropertyName == WarningsIndicator)
			{
				// Set the hint on the broken rules indicators based on the type of indicator.
                e.Indicator.Hint = mIncidentStageView.Stage.MyWarningsCollection.ToString();
			}

		}

		private void mIncidentStageView_ActionsChanged(object sender, EventArgs e)
		{
			UpdateActionsCount();
		}

		private void mStageView_StageChanged(object sender, EventArgs e)
		{
			mStageTypeLabel.Text = mIncidentStageView.Stage.StageTypeName;
			// The status is cast to an index into mHeaderImages, whose keys run not started,
			// started, complete at 0, 1, 2. The enum values must follow that order.
			ImageIndex = (int)mIncidentStageView.Stage.WorkflowStatus;
            mErrorWarningsIndicatorPanel.DataSource = mIncidentStageView.Stage;

			// Redraw the header to display the new status and icon
			InvalidateHeader();

			// Update the actions count. Profilling pinpointed this a a bottleneck when each incident was opened.
			UpdateActionsCount();
		}
		#endregion Event handlers

        #region Visual construction methods

		private void AddView()
		{
            // BeginInit and EndInit bracket the insertion so that it is treated as one
            // initialisation step.
            BeginInit();

            // Places the view one pixel below the header at full panel width. The left and right
            // anchors let it stretch as the panel widens.
            mIncidentStageView.Location = new Point(0, HeaderHeight + 1);
            mIncidentStageView.Size = new Size(Width, mIncidentStageView.Height);
            mIncidentStageView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(mIncidentStageView);

            EndInit();
		}
		#endregion Visual construction methods

		#region CollapsablePanel overrides
		protected override void OnLayout(LayoutEventArgs e)
		{
			// During Collapse the layout pass goes straight to the base, so the expanded height
			// measured while the panel was open is kept.
			if (!mCollapsing)
			{
				CalculateExpandedHeight();
				DoLayout();
			}
			base.OnLayout(e);
		}

		protected override void Collapse()
		{
            mCollapsing = true;
			base.Collapse();
            mCollapsing = false;
		}

		protected override void OnPanelStateTooltip()
		{
			// Set the tooltip text for the stage mode.
			switch(mIncidentStageView.Stage.WorkflowStatus)
			{
				case WorkflowStatus.CannotStart:
					mTooltipText = Strings.SStageWorkflowCannotStartTooltip;
					break;

				case WorkflowStatus.Started:
					mTooltipText = Strings.StageWorkflowStartedTooltip;
					break;

				case WorkflowStatus.Completed:
					mTooltipText = Strings.StageWorkflowCompletedTooltip;
					break;

				// Any other status clears the tooltip text.
				default:
					mTooltipText = "";
					break;
			}
		}
		#endregion CollapsablePanel overrides
		#region Custom Constituiton - Updating controls

		private void UpdateActionsCount()
		{
            int actualCount = mIncidentStageView.Stage.Actions.Count;

            // A count of 0 or less clears the label, and 3 actions show as "(3)".
            mActionsCountLabel.Text = (actualCount <= 0 ? "" : string.Format("({0})", actualCount));
		}

		private void mTooltipController_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
		{
			if (e.SelectedControl == mActionsCountLabel)
			{
                // The tooltip reports the total and completed action counts, and is suppressed
                // when the stage has no actions.
                if (mIncidentStageView.Stage.Actions.Count > 0)
				{
					e.Show = true;
					e.ToolTip = string.Format(Strings.SActionsCountLabelTooltip,
                        mIncidentStageView.Stage.Actions.Count,
                        mIncidentStageView.Stage.Actions.CompletedCount);
				}
				else
					e.Show = false;
			}
			else if(e.SelectedControl == mStageTypeLabel)
			{
                // The stage type label always shows the stage type description as its tooltip.
                e.Show = true;
				e.ToolTip = mIncidentStageView.Stage.StageTypeDescription;
			}
		}
		#endregion Custom Constituiton - Updating controls

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentStagePanel));
			this.mStageTypeLabel = new System.Windows.Forms.Label();
			this.mHeaderImages = new System.Windows.Forms.ImageList(this.components);
			this.mActionsCountLabel = new System.Windows.Forms.Label();
			this.mTooltipController = new DevExpress.Utils.ToolTipController(this.components);
			this.mErrorWarningsIndicatorPanel = new OblaVo.CustomControls.DataIndicatorPanel(this.components);
            this.mAlertImages = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// mStageTypeLabel
			// 
			this.mStageTypeLabel.AutoSize = true;
			this.mStageTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.mStageTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.mStageTypeLabel.ForeColor = System.Drawing.SystemColors.Window;
			this.mStageTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.mStageTypeLabel.Location = new System.Drawing.Point(44, 7);
			this.mStageTypeLabel.Name = "mStageTypeLabel";
			this.mStageTypeLabel.Size = new System.Drawing.Size(72, 13);
			this.mTooltipController.SetSuperTip(this.mStageTypeLabel, null);
			this.mStageTypeLabel.TabIndex = 0;
			this.mStageTypeLabel.Text = "Stage Type";
			this.mTooltipController.SetToolTip(this.mStageTypeLabel, "Default Tooltip");
			// 
			// mHeaderImages
			// 
			this.mHeaderImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mHeaderImages.ImageStream")));
			this.mHeaderImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mHeaderImages.Images.SetKeyName(0, "ICI-I-002 Stage Not Started.bmp");
			this.mHeaderImages.Images.SetKeyName(1, "ICI-I-003 Stage Started.bmp");
			this.mHeaderImages.Images.SetKeyName(2, "ICI-I-004 Stage Complete.bmp");
			// 
			// mActionsCountLabel
			// 
			this.mActionsCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mActionsCountLabel.AutoSize = true;
			this.mActionsCountLabel.BackColor = System.Drawing.Color.Transparent;
			this.mActionsCountLabel.Location = new System.Drawing.Point(0, 0);
			this.mActionsCountLabel.Name = "mActionsCountLabel";
			this.mActionsCountLabel.Size = new System.Drawing.Size(25, 13);
			this.mTooltipController.SetSuperTip(this.mActionsCountLabel, null);
			this.mActionsCountLabel.TabIndex = 0;
			this.mActionsCountLabel.Text = "(99)";
			this.mActionsCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mTooltipController.SetToolTip(this.mActionsCountLabel, "Default Tooltip");
			this.mTooltipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.mTooltipController_BeforeShow);
			// 
			// mErrorWarningsIndicatorPanel
			// 
			this.mErrorWarningsIndicatorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mErrorWarningsIndicatorPanel.BackColor = System.Drawing.Color.Transparent;
			this.mErrorWarningsIndicatorPanel.ImageList = this.mAlertImages;
			this.mErrorWarningsIndicatorPanel.Location = new System.Drawing.Point(0, 0);
			this.mErrorWarningsIndicatorPanel.Name = "mErrorWarningsIndicatorPanel";
			this.mErrorWarningsIndicatorPanel.Size = new System.Drawing.Size(38, 23);
			this.mTooltipController.SetSuperTip(this.mErrorWarningsIndicatorPanel, null);
			this.mErrorWarningsIndicatorPanel.TabIndex = 0;
			this.mErrorWarningsIndicatorPanel.Text = "dataIndicatorPanel1";
            // 
            // mAlertImages
            // 
            this.mAlertImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mAlertImages.ImageStream")));
            this.mAlertImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mAlertImages.Images.SetKeyName(0, "Exclamation.bmp");
            this.mAlertImages.Images.SetKeyName(1, "ICS-I-002 Alert Icon.bmp");
			// 
			// IncidentStagePanel
			// 
			this.Controls.Add(this.mActionsCountLabel);
			this.Controls.Add(this.mErrorWarningsIndicatorPanel);
			this.Controls.Add(this.mStageTypeLabel);
			this.ImageList = this.mHeaderImages;
			this.Size = new System.Drawing.Size(792, 25);
			this.mTooltipController.SetSuperTip(this, null);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
