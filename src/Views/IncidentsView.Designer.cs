using OblaVo.CustomControls;
using OblaVo.Bacchus.Common.Windows.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public partial class IncidentsView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				mErrorWarningsPanel.EvaluateProperty -= new EvaluatePropertyEventHandler(mErrorWarningsPanel_EvaluateProperty);
				mViewTooltip.Dispose();
				mViewTooltip = null;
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
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof (IncidentsView));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 =
				new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 =
				new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 =
				new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 =
				new DevExpress.Utils.SerializableAppearanceObject();
			this.mSectionImages = new System.Windows.Forms.ImageList(this.components);
			this.mIncidentPanel = new CollapsablePanelGroup();
			this.mSummaryPanel = new CollapsablePanel();
			this.mSummaryTableLayout = new FlickerReducedTableLayoutPanel();
			this.label11 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.mNumberLabel = new System.Windows.Forms.Label();
			this.mNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.mTypeLabel = new System.Windows.Forms.Label();
			this.mStatusLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mTypeLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mOwnerPersonLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.mTitleEdit = new DevExpress.XtraEditors.TextEdit();
			this.mTargetDateTimeEdit = new OblaVo.XtraControls.DateTimeEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.mIsMORIndicator = new System.Windows.Forms.Label();
			this.mEventDateTimeEdit = new OblaVo.XtraControls.DateTimeEdit();
			this.mErrorWarningsPanel = new OblaVo.CustomControls.DataIndicatorPanel(this.components);
			this.mIndicatorImageList = new System.Windows.Forms.ImageList(this.components);
			this.mSummaryDetailsTableLayout = new FlickerReducedTableLayoutPanel();
			this.mIsMORCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.mDeptTreeViewLookupEdit = new OblaVo.XtraControls.TreeViewLookupEdit();
			this.mDepartmentLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.mCloseDateTimeEdit = new OblaVo.XtraControls.DateTimeEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.mClosedByPersonLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.mRegulatorNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.mReportSentDateTimeEdit = new OblaVo.XtraControls.DateTimeEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.mPriorityLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mDocumentEdit = new DevExpress.XtraEditors.HyperLinkEdit();
			this.mDocumentLabel = new System.Windows.Forms.Label();
			this.mClassificationPanel = new CollapsablePanel();
			this.mClassificationLabel = new System.Windows.Forms.Label();
			this.mRiskAssessmentPanel = new CollapsablePanel();
			this.mRiskAssessmentsCountLabel = new System.Windows.Forms.Label();
			this.mRiskAssessmentsLabel = new System.Windows.Forms.Label();
			this.mPropertiesPanel = new CollapsablePanel();
			this.mPropertiesIndicatorPanel = new OblaVo.CustomControls.DataIndicatorPanel(this.components);
			this.mPropertiesLabel = new System.Windows.Forms.Label();
			this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
			this.mViewTooltip = new System.Windows.Forms.ToolTip(this.components);
			this.mPluginImages = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize) (this.mIncidentPanel)).BeginInit();
			this.mIncidentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.mSummaryPanel)).BeginInit();
			this.mSummaryPanel.SuspendLayout();
			this.mSummaryTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.mNumberTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mStatusLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mTypeLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mOwnerPersonLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mTitleEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mTargetDateTimeEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mTargetDateTimeEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mEventDateTimeEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mEventDateTimeEdit.Properties)).BeginInit();
			this.mSummaryDetailsTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.mIsMORCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mDeptTreeViewLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mCloseDateTimeEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mCloseDateTimeEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mClosedByPersonLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mRegulatorNumberTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mReportSentDateTimeEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mReportSentDateTimeEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mPriorityLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mDocumentEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.mClassificationPanel)).BeginInit();
			this.mClassificationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.mRiskAssessmentPanel)).BeginInit();
			this.mRiskAssessmentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.mPropertiesPanel)).BeginInit();
			this.mPropertiesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.mErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mSectionImages
			// 
			this.mSectionImages.ImageStream =
				((System.Windows.Forms.ImageListStreamer) (resources.GetObject("mSectionImages.ImageStream")));
			this.mSectionImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mSectionImages.Images.SetKeyName(0, "ICD-I-014 Placeholder Flag.bmp");
			this.mSectionImages.Images.SetKeyName(1,
				"");
			this.mSectionImages.Images.SetKeyName(2,
				"");
			this.mSectionImages.Images.SetKeyName(3,
				"");
			this.mSectionImages.Images.SetKeyName(4,
				"");
			this.mSectionImages.Images.SetKeyName(5, "ICE-C-007  Calculate Usage Estimate.bmp");
			this.mSectionImages.Images.SetKeyName(6, "ICN-C-007.bmp");
			this.mSectionImages.Images.SetKeyName(7, "ICN-C-009.bmp");
			// 
			// mIncidentPanel
			// 
			this.mIncidentPanel.AutoScroll = true;
			this.mIncidentPanel.AutoScrollMargin = new System.Drawing.Size(4, 4);
			this.mIncidentPanel.CollapsablePanels.AddRange(new OblaVo.CustomControls.CollapsablePanel[]
				{
					this.mSummaryPanel,
					this.mClassificationPanel,
					this.mRiskAssessmentPanel,
					this.mPropertiesPanel
				});
			this.mIncidentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mIncidentPanel.GradientEndColor = System.Drawing.Color.White;
			this.mIncidentPanel.GradientStartColor = System.Drawing.Color.White;
			this.mIncidentPanel.Location = new System.Drawing.Point(0, 0);
			this.mIncidentPanel.Name = "mIncidentPanel";
			this.mIncidentPanel.Size = new System.Drawing.Size(840, 526);
			this.mIncidentPanel.TabIndex = 20;
			this.mIncidentPanel.Text = "collapsablePanelGroup1";
			// 
			// mSummaryPanel
			// 
			this.mSummaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                           | System.Windows.Forms.AnchorStyles.Right);
			this.mSummaryPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.mSummaryPanel.BorderWidth = 5;
			this.mSummaryPanel.Controls.Add(this.mSummaryTableLayout);
			this.mSummaryPanel.Controls.Add(this.mSummaryDetailsTableLayout);
			this.mSummaryPanel.HeaderGradientEndColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.mSummaryPanel.HeaderGradientStartColor = System.Drawing.SystemColors.Highlight;
			this.mSummaryPanel.HeaderHeight = 90;
			this.mSummaryPanel.IsSpecialPanel = true;
			this.mSummaryPanel.Location = new System.Drawing.Point(4, 4);
			this.mSummaryPanel.Name = "mSummaryPanel";
			this.mSummaryPanel.PanelGroup = this.mIncidentPanel;
			this.mSummaryPanel.Size = new System.Drawing.Size(832, 182);
			this.mSummaryPanel.TabIndex = 0;
			this.mSummaryPanel.Text = "collapsablePanel1";
			// 
			// mSummaryTableLayout
			// 
			this.mSummaryTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                   | System.Windows.Forms.AnchorStyles.Right);
			this.mSummaryTableLayout.BackColor = System.Drawing.Color.Transparent;
			this.mSummaryTableLayout.ColumnCount = 8;
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.mSummaryTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.mSummaryTableLayout.Controls.Add(this.label11, 2, 2);
			this.mSummaryTableLayout.Controls.Add(this.label1, 2, 0);
			this.mSummaryTableLayout.Controls.Add(this.mNumberLabel, 0, 0);
			this.mSummaryTableLayout.Controls.Add(this.mNumberTextEdit, 1, 0);
			this.mSummaryTableLayout.Controls.Add(this.mTypeLabel, 0, 2);
			this.mSummaryTableLayout.Controls.Add(this.mStatusLookupEdit, 3, 0);
			this.mSummaryTableLayout.Controls.Add(this.mTypeLookupEdit, 1, 2);
			this.mSummaryTableLayout.Controls.Add(this.mOwnerPersonLookupEdit, 3, 2);
			this.mSummaryTableLayout.Controls.Add(this.label2, 0, 4);
			this.mSummaryTableLayout.Controls.Add(this.mTitleEdit, 1, 4);
			this.mSummaryTableLayout.Controls.Add(this.mTargetDateTimeEdit, 6, 2);
			this.mSummaryTableLayout.Controls.Add(this.label3, 5, 0);
			this.mSummaryTableLayout.Controls.Add(this.label13, 5, 2);
			this.mSummaryTableLayout.Controls.Add(this.mIsMORIndicator, 4, 0);
			this.mSummaryTableLayout.Controls.Add(this.mEventDateTimeEdit, 6, 0);
			this.mSummaryTableLayout.Controls.Add(this.mErrorWarningsPanel, 6, 4);
			this.mSummaryTableLayout.Location = new System.Drawing.Point(10, 2);
			this.mSummaryTableLayout.Name = "mSummaryTableLayout";
			this.mSummaryTableLayout.RowCount = 5;
			this.mSummaryTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.mSummaryTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.mSummaryTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.mSummaryTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.mSummaryTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.mSummaryTableLayout.Size = new System.Drawing.Size(808, 83);
			this.mSummaryTableLayout.TabIndex = 17;
			// 
			// label11
			// 
			this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label11.ForeColor = System.Drawing.SystemColors.Menu;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(267, 28);
			this.label11.Name = "label11";
			this.mLabelCustomiser.SetObjectPath(this.label11, "OccurrenceIncident.OwnerPersonName");
			this.label11.Size = new System.Drawing.Size(76, 18);
			this.label11.TabIndex = 32;
			this.label11.Text = "Owner";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.SystemColors.Menu;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(267, 0);
			this.label1.Name = "label1";
			this.mLabelCustomiser.SetObjectPath(this.label1, "OccurrenceIncident.StatusName");
			this.label1.Size = new System.Drawing.Size(76, 25);
			this.label1.TabIndex = 21;
			this.label1.Text = "Status";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mNumberLabel
			// 
			this.mNumberLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.mNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.mNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.mNumberLabel.ForeColor = System.Drawing.SystemColors.Menu;
			this.mNumberLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.mNumberLabel.Location = new System.Drawing.Point(3, 0);
			this.mNumberLabel.Name = "mNumberLabel";
			this.mLabelCustomiser.SetObjectPath(this.mNumberLabel, "OccurrenceIncident.Number");
			this.mNumberLabel.Size = new System.Drawing.Size(82, 25);
			this.mNumberLabel.TabIndex = 1;
			this.mNumberLabel.Text = "Number";
			this.mNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mNumberTextEdit
			// 
			this.mNumberTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mNumberTextEdit.EditValue = "";
			this.mNumberTextEdit.Location = new System.Drawing.Point(91, 3);
			this.mNumberTextEdit.Name = "mNumberTextEdit";
			this.mNumberTextEdit.Properties.ReadOnly = true;
			this.mNumberTextEdit.Size = new System.Drawing.Size(166, 20);
			this.mNumberTextEdit.TabIndex = 0;
			// 
			// mTypeLabel
			// 
			this.mTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.mTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.mTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.mTypeLabel.ForeColor = System.Drawing.SystemColors.Menu;
			this.mTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.mTypeLabel.Location = new System.Drawing.Point(3, 26);
			this.mTypeLabel.Name = "mTypeLabel";
			this.mLabelCustomiser.SetObjectPath(this.mTypeLabel, "OccurrenceIncident.ReportTypeName");
			this.mTypeLabel.Size = new System.Drawing.Size(82, 23);
			this.mTypeLabel.TabIndex = 18;
			this.mTypeLabel.Text = "Type";
			this.mTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mStatusLookupEdit
			// 
			this.mStatusLookupEdit.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mStatusLookupEdit.Location = new System.Drawing.Point(349, 3);
			this.mStatusLookupEdit.Name = "mStatusLookupEdit";
			this.mStatusLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
				});
			this.mStatusLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
				{
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Status")
				});
			this.mStatusLookupEdit.Properties.DisplayMember = "Name";
			this.mStatusLookupEdit.Properties.NullText = "";
			this.mStatusLookupEdit.Properties.ValueMember = "ID";
			this.mStatusLookupEdit.Size = new System.Drawing.Size(166, 20);
			this.mStatusLookupEdit.TabIndex = 1;
			// 
			// mTypeLookupEdit
			// 
			this.mTypeLookupEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mTypeLookupEdit.Location = new System.Drawing.Point(91, 29);
			this.mTypeLookupEdit.Name = "mTypeLookupEdit";
			this.mTypeLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
				});
			this.mTypeLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
				{
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Type")
				});
			this.mTypeLookupEdit.Properties.DisplayMember = "Name";
			this.mTypeLookupEdit.Properties.NullText = "";
			this.mTypeLookupEdit.Properties.ValueMember = "ID";
			this.mTypeLookupEdit.Size = new System.Drawing.Size(166, 20);
			this.mTypeLookupEdit.TabIndex = 3;
			// 
			// mOwnerPersonLookupEdit
			// 
			this.mOwnerPersonLookupEdit.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mOwnerPersonLookupEdit.Location = new System.Drawing.Point(349, 29);
			this.mOwnerPersonLookupEdit.Name = "mOwnerPersonLookupEdit";
			this.mOwnerPersonLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
					new DevExpress.XtraEditors.Controls.EditorButton()
				});
			this.mOwnerPersonLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
				{
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Full Name")
				});
			this.mOwnerPersonLookupEdit.Properties.NullText = "";
			this.mOwnerPersonLookupEdit.Size = new System.Drawing.Size(166, 20);
			this.mOwnerPersonLookupEdit.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.SystemColors.Menu;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(3, 54);
			this.label2.Name = "label2";
			this.mLabelCustomiser.SetObjectPath(this.label2, "OccurrenceIncident.Description");
			this.label2.Size = new System.Drawing.Size(82, 25);
			this.label2.TabIndex = 36;
			this.label2.Text = "Event Title";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mTitleEdit
			// 
			this.mTitleEdit.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mSummaryTableLayout.SetColumnSpan(this.mTitleEdit, 5);
			this.mTitleEdit.Location = new System.Drawing.Point(91, 56);
			this.mTitleEdit.Name = "mTitleEdit";
			this.mTitleEdit.Size = new System.Drawing.Size(533, 20);
			this.mTitleEdit.TabIndex = 6;
			// 
			// mTargetDateTimeEdit
			// 
			this.mTargetDateTimeEdit.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mTargetDateTimeEdit.DateButtonPressed = true;
			this.mTargetDateTimeEdit.EditValue = new System.DateTime(2007, 11, 9, 0, 0, 0, 0);
			this.mTargetDateTimeEdit.Location = new System.Drawing.Point(630, 29);
			this.mTargetDateTimeEdit.Name = "mTargetDateTimeEdit";
			this.mTargetDateTimeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.mTargetDateTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(
						DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph,
						"", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter,
						((System.Drawing.Image) (resources.GetObject("mTargetDateTimeEdit.Properties.Buttons"))),
						new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null,
						true)
				});
			this.mTargetDateTimeEdit.Properties.Mask.EditMask = "";
			this.mTargetDateTimeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.mTargetDateTimeEdit.Properties.NullDate = new System.DateTime(((long) (0)));
			this.mTargetDateTimeEdit.Properties.VistaTimeProperties.Buttons.AddRange(
				new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mTargetDateTimeEdit.Size = new System.Drawing.Size(166, 20);
			this.mTargetDateTimeEdit.TabIndex = 5;
			this.mTargetDateTimeEdit.TimeButtonPressed = false;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.SystemColors.Menu;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(543, 0);
			this.label3.Name = "label3";
			this.mLabelCustomiser.SetObjectPath(this.label3, "OccurrenceIncident.EventDate");
			this.label3.Size = new System.Drawing.Size(81, 25);
			this.label3.TabIndex = 23;
			this.label3.Text = "Event Date";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label13.ForeColor = System.Drawing.SystemColors.Menu;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(542, 28);
			this.label13.Name = "label13";
			this.mLabelCustomiser.SetObjectPath(this.label13, "OccurrenceIncident.TargetDate");
			this.label13.Size = new System.Drawing.Size(82, 18);
			this.label13.TabIndex = 34;
			this.label13.Text = "Target Date";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mIsMORIndicator
			// 
			this.mIsMORIndicator.AutoSize = true;
			this.mIsMORIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mIsMORIndicator.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mIsMORIndicator.ImageIndex = 0;
			this.mIsMORIndicator.Location = new System.Drawing.Point(521, 0);
			this.mIsMORIndicator.Name = "mIsMORIndicator";
			this.mIsMORIndicator.Size = new System.Drawing.Size(15, 25);
			this.mIsMORIndicator.TabIndex = 38;
			// 
			// mEventDateTimeEdit
			// 
			this.mEventDateTimeEdit.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mEventDateTimeEdit.DateButtonPressed = true;
			this.mEventDateTimeEdit.EditValue = new System.DateTime(2007, 11, 9, 0, 0, 0, 0);
			this.mEventDateTimeEdit.Location = new System.Drawing.Point(630, 3);
			this.mEventDateTimeEdit.Name = "mEventDateTimeEdit";
			this.mEventDateTimeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.mEventDateTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(
						DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph,
						"", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter,
						((System.Drawing.Image) (resources.GetObject("mEventDateTimeEdit.Properties.Buttons"))),
						new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null,
						true)
				});
			this.mEventDateTimeEdit.Properties.Mask.EditMask = "";
			this.mEventDateTimeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.mEventDateTimeEdit.Properties.NullDate = new System.DateTime(((long) (0)));
			this.mEventDateTimeEdit.Properties.VistaTimeProperties.Buttons.AddRange(
				new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mEventDateTimeEdit.Size = new System.Drawing.Size(166, 20);
			this.mEventDateTimeEdit.TabIndex = 2;
			this.mEventDateTimeEdit.TimeButtonPressed = false;
			// 
			// mErrorWarningsPanel
			// 
			this.mErrorWarningsPanel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.mErrorWarningsPanel.BackColor = System.Drawing.Color.Transparent;
			this.mSummaryTableLayout.SetColumnSpan(this.mErrorWarningsPanel, 2);
			this.mErrorWarningsPanel.ImageList = this.mIndicatorImageList;
			this.mErrorWarningsPanel.Location = new System.Drawing.Point(745, 63);
			this.mErrorWarningsPanel.Name = "mErrorWarningsPanel";
			this.mErrorWarningsPanel.Size = new System.Drawing.Size(60, 17);
			this.mErrorWarningsPanel.TabIndex = 39;
			this.mErrorWarningsPanel.Text = "dataIndicatorPanel1";
			// 
			// mIndicatorImageList
			// 
			this.mIndicatorImageList.ImageStream =
				((System.Windows.Forms.ImageListStreamer) (resources.GetObject("mIndicatorImageList.ImageStream")));
			this.mIndicatorImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.mIndicatorImageList.Images.SetKeyName(0, "ICS-I-003 Record has notes.bmp");
			this.mIndicatorImageList.Images.SetKeyName(1, "ICS-I-004 Record has Attachments.bmp");
			this.mIndicatorImageList.Images.SetKeyName(2, "ICS-I-005 Record has Attributes.bmp");
			this.mIndicatorImageList.Images.SetKeyName(3, "Exclamation.bmp");
			this.mIndicatorImageList.Images.SetKeyName(4, "ICS-I-002 Alert Icon.bmp");
			// 
			// mSummaryDetailsTableLayout
			// 
			this.mSummaryDetailsTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                           | System.Windows.Forms.AnchorStyles.Right);
			this.mSummaryDetailsTableLayout.BackColor = System.Drawing.Color.Transparent;
			this.mSummaryDetailsTableLayout.ColumnCount = 8;
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.mSummaryDetailsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.mSummaryDetailsTableLayout.Controls.Add(this.mIsMORCheckEdit, 1, 0);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mDeptTreeViewLookupEdit, 3, 0);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mDepartmentLabel, 2, 0);
			this.mSummaryDetailsTableLayout.Controls.Add(this.label4, 5, 4);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mCloseDateTimeEdit, 6, 4);
			this.mSummaryDetailsTableLayout.Controls.Add(this.label5, 2, 4);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mClosedByPersonLookupEdit, 3, 4);
			this.mSummaryDetailsTableLayout.Controls.Add(this.label8, 0, 2);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mRegulatorNumberTextEdit, 1, 2);
			this.mSummaryDetailsTableLayout.Controls.Add(this.label12, 0, 4);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mReportSentDateTimeEdit, 1, 4);
			this.mSummaryDetailsTableLayout.Controls.Add(this.label7, 5, 0);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mPriorityLookupEdit, 6, 0);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mDocumentEdit, 3, 2);
			this.mSummaryDetailsTableLayout.Controls.Add(this.mDocumentLabel, 2, 2);
			this.mSummaryDetailsTableLayout.Location = new System.Drawing.Point(10, 94);
			this.mSummaryDetailsTableLayout.Name = "mSummaryDetailsTableLayout";
			this.mSummaryDetailsTableLayout.RowCount = 5;
			this.mSummaryDetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.mSummaryDetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.mSummaryDetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.mSummaryDetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.mSummaryDetailsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.mSummaryDetailsTableLayout.Size = new System.Drawing.Size(808, 83);
			this.mSummaryDetailsTableLayout.TabIndex = 16;
			// 
			// mIsMORCheckEdit
			// 
			this.mIsMORCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.mIsMORCheckEdit.Location = new System.Drawing.Point(111, 3);
			this.mIsMORCheckEdit.Name = "mIsMORCheckEdit";
			this.mLabelCustomiser.SetObjectPath(this.mIsMORCheckEdit, "OccurrenceIncident.IsMOR");
			this.mIsMORCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.mIsMORCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.mIsMORCheckEdit.Properties.Caption = "Is Mandatory?";
			this.mIsMORCheckEdit.Size = new System.Drawing.Size(144, 19);
			this.mIsMORCheckEdit.TabIndex = 7;
			// 
			// mDeptTreeViewLookupEdit
			// 
			this.mDeptTreeViewLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                       | System.Windows.Forms.AnchorStyles.Right);
			this.mDeptTreeViewLookupEdit.EditObjects =
				((System.Collections.IList) (resources.GetObject("mDeptTreeViewLookupEdit.EditObjects")));
			this.mDeptTreeViewLookupEdit.Location = new System.Drawing.Point(349, 3);
			this.mDeptTreeViewLookupEdit.MultiSelect = false;
			this.mDeptTreeViewLookupEdit.Name = "mDeptTreeViewLookupEdit";
			this.mDeptTreeViewLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
				});
			this.mDeptTreeViewLookupEdit.Properties.DisplayMember = "Name";
			this.mDeptTreeViewLookupEdit.Properties.NullText = "";
			this.mDeptTreeViewLookupEdit.Properties.ValueMember = "ID";
			this.mDeptTreeViewLookupEdit.Size = new System.Drawing.Size(164, 20);
			this.mDeptTreeViewLookupEdit.TabIndex = 8;
			// 
			// mDepartmentLabel
			// 
			this.mDepartmentLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
			                                                                      | System.Windows.Forms.AnchorStyles.Right)));
			this.mDepartmentLabel.BackColor = System.Drawing.Color.Transparent;
			this.mDepartmentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.mDepartmentLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.mDepartmentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.mDepartmentLabel.Location = new System.Drawing.Point(265, 0);
			this.mDepartmentLabel.Name = "mDepartmentLabel";
			this.mLabelCustomiser.SetObjectPath(this.mDepartmentLabel, "OccurrenceIncident.DepartmentDescription");
			this.mDepartmentLabel.Size = new System.Drawing.Size(78, 23);
			this.mDepartmentLabel.TabIndex = 21;
			this.mDepartmentLabel.Text = "Department";
			this.mDepartmentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
			                                                            | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(544, 54);
			this.label4.Name = "label4";
			this.mLabelCustomiser.SetObjectPath(this.label4, "OccurrenceIncident.ClosedDate");
			this.label4.Size = new System.Drawing.Size(82, 23);
			this.label4.TabIndex = 32;
			this.label4.Text = "Closed Date";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mCloseDateTimeEdit
			// 
			this.mCloseDateTimeEdit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                  | System.Windows.Forms.AnchorStyles.Right);
			this.mCloseDateTimeEdit.DateButtonPressed = true;
			this.mCloseDateTimeEdit.EditValue = new System.DateTime(2008, 1, 17, 0, 0, 0, 0);
			this.mCloseDateTimeEdit.Location = new System.Drawing.Point(632, 57);
			this.mCloseDateTimeEdit.Name = "mCloseDateTimeEdit";
			this.mCloseDateTimeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.mCloseDateTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(
						DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph,
						"", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter,
						((System.Drawing.Image) (resources.GetObject("mCloseDateTimeEdit.Properties.Buttons"))),
						new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null,
						true)
				});
			this.mCloseDateTimeEdit.Properties.Mask.EditMask = "";
			this.mCloseDateTimeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.mCloseDateTimeEdit.Properties.NullDate = new System.DateTime(((long) (0)));
			this.mCloseDateTimeEdit.Properties.VistaTimeProperties.Buttons.AddRange(
				new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mCloseDateTimeEdit.Size = new System.Drawing.Size(164, 20);
			this.mCloseDateTimeEdit.TabIndex = 13;
			this.mCloseDateTimeEdit.TimeButtonPressed = false;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
			                                                            | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label5.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(261, 54);
			this.label5.Name = "label5";
			this.mLabelCustomiser.SetObjectPath(this.label5, "OccurrenceIncident.ClosedByPersonName");
			this.label5.Size = new System.Drawing.Size(82, 23);
			this.label5.TabIndex = 44;
			this.label5.Text = "Closed By";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mClosedByPersonLookupEdit
			// 
			this.mClosedByPersonLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                         | System.Windows.Forms.AnchorStyles.Right);
			this.mClosedByPersonLookupEdit.Location = new System.Drawing.Point(349, 57);
			this.mClosedByPersonLookupEdit.Name = "mClosedByPersonLookupEdit";
			this.mClosedByPersonLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
					new DevExpress.XtraEditors.Controls.EditorButton()
				});
			this.mClosedByPersonLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
				{
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Full Name")
				});
			this.mClosedByPersonLookupEdit.Properties.NullText = "";
			this.mClosedByPersonLookupEdit.Size = new System.Drawing.Size(164, 20);
			this.mClosedByPersonLookupEdit.TabIndex = 12;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label8.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(3, 27);
			this.label8.Name = "label8";
			this.mLabelCustomiser.SetObjectPath(this.label8, "OccurrenceIncident.RegulatorNumber");
			this.label8.Size = new System.Drawing.Size(82, 26);
			this.label8.TabIndex = 18;
			this.label8.Text = "Regulator Reference";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mRegulatorNumberTextEdit
			// 
			this.mRegulatorNumberTextEdit.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mRegulatorNumberTextEdit.Location = new System.Drawing.Point(91, 30);
			this.mRegulatorNumberTextEdit.Name = "mRegulatorNumberTextEdit";
			this.mRegulatorNumberTextEdit.Size = new System.Drawing.Size(164, 20);
			this.mRegulatorNumberTextEdit.TabIndex = 10;
			// 
			// label12
			// 
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
			                                                             | System.Windows.Forms.AnchorStyles.Right)));
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label12.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label12.Location = new System.Drawing.Point(3, 54);
			this.label12.Name = "label12";
			this.mLabelCustomiser.SetObjectPath(this.label12, "OccurrenceIncident.ReportSentDate");
			this.label12.Size = new System.Drawing.Size(82, 25);
			this.label12.TabIndex = 42;
			this.label12.Text = "Report Sent";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mReportSentDateTimeEdit
			// 
			this.mReportSentDateTimeEdit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                       | System.Windows.Forms.AnchorStyles.Right);
			this.mReportSentDateTimeEdit.DateButtonPressed = true;
			this.mReportSentDateTimeEdit.EditValue = "";
			this.mReportSentDateTimeEdit.Location = new System.Drawing.Point(91, 57);
			this.mReportSentDateTimeEdit.Name = "mReportSentDateTimeEdit";
			this.mReportSentDateTimeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.mReportSentDateTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(
						DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph,
						"", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter,
						((System.Drawing.Image) (resources.GetObject("mReportSentDateTimeEdit.Properties.Buttons"))),
						new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null,
						true)
				});
			this.mReportSentDateTimeEdit.Properties.Mask.EditMask = "";
			this.mReportSentDateTimeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.mReportSentDateTimeEdit.Properties.NullDate = new System.DateTime(((long) (0)));
			this.mReportSentDateTimeEdit.Properties.VistaTimeProperties.Buttons.AddRange(
				new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mReportSentDateTimeEdit.Size = new System.Drawing.Size(164, 20);
			this.mReportSentDateTimeEdit.TabIndex = 11;
			this.mReportSentDateTimeEdit.TimeButtonPressed = false;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label7.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(544, 0);
			this.label7.Name = "label7";
			this.mLabelCustomiser.SetObjectPath(this.label7, "OccurrenceIncident.Priority");
			this.label7.Size = new System.Drawing.Size(82, 25);
			this.label7.TabIndex = 47;
			this.label7.Text = "Priority";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mPriorityLookupEdit
			// 
			this.mPriorityLookupEdit.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mPriorityLookupEdit.Location = new System.Drawing.Point(632, 3);
			this.mPriorityLookupEdit.Name = "mPriorityLookupEdit";
			this.mPriorityLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
				});
			this.mPriorityLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
				{
					new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Status")
				});
			this.mPriorityLookupEdit.Properties.DisplayMember = "Name";
			this.mPriorityLookupEdit.Properties.NullText = "";
			this.mPriorityLookupEdit.Properties.ValueMember = "ID";
			this.mPriorityLookupEdit.Size = new System.Drawing.Size(164, 20);
			this.mPriorityLookupEdit.TabIndex = 9;
			// 
			// mDocumentEdit
			// 
			this.mDocumentEdit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                             | System.Windows.Forms.AnchorStyles.Right);
			this.mDocumentEdit.Location = new System.Drawing.Point(349, 30);
			this.mDocumentEdit.Name = "mDocumentEdit";
			this.mDocumentEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
				{
					new DevExpress.XtraEditors.Controls.EditorButton(),
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
				});
			this.mDocumentEdit.Size = new System.Drawing.Size(164, 20);
			this.mDocumentEdit.TabIndex = 48;
			// 
			// mDocumentLabel
			// 
			this.mDocumentLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
			                                                                    | System.Windows.Forms.AnchorStyles.Right)));
			this.mDocumentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mDocumentLabel.Location = new System.Drawing.Point(261, 27);
			this.mDocumentLabel.Name = "mDocumentLabel";
			this.mDocumentLabel.Size = new System.Drawing.Size(82, 23);
			this.mDocumentLabel.TabIndex = 49;
			this.mDocumentLabel.Text = "Document";
			this.mDocumentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mClassificationPanel
			// 
			this.mClassificationPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                    | System.Windows.Forms.AnchorStyles.Right);
			this.mClassificationPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.mClassificationPanel.BorderWidth = 5;
			this.mClassificationPanel.Controls.Add(this.mClassificationLabel);
			this.mClassificationPanel.HeaderGradientEndColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.mClassificationPanel.HeaderGradientStartColor = System.Drawing.SystemColors.Highlight;
			this.mClassificationPanel.ImageIndex = 6;
			this.mClassificationPanel.ImageList = this.mSectionImages;
			this.mClassificationPanel.IsCollapsed = true;
			this.mClassificationPanel.Location = new System.Drawing.Point(4, 190);
			this.mClassificationPanel.Name = "mClassificationPanel";
			this.mClassificationPanel.PanelGroup = this.mIncidentPanel;
			this.mClassificationPanel.Size = new System.Drawing.Size(832, 31);
			this.mClassificationPanel.TabIndex = 1;
			this.mClassificationPanel.Text = "collapsablePanel1";
			// 
			// mClassificationLabel
			// 
			this.mClassificationLabel.AutoSize = true;
			this.mClassificationLabel.BackColor = System.Drawing.Color.Transparent;
			this.mClassificationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mClassificationLabel.ForeColor = System.Drawing.Color.White;
			this.mClassificationLabel.Location = new System.Drawing.Point(44, 10);
			this.mClassificationLabel.Name = "mClassificationLabel";
			this.mClassificationLabel.Size = new System.Drawing.Size(81, 13);
			this.mClassificationLabel.TabIndex = 0;
			this.mClassificationLabel.Text = "Classification";
			// 
			// mRiskAssessmentPanel
			// 
			this.mRiskAssessmentPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                    | System.Windows.Forms.AnchorStyles.Right);
			this.mRiskAssessmentPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.mRiskAssessmentPanel.BorderWidth = 5;
			this.mRiskAssessmentPanel.Controls.Add(this.mRiskAssessmentsCountLabel);
			this.mRiskAssessmentPanel.Controls.Add(this.mRiskAssessmentsLabel);
			this.mRiskAssessmentPanel.HeaderGradientEndColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.mRiskAssessmentPanel.HeaderGradientStartColor = System.Drawing.SystemColors.Highlight;
			this.mRiskAssessmentPanel.ImageIndex = 7;
			this.mRiskAssessmentPanel.ImageList = this.mSectionImages;
			this.mRiskAssessmentPanel.IsCollapsed = true;
			this.mRiskAssessmentPanel.Location = new System.Drawing.Point(4, 225);
			this.mRiskAssessmentPanel.Name = "mRiskAssessmentPanel";
			this.mRiskAssessmentPanel.PanelGroup = this.mIncidentPanel;
			this.mRiskAssessmentPanel.Size = new System.Drawing.Size(832, 31);
			this.mRiskAssessmentPanel.TabIndex = 2;
			this.mRiskAssessmentPanel.Text = "collapsablePanel2";
			// 
			// mRiskAssessmentsCountLabel
			// 
			this.mRiskAssessmentsCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
			                                                                                | System.Windows.Forms.AnchorStyles.Right)));
			this.mRiskAssessmentsCountLabel.AutoSize = true;
			this.mRiskAssessmentsCountLabel.BackColor = System.Drawing.Color.Transparent;
			this.mRiskAssessmentsCountLabel.Location = new System.Drawing.Point(781, 10);
			this.mRiskAssessmentsCountLabel.Name = "mRiskAssessmentsCountLabel";
			this.mRiskAssessmentsCountLabel.Size = new System.Drawing.Size(27, 13);
			this.mRiskAssessmentsCountLabel.TabIndex = 1;
			this.mRiskAssessmentsCountLabel.Text = "(99)";
			// 
			// mRiskAssessmentsLabel
			// 
			this.mRiskAssessmentsLabel.AutoSize = true;
			this.mRiskAssessmentsLabel.BackColor = System.Drawing.Color.Transparent;
			this.mRiskAssessmentsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mRiskAssessmentsLabel.ForeColor = System.Drawing.Color.White;
			this.mRiskAssessmentsLabel.Location = new System.Drawing.Point(44, 10);
			this.mRiskAssessmentsLabel.Name = "mRiskAssessmentsLabel";
			this.mRiskAssessmentsLabel.Size = new System.Drawing.Size(103, 13);
			this.mRiskAssessmentsLabel.TabIndex = 0;
			this.mRiskAssessmentsLabel.Text = "Risk Assessment";
			// 
			// mPropertiesPanel
			// 
			this.mPropertiesPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                                | System.Windows.Forms.AnchorStyles.Right);
			this.mPropertiesPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.mPropertiesPanel.BorderWidth = 5;
			this.mPropertiesPanel.Controls.Add(this.mPropertiesIndicatorPanel);
			this.mPropertiesPanel.Controls.Add(this.mPropertiesLabel);
			this.mPropertiesPanel.HeaderGradientEndColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.mPropertiesPanel.HeaderGradientStartColor = System.Drawing.SystemColors.Highlight;
			this.mPropertiesPanel.ImageIndex = 1;
			this.mPropertiesPanel.ImageList = this.mSectionImages;
			this.mPropertiesPanel.IsCollapsed = true;
			this.mPropertiesPanel.Location = new System.Drawing.Point(4, 260);
			this.mPropertiesPanel.Name = "mPropertiesPanel";
			this.mPropertiesPanel.PanelGroup = this.mIncidentPanel;
			this.mPropertiesPanel.Size = new System.Drawing.Size(832, 31);
			this.mPropertiesPanel.TabIndex = 3;
			this.mPropertiesPanel.Text = "collapsablePanel1";
			// 
			// mPropertiesIndicatorPanel
			// 
			this.mPropertiesIndicatorPanel.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top
			                                                                               | System.Windows.Forms.AnchorStyles.Right));
			this.mPropertiesIndicatorPanel.BackColor = System.Drawing.Color.Transparent;
			this.mPropertiesIndicatorPanel.ImageList = this.mIndicatorImageList;
			this.mPropertiesIndicatorPanel.Location = new System.Drawing.Point(755, 2);
			this.mPropertiesIndicatorPanel.Name = "mPropertiesIndicatorPanel";
			this.mPropertiesIndicatorPanel.Size = new System.Drawing.Size(53, 23);
			this.mPropertiesIndicatorPanel.TabIndex = 1;
			this.mPropertiesIndicatorPanel.Text = "dataIndicatorPanel1";
			// 
			// mPropertiesLabel
			// 
			this.mPropertiesLabel.AutoSize = true;
			this.mPropertiesLabel.BackColor = System.Drawing.Color.Transparent;
			this.mPropertiesLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mPropertiesLabel.ForeColor = System.Drawing.Color.White;
			this.mPropertiesLabel.Location = new System.Drawing.Point(44, 10);
			this.mPropertiesLabel.Name = "mPropertiesLabel";
			this.mPropertiesLabel.Size = new System.Drawing.Size(66, 13);
			this.mPropertiesLabel.TabIndex = 0;
			this.mPropertiesLabel.Text = "Properties";
			// 
			// mErrorProvider
			// 
			this.mErrorProvider.ContainerControl = this;
			// 
			// mLabelCustomiser
			// 
			this.mLabelCustomiser.CustomisationData = null; 
			// 
			// mPluginImages
			// 
			this.mPluginImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.mPluginImages.ImageSize = new System.Drawing.Size(24, 24);
			this.mPluginImages.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// IncidentsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mIncidentPanel);
			this.DoubleBuffered = true;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "IncidentsView";
			this.Size = new System.Drawing.Size(840, 526);
			((System.ComponentModel.ISupportInitialize) (this.mIncidentPanel)).EndInit();
			this.mIncidentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.mSummaryPanel)).EndInit();
			this.mSummaryPanel.ResumeLayout(false);
			this.mSummaryTableLayout.ResumeLayout(false);
			this.mSummaryTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.mNumberTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mStatusLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mTypeLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mOwnerPersonLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mTitleEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mTargetDateTimeEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mTargetDateTimeEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mEventDateTimeEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mEventDateTimeEdit.Properties)).EndInit();
			this.mSummaryDetailsTableLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.mIsMORCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mDeptTreeViewLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mCloseDateTimeEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mCloseDateTimeEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mClosedByPersonLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mRegulatorNumberTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)
				(this.mReportSentDateTimeEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mReportSentDateTimeEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mPriorityLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mDocumentEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.mClassificationPanel)).EndInit();
			this.mClassificationPanel.ResumeLayout(false);
			this.mClassificationPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.mRiskAssessmentPanel)).EndInit();
			this.mRiskAssessmentPanel.ResumeLayout(false);
			this.mRiskAssessmentPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.mPropertiesPanel)).EndInit();
			this.mPropertiesPanel.ResumeLayout(false);
			this.mPropertiesPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.mErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ImageList mSectionImages;
		private CollapsablePanelGroup mIncidentPanel;
		private CollapsablePanel mSummaryPanel;
		private CollapsablePanel mClassificationPanel;
		private CollapsablePanel mRiskAssessmentPanel;
		private CollapsablePanel mPropertiesPanel;
		private System.Windows.Forms.Label mClassificationLabel;
		private System.Windows.Forms.Label mRiskAssessmentsLabel;
		private System.Windows.Forms.Label mPropertiesLabel;
		private FlickerReducedTableLayoutPanel mSummaryDetailsTableLayout;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraEditors.CheckEdit mIsMORCheckEdit;
		private DevExpress.XtraEditors.TextEdit mRegulatorNumberTextEdit;
		private OblaVo.XtraControls.DateTimeEdit mReportSentDateTimeEdit;
		private System.Windows.Forms.Label mDepartmentLabel;
		private OblaVo.XtraControls.TreeViewLookupEdit mDeptTreeViewLookupEdit;
		private DevExpress.XtraEditors.LookUpEdit mClosedByPersonLookupEdit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private FlickerReducedTableLayoutPanel mSummaryTableLayout;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label mNumberLabel;
		private DevExpress.XtraEditors.TextEdit mNumberTextEdit;
		private System.Windows.Forms.Label mTypeLabel;
		private DevExpress.XtraEditors.LookUpEdit mStatusLookupEdit;
		private DevExpress.XtraEditors.LookUpEdit mTypeLookupEdit;
		private DevExpress.XtraEditors.LookUpEdit mOwnerPersonLookupEdit;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.TextEdit mTitleEdit;
		private OblaVo.XtraControls.DateTimeEdit mTargetDateTimeEdit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label mIsMORIndicator;
		private OblaVo.XtraControls.DateTimeEdit mEventDateTimeEdit;
		private System.Windows.Forms.ErrorProvider mErrorProvider;
		private OblaVo.XtraControls.DateTimeEdit mCloseDateTimeEdit;
		private OblaVo.Bacchus.Common.Customisation.LabelCustomiser mLabelCustomiser;
		private OblaVo.CustomControls.DataIndicatorPanel mPropertiesIndicatorPanel;
		private System.Windows.Forms.ImageList mIndicatorImageList;
		private System.Windows.Forms.Label label7;
		private DevExpress.XtraEditors.LookUpEdit mPriorityLookupEdit;
		private System.Windows.Forms.Label mRiskAssessmentsCountLabel;
		private System.Windows.Forms.ToolTip mViewTooltip;
		private OblaVo.CustomControls.DataIndicatorPanel mErrorWarningsPanel;
		private DevExpress.XtraEditors.HyperLinkEdit mDocumentEdit;
		private System.Windows.Forms.Label mDocumentLabel;
		private System.Windows.Forms.ImageList mPluginImages;
	}
}
