/*
 * Windows Forms dialog that asks how a selection of occurrences should be filed: as a new
 * incident, under an incident picked through a search form, or, when exactly one occurrence is
 * selected, under the incident of a matching occurrence found by a background query. The
 * constructor binds the selection and lays out the controls for either the single or the multiple
 * case. On load, a single occurrence starts BeginFetchMatchingIncidents, which builds a filter and
 * queues background work; the result comes back through the agent's WorkCompleted event into
 * EndFetchOccurrencesList. The radio buttons define ResultType, which UpdateControlState uses to
 * enable controls, and callers read ResultType, TargetIncidentID and MainOccurrenceID once
 * OnClosing accepts the OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Selection;
using OblaVo.Bacchus.Common.UI.DevX;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using Alsavia.Threading.ServiceAgentManagement;
using Alsavia.Threading;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.CommonStructures;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Summary description for AcceptOccurrenceDialog.
	/// </summary>
	public class AcceptOccurrenceDialog : BaseDialog
	{
	    /// <summary>
	    /// Occurrences passed to the constructor; element 0 is the occurrence that matching
	    /// occurrences are searched for.
	    /// </summary>
	    private BusinessObjectSelection mOccurrenceSelection;
	    /// <summary>
	    /// Receives the result of the queued GetOccurrencesList call; it is detached and removed
	    /// from the registry in AcceptOccurrenceDialog_FormClosing.
	    /// </summary>
	    private GenericUIWorkResponseAgent mMatchingOccurrenceFetchAgent;
	    /// <summary>
	    /// Fields of the main occurrence that have a matching UI element, kept from
	    /// BeginFetchMatchingIncidents so EndFetchOccurrencesList can label the match and add
	    /// columns.
	    /// </summary>
	    private DataFieldList mDataFieldList;
	    private MatchingUIElementLookupList mMatchingUIElements;
	    /// <summary>
	    /// Static, so every instance of this dialog shares it; the static empty-grid painter draws
	    /// it, and the text changes from the searching text to the no-matches text when a fetch
	    /// completes.
	    /// </summary>
	    private static string mGridLabel = "Searching...";
	    /// <summary>
	    /// True from the start of a fetch until its result arrives; in option 2 this keeps OK
	    /// disabled.
	    /// </summary>
	    private bool mSearching = false;
        /// <summary>
        /// Set once a fetch returns at least one occurrence; together with mSearching it decides
        /// whether OK is enabled in option 2.
        /// </summary>
        private bool mHasResults = false;
	    
		#region Designer fields
	    
		private global::System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl mMatchingOccurrencesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mMatchingOccurrencesGridView;
        private XtraControls.SearchEdit mIncidentSearchEdit;
        private System.Windows.Forms.Label mOrLabel;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.Columns.GridColumn mNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTitleColumn;
        private System.Windows.Forms.RadioButton mNewIncidentRadioItem;
        private System.Windows.Forms.RadioButton mSpecifyExistingRadio;
        private System.Windows.Forms.RadioButton mSelectMatchingRadio;
        private DevExpress.XtraGrid.Views.Grid.GridView mOccurrenceGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mOccurrenceNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOccurrenceTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOccurrenceTitleColumn;
        private DevExpress.XtraGrid.GridControl mOccurrenceSelectionGrid;
        private ToolTip toolTip1;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mTextTokenCustomiser;
        private DevExpress.XtraGrid.Columns.GridColumn mEventDate;
        private Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser devExpressGridColumnLabelCustomiser1;
        private DevExpress.XtraEditors.LabelControl mMatchingFieldsLabel;
        private DevExpress.XtraEditors.LabelControl mMainOccurrencePromptLabel;
        private DevExpress.XtraGrid.Columns.GridColumn mSortOrder;
        #endregion
        
	    /// <summary>
	    /// The order matters: InitializeComponent creates the controls that every later line uses,
	    /// and OccurrenceSelection must be set before SetupControls, which reads its Count.
	    /// </summary>
	    public AcceptOccurrenceDialog(BusinessObjectSelection selection)
         : base()
	    {
	        //
	        // Required for Windows Form Designer support
	        //
	        InitializeComponent();
            // The agent is registered with the work manager's registry through its constructor
            // argument, and its Guid later routes the background result back to this dialog.
            mMatchingOccurrenceFetchAgent = new GenericUIWorkResponseAgent
                (WorkManager.Instance.MyServiceAgentRegistry);
	        mMatchingOccurrenceFetchAgent.WorkCompleted +=
                new WorkCompletedHandler(mMatchingOccurrenceFetchAgent_WorkCompleted);
	        // Both grid views share one sort handler, which takes over only the Number column;
	        // both Number columns use the custom sort mode.
	        mMatchingOccurrencesGridView.CustomColumnSort += 
                new CustomColumnSortEventHandler(mIncidentResultsGridView_CustomColumnSort);
	        mOccurrenceGridView.CustomColumnSort += 
                new CustomColumnSortEventHandler(mIncidentResultsGridView_CustomColumnSort);
            
	        
	        OccurrenceSelection = selection;
			
			mIncidentSearchEdit.ButtonClick += new ButtonPressedEventHandler
                (mIncidentSearchEdit_ButtonClick);
			mIncidentSearchEdit.DisplayValue += 
                new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler
                (mIncidentSearchEdit_DisplayValue);

            // Multi-select is turned off after SetupGrid and again further down, so that
            // MainOccurrenceID sees at most one selected row.
            ComplexXtraGridController.SetupGrid(mOccurrenceSelectionGrid);
            mOccurrenceGridView.OptionsSelection.MultiSelect = false;
            ComplexXtraGridController.SetupGrid(mMatchingOccurrencesGrid);
            mMatchingOccurrencesGridView.CustomDrawEmptyForeground += 
                new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler
                (mIncidentResultsGridView_CustomDrawEmptyForeground);
            
	        mOccurrenceGridView.OptionsSelection.MultiSelect = false;
	        // SetupControls calls UpdateControlState; ResultType is 0 at this point because the
	        // designer leaves the new-incident radio checked.
	        SetupControls();
	        mTextTokenCustomiser.ProcessControls();
            devExpressGridColumnLabelCustomiser1.ProcessControls();
	        Text = Bacchus.Common.Customisation.TokenCustomiser.ResolveTokens(Text);
	        mMatchingFieldsLabel.Visible = false;

	        // Matching occurrences are grouped by the unbound GridSortOrder column in descending
	        // order; CustomDrawGroupRow replaces the group captions for the values 0, 1 and 2.
	        mMatchingOccurrencesGridView.Columns["GridSortOrder"].GroupIndex = 0;
	        mMatchingOccurrencesGridView.SortInfo.Add(new DevExpress.XtraGrid.Columns.GridColumnSortInfo(mMatchingOccurrencesGridView.Columns["GridSortOrder"], DevExpress.Data.ColumnSortOrder.Descending));
	        mMatchingOccurrencesGridView.GroupCount = 1;
	        // The custom sort mode routes this column through the shared CustomColumnSort handler,
	        // which sets no result for it, so the grid's own comparison of the group values is
	        // kept.
	        mMatchingOccurrencesGridView.Columns["GridSortOrder"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
	        mMatchingOccurrencesGridView.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(mMatchingOccurrencesGridView_CustomDrawGroupRow);
	        mMatchingOccurrencesGridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(mMatchingOccurrencesGridView_CustomUnboundColumnData);
	    }

        /// <summary>
        /// Supplies the value for the unbound integer column mSortOrder by reading GridSortOrder
        /// from the bound OccurrenceProxy row.
        /// </summary>
        void mMatchingOccurrencesGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            OccurrenceProxy op = e.Row as OccurrenceProxy;
            e.Value = op.GridSortOrder;
        }

        /// <summary>
        /// Shows the chosen incident as its number and title joined by " - ", for example "42 -
        /// Fuel leak". EditValue must hold a SelectedItem that wraps an ROOccurrenceIncidentInfo.
        /// </summary>
        static void mIncidentSearchEdit_DisplayValue(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
		    if (e.EditValue != null)
		    {
		        e.DisplayText = string.Format
                    ("{0} - {1}",((ROOccurrenceIncidentInfo)((SelectedItem)e.EditValue).Object).Number,
                    ((ROOccurrenceIncidentInfo)((SelectedItem)e.EditValue).Object).Title);
		    }
		}

        private void mIncidentSearchEdit_ButtonClick(object sender, 
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
		    DoSearchForItem();
		}

        /// <summary>
        /// Opens the item selection form, limited to OccurrenceIncident objects whose StatusID is
        /// not 2, and keeps only the first selected item. Cancelling, or picking nothing, leaves
        /// the previous value unchanged.
        /// </summary>
        private void DoSearchForItem()
        {
            Conjunction filter = new Conjunction();
            filter.Add("OccurrenceIncident.StatusID", Operator.NotEqual, 2);
            ArrayList classesArray = new ArrayList(new string[] { "OccurrenceIncident" });

            SelectResult selectedItem = SelectItemForm.SelectItem(this, classesArray,
                false, "OccurrenceIncident", filter);
            if (selectedItem != null && selectedItem.SelectedItems.Count >0)
            {
                mIncidentSearchEdit.EditValue = selectedItem.SelectedItems[0];
            }
        }

        /// <summary>
        /// Positions and sizes are hard-coded for each case. A single occurrence shows the matching
        /// grid and all three options. Several occurrences show the main-occurrence grid instead
        /// and hide the matching option, so only the first two options can be chosen.
        /// </summary>
        private void SetupControls()
        {
            UpdateControlState();

            if (OccurrenceSelection.Count == 1)
            {
                Size = new Size(475, 360);

                mMainOccurrencePromptLabel.Visible = false;
                mMatchingOccurrencesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;


                mNewIncidentRadioItem.Location = new Point(15, 34);
                // With one occurrence these controls are anchored to the top, because the matching
                // grid below them takes up the height when the dialog is resized.
                mIncidentSearchEdit.Anchor = mOrLabel.Anchor = mSpecifyExistingRadio.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                mNewIncidentRadioItem.Text = Strings.SManageSingleOccurrenceNewIncident;

                mSpecifyExistingRadio.Location = new Point(15, 57);
                mSelectMatchingRadio.Location = new Point(15, 80);
                mIncidentSearchEdit.Location = new Point(182, 57);
                mOrLabel.Location = new Point(425, 57);

                mSelectMatchingRadio.Visible = true;
                mIncidentSearchEdit.Visible = true;
                mOrLabel.Visible = true;
                mOccurrenceSelectionGrid.Visible = false;
                mMatchingOccurrencesGrid.Visible = true;
                mMatchingOccurrencesGrid.Location = new Point(12, 103);

                mSpecifyExistingRadio.Text = Strings.SManageSingleOccurrenceSpecifyExistingText;

                mMatchingFieldsLabel.Location = new Point(15, 260);
                mMatchingFieldsLabel.Visible = true;
                mMatchingFieldsLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;

            }
            else
            {
                Size = new Size(475, 300);

                mMainOccurrencePromptLabel.Visible = true;

                mOccurrenceSelectionGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                // With several occurrences the selection grid stretches, so these controls are
                // anchored to the bottom and stay below it.
                mIncidentSearchEdit.Anchor = mOrLabel.Anchor = mSpecifyExistingRadio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                mMatchingFieldsLabel.Visible = false;

                mNewIncidentRadioItem.Text = Strings.SManageMultipleOccurrencesCreateNewText;

                mMatchingOccurrencesGrid.Visible = false;
                mSelectMatchingRadio.Visible = false;
                mMatchingOccurrencesGrid.Anchor = AnchorStyles.None;
                mOrLabel.Visible = false;

                mOccurrenceSelectionGrid.Location = new Point(15, 75);
                mOccurrenceSelectionGrid.Visible = true;

                mSpecifyExistingRadio.Text = Strings.SManageMultipleOccurrencesSpecifyExistingText;

                // Placed one pixel above the radio button's Y so that the editor lines up with the
                // radio text.
                mIncidentSearchEdit.Location = new Point(200, mSpecifyExistingRadio.Location.Y - 1);
            }
        }

	    /// <summary>
	    /// Enables the controls for the option in ResultType and greys out the disabled grids by
	    /// setting their row and empty backgrounds; Appearance.Reset restores them. When no radio
	    /// is checked (-1), no case matches and only the clearing at the end runs.
	    /// </summary>
	    private void UpdateControlState()
	    {
	        switch (ResultType)
	        {
	            case 0:
	                mIncidentSearchEdit.Enabled = false;
	                mMatchingOccurrencesGrid.Enabled = false;
	                mOccurrenceSelectionGrid.Enabled = true;
	                mOkButton.Enabled = true;
	                mOccurrenceGridView.Appearance.Reset();
	                mMatchingOccurrencesGridView.Appearance.Row.BackColor = Color.LightGray;
	                mMatchingOccurrencesGridView.Appearance.Empty.BackColor = Color.LightGray;
	                break;
	            case 1:
	                mIncidentSearchEdit.Enabled = true;
	                mMatchingOccurrencesGrid.Enabled = false;
	                // In this option the main-occurrence grid is disabled, and with its selection
	                // cleared below, MainOccurrenceID returns -1.
	                mOccurrenceSelectionGrid.Enabled = false;
	                mOkButton.Enabled = true;
	                mOccurrenceGridView.Appearance.Row.BackColor = Color.LightGray;
	                mOccurrenceGridView.Appearance.Empty.BackColor = Color.LightGray;
	                mMatchingOccurrencesGridView.Appearance.Row.BackColor = Color.LightGray;
	                mMatchingOccurrencesGridView.Appearance.Empty.BackColor = Color.LightGray;
	                break;
	            case 2:
	                mIncidentSearchEdit.Enabled = false;
	                mMatchingOccurrencesGrid.Enabled = true;
	                mOccurrenceSelectionGrid.Enabled = true;
	                mMatchingOccurrencesGridView.Appearance.Reset();
	                mOccurrenceGridView.Appearance.Reset();
                    // Choosing a matching occurrence is allowed only after a fetch has finished
                    // and returned rows.
                    mOkButton.Enabled = !mSearching && mHasResults;
	                break;
	        }
	        // Clearing both selections on every change means that switching options drops any
	        // picked row, so TargetIncidentID and MainOccurrenceID return -1 until the user picks
	        // again.
	        mMatchingOccurrencesGridView.ClearSelection();
	        mMatchingOccurrencesGrid.Refresh();
	        mOccurrenceGridView.ClearSelection();
	        mOccurrenceSelectionGrid.Refresh();
	    }

        /// <summary>
        /// The check on "Order" matches the caption given to mSortOrder in InitializeComponent.
        /// Group values "0", "1" and "2" get resource headers; any other value keeps the grid's
        /// default text.
        /// </summary>
        void mMatchingOccurrencesGridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info.Column.Caption == "Order")
            {
                if(info.GroupValueText == "0")
                {
                    info.GroupText = Strings.SMatchingIncidentsGroupHeaderExact;
                }
                if (info.GroupValueText == "1")
                {
                    info.GroupText = Strings.SMatchingIncidentsGroupHeader1Day;
                }
                if (info.GroupValueText == "2")
                {
                    info.GroupText = Strings.SMatchingIncidentsGroupHeader2Day;
                }
            }
        }

        /// <summary>
        /// Handles only the Number field: both values are turned into strings and compared with
        /// NumericStringComparer. For any other column e.Handled stays false, and the grid sorts
        /// that column as usual.
        /// </summary>
        void mIncidentResultsGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case "Number":
                    e.Handled = true;
                    string s1 = e.Value1.ToString();
                    string s2 = e.Value2.ToString();
                    e.Result = OblaVo.Utilities.NumericStringComparer.Compare(s1, s2);
                    break;
            }
        }

        static void mIncidentResultsGridView_CustomDrawEmptyForeground
            (object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            Font font = new Font("Tahoma", 8, FontStyle.Regular);
            // The text starts 50 pixels left of the horizontal centre and one third of the way
            // down. For bounds 452 by 142 at the origin, this is x 176 and y 47.
            Rectangle rect = new Rectangle(e.Bounds.Left + (e.Bounds.Width/2 - 50), e.Bounds.Top + e.Bounds.Height/3,
                e.Bounds.Width - 5, e.Bounds.Height - 5);
            e.Graphics.DrawString(mGridLabel, font, Brushes.Black, rect);
        }

        /// <summary>
        /// Checks the choice only when the dialog closes with OK. Options 1 and 2 need a target
        /// incident, so closing is cancelled and an error is shown beside the matching control.
        /// When no option is chosen (-1), closing is cancelled but no error is set.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Clears earlier errors so that only the current check's error is shown.
                mErrorProvider.Clear();
                if (TargetIncidentID < 0 && ResultType != 0)
                {
                    e.Cancel = true;
					switch(ResultType)
					{
						case 1:
	                        mErrorProvider.SetError(mIncidentSearchEdit, 
                                Strings.SAcceptOccurenceIncidentNotSpecifiedError);
							break;
						case 2:
	                        mErrorProvider.SetError(mMatchingOccurrencesGrid, 
                                Strings.SAcceptOccurenceMatchingIncidentNotSpecifiedError);
							break;
					}
                }	            
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Wired to all three radio buttons. CheckedChanged fires for both the radio that is
        /// cleared and the radio that is checked, so this handler runs twice for each switch.
        /// </summary>
        private void mNewIncidentRadioItem_CheckedChanged(object sender, EventArgs e)
		{
            mErrorProvider.Clear();
		    UpdateControlState();
		}


        #region Properties

        /// <summary>
        /// The setter binds the grid and then clears its selection, so no main occurrence is
        /// selected until the user picks one.
        /// </summary>
        private BusinessObjectSelection OccurrenceSelection
        {
            get
            {
                return mOccurrenceSelection;
            }
            set
            {
                mOccurrenceSelection = value;
                mOccurrenceSelectionGrid.DataSource = mOccurrenceSelection;
                mOccurrenceGridView.ClearSelection();
            }
        }

        /// <summary>
        /// Returns -1 when no incident can be found: no search value in option 1, or not exactly
        /// one selected data row in option 2. A group row has a negative handle and is rejected by
        /// the second test.
        /// </summary>
        public int TargetIncidentID
        {
            get
            {
                if (mSpecifyExistingRadio.Checked)
                {
                    if (mIncidentSearchEdit.EditValue != null)
                    {
                        return ((SelectedItem)mIncidentSearchEdit.EditValue).ItemId;
                    }
                }
                else if (mSelectMatchingRadio.Checked)
                {
                    int[] selectedRows = mMatchingOccurrencesGridView.GetSelectedRows();
                    if(selectedRows.Length == 1 && selectedRows[0] >= 0)
                    {
                        return ((OccurrenceProxy)mMatchingOccurrencesGridView.GetRow(selectedRows[0])).Occurrence.IncidentID;
                    }
                }
                return -1;
            }
        }

	    /// <summary>
	    /// Maps the checked radio button to 0 (new incident), 1 (existing incident) or 2 (matching
	    /// occurrence), and to -1 when none is checked.
	    /// </summary>
	    public int ResultType
	    {
	        get
	        {
	            if (mNewIncidentRadioItem.Checked)
	            {
	                return 0;
	            }
	            if (mSpecifyExistingRadio.Checked)
	            {
	                return 1;
	            }
	            if (mSelectMatchingRadio.Checked)
	            {
	                return 2;
	            }
                return -1;
	        }
	    }

        /// <summary>
        /// Returns the ID of the single selected occurrence in the selection grid, or -1 when
        /// nothing is selected or the row is not an Occurrence.
        /// </summary>
        public int MainOccurrenceID
        {
            get
            {
                int[] selectedRows = mOccurrenceGridView.GetSelectedRows();
                
                if (selectedRows.Length == 1)
                {
                    Occurrence occurrence = mOccurrenceGridView.GetRow(selectedRows[0]) as Occurrence;
                    if (occurrence != null)
                    {
                        return occurrence.ID;
                    }
                }
                return -1;
            }
        }

	    #endregion
    
        /// <summary>
        /// Matches only on fields of the first selected occurrence that have an entry in the
        /// matching UI element lookup list; the filtered list is kept for labelling the result.
        /// </summary>
        private void BeginFetchMatchingIncidents()
        {
            //We're going to workout which fields match and
            //only display them in the grid

            mMatchingUIElements = MatchingUIElementLookupList.GetMatchingUIElementLookupList();
            DataFieldList list = new DataFieldList();
            Occurrence occurrence = OccurrenceSelection[0] as Occurrence;
            if(occurrence != null)
            {
                foreach (BaseDataField field in occurrence.DataFieldList)
                {
                    if(mMatchingUIElements.ItemByElementName(field.Name) != null)
                    {
                        list.Add(field);
                    }
                }
            }
            mDataFieldList = list;

            Conjunction matchCondition = GetOccurrenceMatchCondition(occurrence, list);
            BeginFetchOccurrencesList(matchCondition);  
        }
        
        /// <summary>
        /// Marks a search in progress and queues GetOccurrencesList with the condition as its
        /// single argument of type Condition. The agent's Guid makes the result return through
        /// mMatchingOccurrenceFetchAgent.WorkCompleted.
        /// </summary>
        private void BeginFetchOccurrencesList(Condition theCondition)
        {
            mSearching = true;
            mGridLabel = "Searching...";

            WorkManager.Instance.
            DoBackgroundWorkQueued(RequestPriority.Normal,
            new WorkMethodProxyContext("Bacchus.BusinessObjects.Occurrences",
                "OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrencesList",
                "GetOccurrencesList", true),
            mMatchingOccurrenceFetchAgent.Guid,
            //user state
            new ServiceAgentContext("WorkCompletedCallback"),
            new Type[] { typeof(Condition) },
            new object[] { theCondition });
        }
            
        /// <summary>
        /// Wraps each returned occurrence in a proxy relative to the main occurrence's reported
        /// time, falling back to now when element 0 is not an Occurrence, and binds the proxies to
        /// the matching grid.
        /// </summary>
        private void EndFetchOccurrencesList(OccurrencesList occurrenceList)
        {
            mSearching = false;
            OccurrenceProxyList proxyList = new OccurrenceProxyList(Windows.Occurrences.Views.OccurrencePropertyHelper.GetAllProperties());
            Occurrence mainOcc = OccurrenceSelection[0] as Occurrence;
            DateTime eventTime;
            if (mainOcc != null)
            {
                eventTime = mainOcc.ReportedDateTime;
            }
            else
            {
                eventTime = DateTime.Now;
            }
            foreach (Occurrence o in occurrenceList)
            {
                proxyList.Add(new OccurrenceProxy(o, eventTime));
            }
            mMatchingOccurrencesGrid.DataSource = proxyList;
            mMatchingOccurrencesGridView.ClearSelection();

            if (occurrenceList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();
                
                int i = 0;
                sb.Append(Strings.SAcceptOccurrenceDialogMatchedOnEventDate);
                sb2.Append(Strings.SAcceptOccurrenceDialogMatchedOnEventDate);
                // The tooltip lists every matched field, but the label and the extra columns stop
                // at ten. For example, 12 fields give a 12-name tooltip, a 10-name label and
                // columns at VisibleIndex 4 to 13.
                foreach (BaseDataField field in mDataFieldList)
                {
                    ROSummaryUIElement element = mMatchingUIElements.ItemByElementName(field.Name);
                    sb.Append(", " + element.FieldName);
                    if (i < 10)
                    {
                        sb2.Append(", " + element.FieldName);
                        mMatchingOccurrencesGridView.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn
                            {FieldName = element.ElementName, Caption = element.FieldName, Visible = true, VisibleIndex = 4 + i});
                    }
                    ++i;
                }
                toolTip1.SetToolTip(mMatchingFieldsLabel, sb.ToString());
                toolTip1.SetToolTip(mMatchingOccurrencesGrid, sb.ToString());
                mMatchingFieldsLabel.Text = sb2.ToString();
                mMatchingFieldsLabel.Visible = true;
                mHasResults = true;
            }
            else
            {
                toolTip1.SetToolTip(mMatchingOccurrencesGrid, "");
                toolTip1.SetToolTip(mMatchingFieldsLabel, "");
                mMatchingFieldsLabel.Visible = false;
            }
            // Changed whatever the result, so an empty grid now shows the no-matches text instead
            // of the searching text.
            mGridLabel = Strings.SAcceptOccurrenceDialogNoMatchesFound;
            mOkButton.Enabled = mHasResults;
            if (mSelectMatchingRadio.Checked) mOkButton.Enabled = true;
            // Applied last, so the per-option rules, including OK in option 2, override the OK
            // state set just above.
            UpdateControlState();
        }

        /// <summary>
        /// Builds an AND of: IsMain equal to 1; equality on every matched field that has a
        /// non-empty value, except list references whose value is "-1"; a reported date within two
        /// days; and an incident StatusID other than 2.
        /// </summary>
        private Conjunction GetOccurrenceMatchCondition(Occurrence occurrence, DataFieldList fieldList)
        {
            Conjunction conjunction = new Conjunction();
            conjunction.Add("Occurrence.IsMain", Operator.Equal, 1);

            if (fieldList.Count > 0)
            {
                foreach (BaseDataField field in fieldList)
                {
                    if (field.Value != null && !string.IsNullOrEmpty(field.Value.ToString()))
                    {
                        if (field.DataType == "list-reference" && field.Value.ToString() == "-1") continue;
                        if (field.DataType == "list-reference")
                        {
                            conjunction.Add(string.Format("Occurrence.{0}", field.Name), Operator.Equal, field.Value);
                        }
                        else
                        {
                            conjunction.Add(string.Format("Occurrence.{0}", field.Name), Operator.Equal, field.Value);
                        }
                    }
                }
            }

            // The range is built from midnight of the reported date. For a report at 15:30 on the
            // 10th, it runs from 00:00 on the 8th to 00:00 on the 12th.
            conjunction.Add("Occurrence.ReportedDate", Operator.Between,
                occurrence.ReportedDateTime.Date.AddDays(-2),
                occurrence.ReportedDateTime.Date.AddDays(2));
            conjunction.Add("Occurrence.IncidentID.StatusID", Operator.NotEqual, 2);
            return conjunction;

        }

        /// <summary>
        /// Results of any other type are ignored, so mSearching stays true and OK stays disabled in
        /// option 2.
        /// </summary>
        private void mMatchingOccurrenceFetchAgent_WorkCompleted(object sender, WorkResultArgs args)
        {
            if (args.Result is OccurrencesList)
            {
                EndFetchOccurrencesList(args.Result as OccurrencesList);
            }
        }

        /// <summary>
        /// Matching occurrences are fetched only for a single selection, the only case in which the
        /// matching grid is shown.
        /// </summary>
        private void AcceptOccurrenceDialog_Load(object sender, EventArgs e)
        {
            if (OccurrenceSelection.Count == 1)
            {
                BeginFetchMatchingIncidents();
            }
        }

        private void AcceptOccurrenceDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Occurrences module/ACCEPTREJECTOCCURRENCES.htm");
        }

        /// <summary>
        /// Detaches the handler and removes the agent from the shared registry so that a late
        /// result does not reach this form.
        /// </summary>
        private void AcceptOccurrenceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            mMatchingOccurrenceFetchAgent.WorkCompleted -=
                new WorkCompletedHandler(mMatchingOccurrenceFetchAgent_WorkCompleted);
            WorkManager.Instance.MyServiceAgentRegistry.Remove(mMatchingOccurrenceFetchAgent.Guid);
        }
        
        #region Designer
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the tooltip and the customisers created in
            // InitializeComponent.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            mMatchingOccurrencesGrid = new DevExpress.XtraGrid.GridControl();
            mMatchingOccurrencesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            mNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mEventDate = new DevExpress.XtraGrid.Columns.GridColumn();
            mSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            mIncidentSearchEdit = new OblaVo.XtraControls.SearchEdit();
            mOrLabel = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            mNewIncidentRadioItem = new System.Windows.Forms.RadioButton();
            mSpecifyExistingRadio = new System.Windows.Forms.RadioButton();
            mSelectMatchingRadio = new System.Windows.Forms.RadioButton();
            mOccurrenceGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            mOccurrenceNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mOccurrenceTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mOccurrenceTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            mOccurrenceSelectionGrid = new DevExpress.XtraGrid.GridControl();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(components);
            mMatchingFieldsLabel = new DevExpress.XtraEditors.LabelControl();
            mMainOccurrencePromptLabel = new DevExpress.XtraEditors.LabelControl();
            devExpressGridColumnLabelCustomiser1 = new Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMatchingOccurrencesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMatchingOccurrencesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentSearchEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrenceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrenceSelectionGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);
            this.mTextTokenCustomiser.SetTokenFormat(this.mOkButton, null);
            this.mTextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 584);
            this.mButtonPanel.Size = new System.Drawing.Size(476, 47);
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mMatchingOccurrencesGrid
            // 
            this.mMatchingOccurrencesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mMatchingOccurrencesGrid.Location = new System.Drawing.Point(15, 269);
            this.mMatchingOccurrencesGrid.MainView = this.mMatchingOccurrencesGridView;
            this.mMatchingOccurrencesGrid.Name = "mMatchingOccurrencesGrid";
            this.mMatchingOccurrencesGrid.Size = new System.Drawing.Size(452, 142);
            this.mMatchingOccurrencesGrid.TabIndex = 4;
            this.mTextTokenCustomiser.SetTokenFormat(this.mMatchingOccurrencesGrid, null);
            this.mMatchingOccurrencesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mMatchingOccurrencesGridView});
            this.mMatchingOccurrencesGrid.Visible = false;
            // 
            // mMatchingOccurrencesGridView
            // 
            this.mMatchingOccurrencesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mNumberColumn,
            this.mTypeColumn,
            this.mTitleColumn,
            this.mEventDate,
            this.mSortOrder});
            this.mMatchingOccurrencesGridView.GridControl = this.mMatchingOccurrencesGrid;
            this.mMatchingOccurrencesGridView.Name = "mMatchingOccurrencesGridView";
            this.mMatchingOccurrencesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.mMatchingOccurrencesGridView.OptionsBehavior.Editable = false;
            this.mMatchingOccurrencesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.mMatchingOccurrencesGridView.OptionsCustomization.AllowColumnResizing = false;
            this.mMatchingOccurrencesGridView.OptionsCustomization.AllowFilter = false;
            this.mMatchingOccurrencesGridView.OptionsCustomization.AllowGroup = false;
            this.mMatchingOccurrencesGridView.OptionsMenu.EnableColumnMenu = false;
            this.mMatchingOccurrencesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.mMatchingOccurrencesGridView.OptionsView.ShowGroupPanel = false;
            this.mMatchingOccurrencesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mMatchingOccurrencesGridView.OptionsView.ShowIndicator = false;
            this.mMatchingOccurrencesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mNumberColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mNumberColumn
            // 
            this.mNumberColumn.Caption = "Number";
            this.mNumberColumn.FieldName = "Number";
            this.mNumberColumn.Name = "mNumberColumn";
            this.devExpressGridColumnLabelCustomiser1.SetObjectPath(this.mNumberColumn, "Occurrence.Number");
            this.mNumberColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.mNumberColumn.Visible = true;
            this.mNumberColumn.VisibleIndex = 0;
            this.mNumberColumn.Width = 71;
            // 
            // mTypeColumn
            // 
            this.mTypeColumn.Caption = "Type";
            this.mTypeColumn.FieldName = "ReportTypeName";
            this.mTypeColumn.Name = "mTypeColumn";
            this.devExpressGridColumnLabelCustomiser1.SetObjectPath(this.mTypeColumn, "Occurrence.Type");
            this.mTypeColumn.Visible = true;
            this.mTypeColumn.VisibleIndex = 1;
            this.mTypeColumn.Width = 82;
            // 
            // mTitleColumn
            // 
            this.mTitleColumn.Caption = "Title";
            this.mTitleColumn.FieldName = "Title";
            this.mTitleColumn.Name = "mTitleColumn";
            this.devExpressGridColumnLabelCustomiser1.SetObjectPath(this.mTitleColumn, "Occurrence.Title");
            this.mTitleColumn.Visible = true;
            this.mTitleColumn.VisibleIndex = 2;
            this.mTitleColumn.Width = 259;
            // 
            // mEventDate
            // 
            this.mEventDate.Caption = "Event Date";
            this.mEventDate.FieldName = "ReportedDateTime";
            this.mEventDate.Name = "mEventDate";
            this.mEventDate.Visible = true;
            this.mEventDate.VisibleIndex = 3;
            // 
            // mSortOrder
            // 
            this.mSortOrder.Caption = "Order";
            this.mSortOrder.FieldName = "GridSortOrder";
            this.mSortOrder.Name = "mSortOrder";
            this.mSortOrder.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.mSortOrder.Visible = true;
            this.mSortOrder.VisibleIndex = 4;
            // 
            // mIncidentSearchEdit
            // 
            this.mIncidentSearchEdit.Location = new System.Drawing.Point(182, 157);
            this.mIncidentSearchEdit.Name = "mIncidentSearchEdit";
            this.mIncidentSearchEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mIncidentSearchEdit.Size = new System.Drawing.Size(227, 20);
            this.mIncidentSearchEdit.TabIndex = 9;
            this.mTextTokenCustomiser.SetTokenFormat(this.mIncidentSearchEdit, null);
            // 
            // mOrLabel
            // 
            this.mOrLabel.AutoSize = true;
            this.mOrLabel.Location = new System.Drawing.Point(415, 162);
            this.mOrLabel.Name = "mOrLabel";
            this.mOrLabel.Size = new System.Drawing.Size(17, 13);
            this.mOrLabel.TabIndex = 10;
            this.mOrLabel.Text = "or";
            this.mTextTokenCustomiser.SetTokenFormat(this.mOrLabel, null);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(219, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "How should the Occurrence(s) be managed?";
            this.mTextTokenCustomiser.SetTokenFormat(this.label2, "How should the {Occurrences} be managed?");
            // 
            // mNewIncidentRadioItem
            // 
            this.mNewIncidentRadioItem.AutoSize = true;
            this.mNewIncidentRadioItem.Checked = true;
            this.mNewIncidentRadioItem.Location = new System.Drawing.Point(15, 34);
            this.mNewIncidentRadioItem.Name = "mNewIncidentRadioItem";
            this.mNewIncidentRadioItem.Size = new System.Drawing.Size(111, 17);
            this.mNewIncidentRadioItem.TabIndex = 13;
            this.mNewIncidentRadioItem.TabStop = true;
            this.mNewIncidentRadioItem.Text = "As a new Incident";
            this.mTextTokenCustomiser.SetTokenFormat(this.mNewIncidentRadioItem, "As a new {OccurrenceIncident}");
            this.mNewIncidentRadioItem.UseVisualStyleBackColor = true;
            this.mNewIncidentRadioItem.CheckedChanged += new System.EventHandler(this.mNewIncidentRadioItem_CheckedChanged);
            // 
            // mSpecifyExistingRadio
            // 
            this.mSpecifyExistingRadio.AutoSize = true;
            this.mSpecifyExistingRadio.Location = new System.Drawing.Point(15, 158);
            this.mSpecifyExistingRadio.Name = "mSpecifyExistingRadio";
            this.mSpecifyExistingRadio.Size = new System.Drawing.Size(155, 17);
            this.mSpecifyExistingRadio.TabIndex = 14;
            this.mSpecifyExistingRadio.Text = "Under an existing Incident:";
            this.mTextTokenCustomiser.SetTokenFormat(this.mSpecifyExistingRadio, "Under an existing {OccurrenceIncident}:");
            this.mSpecifyExistingRadio.UseVisualStyleBackColor = true;
            this.mSpecifyExistingRadio.CheckedChanged += new System.EventHandler(this.mNewIncidentRadioItem_CheckedChanged);
            // 
            // mSelectMatchingRadio
            // 
            this.mSelectMatchingRadio.AutoSize = true;
            this.mSelectMatchingRadio.Location = new System.Drawing.Point(15, 220);
            this.mSelectMatchingRadio.Name = "mSelectMatchingRadio";
            this.mSelectMatchingRadio.Size = new System.Drawing.Size(274, 17);
            this.mSelectMatchingRadio.TabIndex = 15;
            this.mSelectMatchingRadio.Text = "Under the same Incident as a matching Occurrence:";
            this.mTextTokenCustomiser.SetTokenFormat(this.mSelectMatchingRadio, "Under the same {OccurrenceIncident} as a matching {Occurrence}:");
            this.mSelectMatchingRadio.UseVisualStyleBackColor = true;
            this.mSelectMatchingRadio.Visible = false;
            this.mSelectMatchingRadio.CheckedChanged += new System.EventHandler(this.mNewIncidentRadioItem_CheckedChanged);
            // 
            // mOccurrenceGridView
            // 
            this.mOccurrenceGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mOccurrenceNumberColumn,
            this.mOccurrenceTypeColumn,
            this.mOccurrenceTitleColumn});
            this.mOccurrenceGridView.GridControl = this.mOccurrenceSelectionGrid;
            this.mOccurrenceGridView.Name = "mOccurrenceGridView";
            this.mOccurrenceGridView.OptionsMenu.EnableColumnMenu = false;
            this.mOccurrenceGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.mOccurrenceGridView.OptionsView.ShowGroupPanel = false;
            this.mOccurrenceGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mOccurrenceNumberColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mOccurrenceNumberColumn
            // 
            this.mOccurrenceNumberColumn.Caption = "Number";
            this.mOccurrenceNumberColumn.FieldName = "Number";
            this.mOccurrenceNumberColumn.Name = "mOccurrenceNumberColumn";
            this.devExpressGridColumnLabelCustomiser1.SetObjectPath(this.mOccurrenceNumberColumn, "Occurrence.Number");
            this.mOccurrenceNumberColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.mOccurrenceNumberColumn.Visible = true;
            this.mOccurrenceNumberColumn.VisibleIndex = 0;
            // 
            // mOccurrenceTypeColumn
            // 
            this.mOccurrenceTypeColumn.Caption = "Type";
            this.mOccurrenceTypeColumn.FieldName = "ReportTypeName";
            this.mOccurrenceTypeColumn.Name = "mOccurrenceTypeColumn";
            this.devExpressGridColumnLabelCustomiser1.SetObjectPath(this.mOccurrenceTypeColumn, "Occurrence.Type");
            this.mOccurrenceTypeColumn.Visible = true;
            this.mOccurrenceTypeColumn.VisibleIndex = 1;
            // 
            // mOccurrenceTitleColumn
            // 
            this.mOccurrenceTitleColumn.Caption = "Title";
            this.mOccurrenceTitleColumn.FieldName = "Title";
            this.mOccurrenceTitleColumn.Name = "mOccurrenceTitleColumn";
            this.devExpressGridColumnLabelCustomiser1.SetObjectPath(this.mOccurrenceTitleColumn, "Occurrence.Title");
            this.mOccurrenceTitleColumn.Visible = true;
            this.mOccurrenceTitleColumn.VisibleIndex = 2;
            // 
            // mOccurrenceSelectionGrid
            // 
            this.mOccurrenceSelectionGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mOccurrenceSelectionGrid.Location = new System.Drawing.Point(15, 76);
            this.mOccurrenceSelectionGrid.MainView = this.mOccurrenceGridView;
            this.mOccurrenceSelectionGrid.Name = "mOccurrenceSelectionGrid";
            this.mOccurrenceSelectionGrid.Size = new System.Drawing.Size(449, 75);
            this.mOccurrenceSelectionGrid.TabIndex = 3;
            this.mTextTokenCustomiser.SetTokenFormat(this.mOccurrenceSelectionGrid, null);
            this.mOccurrenceSelectionGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mOccurrenceGridView});
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // mMatchingFieldsLabel
            // 
            this.mMatchingFieldsLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.mMatchingFieldsLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.mMatchingFieldsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mMatchingFieldsLabel.Location = new System.Drawing.Point(15, 417);
            this.mMatchingFieldsLabel.Name = "mMatchingFieldsLabel";
            this.mMatchingFieldsLabel.Size = new System.Drawing.Size(452, 40);
            this.mMatchingFieldsLabel.TabIndex = 16;
            this.mMatchingFieldsLabel.Text = "Matching on:";
            this.mTextTokenCustomiser.SetTokenFormat(this.mMatchingFieldsLabel, null);
            // 
            // mMainOccurrencePromptLabel
            // 
            this.mMainOccurrencePromptLabel.Location = new System.Drawing.Point(33, 57);
            this.mMainOccurrencePromptLabel.Name = "mMainOccurrencePromptLabel";
            this.mMainOccurrencePromptLabel.Size = new System.Drawing.Size(170, 13);
            this.mMainOccurrencePromptLabel.TabIndex = 17;
            this.mMainOccurrencePromptLabel.Text = "Please specify the Main Occurrence";
            this.mTextTokenCustomiser.SetTokenFormat(this.mMainOccurrencePromptLabel, null);
            // 
            // devExpressGridColumnLabelCustomiser1
            // 
            this.devExpressGridColumnLabelCustomiser1.CustomisationData = null;
            // 
            // AcceptOccurrenceDialog
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(476, 631);
            this.Controls.Add(this.mSelectMatchingRadio);
            this.Controls.Add(this.mMatchingFieldsLabel);
            this.Controls.Add(this.mSpecifyExistingRadio);
            this.Controls.Add(this.mMainOccurrencePromptLabel);
            this.Controls.Add(this.mNewIncidentRadioItem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mOrLabel);
            this.Controls.Add(this.mIncidentSearchEdit);
            this.Controls.Add(this.mMatchingOccurrencesGrid);
            this.Controls.Add(this.mOccurrenceSelectionGrid);
            this.HelpButton = true;
            this.Name = "AcceptOccurrenceDialog";
            this.Text = "Manage {Occurrence}";
            this.mTextTokenCustomiser.SetTokenFormat(this, null);
            this.FormClosing += new FormClosingEventHandler(AcceptOccurrenceDialog_FormClosing);
            this.Load += new EventHandler(AcceptOccurrenceDialog_Load);
            this.HelpRequested += new HelpEventHandler(AcceptOccurrenceDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mOccurrenceSelectionGrid, 0);
            this.Controls.SetChildIndex(this.mMatchingOccurrencesGrid, 0);
            this.Controls.SetChildIndex(this.mIncidentSearchEdit, 0);
            this.Controls.SetChildIndex(this.mOrLabel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mNewIncidentRadioItem, 0);
            this.Controls.SetChildIndex(this.mMainOccurrencePromptLabel, 0);
            this.Controls.SetChildIndex(this.mSpecifyExistingRadio, 0);
            this.Controls.SetChildIndex(this.mMatchingFieldsLabel, 0);
            this.Controls.SetChildIndex(this.mSelectMatchingRadio, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMatchingOccurrencesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMatchingOccurrencesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentSearchEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrenceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrenceSelectionGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
