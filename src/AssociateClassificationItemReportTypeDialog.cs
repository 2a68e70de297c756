/*
 * Lets the user tick report types against the top-level classification items of one list type.
 * Setting ListType loads the cached report type lookup into the checked list and starts a
 * background fetch of items whose ParentID is null. The completion handler binds the fetched list
 * to the grid and keeps a cloned working copy that receives all edits. Selecting grid rows
 * refreshes the check states from that copy, and ticking a report type adds it to, or removes it
 * from, the clone of each selected item. Apply and OK save the clones in turn, and the mUpdating
 * flag stops check events raised by the dialog itself from being treated as edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Concurrency;
using OblaVo.Bacchus.Common.Windows.Controls;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Filters.Conditions;
using Alsavia.Threading;
using Alsavia.Threading.ServiceAgentManagement;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Window for associating Report Types with Classification Items.
	/// </summary>
	public class AssociateClassificationItemReportTypeDialog : BaseDialog
	{
        #region Constants
        
        /// <summary>
        /// These three strings name the assembly, type and method that FetchClassifications passes
        /// to WorkManager. They are resolved by name, so renaming ClassificationItemsList or
        /// GetClassificationItemsList will not cause a compile error but will stop the fetch from
        /// finding its target.
        /// </summary>
        private const string CAssemblyName = "Bacchus.BusinessObjects.Occurrences";
        private const string CListTypeName = "OblaVo.Bacchus.BusinessObjects.Occurrences.Classification.ClassificationItemsList";
        private const string CFetchMethodName = "GetClassificationItemsList";

        #endregion
        #region DevX Controls
	    
        private DevExpress.XtraGrid.GridControl mClassificationItemsGrid;
	    private DevExpress.XtraGrid.Views.Grid.GridView mClassificationItemsView;
        private DevExpress.XtraEditors.CheckedListBoxControl mReportTypesListControl;

        #endregion
        #region Private Declarations

        /// <summary>
        /// Holds the grid's current selection as filled by XtraGridUtils.TransferViewToSelection.
        /// These are the fetched originals, not the clones, so every use maps them to clones by ID.
        /// </summary>
        private readonly BusinessObjectSelection mClassificationSelection = new BusinessObjectSelection();
        /// <summary>
        /// The agent's Guid is what the background fetch reports back to, and its WorkCompleted
        /// event delivers the result to ClassificationFetchComplete. Dispose removes it from the
        /// registry again.
        /// </summary>
        private GenericUIWorkResponseAgent mClassificationAgent;

        private ReportTypeLookupList mReportTypes;
        /// <summary>
        /// The list bound to the grid. Edits never touch it; they go to the clones in
        /// mEditableClassifications, which are also what gets saved.
        /// </summary>
        private ClassificationItemsList mClassificationItems;
        private ClassificationListType mListType;
        private ClassificationItemsList mEditableClassifications;
        /// <summary>
        /// Set while the dialog changes check states itself or saves, so the ItemCheck handler
        /// ignores those changes instead of applying them to the selected items.
        /// </summary>
        private bool mUpdating;
        private readonly BusinessObjectSaveHelper mSaveHelper;
        private System.ComponentModel.IContainer components;
        private FlickerReducedTableLayoutPanel mLayoutPanel;
        private System.Windows.Forms.Label mInformationLabel;
        private GridColumn mFriendlyNameColumn;
        private GridColumn mCodeColumn;
        private GridColumn mSortOrderColumn;
        private GridColumn mNameColumn;
        private TokenCustomiser mTextTokenCustomiser;

        #endregion
        #region Construction

        /// <summary>
        /// CTOR.
        /// </summary>
        public AssociateClassificationItemReportTypeDialog()
        {
            InitializeComponent();

            Icon = OccurrenceModuleResources.ModuleIcon;

            SimpleXtraGridController.SetupGrid(mClassificationItemsGrid);
            // Users cannot sort by clicking column headers; the only sort is the one SetGridSort
            // derives from the list type.
            mClassificationItemsView.OptionsCustomization.AllowSort = false;
            // Each report type in the checked list is shown by its Name property.
            mReportTypesListControl.DisplayMember = "Name";

            ShowApplyButton();
            mSaveHelper = new BusinessObjectSaveHelper();
            mSaveHelper.SaveFailure += mSaveHelper_SaveFailure;
            mSaveHelper.ConcurrencyErrorDetected += mSaveHelper_ConcurrencyErrorDetected;

            // Registered with the WorkManager's agent registry so the fetch started in
            // FetchClassifications can route its result back through WorkCompleted.
            mClassificationAgent = new GenericUIWorkResponseAgent(WorkManager.Instance.MyServiceAgentRegistry);
            mClassificationAgent.WorkCompleted += ClassificationFetchComplete;
            mTextTokenCustomiser.ProcessControls();
        } 
	    
	    #endregion
        #region Public Methods

        /// <summary>
        /// Opens the Report Type Associator.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <param name="listType">Listype to associate.</param>
        public static void AssociateReportTypes(IWin32Window parent, ClassificationListType listType)
        {
            // The using block disposes the dialog once the modal call returns, and Dispose
            // detaches and unregisters the fetch agent.
            using (AssociateClassificationItemReportTypeDialog dlg = new AssociateClassificationItemReportTypeDialog())
            {
                // Setting ListType before showing starts loading. The fetch runs in the
                // background, so the dialog can open before the grid has rows.
                dlg.ListType = listType;
                dlg.ShowDialog(parent);
            }
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the classification list type whose items are associated.
        /// </summary>
        public ClassificationListType ListType
        {
            get { return mListType; }
            set
            {
                mListType = value;
                // A non-null value binds the report types, starts the item fetch and applies the
                // sort. A null value clears both data sources and leaves the cached lists as they
                // were.
                if (mListType != null)
                {
                    BindLists();
                    SetGridSort();
                    return;
                }
                UnbindLists();
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Unbinds the checked lists.
        /// </summary>
        private void UnbindLists()
        {
            mClassificationItemsGrid.DataSource = null;
            mReportTypesListControl.DataSource = null;
        }

        /// <summary>
        /// Binds the check and classification items list.
        /// </summary>
        private void BindLists()
        {
            // The cast assumes the cache entry named ReportType is a ReportTypeLookupList; any
            // other type throws InvalidCastException here.
            mReportTypes = (ReportTypeLookupList)LookupListCache.Instance.GetList("ReportType");
            mReportTypesListControl.DataSource = mReportTypes;
            // The report types are bound at once, but the grid is bound only later, in
            // ClassificationFetchComplete.
            FetchClassifications();
        }

        /// <summary>
        /// Fetches the level 1 classifications for the current list type.
        /// </summary>
        private void FetchClassifications()
        {            
            // The wait cursor stays on until ClassificationFetchComplete resets it, on both the
            // success path and the error path.
            Cursor = Cursors.WaitCursor;
            // The type array selects the GetClassificationItemsList overload taking a Condition,
            // an int and a bool. The condition keeps only items with no parent, and the list type
            // ID limits the results to this list.
            WorkManager.Instance.DoBackgroundWorkNow(CAssemblyName, CListTypeName, CFetchMethodName, true, mClassificationAgent.Guid,
                new ServiceAgentContext("WorkCompletedCallback"), new[] { typeof(Condition), typeof(int), typeof(bool) },
                new object[] { new SimpleCondition("ClassificationItem.ParentID", Operator.IsNull), mListType.ID, true });
        }

		/// <summary>
		/// Classification fetch completed handler.
        /// Stores classification data and sets it against the grid.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="args">Call result args.</param>
		private void ClassificationFetchComplete(object sender, WorkResultArgs args)
		{
			// A failed fetch arrives as an Exception stored in Result rather than being thrown, so
			// this type test chooses between binding and reporting.
			if (!(args.Result is Exception))
			{
                mClassificationItems = (ClassificationItemsList) args.Result;
                // The working copy is built before the grid is bound, so it is ready before any
                // rows can be selected and looked up in it.
                CreateUpdateSet();
                SetData();
			}
			else
			{
                // On failure an empty working list is created if none exists, so a later save
                // loops over nothing instead of dereferencing null.
                if (mEditableClassifications == null)
                {
                    mEditableClassifications = ClassificationItemsList.NewClassificationItemsList();
                }
                DevExpress.XtraEditors.XtraMessageBox.Show(((Exception)args.Result).Message);
			}
			Cursor = Cursors.Default;
		}

        /// <summary>
        /// Sets the grid sort by list type.
        /// </summary>
        private void SetGridSort()
        {
            GridColumn sortColumn;
            // Code and SortOrder select their own columns. Name, and any value not listed, shares
            // the default branch and sorts by the Name column.
            switch (mListType.SortType)
            {
                case ClassificationListSortType.Code:
                    sortColumn = mCodeColumn;
                    break;
                default:
                case ClassificationListSortType.Name:
                    sortColumn = mNameColumn;
                    break;
                case ClassificationListSortType.SortOrder:
                    sortColumn = mSortOrderColumn;
                    break;
            }
            // Exactly one column ends up ascending and every other column is cleared. For example,
            // with SortType Code, mCodeColumn becomes Ascending while FriendlyName, SortOrder and
            // Name become None, so an earlier sort cannot linger as a secondary key.
            foreach (GridColumn column in mClassificationItemsView.Columns)
            {
                column.SortOrder = (column == sortColumn) ? DevExpress.Data.ColumnSortOrder.Ascending : DevExpress.Data.ColumnSortOrder.None;
            }
        }

        /// <summary>
        /// Sets the data against the grid.
        /// </summary>
        private void SetData()
        {
            mClassificationItemsGrid.DataSource = mClassificationItems;
        }

        /// <summary>
        /// Creates the editable classification set. 
        /// </summary>
        private void CreateUpdateSet()
        {
            // Each fetched item is cloned into a fresh list; the grid keeps showing the originals
            // while the checks edit the clones.
            mEditableClassifications = ClassificationItemsList.NewClassificationItemsList();
            foreach (ClassificationItem item in mClassificationItems)
            {
                mEditableClassifications.Add(item.Clone());
            }
        }

        /// <summary>
        /// Updates the selected classification items and adds or removes the passed report type.
        /// </summary>
        /// <param name="type">Report type to add or remove.</param>
        /// <param name="remove">Whether to add or remove the report type.</param>
        private void UpdateSelectedClassificationItems(ROReportType type, bool remove)
        {
            ClassificationItem editableItem;
            foreach (ClassificationItem item in mClassificationSelection)
            {
                // Selected items are originals, so each one is mapped to its clone by ID before
                // being changed.
                editableItem = mEditableClassifications.ItemByID(item.ID);
                if (remove)
                {
                    // The link is looked up by the report type's ID, the same matching of link IDs
                    // to report type IDs that UpdateCheckControl relies on.
                    editableItem.ReportTypes.Remove(editableItem.ReportTypes.ItemByID(type.ID));
                }
                else
                {
                    editableItem.ReportTypes.AddNewClassificationItemReportType(type);
                }
            }
        }

        /// <summary>
        /// Updates the check control selections.
        /// </summary>
        private void UpdateCheckControl()
        {
            mUpdating = true;
            try
            {
                // Maps each report type ID to the number of selected items whose clone carries
                // that report type.
                var reportTypeIndexes = new Dictionary<int, int>();

                foreach (ClassificationItem selectedItem in mClassificationSelection)
                {
                    ClassificationItem editableItem = mEditableClassifications.ItemByID(selectedItem.ID);
                    foreach (ClassificationItemReportType item in editableItem.ReportTypes)
                    {
                        if (!reportTypeIndexes.ContainsKey(item.ID))
                        {
                            reportTypeIndexes.Add(item.ID, 1);
                        }
                        else
                        {
                            reportTypeIndexes[item.ID] = reportTypeIndexes[item.ID] = reportTypeIndexes[item.ID] + 1;
                        }
                    }
                }
                // Flags which list rows received a state from the counts; every other row is set
                // to Unchecked afterwards. This relies on the list holding one row per entry of
                // mReportTypes, as it does when bound to it.
                var usedIndexes = new bool[mReportTypes.Count];
                foreach (KeyValuePair<int, int> pair in reportTypeIndexes)
                {
                    int index = mReportTypesListControl.FindItem(mReportTypes.ItemByID(pair.Key));
                    // A report type that is not found in the checked list returns -1 and is
                    // skipped.
                    if (index > -1)
                    {
                        mReportTypesListControl.SetItemCheckState(index, 
                            pair.Value == mClassificationSelection.Count ? CheckState.Checked : CheckState.Indeterminate);
                        usedIndexes[index] = true;
                    }
                }
                for (int index = 0; index < usedIndexes.Length; index++)
                {
                    if (!usedIndexes[index])
                    {
                        mReportTypesListControl.SetItemCheckState(index, CheckState.Unchecked);
                    }
                }
            }
            finally
            {
                // The flag is cleared in finally even if a lookup throws; if it stayed set, every
                // later user tick would be ignored.
                mUpdating = false;
            }
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Handle item check events for the report types list.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object.</param>
        private void mReportTypesListControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (!mUpdating)
            {
                // e.State is the new state. Unchecked removes the report type from each selected
                // item, and any other state adds it.
                UpdateSelectedClassificationItems((ROReportType)mReportTypesListControl.GetItem(e.Index), e.State == CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Handle selection changed events for the classification items.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object.</param>
        private void mClassificationItemsView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The selection set is refreshed first, because UpdateCheckControl reads from it.
            XtraGridUtils.TransferViewToSelection(sender, mClassificationSelection, e);
            UpdateCheckControl();
        }

        /// <summary>
        /// Occurs after a save has failed because of concurrency errors
        /// from the ConcurrencyManager. This event allows the application developer 
        /// to inspect the nature of the concurrency error before the save process
        /// continues.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        void mSaveHelper_ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
        {
            // The user's choice in the concurrency dialog is handed back to the save helper
            // through the event arguments.
            e.KeepUserChanges = ConcurrencyOptionsDialog.KeepUserChanges(this, e.ConcurrencyRule);
        }

        /// <summary>
        /// Occurs when a save fails when saving a business object.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        void mSaveHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            // Shows every broken rule of the object whose save failed.
            DevExpress.XtraEditors.XtraMessageBox.Show(e.BusinessObject.GetAllBrokenRules().ToString());
        }

        #endregion
        #region BaseDialog Overrides

        /// <summary>
	    /// Occurs when the apply button has been clicked.
	    /// </summary>
	    protected override void OnApplyClicked()
	    {
            // Apply saves without closing the dialog. DialogResult is still None at this point, so
            // PerformSave replaces the working copies with fresh clones.
            PerformSave();
	    }

        /// <summary>
        /// Overrides base methods to handle saving of objects.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing with OK saves first, and a failed save cancels the close so the edits stay
            // open. Closing any other way skips saving.
            if (DialogResult == DialogResult.OK && !PerformSave())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Performs the save
        /// </summary>
        private bool PerformSave()
        {
            // Check events raised during the save are not treated as user edits.
            mUpdating = true;
            Cursor = Cursors.WaitCursor;
            try
            {
                bool result = true;
                // Items are saved in list order and the loop stops at the first failure; items
                // saved before it stay saved.
                foreach (ClassificationItem item in mEditableClassifications)
                {
                    result = mSaveHelper.SaveBusinessObject(item);
                    if (!result)
                    {
                        break;
                    }
                }
                // Only after Apply, when the dialog stays open, are the saved objects replaced by
                // new clones. Later edits and the next Apply then work on fresh copies of the
                // saved state.
                if (result && DialogResult == DialogResult.None)
                {
                    ClassificationItemsList saved = mEditableClassifications;
                    mEditableClassifications = ClassificationItemsList.NewClassificationItemsList();
                    foreach (ClassificationItem item in saved)
                    {
                        mEditableClassifications.Add(item.Clone());
                    }
                }
                return result;
            }
            finally
            {
                mUpdating = false;
                Cursor = Cursors.Default;
            }
        }

        #endregion

		private void AssociateClassificationItemReportTypeDialog_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 opens the help topic for this keyword.
			ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Admin - Incidents and Occurrences/HOW TO ASSOCIATE OCCURRENCE TYPES.htm");
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Undoes the constructor's subscription and registry entry for the fetch agent.
                // Because InitializeComponent always creates components, this runs whenever
                // disposing is true.
                mClassificationAgent.WorkCompleted -= ClassificationFetchComplete;
                WorkManager.Instance.MyServiceAgentRegistry.Remove(mClassificationAgent.Guid);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the top row (two thirds of the height), the label takes a fixed 50 pixel
        /// row, and the checked list fills the bottom third. Only the FriendlyName column is
        /// visible; Code, SortOrder and Name are hidden and are there for SetGridSort.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mClassificationItemsGrid = new DevExpress.XtraGrid.GridControl();
            this.mClassificationItemsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mFriendlyNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mSortOrderColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mReportTypesListControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.mLayoutPanel = new OblaVo.Bacchus.Common.Windows.Controls.FlickerReducedTableLayoutPanel();
            this.mInformationLabel = new System.Windows.Forms.Label();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReportTypesListControl)).BeginInit();
            this.mLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCancelButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);
            // 
            // mOkButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mOkButton, null);
            // 
            // mApplyButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 492);
            this.mButtonPanel.Size = new System.Drawing.Size(425, 47);
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mClassificationItemsGrid
            // 
            this.mClassificationItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mClassificationItemsGrid.Location = new System.Drawing.Point(3, 3);
            this.mClassificationItemsGrid.MainView = this.mClassificationItemsView;
            this.mClassificationItemsGrid.Name = "mClassificationItemsGrid";
            this.mClassificationItemsGrid.Size = new System.Drawing.Size(408, 288);
            this.mClassificationItemsGrid.TabIndex = 0;
            this.mTextTokenCustomiser.SetTokenFormat(this.mClassificationItemsGrid, null);
            this.mClassificationItemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mClassificationItemsView});
            // 
            // mClassificationItemsView
            // 
            this.mClassificationItemsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mFriendlyNameColumn,
            this.mCodeColumn,
            this.mSortOrderColumn,
            this.mNameColumn});
            this.mClassificationItemsView.GridControl = this.mClassificationItemsGrid;
            this.mClassificationItemsView.Name = "mClassificationItemsView";
            this.mClassificationItemsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mClassificationItemsView_SelectionChanged);
            // 
            // mFriendlyNameColumn
            // 
            this.mFriendlyNameColumn.Caption = "Level 1 Item Name";
            this.mFriendlyNameColumn.FieldName = "FriendlyName";
            this.mFriendlyNameColumn.Name = "mFriendlyNameColumn";
            this.mFriendlyNameColumn.Visible = true;
            this.mFriendlyNameColumn.VisibleIndex = 0;
            // 
            // mCodeColumn
            // 
            this.mCodeColumn.Caption = "Code";
            this.mCodeColumn.FieldName = "Code";
            this.mCodeColumn.Name = "mCodeColumn";
            this.mCodeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mSortOrderColumn
            // 
            this.mSortOrderColumn.Caption = "Sort Order";
            this.mSortOrderColumn.FieldName = "SortOrder";
            this.mSortOrderColumn.Name = "mSortOrderColumn";
            this.mSortOrderColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mNameColumn
            // 
            this.mNameColumn.Caption = "Name";
            this.mNameColumn.FieldName = "Name";
            this.mNameColumn.Name = "mNameColumn";
            this.mNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mReportTypesListControl
            // 
            this.mReportTypesListControl.CheckOnClick = true;
            this.mReportTypesListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mReportTypesListControl.Location = new System.Drawing.Point(3, 347);
            this.mReportTypesListControl.Name = "mReportTypesListControl";
            this.mReportTypesListControl.Size = new System.Drawing.Size(408, 141);
            this.mReportTypesListControl.TabIndex = 3;
            this.mTextTokenCustomiser.SetTokenFormat(this.mReportTypesListControl, null);
            this.mReportTypesListControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.mReportTypesListControl_ItemCheck);
            // 
            // mLayoutPanel
            // 
            this.mLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLayoutPanel.ColumnCount = 1;
            this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mLayoutPanel.Controls.Add(this.mClassificationItemsGrid, 0, 0);
            this.mLayoutPanel.Controls.Add(this.mReportTypesListControl, 0, 2);
            this.mLayoutPanel.Controls.Add(this.mInformationLabel, 0, 1);
            this.mLayoutPanel.Location = new System.Drawing.Point(7, 7);
            this.mLayoutPanel.Name = "mLayoutPanel";
            this.mLayoutPanel.RowCount = 3;
            this.mLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.mLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.mLayoutPanel.Size = new System.Drawing.Size(414, 491);
            this.mLayoutPanel.TabIndex = 4;
            this.mTextTokenCustomiser.SetTokenFormat(this.mLayoutPanel, null);
            // 
            // mInformationLabel
            // 
            this.mInformationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mInformationLabel.Location = new System.Drawing.Point(3, 294);
            this.mInformationLabel.Name = "mInformationLabel";
            this.mInformationLabel.Size = new System.Drawing.Size(408, 50);
            this.mInformationLabel.TabIndex = 4;
            this.mInformationLabel.Text = "Associate....This will help users during the classification selection process as" +
                " only the appropriate Incident classifications related to {Occurrence} Type will" +
                " be presented.";
            this.mTextTokenCustomiser.SetTokenFormat(this.mInformationLabel, "Associate....This will help users during the classification selection process as" +
                    " only the appropriate Incident classifications related to {Occurrence} Type will" +
                    " be presented.");
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // AssociateClassificationItemReportTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 539);
            this.Controls.Add(this.mLayoutPanel);
            this.Name = "AssociateClassificationItemReportTypeDialog";
            this.Text = "Associate Types";
            this.mTextTokenCustomiser.SetTokenFormat(this, null);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AssociateClassificationItemReportTypeDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReportTypesListControl)).EndInit();
            this.mLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
