/*
 * Provides the filter pane for a list of incident stages. InitializeComponent builds six filter
 * controls, each tied to a stage field path, and docks them in the base pane's scrollable
 * container. The constructor then sets the status filter's condition addition, fills four filters
 * from the reference and lookup list caches, and retitles the incident type filter with tokenised
 * text. It also subscribes to the keyword filter's label event, which rewrites the incident number
 * and title labels. InitializeComponent must run first, because every later step uses the controls
 * it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.Windows.OccurrencesControls;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Core.Components;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class IncidentStageListFilterPane : FilterPane
    {
        private const String IncidentTypeLabelPath = "OccurrenceIncident.ReportType";
        private const string IncidentNumberFieldPath = "OccurrenceIncidentStage.IncidentID.Number";
        private const string IncidentTitleFieldPath = "OccurrenceIncidentStage.IncidentID.Title";
        private const string IncidentTitleCustomisedFieldPath = "OccurrenceIncidentStage.IncidentID.Description";

        /// <summary>
        /// Prefix passed to the tokenisation helper together with the field path being relabelled.
        /// </summary>
        private const string IncidentPathToReplace = "OccurrenceIncidentStage.IncidentID";

        private IContainer components;
        private FlatLookupComboFilter mStageOwnerLookupComboFilter;
        private FlatLookupComboFilter mIncidentTypeLookupComboFilter;
        private DateComboFilter mStageTargetDateComboFilter;
        private TextFilter mKeywordFilter;
        private CompletedDateFilter mStageStatusNameValueFilter;
        private HierLookupComboFilter mTypeLookupCombo;

        public IncidentStageListFilterPane()
        {
            InitializeComponent();
			
			// This runs after InitializeComponent, which creates the filter, and uses the same
			// path the designer sets as its FieldName.
			mStageStatusNameValueFilter.ConditionAddition = "OccurrenceIncidentStage.ClosedDate";

            BindControls();
            CustomiseLabels();

            mKeywordFilter.CustomiseKeywordLabel += CustomiseKeywordLabel;

        }
        private void BindControls()
        {
            mIncidentTypeLookupComboFilter.DataSource =
                GetLookupListCacheList("ReportType");
            // Stage types come from the lookup cache. This combo builds its hierarchy from
            // ParentID and matches with InHierarchy.
            mTypeLookupCombo.DataSource =
                 GetLookupListCacheList("OccurrenceIncidentStageType");
            
            mStageOwnerLookupComboFilter.DataSource =
                GetList("Person");
            mStageStatusNameValueFilter.DataSource =
                CompletedNameValueList.GetCompletedNameValueList();
        }

        private CommonTypes.LookupItemList GetList(string listName)
        {
            return new CommonTypes.LookupItemList(ReferenceListCache.Instance.GetList(listName));
        }

        private CommonTypes.LookupItemList GetLookupListCacheList(string listName)
        {
            return new CommonTypes.LookupItemList(LookupListCache.Instance.GetList(listName));
        }

        private void CustomiseKeywordLabel(object sender, KeywordLabelCustomisationEventArgs e)
        {
            // Only the incident number and title paths are relabelled, and the other keyword
            // fields keep their designer labels.
            if (e.FieldPath.Equals(IncidentNumberFieldPath) || e.FieldPath.Equals(IncidentTitleFieldPath))
            {
                // The title path is swapped for the description path before customising, so the
                // title field is labelled from the description path.
                String fieldPathToCustomise = e.FieldPath.Equals(IncidentTitleFieldPath) ? IncidentTitleCustomisedFieldPath : e.FieldPath;
                e.DisplayLabel = TokenisationUtils.ReplaceAndCustomisePathAndAppendTokenizedIncidentToLabel(fieldPathToCustomise, IncidentPathToReplace);
            }
        }

        private void CustomiseLabels()
        {
            mIncidentTypeLookupComboFilter.Title = TokenisationUtils.AppendTokenizedIncidentToLabel(ClientCustomisationCache.Instance.GetLabel(IncidentTypeLabelPath));
        }

        protected override void Dispose(bool disposing)
        {
            // components owns mTypeLookupCombo, which was constructed with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mStageOwnerLookupComboFilter = new FlatLookupComboFilter();
            this.mStageTargetDateComboFilter = new DateComboFilter();
            this.mIncidentTypeLookupComboFilter = new FlatLookupComboFilter();
            this.mKeywordFilter = new TextFilter();
            this.mStageStatusNameValueFilter = new CompletedDateFilter();
            this.mTypeLookupCombo = new HierLookupComboFilter(this.components);
            this.mXtraScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mXtraScrollableControl
            // 
            this.mXtraScrollableControl.Controls.Add(this.mKeywordFilter);
            this.mXtraScrollableControl.Controls.Add(this.mIncidentTypeLookupComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mStageStatusNameValueFilter);
            this.mXtraScrollableControl.Controls.Add(this.mStageTargetDateComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mStageOwnerLookupComboFilter);
            this.mXtraScrollableControl.Controls.Add(this.mTypeLookupCombo);
            this.mXtraScrollableControl.Size = new System.Drawing.Size(618, 334);
            // 
            // mStageOwnerLookupComboFilter
            // 
            this.mStageOwnerLookupComboFilter.Code = Operator.EqualTo;
            this.mStageOwnerLookupComboFilter.Condition = null;
            this.mStageOwnerLookupComboFilter.DataSource = null;
            this.mStageOwnerLookupComboFilter.DisplayFields = "";
            this.mStageOwnerLookupComboFilter.DisplayMember = "Name";
            this.mStageOwnerLookupComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mStageOwnerLookupComboFilter.FieldName = "OccurrenceIncidentStage.OwnerPersonID";
            this.mStageOwnerLookupComboFilter.Location = new System.Drawing.Point(0, 42);
            this.mStageOwnerLookupComboFilter.Name = "mStageOwnerLookupComboFilter";
            this.mStageOwnerLookupComboFilter.NotQuantifier = Quantifier.None;
            this.mStageOwnerLookupComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mStageOwnerLookupComboFilter.Size = new System.Drawing.Size(618, 42);
            this.mStageOwnerLookupComboFilter.TabIndex = 11;
            this.mStageOwnerLookupComboFilter.Title = "Stage Owner";
            this.mStageOwnerLookupComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mStageOwnerLookupComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mStageOwnerLookupComboFilter.ValueMember = "ID";
            // 
            // mStageTargetDateComboFilter
            // 
            this.mStageTargetDateComboFilter.AvailableDatePeriods = DatePeriod.All;
            this.mStageTargetDateComboFilter.Code = Operator.EqualTo;
            this.mStageTargetDateComboFilter.Condition = null;
            this.mStageTargetDateComboFilter.ConvertPeriods = false;
            this.mStageTargetDateComboFilter.DatePeriodItems = 1048575;
            this.mStageTargetDateComboFilter.DisplayFields = "";
            this.mStageTargetDateComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mStageTargetDateComboFilter.DropDownRows = 7;
            this.mStageTargetDateComboFilter.FieldName = "OccurrenceIncidentStage.TargetDate";
            this.mStageTargetDateComboFilter.Location = new System.Drawing.Point(0, 84);
            this.mStageTargetDateComboFilter.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this.mStageTargetDateComboFilter.MinDate = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.mStageTargetDateComboFilter.Name = "mStageTargetDateComboFilter";
            this.mStageTargetDateComboFilter.NotQuantifier = Quantifier.None;
            this.mStageTargetDateComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mStageTargetDateComboFilter.Size = new System.Drawing.Size(618, 40);
            this.mStageTargetDateComboFilter.TabIndex = 19;
            this.mStageTargetDateComboFilter.Title = "Stage Target Date";
            this.mStageTargetDateComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mStageTargetDateComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mIncidentTypeLookupComboFilter
            // 
            this.mIncidentTypeLookupComboFilter.Code = Operator.EqualTo;
            this.mIncidentTypeLookupComboFilter.Condition = null;
            this.mIncidentTypeLookupComboFilter.DataSource = null;
            this.mIncidentTypeLookupComboFilter.DisplayFields = "";
            this.mIncidentTypeLookupComboFilter.DisplayMember = "Name";
            this.mIncidentTypeLookupComboFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mIncidentTypeLookupComboFilter.FieldName = "OccurrenceIncidentStage.IncidentID.ReportTypeID";
            this.mIncidentTypeLookupComboFilter.Location = new System.Drawing.Point(0, 166);
            this.mIncidentTypeLookupComboFilter.Name = "mIncidentTypeLookupComboFilter";
            this.mIncidentTypeLookupComboFilter.NotQuantifier = Quantifier.None;
            this.mIncidentTypeLookupComboFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mIncidentTypeLookupComboFilter.Size = new System.Drawing.Size(618, 42);
            this.mIncidentTypeLookupComboFilter.TabIndex = 21;
            this.mIncidentTypeLookupComboFilter.Title = "Type";
            this.mIncidentTypeLookupComboFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mIncidentTypeLookupComboFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mIncidentTypeLookupComboFilter.ValueMember = "ID";
            // 
            // mKeywordFilter
            // 
            this.mKeywordFilter.Code = Operator.Contains;
            this.mKeywordFilter.Condition = null;
            this.mKeywordFilter.DisplayFields = "Incident Number;Incident Title;Stage Details;Action Details";
            this.mKeywordFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mKeywordFilter.FieldName = "OccurrenceIncidentStage.IncidentID.Number;OccurrenceIncidentStage.IncidentID.Title;OccurrenceIncidentStage.Description;OccurrenceIncidentStage.OccurrenceIncidentAction.Description";
            this.mKeywordFilter.Location = new System.Drawing.Point(0, 208);
            this.mKeywordFilter.Name = "mKeywordFilter";
            this.mKeywordFilter.NotQuantifier = Quantifier.None;
            this.mKeywordFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mKeywordFilter.SelectedFieldNames = "OccurrenceIncidentStage.IncidentID.Number;OccurrenceIncidentStage.IncidentID.Title;OccurrenceIncidentStage.Description;OccurrenceIncidentStage.OccurrenceIncidentAction.Description";
            this.mKeywordFilter.Size = new System.Drawing.Size(618, 42);
            this.mKeywordFilter.TabIndex = 22;
            this.mKeywordFilter.Title = "Keyword";
            this.mKeywordFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mKeywordFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mStageStatusNameValueFilter
            // 
            this.mStageStatusNameValueFilter.Code = Operator.EqualTo;
            this.mStageStatusNameValueFilter.Condition = null;
            this.mStageStatusNameValueFilter.DataSource = null;
            this.mStageStatusNameValueFilter.DisplayFields = "";
            this.mStageStatusNameValueFilter.DisplayMember = "Key";
            this.mStageStatusNameValueFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mStageStatusNameValueFilter.FieldName = "OccurrenceIncidentStage.ClosedDate";
            this.mStageStatusNameValueFilter.Location = new System.Drawing.Point(0, 124);
            this.mStageStatusNameValueFilter.Name = "mStageStatusNameValueFilter";
            this.mStageStatusNameValueFilter.NotQuantifier = Quantifier.None;
            this.mStageStatusNameValueFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mStageStatusNameValueFilter.Size = new System.Drawing.Size(618, 42);
            this.mStageStatusNameValueFilter.TabIndex = 23;
            this.mStageStatusNameValueFilter.Title = "Stage Status";
            this.mStageStatusNameValueFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mStageStatusNameValueFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mStageStatusNameValueFilter.ValueMember = "Value";
            // 
            // mTypeLookupCombo
            // 
            this.mTypeLookupCombo.Code = Operator.InHierarchy;
            this.mTypeLookupCombo.Condition = null;
            this.mTypeLookupCombo.DataSource = null;
            this.mTypeLookupCombo.DisplayFields = "";
            this.mTypeLookupCombo.DisplayMember = "Name";
            this.mTypeLookupCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.mTypeLookupCombo.FieldName = "OccurrenceIncidentStage.StageTypeID";
            this.mTypeLookupCombo.Location = new System.Drawing.Point(0, 0);
            this.mTypeLookupCombo.Name = "mTypeLookupCombo";
            this.mTypeLookupCombo.NotQuantifier = Quantifier.None;
            this.mTypeLookupCombo.Padding = new System.Windows.Forms.Padding(2);
            this.mTypeLookupCombo.ParentMember = "ParentID";
            this.mTypeLookupCombo.Size = new System.Drawing.Size(618, 42);
            this.mTypeLookupCombo.TabIndex = 24;
            this.mTypeLookupCombo.Title = "Type";
            this.mTypeLookupCombo.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mTypeLookupCombo.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mTypeLookupCombo.ValueMember = "ID";
            // 
            // IncidentStageListFilterPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IncidentStageListFilterPane";
            this.Size = new System.Drawing.Size(618, 359);
            this.mXtraScrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
