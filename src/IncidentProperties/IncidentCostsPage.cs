/*
 * Shows an incident's cost lines in an editable grid, along with a currency picker and a
 * total-cost field, and writes edits back to the incident object. The constructor builds the
 * controls, sets grid options and applies the read-only state through UpdateControls. SetBindings
 * loads the incident's Costs collection and binds the grid to it. It also binds the currency
 * picker to CurrencyID, the category lookup to its cached list and the total field to TotalCost.
 * ClearBindings removes the two control bindings that SetBindings added. The Add, Delete and
 * Recalculate buttons work directly on the same Costs collection and TotalCost property.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.IncidentProperties
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Windows.Forms;
    using OblaVo.Bacchus.BusinessObjects.Core;
    using OblaVo.Bacchus.BusinessObjects.Occurrences;
    using OblaVo.Bacchus.Common.Security;
    using OblaVo.Bacchus.Common.UI.DevX;
    using OblaVo.Bacchus.Common.Windows.EditControllers;
    using OblaVo.Bacchus.Common.Windows.PropertyPages;
    using OblaVo.Bacchus.Core.Components;
    using OblaVo.Bacchus.Core.Components.Interfaces;
    using OblaVo.Bacchus.Security.Common;
    using OblaVo.CSLAUtils.ReferenceListCache;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Page to handle the costs.
    /// </summary>
    public class IncidentCostsPage : PropertyPage
    {
        /// <summary>
        /// Controller for the currency lookup edit.
        /// </summary>
        private LookupEditController mCurrencyLookupEditController;

        /// <summary>
        /// List of currencies.
        /// </summary>
        private IList mCurrencyLookupList;

        /// <summary>
        /// Is this user allowed to edit details?
        /// </summary>
        private readonly Boolean mCanEdit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The grid has two columns: CostCategoryID, shown through a lookup of cost category names,
        /// and Cost, shown through a spin editor. The Cost column also carries a footer Sum
        /// summary.
        /// </summary>
        private DevExpress.XtraGrid.GridControl mCostsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mCostsGridView;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit mCurrencyLookupEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton mAddSimpleButton;
        private DevExpress.XtraEditors.SimpleButton mDeleteSimpleButton;
        private DevExpress.XtraGrid.Columns.GridColumn mCostCategoryColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mCostCategoryRepositoryLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn mCostColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private System.Windows.Forms.ErrorProvider mErrorProvider;
        /// <summary>
        /// In the shown code, TotalCost is written only when this button is clicked, so editing
        /// grid rows does not change the bound total by itself.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton mRecalculateTotalCostButton;
        private DevExpress.XtraEditors.LabelControl mTotalCostLabel;
        private DevExpress.XtraEditors.TextEdit mTotalCostTextEdit;

        /// <summary>
        /// Initializes a new instance of the <see cref=" IncidentCostsPage "/> class.
        /// </summary>
        /// <param name="data">Incident being viewed.</param>
        /// <param name="readOnly">Whether this page is read-only or not</param>
        public IncidentCostsPage(OccurrenceIncident data, Boolean readOnly)
            : base("Costs", "TimeCosts", OccurrenceModuleResources.ResourceManager)
        {
            // The reverse of readOnly is useful here...
            this.mCanEdit = !readOnly;
            // This has to run before the lines below, because they dereference the controls that
            // it creates.
            this.InitializeComponent();

            this.Name = "IncidentCosts";
            // SetBindings reads this later, and all the event handlers cast it to
            // OccurrenceIncident.
            this.Data = data;
            this.FormHelpTopicPath = "Help_File/Incidents module/INCIDENT COSTS.htm";

            SimpleXtraGridController.SetupGrid(this.mCostsGridControl);
            // The view is made editable so that cost rows can be changed in place. CheckSecurity
            // can turn this off again.
            this.mCostsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mCostsGridView.OptionsBehavior.Editable = true;

            // Must do currency lookup edit controller first.
            this.mCurrencyLookupEditController = new LookupEditController(this.mCurrencyLookupEdit);

            // The spin editor behind the Cost column displays its values as numbers.
            this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;

            // Init for read-only state.
            this.UpdateControls(!this.mCanEdit);

            // Wierd
            var cts =  mCostCategoryRepositoryLookUpEdit.OwnerEdit;
        }

        #region PropertyPage inherited methods

        /// <summary>
        /// Set data-bindings.
        /// </summary>
        public override void SetBindings()
        {
            // With no incident, nothing is bound, but base.SetBindings still runs.
            if (this.Data != null)
            {
                ((OccurrenceIncident)this.Data).LoadCosts();
                // Costs are loaded before the grid is given the collection. The Add and Delete
                // buttons change this same collection instance.
                this.mCostsGridControl.DataSource = ((OccurrenceIncident)this.Data).Costs;

                // Set the bindings on the summary fields too
                IList list = ReferenceListCache.Instance.GetList("Currency");
                // The stored value is the currency's ID, and its Name is displayed.
                this.mCurrencyLookupEdit.Properties.DataSource = this.mCurrencyLookupList = list;
                this.mCurrencyLookupEdit.Properties.ValueMember = "ID";
                this.mCurrencyLookupEdit.Properties.DisplayMember = "Name";
                // WinForms rejects a second binding to the same EditValue property, so
                // ClearBindings has to run before SetBindings is called again.
                this.mCurrencyLookupEdit.DataBindings.Add("EditValue", this.Data, "CurrencyID");

                // Repop this lookup edit on form reopen to ensure it lists the correct default currency
                ICachableLookupList cll = LookupListCache.Instance.GetList("IncidentCostCategory");
                // The category list is assigned again on every SetBindings call, not only once in
                // the constructor.
                mCostCategoryRepositoryLookUpEdit.DataSource = cll;

                // The error provider reads validation messages from the incident itself.
                this.mErrorProvider.DataSource = this.Data;

                // Bind the total cost.
                this.mTotalCostTextEdit.DataBindings.Add("EditValue", this.Data, "TotalCost");
            }

            base.SetBindings();
        }

        /// <summary>
        /// Check the security of the user to see which controls need to be shown or not.
        /// </summary>
        public override void CheckSecurity()
        {
            // Controls are changed only when the user lacks ViewIncidentCosts for this incident.
            // Otherwise, the state set by UpdateControls is left as it is.
            if (!AuthorisationManager.Instance.IsAllowed(OccurrenceSecurableCommandId.ViewIncidentCosts, (OccurrenceIncident)this.Data))
            {
                this.mAddSimpleButton.Enabled
                    = this.mDeleteSimpleButton.Enabled
                    = this.mTotalCostTextEdit.Enabled
                    = this.mRecalculateTotalCostButton.Enabled
                    = this.mCurrencyLookupEdit.Enabled
                    = false;
                // This turns off grid editing as a whole, which UpdateControls never does;
                // UpdateControls only sets column editors read-only.
                this.mCostsGridView.OptionsBehavior.Editable = false;
            }
        }

        /// <summary>
        /// Clears the data bindings that have been created in this class.
        /// </summary>
        public override void ClearBindings()
        {
            // Only the two control bindings are removed. The grid's DataSource, the lookup lists
            // and the error provider's DataSource stay as they are.
            this.mCurrencyLookupEdit.DataBindings.Clear();

            // Unbinbd the total cost.
            this.mTotalCostTextEdit.DataBindings.Clear();

            base.ClearBindings();
        }
        #endregion

        /// <summary>
        /// Handle The Add button click event.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void mAddSimpleButton_Click(object sender, EventArgs e)
        {
            ((OccurrenceIncident)this.Data).Costs.AddNewOccurrenceIncidentCost();
        }

        /// <summary>
        /// Handles the delete button clicked event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void mDeleteSimpleButton_Click(object sender, EventArgs e)
        {
            // Get the selected rows
            int[] rows = this.mCostsGridView.GetSelectedRows();

            // Delete those costs
            if (rows.Length >= 1)
            {
                // We need to copy the selected rows to a new collection object...
                // ...shouldn't be able to add/remove rows whilst iterating through...
                Collection<OccurrenceIncidentCost> coll = new Collection<OccurrenceIncidentCost>();
                // Rows are turned into cost objects before anything is removed, because removing a
                // cost shifts the row handles of the rows after it, and later handles would then
                // point at the wrong cost.
                foreach (int rowHandle in rows)
                {
                    // The row object is looked up by its grid handle; as returns null if the row
                    // is not a cost.
                    OccurrenceIncidentCost item = this.mCostsGridView.GetRow(rowHandle) as OccurrenceIncidentCost;
                    coll.Add(item);
                }

                // Remove the costs from the list
                foreach (OccurrenceIncidentCost item in coll)
                {
                    ((OccurrenceIncident)this.Data).Costs.Remove(item);
                }
            }
        }

        /// <summary>
        /// Handles the display of of missing values in the repository item look up edit
        /// </summary>
        /// <param name="sender">Object being the control</param>
        /// <param name="e">Event arguments</param>
        private void repositoryItemLookUpEdit1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // A null value keeps the default text, which is the lookup's NullText.
            if (e.Value == null)
            {
                return;
            }

            int value;
            // Only numeric values below zero get the prompt. For example, -1 shows "Select a cost
            // category", 3 keeps the category name, and a non-numeric value is left unchanged.
            if (int.TryParse(e.Value.ToString(), out value))
            {
                if (value < 0)
                {
                    e.DisplayText = "Select a cost category";
                }
            }
        }

        /// <summary>
        /// Handles the mRecalculateTotalCostButton's Click event to update the Total Occurrence Incident Cost
        /// </summary>
        /// <param name="sender">Control sending the event.</param>
        /// <param name="e">Event arguments.</param>
        private void mRecalculateTotalCostButton_Click(object sender, EventArgs e)
        {
            // This sums the Cost of every row. For example, rows of 10.50 and 4.25 give 14.75, and
            // an empty collection gives 0.
            decimal total = 0;
            foreach (var cost in ((OccurrenceIncident)this.Data).Costs)
            {
                total = total + cost.Cost;
            }

            ((OccurrenceIncident)this.Data).TotalCost = total;
        }
        #region Public Methods

        /// <summary>
        /// Refresh everything in the page so that any updated data shows up.
        /// </summary>
        public override void Refresh()
        {
            // Must force a refresh of control bindings so they see the update...
            this.mCostsGridControl.Refresh();
            // The view re-reads its rows from the collection, and passing true also updates any
            // in-place editor that is open.
            this.mCostsGridView.RefreshData();
            this.mCostsGridView.RefreshEditor(true);
            // Error icons are re-read from the incident so that they match the refreshed values.
            this.mErrorProvider.UpdateBinding();

            base.Refresh();
        }

        /// <summary>
        /// Update the controls on the screen.
        /// </summary>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        public override void UpdateControls(Boolean readOnly)
        {
            // The three buttons are enabled only when the page is not read-only. The constructor
            // calls this with the inverse of mCanEdit.
            this.mAddSimpleButton.Enabled = this.mRecalculateTotalCostButton.Enabled = this.mDeleteSimpleButton.Enabled = !readOnly;
            // ReadOnly is set on the repository editors shared by the two columns and on the two
            // summary editors, so the rows stay visible but cannot be changed.
            this.mCostCategoryColumn.ColumnEdit.ReadOnly = this.mCostColumn.ColumnEdit.ReadOnly = this.mTotalCostTextEdit.Properties.ReadOnly = this.mCurrencyLookupEdit.Properties.ReadOnly = readOnly;
        }

        #endregion

        /// <summary>
        /// Event triggered when the edit value has changed.
        /// </summary>
        /// <param name="sender">The caller object.</param>
        /// <param name="e">The event arguments.</param>
        private void mCurrencyLookupEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The currency's display text is copied into CurrencyName so that the name stays in
            // step with the CurrencyID written by the binding.
            if (this.Data != null)
            {
                OccurrenceIncident evt = (OccurrenceIncident)this.Data;
                if (evt != null)
                {
                    // Use the display text
                    evt.CurrencyName = this.mCurrencyLookupEdit.Text;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal. The base class
            // handles the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.mCostsGridControl = new DevExpress.XtraGrid.GridControl();
            this.mCostsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mCostCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCostCategoryRepositoryLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mCostColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mCurrencyLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.mAddSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mDeleteSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.mTotalCostTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mTotalCostLabel = new DevExpress.XtraEditors.LabelControl();
            this.mRecalculateTotalCostButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mCostsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCostsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCostCategoryRepositoryLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCurrencyLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTotalCostTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mCostsGridControl
            // 
            this.mCostsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mCostsGridControl.EmbeddedNavigator.Name = "";
            this.mCostsGridControl.Location = new System.Drawing.Point(0, 19);
            this.mCostsGridControl.MainView = this.mCostsGridView;
            this.mCostsGridControl.Name = "mCostsGridControl";
            this.mCostsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mCostCategoryRepositoryLookUpEdit,
            this.repositoryItemSpinEdit1});
            this.mCostsGridControl.Size = new System.Drawing.Size(580, 384);
            this.mCostsGridControl.TabIndex = 0;
            this.mCostsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mCostsGridView});
            // 
            // mCostsGridView
            // 
            this.mCostsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mCostCategoryColumn,
            this.mCostColumn});
            this.mCostsGridView.FooterPanelHeight = 10;
            this.mCostsGridView.GridControl = this.mCostsGridControl;
            this.mCostsGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.mCostsGridView.Name = "mCostsGridView";
            this.mCostsGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.mCostsGridView.OptionsView.ShowIndicator = false;
            // 
            // mCostCategoryColumn
            // 
            this.mCostCategoryColumn.Caption = "Category";
            this.mCostCategoryColumn.ColumnEdit = this.mCostCategoryRepositoryLookUpEdit;
            this.mCostCategoryColumn.FieldName = "CostCategoryID";
            this.mCostCategoryColumn.Name = "mCostCategoryColumn";
            this.mCostCategoryColumn.Visible = true;
            this.mCostCategoryColumn.VisibleIndex = 0;
            this.mCostCategoryColumn.Width = 321;
            // 
            // mCostCategoryRepositoryLookUpEdit
            // 
            this.mCostCategoryRepositoryLookUpEdit.AutoHeight = false;
            this.mCostCategoryRepositoryLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mCostCategoryRepositoryLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Cost Category", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.mCostCategoryRepositoryLookUpEdit.DisplayMember = "Name";
            this.mCostCategoryRepositoryLookUpEdit.Name = "mCostCategoryRepositoryLookUpEdit";
            this.mCostCategoryRepositoryLookUpEdit.NullText = "Select a cost category";
            this.mCostCategoryRepositoryLookUpEdit.ShowFooter = false;
            this.mCostCategoryRepositoryLookUpEdit.ShowHeader = false;
            this.mCostCategoryRepositoryLookUpEdit.ValueMember = "ID";
            this.mCostCategoryRepositoryLookUpEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemLookUpEdit1_CustomDisplayText);
            // 
            // mCostColumn
            // 
            this.mCostColumn.Caption = "Cost";
            this.mCostColumn.ColumnEdit = this.repositoryItemSpinEdit1;
            this.mCostColumn.FieldName = "Cost";
            this.mCostColumn.Name = "mCostColumn";
            this.mCostColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.mCostColumn.Visible = true;
            this.mCostColumn.VisibleIndex = 1;
            this.mCostColumn.Width = 218;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(583, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Costs";
            // 
            // mCurrencyLookupEdit
            // 
            this.mCurrencyLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCurrencyLookupEdit.Location = new System.Drawing.Point(476, 468);
            this.mCurrencyLookupEdit.Name = "mCurrencyLookupEdit";
            this.mCurrencyLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mCurrencyLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.mCurrencyLookupEdit.Size = new System.Drawing.Size(98, 20);
            this.mCurrencyLookupEdit.TabIndex = 2;
            this.mCurrencyLookupEdit.EditValueChanged += new System.EventHandler(this.mCurrencyLookupEdit_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Location = new System.Drawing.Point(382, 471);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(88, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Currency measure";
            // 
            // mAddSimpleButton
            // 
            this.mAddSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mAddSimpleButton.Location = new System.Drawing.Point(3, 409);
            this.mAddSimpleButton.Name = "mAddSimpleButton";
            this.mAddSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mAddSimpleButton.TabIndex = 4;
            this.mAddSimpleButton.Text = "Add";
            this.mAddSimpleButton.Click += new System.EventHandler(this.mAddSimpleButton_Click);
            // 
            // mDeleteSimpleButton
            // 
            this.mDeleteSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mDeleteSimpleButton.Location = new System.Drawing.Point(84, 409);
            this.mDeleteSimpleButton.Name = "mDeleteSimpleButton";
            this.mDeleteSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mDeleteSimpleButton.TabIndex = 5;
            this.mDeleteSimpleButton.Text = "Delete";
            this.mDeleteSimpleButton.Click += new System.EventHandler(this.mDeleteSimpleButton_Click);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // mTotalCostTextEdit
            // 
            this.mTotalCostTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mTotalCostTextEdit.EditValue = "";
            this.mTotalCostTextEdit.Location = new System.Drawing.Point(476, 413);
            this.mTotalCostTextEdit.Name = "mTotalCostTextEdit";
            this.mTotalCostTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.mTotalCostTextEdit.Size = new System.Drawing.Size(98, 20);
            this.mTotalCostTextEdit.TabIndex = 6;
            // 
            // mTotalCostLabel
            // 
            this.mTotalCostLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mTotalCostLabel.Location = new System.Drawing.Point(421, 416);
            this.mTotalCostLabel.Name = "mTotalCostLabel";
            this.mTotalCostLabel.Size = new System.Drawing.Size(49, 13);
            this.mTotalCostLabel.TabIndex = 7;
            this.mTotalCostLabel.Text = "Total Cost";
            // 
            // mRecalculateTotalCostButton
            // 
            this.mRecalculateTotalCostButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mRecalculateTotalCostButton.Location = new System.Drawing.Point(499, 439);
            this.mRecalculateTotalCostButton.Name = "mRecalculateTotalCostButton";
            this.mRecalculateTotalCostButton.Size = new System.Drawing.Size(75, 23);
            this.mRecalculateTotalCostButton.TabIndex = 8;
            this.mRecalculateTotalCostButton.Text = "Recalculate";
            this.mRecalculateTotalCostButton.Click += new System.EventHandler(this.mRecalculateTotalCostButton_Click);
            // 
            // IncidentCostsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mRecalculateTotalCostButton);
            this.Controls.Add(this.mTotalCostLabel);
            this.Controls.Add(this.mTotalCostTextEdit);
            this.Controls.Add(this.mDeleteSimpleButton);
            this.Controls.Add(this.mAddSimpleButton);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.mCurrencyLookupEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mCostsGridControl);
            this.Name = "IncidentCostsPage";
            this.Size = new System.Drawing.Size(583, 503);
            ((System.ComponentModel.ISupportInitialize)(this.mCostsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCostsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCostCategoryRepositoryLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCurrencyLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTotalCostTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
