using OblaVo.Filters.Controls;
using OblaVo.Bacchus.Windows.OccurrencesControls;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class IncidentActionListFilterPane
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentActionListFilterPane));
            this.mActionOwnerLookupComboFilter = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            this.mActionTargetDateComboFilter = new OblaVo.Filters.Controls.DateComboFilter();
            this.mIncidentTypeLookupComboFilter = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            this.mKeywordFilter = new OblaVo.Filters.Controls.TextFilter();
            this.mStageTypeLookupComboFilter = new OblaVo.Filters.Controls.HierLookupComboFilter(this.components);
            this.mActionStatusLookupComboFilter = new OblaVo.Bacchus.Windows.OccurrencesControls.CompletedDateFilter();
            this.mXtraScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mXtraScrollableControl.Panel
            // 
            this.mXtraScrollableControl.Controls.Add(this.mKeywordFilter);
            this.mXtraScrollableControl.Controls.Add(this.mIncidentTypeLookupComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mStageTypeLookupComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mActionStatusLookupComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mActionTargetDateComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mActionOwnerLookupComboFilter);

            // 
            // mActionOwnerLookupComboFilter
            // 
            this.mActionOwnerLookupComboFilter.Code = OblaVo.Filters.Conditions.Operator.Is;
            this.mActionOwnerLookupComboFilter.Condition = null;
            this.mActionOwnerLookupComboFilter.DataSource = null;
            this.mActionOwnerLookupComboFilter.DisplayFields = "";
            this.mActionOwnerLookupComboFilter.DisplayMember = "Name";
            this.mActionOwnerLookupComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mActionOwnerLookupComboFilter.EnableRealTimeFiltering = true;
            this.mActionOwnerLookupComboFilter.FieldName = "OccurrenceIncidentAction.OwnerPersonID";
            this.mActionOwnerLookupComboFilter.Location = new System.Drawing.Point(0, 0);
            this.mActionOwnerLookupComboFilter.Name = "mActionOwnerLookupComboFilter";
            this.mActionOwnerLookupComboFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mActionOwnerLookupComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mActionOwnerLookupComboFilter.Size = new System.Drawing.Size(621, 42);
            this.mActionOwnerLookupComboFilter.TabIndex = 12;
            this.mActionOwnerLookupComboFilter.Title = "Action Owner";
            this.mActionOwnerLookupComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mActionOwnerLookupComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mActionOwnerLookupComboFilter.ValueMember = "ID";
            // 
            // mActionTargetDateComboFilter
            // 
            this.mActionTargetDateComboFilter.AvailableDatePeriods = ((OblaVo.Filters.Controls.DatePeriod)(((((((((((((((((OblaVo.Filters.Controls.DatePeriod.Past | OblaVo.Filters.Controls.DatePeriod.Now) 
            | OblaVo.Filters.Controls.DatePeriod.Today) 
            | OblaVo.Filters.Controls.DatePeriod.Yesterday) 
            | OblaVo.Filters.Controls.DatePeriod.CurrentWeek) 
            | OblaVo.Filters.Controls.DatePeriod.CurrentMonth) 
            | OblaVo.Filters.Controls.DatePeriod.CurrentQuarter) 
            | OblaVo.Filters.Controls.DatePeriod.CurrentYear) 
            | OblaVo.Filters.Controls.DatePeriod.DaysAgo) 
            | OblaVo.Filters.Controls.DatePeriod.WeeksAgo) 
            | OblaVo.Filters.Controls.DatePeriod.MonthsAgo) 
            | OblaVo.Filters.Controls.DatePeriod.QuartersAgo) 
            | OblaVo.Filters.Controls.DatePeriod.YearsAgo) 
            | OblaVo.Filters.Controls.DatePeriod.NextDays) 
            | OblaVo.Filters.Controls.DatePeriod.NextWeeks) 
            | OblaVo.Filters.Controls.DatePeriod.NextMonths) 
            | OblaVo.Filters.Controls.DatePeriod.NextQuarters) 
            | OblaVo.Filters.Controls.DatePeriod.NextYears));
            this.mActionTargetDateComboFilter.Code = OblaVo.Filters.Conditions.Operator.Is;
            this.mActionTargetDateComboFilter.Condition = null;
            this.mActionTargetDateComboFilter.ConvertPeriods = false;
            this.mActionTargetDateComboFilter.DatePeriodItems = 1048575;
            this.mActionTargetDateComboFilter.DisplayFields = "";
            this.mActionTargetDateComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mActionTargetDateComboFilter.DropDownRows = 7;
            this.mActionTargetDateComboFilter.FieldName = "OccurrenceIncidentAction.TargetDate";
            this.mActionTargetDateComboFilter.Location = new System.Drawing.Point(0, 42);
            this.mActionTargetDateComboFilter.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this.mActionTargetDateComboFilter.MinDate = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.mActionTargetDateComboFilter.Name = "mActionTargetDateComboFilter";
            this.mActionTargetDateComboFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mActionTargetDateComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mActionTargetDateComboFilter.Size = new System.Drawing.Size(621, 40);
            this.mActionTargetDateComboFilter.TabIndex = 21;
            this.mActionTargetDateComboFilter.Title = "Action Target Date";
            this.mActionTargetDateComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mActionTargetDateComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mIncidentTypeLookupComboFilter
            // 
            this.mIncidentTypeLookupComboFilter.Code = OblaVo.Filters.Conditions.Operator.Is;
            this.mIncidentTypeLookupComboFilter.Condition = null;
            this.mIncidentTypeLookupComboFilter.DataSource = null;
            this.mIncidentTypeLookupComboFilter.DisplayFields = "";
            this.mIncidentTypeLookupComboFilter.DisplayMember = "Name";
            this.mIncidentTypeLookupComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mIncidentTypeLookupComboFilter.EnableRealTimeFiltering = true;
            this.mIncidentTypeLookupComboFilter.FieldName = "OccurrenceIncidentAction.StageID.IncidentID.ReportTypeID";
            this.mIncidentTypeLookupComboFilter.Location = new System.Drawing.Point(0, 166);
            this.mIncidentTypeLookupComboFilter.Name = "mIncidentTypeLookupComboFilter";
            this.mIncidentTypeLookupComboFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mIncidentTypeLookupComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mIncidentTypeLookupComboFilter.Size = new System.Drawing.Size(621, 42);
            this.mIncidentTypeLookupComboFilter.TabIndex = 24;
            this.mIncidentTypeLookupComboFilter.Title = "Incident Type";
            this.mIncidentTypeLookupComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mIncidentTypeLookupComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mIncidentTypeLookupComboFilter.ValueMember = "ID";
            // 
            // mKeywordFilter
            // 
            this.mKeywordFilter.Code = OblaVo.Filters.Conditions.Operator.Contains;
            this.mKeywordFilter.Condition = null;
            this.mKeywordFilter.DisplayFields = "Incident Number;Event Title; Stage Details; Action Details;Action Response";
            this.mKeywordFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mKeywordFilter.FieldName = resources.GetString("mKeywordFilter.FieldName");
            this.mKeywordFilter.Location = new System.Drawing.Point(0, 208);
            this.mKeywordFilter.Name = "mKeywordFilter";
            this.mKeywordFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mKeywordFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mKeywordFilter.SelectedFieldNames = resources.GetString("mKeywordFilter.SelectedFieldNames");
            this.mKeywordFilter.Size = new System.Drawing.Size(621, 42);
            this.mKeywordFilter.TabIndex = 25;
            this.mKeywordFilter.Title = "Keyword";
            this.mKeywordFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mKeywordFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mStageTypeLookupComboFilter
            // 
            this.mStageTypeLookupComboFilter.Code = OblaVo.Filters.Conditions.Operator.HasSubordinatesIncluding;
            this.mStageTypeLookupComboFilter.Condition = null;
            this.mStageTypeLookupComboFilter.DataSource = null;
            this.mStageTypeLookupComboFilter.DisplayFields = "";
            this.mStageTypeLookupComboFilter.DisplayMember = "Name";
            this.mStageTypeLookupComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mStageTypeLookupComboFilter.EnableRealTimeFiltering = true;
            this.mStageTypeLookupComboFilter.FieldName = "OccurrenceIncidentAction.StageID.StageTypeID";
            this.mStageTypeLookupComboFilter.Location = new System.Drawing.Point(0, 124);
            this.mStageTypeLookupComboFilter.Name = "mStageTypeLookupComboFilter";
            this.mStageTypeLookupComboFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mStageTypeLookupComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mStageTypeLookupComboFilter.ParentMember = "ParentID";
            this.mStageTypeLookupComboFilter.Size = new System.Drawing.Size(621, 42);
            this.mStageTypeLookupComboFilter.TabIndex = 26;
            this.mStageTypeLookupComboFilter.Title = "Stage Type";
            this.mStageTypeLookupComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mStageTypeLookupComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mStageTypeLookupComboFilter.ValueMember = "ID";
            // 
            // mActionStatusLookupComboFilter
            // 
            this.mActionStatusLookupComboFilter.Code = OblaVo.Filters.Conditions.Operator.Is;
            this.mActionStatusLookupComboFilter.Condition = null;
            this.mActionStatusLookupComboFilter.DataSource = null;
            this.mActionStatusLookupComboFilter.DisplayFields = "";
            this.mActionStatusLookupComboFilter.DisplayMember = "Key";
            this.mActionStatusLookupComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mActionStatusLookupComboFilter.EnableRealTimeFiltering = true;
            this.mActionStatusLookupComboFilter.FieldName = "OccurrenceIncidentAction.ClosedDate";
            this.mActionStatusLookupComboFilter.Location = new System.Drawing.Point(0, 82);
            this.mActionStatusLookupComboFilter.Name = "mActionStatusLookupComboFilter";
            this.mActionStatusLookupComboFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mActionStatusLookupComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mActionStatusLookupComboFilter.Size = new System.Drawing.Size(621, 42);
            this.mActionStatusLookupComboFilter.TabIndex = 27;
            this.mActionStatusLookupComboFilter.Title = "Action Status";
            this.mActionStatusLookupComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mActionStatusLookupComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mActionStatusLookupComboFilter.ValueMember = "Value";
            // 
            // IncidentActionListFilterPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Name = "IncidentActionListFilterPane";
            this.mXtraScrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private FlatLookupComboFilter mActionOwnerLookupComboFilter;
		private DateComboFilter mActionTargetDateComboFilter;
		private FlatLookupComboFilter mIncidentTypeLookupComboFilter;
		private TextFilter mKeywordFilter;
		private HierLookupComboFilter mStageTypeLookupComboFilter;
		private CompletedDateFilter mActionStatusLookupComboFilter;

		#endregion
	}
}
