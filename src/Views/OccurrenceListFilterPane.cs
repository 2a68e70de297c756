/*
 * Builds a scrollable pane of seven filter controls, each tied to one occurrence field name, and
 * lets callers fill the lookup filters with data. Each public list property reads and writes the
 * matching filter's DataSource, which starts as null, so the dropdowns have no items until a list
 * is assigned. The keyword text filter is exposed internally, and disposal releases the component
 * container shared by the location filter and the label customiser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using OblaVo.Filters.Controls;
using OblaVo.Filters.Conditions;

using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class OccurrenceListFilterPane : FilterPane
    {
        public OccurrenceListFilterPane()
        {
            // All filters dock to the top, so the control added last shows first: the type filter
            // sits at 0 and the keyword filter, added first, at 250.
            InitializeComponent();
        }

        public IList OccurrenceStatusList
        {
            get { return mOccurrenceStatusFilter.DataSource; }
            set 
            { 
                mOccurrenceStatusFilter.DataSource = value;
                // Runs after every assignment, so each new status list resets the editor value to
                // 0 and replaces any earlier choice.
                mOccurrenceStatusFilter.Editor2.EditValue = 0;
            }
        }

        public IList PersonLookupList
        {
            get { return mReportedByPersonFilter.DataSource; }
            set { mReportedByPersonFilter.DataSource = value; }
        }

        public IList BooleanNameValueList
        {
            get { return mIsMorFilter.DataSource; }
            set { mIsMorFilter.DataSource = value; }
        }

        public IList ReportTypeLookupList
        {
            get { return mReportTypeLookupListFilter.DataSource; }
            set { mReportTypeLookupListFilter.DataSource = value; }
        }

        public IList LocationLookupList
        {
            get { return mLocationFilter.DataSource; }
            set { mLocationFilter.DataSource = value; }
        }

        #region Interface

        /// <summary>
        /// Gives internal callers the text filter that matches the occurrence number with a Like
        /// operator.
        /// </summary>
        internal TextFilter KeywordSearchFilter
        {
            get { return mKeywordFilter; }
        }

        #endregion

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mReportedDateFilter = new OblaVo.Filters.Controls.DateComboFilter();
            mReportedByPersonFilter = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            mReportTypeLookupListFilter = new OblaVo.Filters.Controls.FlatLookupComboFilter();
            mIsMorFilter = new OblaVo.Filters.Controls.NameValueComboFilter();
            mOccurrenceStatusFilter = new OblaVo.Filters.Controls.NameValueComboFilter();
            mLocationFilter = new OblaVo.Filters.Controls.HierLookupComboFilter(this.components);
            mKeywordFilter = new OblaVo.Filters.Controls.TextFilter();
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            this.mXtraScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mXtraScrollableControl
            // 
            this.mXtraScrollableControl.Controls.Add(this.mKeywordFilter);
            this.mXtraScrollableControl.Controls.Add(this.mLocationFilter);
            this.mXtraScrollableControl.Controls.Add(this.mOccurrenceStatusFilter);
            this.mXtraScrollableControl.Controls.Add(this.mIsMorFilter);
            this.mXtraScrollableControl.Controls.Add(this.mReportedDateFilter);
            this.mXtraScrollableControl.Controls.Add(this.mReportedByPersonFilter);
            this.mXtraScrollableControl.Controls.Add(this.mReportTypeLookupListFilter);
            this.mXtraScrollableControl.Size = new System.Drawing.Size(168, 325);
            // 
            // mReportedDateFilter
            // 
            this.mReportedDateFilter.AvailableDatePeriods = ((OblaVo.Filters.Controls.DatePeriod)(((((((((((((((OblaVo.Filters.Controls.DatePeriod.Today | OblaVo.Filters.Controls.DatePeriod.Yesterday) 
            | OblaVo.Filters.Controls.DatePeriod.Last7Days) 
            | OblaVo.Filters.Controls.DatePeriod.Last30Days) 
            | OblaVo.Filters.Controls.DatePeriod.Last90Days) 
            | OblaVo.Filters.Controls.DatePeriod.Last180Days) 
            | OblaVo.Filters.Controls.DatePeriod.WorkingWeek) 
            | OblaVo.Filters.Controls.DatePeriod.ThisMonth) 
            | OblaVo.Filters.Controls.DatePeriod.LastMonth) 
            | OblaVo.Filters.Controls.DatePeriod.ThisQuarter) 
            | OblaVo.Filters.Controls.DatePeriod.Q1) 
            | OblaVo.Filters.Controls.DatePeriod.Q2) 
            | OblaVo.Filters.Controls.DatePeriod.Q3) 
            | OblaVo.Filters.Controls.DatePeriod.Q4) 
            | OblaVo.Filters.Controls.DatePeriod.ThisYear)));
            this.mReportedDateFilter.Code = OblaVo.Filters.Conditions.Operator.EqualTo;
            this.mReportedDateFilter.Condition = null;
            this.mReportedDateFilter.ConvertPeriods = false;
            this.mReportedDateFilter.DatePeriodItems = ((int)(((((((((((((((OblaVo.Filters.Controls.DatePeriod.Today | OblaVo.Filters.Controls.DatePeriod.Yesterday) 
            | OblaVo.Filters.Controls.DatePeriod.Last7Days) 
            | OblaVo.Filters.Controls.DatePeriod.Last30Days) 
            | OblaVo.Filters.Controls.DatePeriod.Last90Days) 
            | OblaVo.Filters.Controls.DatePeriod.Last180Days) 
            | OblaVo.Filters.Controls.DatePeriod.WorkingWeek) 
            | OblaVo.Filters.Controls.DatePeriod.ThisMonth) 
            | OblaVo.Filters.Controls.DatePeriod.LastMonth) 
            | OblaVo.Filters.Controls.DatePeriod.ThisQuarter) 
            | OblaVo.Filters.Controls.DatePeriod.Q1) 
            | OblaVo.Filters.Controls.DatePeriod.Q2) 
            | OblaVo.Filters.Controls.DatePeriod.Q3) 
            | OblaVo.Filters.Controls.DatePeriod.Q4) 
            | OblaVo.Filters.Controls.DatePeriod.ThisYear)));
            this.mReportedDateFilter.DisplayFields = "";
            this.mReportedDateFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mReportedDateFilter.DropDownRows = 7;
            this.mReportedDateFilter.FieldName = "Occurrence.ReportedDate";
            this.mReportedDateFilter.Location = new System.Drawing.Point(0, 84);
            this.mReportedDateFilter.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this.mReportedDateFilter.MinDate = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.mReportedDateFilter.Name = "mReportedDateFilter";
            this.mReportedDateFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mReportedDateFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mReportedDateFilter.Size = new System.Drawing.Size(168, 40);
            this.mReportedDateFilter.TabIndex = 12;
            this.mReportedDateFilter.Title = "Event Date";
            this.mReportedDateFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mReportedDateFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mReportedByPersonFilter
            // 
            this.mReportedByPersonFilter.Code = OblaVo.Filters.Conditions.Operator.EqualTo;
            this.mReportedByPersonFilter.Condition = null;
            this.mReportedByPersonFilter.DataSource = null;
            this.mReportedByPersonFilter.DisplayFields = "";
            this.mReportedByPersonFilter.DisplayMember = "Name";
            this.mReportedByPersonFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mReportedByPersonFilter.FieldName = "Occurrence.ReportedByPersonID";
            this.mReportedByPersonFilter.Location = new System.Drawing.Point(0, 42);
            this.mReportedByPersonFilter.Name = "mReportedByPersonFilter";
            this.mReportedByPersonFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mReportedByPersonFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mReportedByPersonFilter.Size = new System.Drawing.Size(168, 42);
            this.mReportedByPersonFilter.TabIndex = 11;
            this.mReportedByPersonFilter.Title = "Reported By";
            this.mReportedByPersonFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mReportedByPersonFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mReportedByPersonFilter.ValueMember = "ID";
            // 
            // mReportTypeLookupListFilter
            // 
            this.mReportTypeLookupListFilter.Code = OblaVo.Filters.Conditions.Operator.EqualTo;
            this.mReportTypeLookupListFilter.Condition = null;
            this.mReportTypeLookupListFilter.DataSource = null;
            this.mReportTypeLookupListFilter.DisplayFields = "";
            this.mReportTypeLookupListFilter.DisplayMember = "Name";
            this.mReportTypeLookupListFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mReportTypeLookupListFilter.FieldName = "Occurrence.ReportTypeID";
            this.mReportTypeLookupListFilter.Location = new System.Drawing.Point(0, 0);
            this.mReportTypeLookupListFilter.Name = "mReportTypeLookupListFilter";
            this.mReportTypeLookupListFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mReportTypeLookupListFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mReportTypeLookupListFilter.Size = new System.Drawing.Size(168, 42);
            this.mReportTypeLookupListFilter.TabIndex = 9;
            this.mReportTypeLookupListFilter.Title = "Type";
            this.mReportTypeLookupListFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mReportTypeLookupListFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mReportTypeLookupListFilter.ValueMember = "ID";
            // 
            // mIsMorFilter
            // 
            this.mIsMorFilter.Code = OblaVo.Filters.Conditions.Operator.EqualTo;
            this.mIsMorFilter.Condition = null;
            this.mIsMorFilter.DataSource = null;
            this.mIsMorFilter.DisplayFields = "";
            this.mIsMorFilter.DisplayMember = "Key";
            this.mIsMorFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mIsMorFilter.FieldName = "Occurrence.IsMOR";
            this.mIsMorFilter.Location = new System.Drawing.Point(0, 124);
            this.mIsMorFilter.Name = "mIsMorFilter";
            this.mIsMorFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mIsMorFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mIsMorFilter.Size = new System.Drawing.Size(168, 42);
            this.mIsMorFilter.TabIndex = 14;
            this.mIsMorFilter.Title = "Is Mandatory?";
            this.mIsMorFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mIsMorFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mIsMorFilter.ValueMember = "Value";
            // 
            // mOccurrenceStatusFilter
            // 
            this.mOccurrenceStatusFilter.Code = OblaVo.Filters.Conditions.Operator.EqualTo;
            this.mOccurrenceStatusFilter.Condition = null;
            this.mOccurrenceStatusFilter.DataSource = null;
            this.mOccurrenceStatusFilter.DisplayFields = "";
            this.mOccurrenceStatusFilter.DisplayMember = "Key";
            this.mOccurrenceStatusFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mOccurrenceStatusFilter.FieldName = "Occurrence.Status";
            this.mOccurrenceStatusFilter.Location = new System.Drawing.Point(0, 166);
            this.mOccurrenceStatusFilter.Name = "mOccurrenceStatusFilter";
            this.mOccurrenceStatusFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mOccurrenceStatusFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mOccurrenceStatusFilter.Size = new System.Drawing.Size(168, 42);
            this.mOccurrenceStatusFilter.TabIndex = 15;
            this.mOccurrenceStatusFilter.Title = "Status";
            this.mOccurrenceStatusFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mOccurrenceStatusFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mOccurrenceStatusFilter.ValueMember = "Value";
            // 
            // mLocationFilter
            // 
            this.mLocationFilter.Code = OblaVo.Filters.Conditions.Operator.EqualTo;
            this.mLocationFilter.Condition = null;
            this.mLocationFilter.DataSource = null;
            this.mLocationFilter.DisplayFields = "";
            this.mLocationFilter.DisplayMember = "Name";
            this.mLocationFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mLocationFilter.FieldName = "Occurrence.LocationID";
            this.mLocationFilter.Location = new System.Drawing.Point(0, 208);
            this.mLocationFilter.Name = "mLocationFilter";
            this.mLocationFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mLabelCustomiser.SetObjectPath(this.mLocationFilter, "Occurrence.Location");
            this.mLocationFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mLocationFilter.ParentMember = "ParentID";
            this.mLocationFilter.Size = new System.Drawing.Size(168, 42);
            this.mLocationFilter.TabIndex = 17;
            this.mLocationFilter.Title = "Location";
            this.mLocationFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mLocationFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mLocationFilter.ValueMember = "ID";
            // 
            // mKeywordFilter
            // 
            this.mKeywordFilter.Code = OblaVo.Filters.Conditions.Operator.Like;
            this.mKeywordFilter.Condition = null;
            this.mKeywordFilter.DisplayFields = "";
            this.mKeywordFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mKeywordFilter.FieldName = "Occurrence.Number";
            this.mKeywordFilter.Location = new System.Drawing.Point(0, 250);
            this.mKeywordFilter.Name = "mKeywordFilter";
            this.mKeywordFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mKeywordFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mKeywordFilter.SelectedFieldNames = "";
            this.mKeywordFilter.Size = new System.Drawing.Size(168, 42);
            this.mKeywordFilter.TabIndex = 18;
            this.mKeywordFilter.Title = "Keyword";
            this.mKeywordFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mKeywordFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // OccurrenceListFilterPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OccurrenceListFilterPane";
            this.Size = new System.Drawing.Size(168, 350);
            this.mXtraScrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private FlatLookupComboFilter mReportTypeLookupListFilter;
        private DateComboFilter mReportedDateFilter;
        private FlatLookupComboFilter mReportedByPersonFilter;
        private NameValueComboFilter mIsMorFilter;
        private NameValueComboFilter mOccurrenceStatusFilter;
        private TextFilter mKeywordFilter;
        private HierLookupComboFilter mLocationFilter;
        private LabelCustomiser mLabelCustomiser;

        #endregion

    }
}
