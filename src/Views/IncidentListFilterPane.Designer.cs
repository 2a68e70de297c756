namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class IncidentListFilterPane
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.mTypeLookupCombo = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            this.mStatusLookupFilter = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            this.mPriorityFilter = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            this.mKeywordFilter = new OblaVo.Filters.Controls.TextFilter();
            this.mMandatoryNameValueFilter = new OblaVo.Filters.Controls.NameValueComboFilter();
            this.mEventDateComboFilter = new OblaVo.Filters.Controls.DateComboFilter();
            this.mOwnerLookupCombo = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            this.SuspendLayout();
            // 
            // mTypeLookupCombo
            // 
            this.mTypeLookupCombo.Code = OblaVo.Filters.Conditions.Operator.Equal;
            this.mTypeLookupCombo.Condition = null;
            this.mTypeLookupCombo.DataSource = null;
            this.mTypeLookupCombo.DisplayFields = "";
            this.mTypeLookupCombo.DisplayMember = "Name";
            this.mTypeLookupCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.mTypeLookupCombo.FieldName = "OccurrenceIncident.ReportTypeID";
            this.mTypeLookupCombo.Location = new System.Drawing.Point(0, 0);
            this.mTypeLookupCombo.Name = "mTypeLookupCombo";
            this.mLabelCustomiser.SetObjectPath(this.mTypeLookupCombo, "OccurrenceIncident.ReportTypeName");
            this.mTypeLookupCombo.Padding = new System.Windows.Forms.Padding(2);
            this.mTypeLookupCombo.Size = new System.Drawing.Size(168, 42);
            this.mTypeLookupCombo.TabIndex = 9;
            this.mTypeLookupCombo.Title = "Type";
            this.mTypeLookupCombo.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mTypeLookupCombo.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mTypeLookupCombo.ValueMember = "ID";
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // mStatusLookupFilter
            // 
            this.mStatusLookupFilter.Code = OblaVo.Filters.Conditions.Operator.Equal;
            this.mStatusLookupFilter.Condition = null;
            this.mStatusLookupFilter.DataSource = null;
            this.mStatusLookupFilter.DisplayFields = "";
            this.mStatusLookupFilter.DisplayMember = "Name";
            this.mStatusLookupFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mStatusLookupFilter.FieldName = "OccurrenceIncident.StatusID";
            this.mStatusLookupFilter.Location = new System.Drawing.Point(0, 42);
            this.mStatusLookupFilter.Name = "mStatusLookupFilter";
            this.mStatusLookupFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mStatusLookupFilter.Size = new System.Drawing.Size(168, 42);
            this.mStatusLookupFilter.TabIndex = 15;
            this.mStatusLookupFilter.Title = "Status";
            this.mStatusLookupFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mStatusLookupFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mStatusLookupFilter.ValueMember = "ID";
            // 
            // mPriorityFilter
            // 
            this.mPriorityFilter.Code = OblaVo.Filters.Conditions.Operator.Equal;
            this.mPriorityFilter.Condition = null;
            this.mPriorityFilter.DataSource = null;
            this.mPriorityFilter.DisplayFields = "";
            this.mPriorityFilter.DisplayMember = "Name";
            this.mPriorityFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPriorityFilter.FieldName = "OccurrenceIncident.PriorityID";
            this.mPriorityFilter.Location = new System.Drawing.Point(0, 84);
            this.mPriorityFilter.Name = "mPriorityFilter";
            this.mPriorityFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mLabelCustomiser.SetObjectPath(this.mPriorityFilter, "OccurrenceIncident.Priority");
            this.mPriorityFilter.Size = new System.Drawing.Size(168, 42);
            this.mPriorityFilter.TabIndex = 16;
            this.mPriorityFilter.Title = "Priority";
            this.mPriorityFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mPriorityFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mPriorityFilter.ValueMember = "ID";
            // 
            // mKeywordFilter
            // 
            this.mKeywordFilter.Code = OblaVo.Filters.Conditions.Operator.Like;
            this.mKeywordFilter.Condition = null;
            this.mKeywordFilter.DisplayFields = "";
            this.mKeywordFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mKeywordFilter.FieldName = "OccurrenceIncident.Number;OccurrenceIncident.Title";
            this.mKeywordFilter.Location = new System.Drawing.Point(0, 250);
            this.mKeywordFilter.Name = "mKeywordFilter";
            this.mLabelCustomiser.SetObjectPath(this.mKeywordFilter, "OccurrenceIncident.Keywords");
            this.mKeywordFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mKeywordFilter.SelectedFieldNames = "OccurrenceIncident.Number;OccurrenceIncident.Title";
            this.mKeywordFilter.Size = new System.Drawing.Size(168, 42);
            this.mKeywordFilter.TabIndex = 20;
            this.mKeywordFilter.Title = "Keyword";
            this.mKeywordFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mKeywordFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mMandatoryNameValueFilter
            // 
            this.mMandatoryNameValueFilter.Code = OblaVo.Filters.Conditions.Operator.Equal;
            this.mMandatoryNameValueFilter.Condition = null;
            this.mMandatoryNameValueFilter.DataSource = null;
            this.mMandatoryNameValueFilter.DisplayFields = "";
            this.mMandatoryNameValueFilter.DisplayMember = "Key";
            this.mMandatoryNameValueFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mMandatoryNameValueFilter.FieldName = "OccurrenceIncident.IsMOR";
            this.mMandatoryNameValueFilter.Location = new System.Drawing.Point(0, 208);
            this.mMandatoryNameValueFilter.Name = "mMandatoryNameValueFilter";
            this.mLabelCustomiser.SetObjectPath(this.mMandatoryNameValueFilter, "OccurrenceIncident.IsMOR");
            this.mMandatoryNameValueFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mMandatoryNameValueFilter.Size = new System.Drawing.Size(168, 42);
            this.mMandatoryNameValueFilter.TabIndex = 19;
            this.mMandatoryNameValueFilter.Title = "Is Mandatory?";
            this.mMandatoryNameValueFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mMandatoryNameValueFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mMandatoryNameValueFilter.ValueMember = "Value";
            // 
            // mEventDateComboFilter
            // 
            this.mEventDateComboFilter.AvailableDatePeriods = ( (OblaVo.Filters.Controls.DatePeriod)( ( ( ( ( ( ( ( ( ( ( ( ( ( ( ( ( ( ( ( OblaVo.Filters.Controls.DatePeriod.Day | OblaVo.Filters.Controls.DatePeriod.Week ) 
            | OblaVo.Filters.Controls.DatePeriod.Month ) 
            | OblaVo.Filters.Controls.DatePeriod.Year ) 
            | OblaVo.Filters.Controls.DatePeriod.LastWeek ) 
            | OblaVo.Filters.Controls.DatePeriod.LastMonth ) 
            | OblaVo.Filters.Controls.DatePeriod.LastYear ) 
            | OblaVo.Filters.Controls.DatePeriod.NextWeek ) 
            | OblaVo.Filters.Controls.DatePeriod.NextMonth ) 
            | OblaVo.Filters.Controls.DatePeriod.Next ) 
            | OblaVo.Filters.Controls.DatePeriod.Last7Days ) 
            | OblaVo.Filters.Controls.DatePeriod.Last14Days ) 
            | OblaVo.Filters.Controls.DatePeriod.Last30Days ) 
            | OblaVo.Filters.Controls.DatePeriod.Last60Days ) 
            | OblaVo.Filters.Controls.DatePeriod.Last90Days ) 
            | OblaVo.Filters.Controls.DatePeriod.Last180Days ) 
            | OblaVo.Filters.Controls.DatePeriod.Last365Days ) 
            | OblaVo.Filters.Controls.DatePeriod.Last730Days ) ) ) ) );
            this.mEventDateComboFilter.Code = OblaVo.Filters.Conditions.Operator.Equal;
            this.mEventDateComboFilter.Condition = null;
            this.mEventDateComboFilter.ConvertPeriods = false;
            this.mEventDateComboFilter.DatePeriodItems = 1011127;
            this.mEventDateComboFilter.DisplayFields = "";
            this.mEventDateComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mEventDateComboFilter.DropDownRows = 7;
            this.mEventDateComboFilter.FieldName = "OccurrenceIncident.EventDate";
            this.mEventDateComboFilter.Location = new System.Drawing.Point(0, 168);
            this.mEventDateComboFilter.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this.mEventDateComboFilter.MinDate = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.mEventDateComboFilter.Name = "mEventDateComboFilter";
            this.mLabelCustomiser.SetObjectPath(this.mEventDateComboFilter, "OccurrenceIncident.EventDate");
            this.mEventDateComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mEventDateComboFilter.Size = new System.Drawing.Size(168, 40);
            this.mEventDateComboFilter.TabIndex = 18;
            this.mEventDateComboFilter.Title = "Event Date";
            this.mEventDateComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mEventDateComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mOwnerLookupCombo
            // 
            this.mOwnerLookupCombo.Code = OblaVo.Filters.Conditions.Operator.Equal;
            this.mOwnerLookupCombo.Condition = null;
            this.mOwnerLookupCombo.DataSource = null;
            this.mOwnerLookupCombo.DisplayFields = "";
            this.mOwnerLookupCombo.DisplayMember = "Name";
            this.mOwnerLookupCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.mOwnerLookupCombo.FieldName = "OccurrenceIncident.OwnerPersonID";
            this.mOwnerLookupCombo.Location = new System.Drawing.Point(0, 126);
            this.mOwnerLookupCombo.Name = "mOwnerLookupCombo";
            this.mLabelCustomiser.SetObjectPath(this.mOwnerLookupCombo, "OccurrenceIncident.OwnerPersonName");
            this.mOwnerLookupCombo.Padding = new System.Windows.Forms.Padding(2);
            this.mOwnerLookupCombo.Size = new System.Drawing.Size(168, 42);
            this.mOwnerLookupCombo.TabIndex = 17;
            this.mOwnerLookupCombo.Title = "Owner";
            this.mOwnerLookupCombo.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mOwnerLookupCombo.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mOwnerLookupCombo.ValueMember = "ID";
            // 
            // IncidentListFilterPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.mXtraScrollableControl.Controls.Add(this.mKeywordFilter);
            this.mXtraScrollableControl.Controls.Add(this.mMandatoryNameValueFilter);
            this.mXtraScrollableControl.Controls.Add(this.mEventDateComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mOwnerLookupCombo);
            this.mXtraScrollableControl.Controls.Add(this.mPriorityFilter);
            this.mXtraScrollableControl.Controls.Add(this.mStatusLookupFilter);
            this.mXtraScrollableControl.Controls.Add(this.mTypeLookupCombo);
            this.Name = "IncidentListFilterPane";
            this.Size = new System.Drawing.Size(168, 332);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mTypeLookupCombo, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mStatusLookupFilter, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mPriorityFilter, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mOwnerLookupCombo, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mEventDateComboFilter, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mMandatoryNameValueFilter, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mKeywordFilter, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private OblaVo.Filters.Controls.FlatLookupComboFilter mTypeLookupCombo;
        private OblaVo.Bacchus.Common.Customisation.LabelCustomiser mLabelCustomiser;
        private OblaVo.Filters.Controls.FlatLookupComboFilter mStatusLookupFilter;
        private OblaVo.Filters.Controls.FlatLookupComboFilter mPriorityFilter;
        private OblaVo.Filters.Controls.TextFilter mKeywordFilter;
        private OblaVo.Filters.Controls.NameValueComboFilter mMandatoryNameValueFilter;
        private OblaVo.Filters.Controls.DateComboFilter mEventDateComboFilter;
        private OblaVo.Filters.Controls.FlatLookupComboFilter mOwnerLookupCombo;
    }
}
