/*
 * Edits one UIElement field definition in a modal dialog: assigning DataSource loads the element's
 * validators, binds the header editors to its properties and builds the tab pages that suit its
 * data type. The Defaults tab hosts an editor made by ControlFactory for the chosen data and
 * control type, bound to a separate data field whose value is copied back into DefaultValue only
 * on save. Data-type and control-type changes cascade through AlterControlsVisible,
 * PopulateControlTypeList, SetupDefaultValueControl and the multi-select and summary rules. The
 * validator grid, its selection object and the command manager share one BusinessObjectSelection
 * that drives the Add, Edit and Delete commands. OK and Apply both go through SaveField; Apply
 * then rebinds to the saved object so the dialog stays open.
 */
namespace OblaVo.Bacchus.Windows.Occurrences
{
    using System;
    using System.Windows.Forms;
    using Csla;
    using Csla.Core;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTab;
    using BusinessObjects.Occurrences;
    using OblaVo.Bacchus.Common.UI;
    using OblaVo.Bacchus.Common.UI.DevX;
    using OblaVo.Bacchus.Common.Windows.EditControllers;
    using OblaVo.Bacchus.Common;
    using Views;
    using OblaVo.Bacchus.Common.Windows.Core;
    using OblaVo.Bacchus.Common.Windows.Rules;
    using Core.Components;
    using Core.Components.Interfaces;
    using CommandsCore;
    using Factories;
    using CommonStructures;
    using XtraControls;
    using Gael.Threading;

    /// <summary>
    /// Properties editor for UIElements.
    /// </summary>
    public partial class FieldPropertiesDialog : BaseForm
    {
        #region Private Constants

        /// <summary>
        /// Selection shared by the validator grid and the command manager: the grid's
        /// SelectionChanged handler fills it, and the command Update and Execute handlers read its
        /// count and items.
        /// </summary>
        private readonly BusinessObjectSelection mValidatorSelection = new BusinessObjectSelection();

        #endregion
        #region Private Variables

        private DataTypeList mDataTypes;
        private FilteredBindingList<ControlType> mControlTypes;
        /// <summary>
        /// The element being edited; SaveField replaces it with the object returned by Save, and
        /// the DataSource setter replaces it when rebinding.
        /// </summary>
        private UIElement mDataSource;
        /// <summary>
        /// Holds the default value shown on the Defaults tab; it is bound to the default editor and
        /// copied into mDataSource.DefaultValue only in SaveField.
        /// </summary>
        private BaseDataField mDataField;
        private FieldCategoryLookupList mCategoryList;
        /// <summary>
        /// Editor wrapper made by ControlFactory for the current data and control type; null when
        /// no editor is available, in which case the warning label is shown.
        /// </summary>
        private BaseEditController mDefaultController;
        private UserDefinedListFetchHelper mUserDefinedListFetchHelper;
        private LookupEditController mCategoryLookupEditController;
        private LookupEditController mControlTypeLookupEditController;
        private LookupEditController mDataTypeLookupEditController;
        /// <summary>
        /// Set only for "list-reference" fields by AlterControlsVisible, and cleared for the other
        /// list and plain types, so OnSetDataSource can point it at a rebound data source.
        /// </summary>
        private ManagedListView mManagedListView;
        /// <summary>
        /// Field name as it was before the latest key press, captured in KeyDown so
        /// EditValueChanged can tell whether the default label still mirrors the old name.
        /// </summary>
        private string mPreviousName;
        /// <summary>
        /// Becomes true on the first key typed into the default label and is never reset here, so
        /// from then on the label no longer follows the field name.
        /// </summary>
        private bool mDefaultLabelHasBeenEdited;

        #endregion

        #region Public Properties

        /// <summary>
        /// Accepts any editable business object but stores it cast as UIElement; the setter then
        /// needs a non-null UIElement to load validators.
        /// </summary>
        public IEditableBusinessObject DataSource
        {
            get
            {
                return mDataSource;
            }

            set
            {
                // Loading the validator collection comes before OnSetDataSource because
                // PerformDataBindings binds the validator grid to that collection.
                mDataSource = value as UIElement;
                mDataSource.LoadValidatorCollection();
                this.OnSetDataSource();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Wraps the three lookups in controllers and links the command manager to the shared
        /// validator selection before any data source is set.
        /// </summary>
        public FieldPropertiesDialog()
        {
            InitializeComponent();
            SimpleXtraGridController.SetupGrid(mValidatorList);

            mCategoryLookupEditController = new LookupEditController(this.mCategoryLookupEdit);
            mControlTypeLookupEditController = new LookupEditController(this.mControlTypeLookupEdit);
            mDataTypeLookupEditController = new LookupEditController(this.mDataTypeLookupEdit);

            // The selection link is skipped in the designer so the design surface does not run
            // command logic.
            if (!DesignMode) this.mValidatorCommandManager.Selection = mValidatorSelection;

            new MemoEditController(mToolTipMemoEdit, false);

            mUserDefinedListFetchHelper = new UserDefinedListFetchHelper();
            // The fetch helper runs list fetches for the default editor; its WorkComplete handler
            // installs the fetched list and caches it.
            mUserDefinedListFetchHelper.WorkComplete += mUserDefinedListFetchHelper_WorkComplete;
        }

        protected override void InitForm()
        {
            base.InitForm();

            // Re-applies the designer's minimum size after base.InitForm has run.
            this.MinimumSize = new System.Drawing.Size(686, 500);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Set up the dialog for the data source
        /// </summary>
        private void OnSetDataSource()
        {
            // Bindings are cleared first because WinForms rejects a second binding to the same
            // control property, and this method runs again after each Apply or failed save.
            ClearDataBindings();
            this.SetupForm();
            this.SetupDefaultValueControl();
            this.PerformDataBindings();
            UpdateTitleBar();

            // Existing reference-list fields reload their list definition from the stored list ID;
            // new ones have no list chosen yet.
            if (mDataSource.DataType == "list-reference" && !mDataSource.IsNew)
            {
                this.mDataSource.GetListDefinitionForListID();
            }

            // Once saved, the data type and field name are locked, and the control type stays
            // editable only when the element allows it; the default editor is then rebuilt with
            // these states in place.
            if (!this.mDataSource.IsNew)
            {
                this.mDataTypeLookupEdit.Enabled = false;
                this.mControlTypeLookupEdit.Enabled = this.mDataSource.ControlTypeEditable;
                this.mFieldNameTextEdit.Enabled = false;
                SetupDefaultValueControl();
            }

            // The managed list view keeps its own reference to the element, so it must be
            // repointed when Save has returned a new object.
            if (this.mManagedListView != null)
            {
                mManagedListView.DataSource = this.mDataSource;
            }
        }

        /// <summary>
        /// Initial form setup
        /// </summary>
        private void SetupForm()
        {
            // Also run by the constructor; repeating it here prepares the grid again for each new
            // data source.
            SimpleXtraGridController.SetupGrid(mValidatorList);
            this.mIsSummaryCheckEdit.ToolTip = Strings.SIsSummaryTooltip;
            this.mIsMatchingCheckEdit.ToolTip = Strings.SIsMatchingTooltip;
            mConfidentialCheckEdit.ToolTip = Strings.SIsConfidentialTooltip;

            PopulateCategoryList();
            PopulateDataTypeList();
        }

        /// <summary>
        /// Populates the category list
        /// </summary>
        private void PopulateCategoryList()
        {
            // Categories come from the shared lookup cache under the "FieldCategory" key and are
            // cast to the concrete list type the lookup expects.
            this.mCategoryList = (FieldCategoryLookupList)LookupListCache.Instance.GetList("FieldCategory");
            this.mCategoryLookupEdit.Properties.DataSource = this.mCategoryList;
        }

        /// <summary>
        /// Populate the control type combo
        /// </summary>
        private void PopulateControlTypeList()
        {
            // Only control types that suit the element's current data type are offered, so this
            // must be re-run whenever the data type changes.
            this.mControlTypes = ControlTypeList.GetFilteredControlTypeList(new DataType(mDataSource.DataType));
            this.mControlTypeLookupEdit.Properties.DataSource = this.mControlTypes;
            this.mControlTypeLookupEdit.Properties.DisplayMember = "ControlTypeFriendlyName";
            this.mControlTypeLookupEdit.Properties.ValueMember = "ControlTypeName";
        }

        /// <summary>
        /// Populate the Data type dropdown box
        /// </summary>
        private void PopulateDataTypeList()
        {
            this.mDataTypes = DataTypeList.GetDataTypeList();

            // With an empty list the lookup keeps whatever source it had; DataTypeName is the
            // value written back to the element's DataType property.
            if (this.mDataTypes.Count > 0)
            {
                this.mDataTypeLookupEdit.Properties.DataSource = this.mDataTypes;
                this.mDataTypeLookupEdit.Properties.DisplayMember = "DataTypeFriendlyName";
                this.mDataTypeLookupEdit.Properties.ValueMember = "DataTypeName";
            }
        }

        /// <summary>
        /// Alters whats visible depending on the datatype selected
        /// </summary>
        private void AlterControlsVisible(string selectedDataType)
        {
            FixedListView fixedListView;

            // Tabs per type: string and numeric show Validation and Formatting; boolean hides all
            // three; list and list-reference show Data and Validation, with the Data page hosting
            // a list view; date shows Validation only. Any other value changes nothing.
            switch (selectedDataType)
            {
                case "string":
                case "numeric":
                    this.mIsMultiSelectCheckEdit.Enabled = false;
                    this.mValidationTabPage.PageVisible = true;
                    this.mFormattingTabPage.PageVisible = true;
                    this.mDataTabPage.PageVisible = false;
                    this.mIsSummaryCheckEdit.Enabled = true;
                    mManagedListView = null;
                    break;
                case "boolean":
                    // Both Visible and PageVisible are set false here; PageVisible is what
                    // controls whether the tab appears in the tab strip.
                    this.mValidationTabPage.Visible = false;
                    this.mFormattingTabPage.Visible = false;
                    this.mDataTabPage.PageVisible = false;

                    this.mValidationTabPage.PageVisible = false;
                    this.mFormattingTabPage.PageVisible = false;
                    this.mIsSummaryCheckEdit.Enabled = true;
                    this.mManagedListView = null;
                    break;
                case "list":
                    this.mDataTabPage.PageVisible = true;
                    this.mValidationTabPage.PageVisible = true;
                    this.mFormattingTabPage.PageVisible = false;

                    // A fresh FixedListView replaces whatever was on the Data page and is made the
                    // selected tab so the list items can be entered straight away.
                    fixedListView = new FixedListView();
                    fixedListView.DataSource = this.mDataSource;

                    this.mDataTabPage.Controls.Clear();
                    this.mDataTabPage.Controls.Add(fixedListView);
                    fixedListView.Dock = DockStyle.Fill;
                    mFieldPropertiesTabControl.SelectedTabPage = this.mDataTabPage;
                    // A multi-select list cannot be a summary field, so the Summary box is
                    // disabled and unticked; otherwise it is re-enabled.
                    if (mIsMultiSelectCheckEdit.Checked)
                    {
                        this.mIsSummaryCheckEdit.Enabled = false;
                        this.mIsSummaryCheckEdit.Checked = false;
                    }
                    else
                    {
                        this.mIsSummaryCheckEdit.Enabled = true;
                    }

                    mManagedListView = null;
                    break;
                case "list-reference":
                    this.mDataTabPage.PageVisible = true;
                    this.mFormattingTabPage.PageVisible = false;
                    this.mValidationTabPage.PageVisible = true;
                    mDataTabPage.Controls.Clear();

                    // The managed list view replaces the Data page contents and is remembered in
                    // mManagedListView so later rebinding can update its data source.
                    this.mManagedListView = new ManagedListView();
                    this.mManagedListView.DataSource = this.mDataSource;
                    this.mDataTabPage.Controls.Add(mManagedListView);
                    this.mFieldPropertiesTabControl.SelectedTabPage = this.mDataTabPage;
                    mManagedListView.Dock = DockStyle.Fill;

                    if (mIsMultiSelectCheckEdit.Checked)
                    {
                        this.mIsSummaryCheckEdit.Enabled = false;
                        this.mIsSummaryCheckEdit.Checked = false;
                    }
                    else
                    {
                        this.mIsSummaryCheckEdit.Enabled = true;
                    }

                    // For a saved reference-list field the list choice is locked, matching the
                    // locked data type in OnSetDataSource.
                    if (!this.mDataSource.IsNew)
                    {
                        mManagedListView.DisableListEdit();
                    }

                    break;
                case "date":
                    this.mValidationTabPage.PageVisible = true;
                    this.mFormattingTabPage.PageVisible = false;
                    this.mDataTabPage.PageVisible = false;
                    this.mIsSummaryCheckEdit.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Performs the bindings for the fields
        /// </summary>
        private void PerformDataBindings()
        {
            // Pointing the error provider at the element lets broken rules show next to the bound
            // editors.
            this.mErrorProvider.DataSource = this.mDataSource;
            this.mCategoryLookupEdit.DataBindings.Add("EditValue", this.mDataSource, "FieldCategoryID");
            this.mDataTypeLookupEdit.DataBindings.Add("EditValue", this.mDataSource, "DataType");
            this.mControlTypeLookupEdit.DataBindings.Add("EditValue", this.mDataSource, "ControlType");
            this.mFieldNameTextEdit.DataBindings.Add("EditValue", this.mDataSource, "FieldName");
            this.mDefaultLabelTextEdit.DataBindings.Add("EditValue", this.mDataSource, "DefaultLabel");
            // Summary and multi-select push to the element as soon as the check state changes
            // instead of on validation, so handlers that read mDataSource.IsMultiSelect or
            // IsSummaryField see the new value.
            this.mIsSummaryCheckEdit.DataBindings.Add("EditValue", this.mDataSource, "IsSummaryField", false, DataSourceUpdateMode.OnPropertyChanged);
            this.mIsMultiSelectCheckEdit.DataBindings.Add("EditValue", this.mDataSource, "IsMultiSelect", false, DataSourceUpdateMode.OnPropertyChanged);
            // Tag keeps the multi-select value the element had when bound;
            // UpdateIsMultiSelectControl and ShowSavePromptWarning compare against this snapshot,
            // not the live value.
            this.mIsMultiSelectCheckEdit.Tag = this.mDataSource.IsMultiSelect;
            this.mIsMatchingCheckEdit.DataBindings.Add("EditValue", this.mDataSource, "IsMatchingField");
            this.mValidatorList.DataSource = this.mDataSource.ValidatorCollection;

            this.mPrefixTextEdit.DataBindings.Add("EditValue", this.mDataSource, "Prefix");
            this.mSuffixTextEdit.DataBindings.Add("EditValue", this.mDataSource, "Suffix");
            this.mToolTipMemoEdit.DataBindings.Add("EditValue", this.mDataSource, "Tooltip");
            this.mOfficeUseOnlyCheckEdit.DataBindings.Add("EditValue", this.mDataSource, "OfficeUseOnly");
            this.mConfidentialCheckEdit.DataBindings.Add("EditValue", this.mDataSource, "IsConfidential");
            mValidatorList.DataSource = this.mDataSource.ValidatorCollection;
        }

        /// <summary>
        /// Clears all the data bindings
        /// </summary>
        private void ClearDataBindings()
        {
            // Mirrors PerformDataBindings for each bound editor; the validator grid and error
            // provider are not in this list because they take a DataSource assignment rather than
            // a binding.
            this.mCategoryLookupEdit.DataBindings.Clear();
            this.mDataTypeLookupEdit.DataBindings.Clear();
            this.mControlTypeLookupEdit.DataBindings.Clear();
            this.mFieldNameTextEdit.DataBindings.Clear();
            this.mDefaultLabelTextEdit.DataBindings.Clear();
            this.mIsSummaryCheckEdit.DataBindings.Clear();
            this.mIsMultiSelectCheckEdit.DataBindings.Clear();
            this.mIsMatchingCheckEdit.DataBindings.Clear();
            this.mOfficeUseOnlyCheckEdit.DataBindings.Clear();
            this.mToolTipMemoEdit.DataBindings.Clear();
            this.mPrefixTextEdit.DataBindings.Clear();
            this.mSuffixTextEdit.DataBindings.Clear();
            this.mConfidentialCheckEdit.DataBindings.Clear();
        }

        /// <summary>
        /// Sets up the default value control
        /// </summary>
        private void SetupDefaultValueControl()
        {
            // Starts from the normal state (editor panel and info label shown, warning hidden) and
            // empties the panel, so each call rebuilds the default editor from nothing.
            this.mDefaultValueWarningLabel.Visible = false;
            this.mDefaultControlPanel.Visible = this.mDefaultValueInfoLabel.Visible = true;
            this.mDefaultControlPanel.Controls.Clear();
            // Date defaults are a single checkbox meaning "today": for example DefaultValue
            // "Today" ticks it, and SaveField turns a ticked box back into "Today" and an unticked
            // one into an empty string.
            if (mDataSource.DataType == "date")
            {
                this.mDataField = new BooleanDataField {Name = this.mDataSource.ElementName};
                var dateCheckEdit = new CheckEdit
                                    {
                                        AutoSize = true,
                                        Dock = DockStyle.Fill,
                                        Name = "mDateDefaultValueCheckEdit",
                                        Text = Strings.SDefaultDateTimeText
                                    };
                dateCheckEdit.DataBindings.Add("Checked", this.mDataField, "Value");

                if (this.mDataSource.DefaultValue == "Today")
                {
                    this.mDataField.Value = true;
                }

                this.mDefaultControlPanel.Controls.Add(dateCheckEdit);
                return;
            }

            // The factory picks the editor from the element's data and control type; a null result
            // leads to the warning branch at the end.
            this.mDefaultController = ControlFactory.GetController("Occurrence", this.mDataSource);

            switch (this.mDataSource.DataType)
            {
                case "string":
                case "list":
                    this.mDataField = new StringDataField();
                    break;
                case "numeric":
                    this.mDataField = new NumericDataField();
                    break;
                case "boolean":
                    this.mDataField = new BooleanDataField();
                    break;
                case "date":
                    this.mDataField = new DateTimeDataField();
                    break;
                // A new reference-list field has no stored list yet, so the editor is replaced by
                // the warning label and the method stops before touching mDataField.
                case "list-reference":
                    if (!this.mDataSource.IsNew)
                    {
                        this.mDataField = new ReferenceListDataField();
                    }
                    else
                    {
                        this.mDefaultControlPanel.Visible = this.mDefaultValueInfoLabel.Visible = false;
                        this.mDefaultValueWarningLabel.Visible = true;
                        return;
                    }
                    break;
            }

            this.mDataField.Name = "DataField";
            // The stored default is handed to the data field as its raw string; the bound editor
            // converts it for display.
            this.mDataField.Value = this.mDataSource.DefaultValue;

            if (this.mDefaultController != null)
            {
                this.mDefaultControlPanel.Controls.Add(this.mDefaultController.Control);

                // Only a plain checkbox editor carries a caption, and it shows the default label;
                // mDefaultLabelTextEdit_EditValueChanged keeps it in step afterwards.
                if (this.mDefaultController.Control.GetType() == typeof(CheckEdit))
                {
                    this.mDefaultController.Control.Text = this.mDataSource.DefaultLabel;
                }

                // Reference lists with a chosen list (ListID above zero) need the list's metadata
                // and items loaded into lookup-style editors.
                if (this.mDataSource.DataType == "list-reference" && this.mDataSource.ListID > 0)
                {
                    if (this.mDefaultController is LookupEditController ||
                        this.mDefaultController is MultiSelectListEditController ||
                        this.mDefaultController is SearchEditController)
                    {
                        // The descriptor is looked up under an identifier such as
                        // "ReferenceListItem-42" for list 42 and supplies the display columns and
                        // list name.
                        var objectDescriptor =
                            BacchusClientMetadata.GetObjectDescriptor(GetListIdentifier(this.mDataSource.ListID));

                        if (this.mDefaultController is LookupEditController)
                        {
                            if ((this.mDefaultController.Control as LookUpEdit) != null || (this.mDefaultController.Control as TreeViewLookupEdit) != null)
                            {
                                if ((this.mDefaultController.Control as LookUpEdit) != null)
                                {
                                    // Each display column of the descriptor becomes a lookup
                                    // column, sorted by the first one, with an empty null text.
                                    foreach (string s in objectDescriptor.DisplayColumns)
                                    {
                                        var lci = new LookUpColumnInfo(s);
                                        ((LookUpEdit) this.mDefaultController.Control).Properties.Columns.Add(lci);
                                    }
                                    ((LookUpEdit) this.mDefaultController.Control).Properties.SortColumnIndex = 0;
                                    ((LookUpEdit) this.mDefaultController.Control).Properties.NullText = string.Empty;

                                    // The "SearchTreeViewLookupEdit" control type gets an extra
                                    // drop-down button on the lookup.
                                    if (this.mDataSource.ControlType == "SearchTreeViewLookupEdit")
                                    {
                                        ((RepositoryItemButtonEdit) ((LookUpEdit) this.mDefaultController.Control).Properties).Buttons.Add(new EditorButton(ButtonPredefines.Down));
                                    }

                                }
                                ((LookUpEditBase)this.mDefaultController.Control).Properties.DisplayMember = "FriendlyName";
                                ((LookUpEditBase)this.mDefaultController.Control).Properties.ValueMember = "ID";
                            }
                        }

                        // List items are resolved in order: the reference list cache when the
                        // factory gives no list, then the shared lookup cache keyed by list ID,
                        // and otherwise an interactive-priority background fetch whose result
                        // arrives in the WorkComplete handler.
                        var listItems = ReferenceListFactory.Instance.NewLookupList(objectDescriptor.Name) as System.Collections.IList;

                        if (listItems == null) // Not cached
                        {
                            listItems = CSLAUtils.ReferenceListCache.ReferenceListCache.Instance.GetList(objectDescriptor.Name);
                            this.mDefaultController.List = listItems;
                        }
                        else if (LookupListCache.Instance.ContainsList(GetListIdentifier(this.mDataSource.ListID)))
                        {
                            listItems = LookupListCache.Instance.GetList(GetListIdentifier(this.mDataSource.ListID)) as System.Collections.IList;
                            this.mDefaultController.List = listItems;
                            this.mDefaultController.DisplayMember = "Name";
                        }
                        else
                        {
                            mUserDefinedListFetchHelper.FetchUserDefinedList(RequestPriority.Interactive, this.mDataSource.ListID);
                        }
                    }
                }

                // Fixed lists take their choices from the element's CheckList, and multi-select is
                // switched on in the editor first when the element is multi-select.
                if (this.mDataSource.DataType == "list")
                {
                    if (this.mDataSource.IsMultiSelect)
                    {
                        this.mDefaultController.SetMultiSelect(true);
                    }

                    this.mDefaultController.List = this.mDataSource.CheckList;
                }

                // Binding to the data field rather than the element means edits here reach
                // DefaultValue only when SaveField copies them across.
                this.mDefaultController.BindField(this.mDataField, "Value");
                this.mDefaultController.Control.Dock = DockStyle.Fill;
            }
            else
            {
                this.mDefaultControlPanel.Controls.Clear();
                this.mDefaultValueWarningLabel.Visible = true;
                this.mDefaultControlPanel.Visible = this.mDefaultValueInfoLabel.Visible = false;
            }
        }

        /// <summary>
        /// Updates the title bar of the form
        /// </summary>
        private void UpdateTitleBar()
        {
            // For example a field named "Colour" gives "Colour : Field Editor", an empty name
            // gives "Field Editor", and a null name leaves the title unchanged.
            if (this.mDataSource != null && this.mDataSource.FieldName != null)
            {
                this.Text = this.mDataSource.FieldName.Length > 0 ? this.mDataSource.FieldName + " : Field Editor" : "Field Editor";
            }
        }

        /// <summary>
        /// Apply the changes that have been made to the field. If the object is new save it, and rebind
        /// will enable the dialog to stay open to create a new field.
        /// </summary>
        private bool SaveField()
        {
            // Returns false, leaving everything unsaved, when the user declines the warning prompt
            // or when the saved element breaks rules; returns true when nothing was dirty or the
            // save produced a valid element.
            if (this.ShowSavePromptWarning)
            {
                using (FieldSavePrompt prompt = new FieldSavePrompt())
                {
                    prompt.Icon = this.Icon;
                    prompt.WarningLabel = this.SavePromptWarningText;
                    DialogResult res = prompt.ShowDialog(this);

                    if (res != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }

            // fetch the value for the default
            if (mDataSource.DataType == "date")
            {
                // The date data field holds a boolean, so its text is parsed back and turned into
                // "Today" or an empty string.
                this.mDataSource.DefaultValue = bool.Parse(this.mDataField.Value.ToString()) ? "Today" : "";
            }
            else if (this.mDefaultController != null && this.mDataField.Value != null)
            {
                this.mDataSource.DefaultValue = this.mDataField.Value.ToString();
            }

            // Validating the form and its children pushes any pending editor values into the bound
            // properties before the dirty check and save.
            this.Validate(true);
            ValidateChildren(ValidationConstraints.None);
            mDataSource.ProcessFixedList();

            if (this.mDataSource.IsDirty)
            {
                // Save returns the object to carry on with, and it replaces mDataSource.
                mDataSource = this.mDataSource.Save();

                if (!this.mDataSource.IsValid)
                {
                    // Broken rules are shown through the error provider, then the returned object
                    // is rebound through the DataSource setter so the editors reflect it.
                    BrokenRulesProcessor.ProcessBrokenRules(
                        this,
                        this.mErrorProvider,
                        this.mDataSource);
                    this.DataSource = mDataSource;

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// After a successful save the dialog rebinds to the saved element and reapplies the
        /// data-type layout so editing can continue without closing.
        /// </summary>
        private void mApplySimpleButton_Click(object sender, EventArgs e)
        {
            if (SaveField())
            {
                ClearDataBindings();
                OnSetDataSource();
                AlterControlsVisible(this.mDataSource.DataType);
            }
        }

        private void mOKSimpleButton_Click(object sender, EventArgs e)
        {
            // Bindings are cleared before closing so the editors stop writing into the saved
            // element.
            if (this.SaveField())
            {
                this.ClearDataBindings();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// For a new element a data-type change resets the list ID to -1, clears validators and the
        /// control type, then rebuilds the tabs, control-type list and default editor in that
        /// order; for a saved element it only refreshes the control-type list and tab layout.
        /// </summary>
        private void mDataTypeLookupEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mDataSource.IsNew)
            {
                mDataSource.DataType = this.mDataTypeLookupEdit.EditValue as string;
                mDataSource.ListID = -1;
                mDataSource.ValidatorCollection.Clear();
                AlterControlsVisible(mDataSource.DataType);
                mDataSource.ControlType = string.Empty;
                PopulateControlTypeList();
                SetupDefaultValueControl();
            }
            else
            {
                PopulateControlTypeList();
                AlterControlsVisible(mDataSource.DataType);
            }
        }

        private void mDisplayNameTextEdit_Validated(object sender, EventArgs e)
        {
            UpdateTitleBar();

            // An empty default label is filled from the field name once the name editor has been
            // validated.
            if (this.mDefaultLabelTextEdit.Text == string.Empty)
            {
                this.mDefaultLabelTextEdit.Text = this.mFieldNameTextEdit.Text;
            }
        }

        private void mControlTypeLookupEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (this.mDataSource != null)
            {
                // Writing the control type first lets SetupDefaultValueControl pick the editor for
                // the new type, and the multi-select rules then read that new editor.
                this.mDataSource.ControlType = this.mControlTypeLookupEdit.EditValue.ToString();
                this.SetupDefaultValueControl();
                this.UpdateIsMultiSelectControl();
            }
        }

        /// <summary>
        /// Multi-select follows the default editor: a multi-select list editor forces it on and
        /// locks the box; otherwise, with the bound-time value in Tag, a field first bound as
        /// multi-select keeps it (box locked) while one bound as single-select is set false with
        /// the box enabled when the editor can do multi-select.
        /// </summary>
        private void UpdateIsMultiSelectControl()
        {
            if (this.mDefaultController != null)
            {
                if (this.mDefaultController is MultiSelectListEditController)
                {
                    this.mIsMultiSelectCheckEdit.Enabled = false;
                    mDataSource.IsMultiSelect = true;
                }
                else
                {
                    this.mIsMultiSelectCheckEdit.Enabled = this.mDefaultController.IsMultiSelect && !(bool)this.mIsMultiSelectCheckEdit.Tag;
                    this.mDataSource.IsMultiSelect = this.mDefaultController.IsMultiSelect && (bool)this.mIsMultiSelectCheckEdit.Tag;
                }
            }
            else
            {
                // Without a default editor multi-select is turned off and its box disabled.
                this.mIsMultiSelectCheckEdit.Enabled = mDataSource.IsMultiSelect = false;
            }

            this.UpdateIsSummaryControl();
        }

        private void mFieldPropertiesTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The default editor is rebuilt each time the Defaults tab is shown, so it reflects
            // the current data type, control type and multi-select setting.
            if (e.Page == this.mDefaultsTabPage)
            {
                this.SetupDefaultValueControl();
            }
        }

        private void UpdateIsSummaryControl()
        {
            // A multi-select field cannot be a summary field, so the flag is cleared on the
            // element and the box disabled.
            if (mDataSource.IsMultiSelect)
            {
                mDataSource.IsSummaryField = this.mIsSummaryCheckEdit.Enabled = false;
            }
            else
            {
                this.mIsSummaryCheckEdit.Enabled = true;
            }
        }

        private void mIsMultiSelectCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateIsSummaryControl();
            // Reuses the tab handler with the Defaults page so the default editor is rebuilt for
            // the new multi-select state.
            this.mFieldPropertiesTabControl_SelectedPageChanged(this, new TabPageChangedEventArgs(null, this.mDefaultsTabPage));
        }

        private void mFieldNameTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown runs before the key changes the text, so this keeps the name as it was
            // before the edit.
            this.mPreviousName = mFieldNameTextEdit.Text;
        }

        private void mDefaultLabelTextEdit_KeyUp(object sender, KeyEventArgs e)
        {
            this.mDefaultLabelHasBeenEdited = true;
            e.Handled = true;
        }

        private void mFieldNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.mDataSource.FieldName = this.mFieldNameTextEdit.Text;

            if (!this.mDefaultLabelHasBeenEdited)
            {
                // The label follows the name while it still equals the previous name or is empty:
                // with name and label both "Colour", typing "s" makes the label "Colours" too.
                if (this.mDefaultLabelTextEdit.Text == this.mPreviousName || this.mDefaultLabelTextEdit.Text == string.Empty)
                {
                    this.mDefaultLabelTextEdit.Text = this.mFieldNameTextEdit.Text;
                    this.mDataSource.DefaultLabel = this.mDefaultLabelTextEdit.Text;
                }
            }
        }

        private void mUserDefinedListFetchHelper_WorkComplete(object sender, WorkCompleteEventArgs args)
        {
            // The fetched list is installed in the default editor and cached under its identifier,
            // so the next setup takes the cached branch instead of fetching again.
            ListFetchInfo listFetchInfo = (ListFetchInfo)args.Data;
            if (listFetchInfo != null)
            {
                this.mDefaultController.List = listFetchInfo.List;
                this.mDefaultController.DisplayMember = "Name";
                LookupListCache.Instance.AddList((ICachableLookupList)listFetchInfo.List, GetListIdentifier(listFetchInfo.ListID));
            }
        }

        private static string GetListIdentifier(int listID)
        {
            // Builds the cache key for a reference list, for example "ReferenceListItem-42" for
            // list 42.
            return string.Format("{0}-{1}", "ReferenceListItem", listID);
        }

        private bool ShowSavePromptWarning
        {
            get
            {
                // The prompt is shown for any new element, and for a saved one that was not
                // multi-select when bound and whose control type can no longer be changed.
                return this.mDataSource != null && (this.mDataSource.IsNew || (!(bool)this.mIsMultiSelectCheckEdit.Tag && !this.mDataSource.ControlTypeEditable));
            }
        }

        private string SavePromptWarningText
        {
            get
            {
                // New elements get one of two warnings depending on whether the control type stays
                // editable; saved elements get the uneditable control type warning.
                if (this.mDataSource.IsNew)
                {
                    if (this.mDataSource.ControlTypeEditable)
                    {
                        return Strings.SFieldPropertiesNewSaveWarning;
                    }

                    return Strings.SFieldPropertiesNewSaveWithControlTypeWarning;
                }

                return Strings.SFieldPropertiesControlTypeUneditableSaveWarning;
            }
        }

        private void mDefaultLabelTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            //
            // UpdateDefaultController label if default controller is checkbox
            // In all other cases this control has no label
            //
            if (this.mDefaultController != null)
            {
                if (this.mDefaultController.Control.GetType() == typeof(CheckEdit))
                {
                    this.mDefaultController.Control.Text = this.mDefaultLabelTextEdit.Text;
                }
            }
        }

        private void ValidatorCommand_Execute(object sender, CommandEventArgs e)
        {
            // Edit works on the first selected validator; the Update handler enables it only when
            // exactly one is selected.
            switch (e.Command.ID)
            {
                case CommandLogicID.AddValidator:
                    this.AddValidator();
                    break;
                case CommandLogicID.EditValidator:
                    this.OpenEditValidator(this.mValidatorSelection[0] as Validator);
                    break;
                case CommandLogicID.DeleteValidator:
                    this.DeleteValidator(this.mValidatorSelection);
                    break;
            }
        }

        private void ValidatorCommand_Update(object sender, CommandEventArgs e)
        {
            switch (e.Command.ID)
            {
                case CommandLogicID.AddValidator:
                    e.Command.Enabled = true;
                    break;
                case CommandLogicID.EditValidator:
                    // The command manager calls this to set each command's enabled state from the
                    // shared validator selection: Add is always on, Edit needs exactly one row and
                    // Delete needs at least one.
                    e.Command.Enabled = this.mValidatorSelection.Count == 1;
                    break;
                case CommandLogicID.DeleteValidator:
                    e.Command.Enabled = this.mValidatorSelection.Count > 0;
                    break;
            }
        }

        private void mValidatorView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Copies the grid's current selection into the shared selection object the commands
            // read.
            XtraGridUtils.TransferViewToSelection(sender, this.mValidatorSelection, e);
        }

        public void AddValidator()
        {
            Validator validator = Validator.NewValidator();

            // The new validator joins the collection only when the dialog closes with OK and it is
            // still new.
            if (OpenEditValidator(validator) == DialogResult.OK)
            {
                if (validator.IsNew)
                {
                    this.mDataSource.ValidatorCollection.Add(validator);
                }
            }
        }

        private DialogResult OpenEditValidator(Validator theValidator)
        {
            if (theValidator != null)
            {
                // The validator is stamped with the element's name and data type before it is
                // edited, so its type follows the field's data type.
                theValidator.ElementName = this.mDataSource.ElementName;
                theValidator.ValidatorType = this.mDataSource.DataType;

                var win = new ValidatorSelectDialog(
                    this.mDataSource.DataType, this.mDataSource.ControlType)
                              {
                                  Icon = this.Icon,
                                  DataSource = theValidator
                              };

                return win.ShowDialog();
            }

            return DialogResult.Cancel;
        }

        public void DeleteValidator(BusinessObjectSelection selection)
        {
            // Removals iterate a copy, because the grid's selection events can change the shared
            // selection while rows are being removed.
            BusinessObjectSelection validatorsToDelete = new BusinessObjectSelection();
            foreach (Validator validator in selection)
            {
                validatorsToDelete.Add(validator);
            }

            foreach (Validator validator in validatorsToDelete)
            {
                this.mDataSource.ValidatorCollection.Remove(validator);
            }
        }

        #endregion

        private void FieldPropertiesDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help topic for this editor by its keyword path.
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Admin - Incidents and Occurrences/FIELD PROPERTY EDITOR.htm");
        }
    }
}
