/*
 * A modal dialog that edits, on a cloned incident template, which person owns the incident, each
 * stage, each action and each risk assessment for each location. EditTemplateOwnership builds the
 * form, calls Bind and shows it modally. Bind loads the person and location lookup lists from the
 * caches and binds the location grid to the clone's Ownership list. Each change in the location
 * grid's selection builds a fresh OwnershipData from the selected rows, and the incident owner
 * editor and the stage and risk assessment grids are rebound to it. Apply and OK save the clone
 * and rebind to the saved result. The Apply button is enabled by the template's IsDirty or by the
 * form's own mIsDirty flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.ActiveObjects;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.Ownership;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Common.Windows.QuickAdd;
using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.Core.Components;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Observer;
using OblaVo.XtraControls;
using Csla.Core;
using OblaVo.Bacchus.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class EditTemplateRouteOwnership : DevExpress.XtraEditors.XtraForm, IObserver
    {
        /// <summary>
        /// Aggregate for the rows selected in the location grid; it is rebuilt on every selection
        /// change and is null after UnbindOwnership, which disables the Remove button.
        /// </summary>
        private OwnershipData mSelection;
        /// <summary>
        /// Working copy that every control binds to; Bind sets it to the result of Clone, and
        /// SaveBusinessObject replaces it with the object returned by Save.
        /// </summary>
        private OccurrenceIncidentTemplate mTemplate;
        private LocationLookupList mLocationList;
        /// <summary>
        /// Set by edits made through the owner lookup editors and by a failed Apply; it is ORed
        /// with mTemplate.IsDirty to enable Apply.
        /// </summary>
        private bool mIsDirty;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit mTitleTextEdit;
        private DevExpress.XtraEditors.LookUpEdit mIncidentOwnerLookupEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage mStageActionsTabPage;
        private DevExpress.XtraTab.XtraTabPage mRiskAssessmentsTabPage;
        private DevExpress.XtraEditors.SimpleButton mApplyButton;
        private DevExpress.XtraEditors.SimpleButton mCancelButton;
        private DevExpress.XtraEditors.SimpleButton mOKButton;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl mLocationGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mLocationsGridView;
        private DevExpress.XtraEditors.SimpleButton mAddLocationButton;
        private DevExpress.XtraEditors.SimpleButton mRemoveLocationButton;
        private System.Windows.Forms.ImageList mImageList;
        private DevExpress.XtraGrid.Columns.GridColumn mLocationNameColumn;
        private DevExpress.XtraGrid.GridControl mStagesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mStageActionsGridView;
        private DevExpress.XtraGrid.GridControl mRiskAssessmentsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mRiskAssessmentsGridVew;
        private DevExpress.XtraGrid.Columns.GridColumn mStageName;
        private DevExpress.XtraGrid.Columns.GridColumn mStageOwner;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mStageOwnerRespositoryLookup;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskAssessmentName;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskAssessmentOwner;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mRiskAssessmentOwnerRepositoryLookupEdit;
        protected OblaVo.XtraControls.TreeViewLookupEdit mLocationTreeViewLookupEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView mActionsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionOwnerColumn;
        private System.Windows.Forms.ImageList imageList1;

        public EditTemplateRouteOwnership()
        {
            InitializeComponent();

            // We can't use Shared resources for image lists.
            pictureBox1.Image = imageList1.Images[0];

            // The controller is attached to the incident owner editor and no reference to it is
            // kept.
            new PersonLookupController(mIncidentOwnerLookupEdit);

            mLocationTreeViewLookupEdit.Properties.NullText = Strings.SEnterALocationPrompt;

            // Only the location grid's selection drives the right-hand panels; its single column
            // needs no header.
            mLocationsGridView.SelectionChanged += new SelectionChangedEventHandler(LocationsGridView_SelectionChanged);
            ComplexXtraGridController.SetupGrid(mLocationGrid);
            mLocationsGridView.OptionsView.ShowColumnHeaders = false;

            // Events the designer does not wire are attached here, after InitializeComponent has
            // created the repository items.
            WireControl();
        }

        private void WireControl()
        {
            mStageOwnerRespositoryLookup.ProcessNewValue += new ProcessNewValueEventHandler(OwnerRespositoryLookup_ProcessNewValue);
            mStageOwnerRespositoryLookup.ParseEditValue += new ConvertEditValueEventHandler(OwnerRespositoryLookup_ParseEditValue);
            mStageOwnerRespositoryLookup.EditValueChanged += new EventHandler(OwnerRespositoryLookup_EditValueChanged);

            mRiskAssessmentOwnerRepositoryLookupEdit.ProcessNewValue += new ProcessNewValueEventHandler(OwnerRespositoryLookup_ProcessNewValue);
            mRiskAssessmentOwnerRepositoryLookupEdit.ParseEditValue += new ConvertEditValueEventHandler(OwnerRespositoryLookup_ParseEditValue);
            mRiskAssessmentOwnerRepositoryLookupEdit.EditValueChanged += new EventHandler(OwnerRespositoryLookup_EditValueChanged);

            this.mLocationTreeViewLookupEdit.ProcessNewValue += new ProcessNewValueEventHandler(LocationTreeViewLookupEdit_ProcessNewValue);
        }

        /// <summary>
        /// Handled is set first so the editor never takes typed text as its value itself; only a
        /// non-empty string opens the quick-add dialog.
        /// </summary>
        private void LocationTreeViewLookupEdit_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            e.Handled = true;
            if (e.DisplayValue is string && (string)e.DisplayValue != string.Empty)
            {
                DoQuickAddLocation(e);
            }
        }

        /// <summary>
        /// Runs when typed text matches no location, or when Insert is pressed. If the quick-add
        /// dialog marks the event handled, the typed display value is mapped back to its ID and
        /// selected in the editor.
        /// </summary>
        private void DoQuickAddLocation(ProcessNewValueEventArgs e)
        {
            BusinessObjectDescriptor descriptor = ObjectDescriptorStore.Instance.GetObjectDescriptor("Location");

            QuickAddReferenceItemDialog.QuickAddNewItem(descriptor, e, this);
            if (e.Handled)
            {
                // The lookup is searched by display text; the result is checked for null because
                // nothing may match.
                object keyValue = GetKeyValueByDisplayValue(e.DisplayValue);
                if (keyValue != null)
                {
                    this.mLocationTreeViewLookupEdit.EditValue = keyValue;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resolves a display string to a location ID through the tree lookup's own data source;
        /// derived forms can override how this is done.
        /// </summary>
        protected virtual object GetKeyValueByDisplayValue(object displayValue)
        {
            return mLocationTreeViewLookupEdit.Properties.GetKeyValueByDisplayValue(displayValue);
        }

        /// <summary>
        /// A cleared owner cell arrives as null and is stored as -1; Apply is refreshed, but
        /// mIsDirty is not set here.
        /// </summary>
        private void OwnerRespositoryLookup_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value == null)
            {
                e.Value = -1;
                e.Handled = true;
                UpdateCommands();
            }
        }

        /// <summary>
        /// Text that matches no person is accepted as handled without adding anything, and the form
        /// is still flagged dirty.
        /// </summary>
        private void OwnerRespositoryLookup_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            e.Handled = true;
            mIsDirty = true;
            UpdateCommands();
        }

        /// <summary>
        /// Any owner change in a stage, action or risk assessment cell marks the form dirty, which
        /// enables Apply.
        /// </summary>
        private void OwnerRespositoryLookup_EditValueChanged(object sender, EventArgs e)
        {
            mIsDirty = true;
            UpdateCommands();
        }

        /// <summary>
        /// A new OwnershipData is created on every selection change, so nothing from the previous
        /// selection carries over before PerformSelectionChanged fills it.
        /// </summary>
        private void LocationsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            mSelection = GetSelectedOwnership();

            PerformSelectionChanged();
        }

        /// <summary>
        /// Called once on open and again after every save. Existing bindings are cleared first so
        /// that repeated calls do not add duplicate bindings to the same editors.
        /// </summary>
        private void Bind(OccurrenceIncidentTemplate template)
        {
            mTitleTextEdit.DataBindings.Clear();
            mIncidentOwnerLookupEdit.DataBindings.Clear();

            mLocationList = (LocationLookupList)LookupListCache.Instance.GetList("Location");
            PersonLookupList personList = (PersonLookupList)ReferenceListCache.Instance.GetList("Person");
            mIncidentOwnerLookupEdit.Properties.DataSource = personList;
            mStageOwnerRespositoryLookup.DataSource = personList;
            mRiskAssessmentOwnerRepositoryLookupEdit.DataSource = personList;
            mLocationTreeViewLookupEdit.Properties.DataSource = mLocationList;

            // Edits go to the object returned by Clone, never to the template passed in, so Cancel
            // leaves the caller's object as it was.
            mTemplate = template.Clone();

            // Selected row handles are captured before the data source is replaced and selected
            // again afterwards, so the selection is kept by position rather than by item.
            int[] selectedRows = mLocationsGridView.GetSelectedRows();
            mLocationGrid.DataSource = mTemplate.Ownership;
            if (selectedRows.Count() > 0)
            {
                mLocationsGridView.ClearSelection();
                foreach (int row in selectedRows)
                {
                    mLocationsGridView.SelectRow(row);
                }
            }
            mTitleTextEdit.DataBindings.Add("EditValue", mTemplate, "Name");

            // Registers this form as an observer of IsDirty; Notification then refreshes the
            // buttons whenever the template's dirty state changes.
            mTemplate.Register(this, "IsDirty");

            UpdateCommands();
        }

        /// <summary>
        /// Clearing mSelection disables Remove until PerformInitialSelection builds a new
        /// selection.
        /// </summary>
        private void UnbindOwnership()
        {
            mIncidentOwnerLookupEdit.DataBindings.Clear();
            mIncidentOwnerLookupEdit.EditValue = null;
            mSelection = null;
        }

        /// <summary>
        /// Focuses and selects row 0. The selection handler is then called directly, so the panels
        /// are rebuilt even if SelectRow raised no SelectionChanged event.
        /// </summary>
        private void PerformInitialSelection()
        {
            mLocationsGridView.FocusedRowHandle = 0;
            mLocationsGridView.SelectRow(0);
            LocationsGridView_SelectionChanged(mLocationsGridView, new SelectionChangedEventArgs());
        }

        /// <summary>
        /// Detaches the owner editor and both grids from the previous selection before rebinding
        /// them, so no stale list stays bound while mSelection is refilled.
        /// </summary>
        private void PerformSelectionChanged()
        {
            mIncidentOwnerLookupEdit.DataBindings.Clear();
            mStagesGrid.DataSource = null;
            mRiskAssessmentsGrid.DataSource = null;

            int[] rows = mLocationsGridView.GetSelectedRows();
            // Row handles are turned into the ownership objects they show, in selection order.
            var selectionCollection = rows.Select((selectedRow) => (OccurrenceIncidentTemplateOwnership)mLocationsGridView.GetRow(selectedRow)).ToList();

            mSelection.UpdateSelection(selectionCollection);

            // OnPropertyChanged pushes each owner choice into mSelection as soon as it changes,
            // rather than when the editor loses focus.
            mIncidentOwnerLookupEdit.DataBindings.Add("EditValue", mSelection, "OwnerPersonID", false, DataSourceUpdateMode.OnPropertyChanged);
            mStagesGrid.DataSource = mSelection.Stages;
            mRiskAssessmentsGrid.DataSource = mSelection.RiskAssessments;
            UpdateCommands();
        }

        private OwnershipData GetSelectedOwnership()
        {
           OwnershipData ownership = new OwnershipData();
            return ownership;
        }

        /// <summary>
        /// The parent must be a Form because its icon is copied; the using block disposes the
        /// editor after ShowDialog returns.
        /// </summary>
        public static void EditTemplateOwnership(IWin32Window parent, OccurrenceIncidentTemplate template)
        {
            using (EditTemplateRouteOwnership editor = new EditTemplateRouteOwnership())
            {
                editor.Icon = ((Form)parent).Icon;
                editor.Bind(template);
                editor.ShowDialog(parent);
            }
        }

        /// <summary>
        /// The dialog closes only when the save leaves the template valid and clean; otherwise the
        /// broken rules stay on screen and the form stays open.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (SaveBusinessObject())
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
        }

        /// <summary>
        /// Save returns the saved object, which replaces mTemplate. Bind then clones that object
        /// again, so later edits go to a fresh copy. Returns true only if the result is valid and
        /// not dirty.
        /// </summary>
        private bool SaveBusinessObject()
        {
            mTemplate = mTemplate.Save();
            BrokenRulesProcessor.DisplayRemainingBrokenRules(mTemplate, this);
            Bind(mTemplate);

            return mTemplate.IsValid && !mTemplate.IsDirty;
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // A failed save leaves mIsDirty true, so Apply stays enabled for another attempt.
            mIsDirty = !SaveBusinessObject();
            UpdateCommands();
        }

        /// <summary>
        /// Setting DialogResult closes the modal form; the clone and its edits are discarded with
        /// it.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void AddLocationButton_Click(object sender, EventArgs e)
        {
            AddLocation();
        }

        /// <summary>
        /// There are three cases. An existing location ID that is not yet listed is added. Typed
        /// text that matches no location opens quick-add. Anything else adds nothing.
        /// </summary>
        private void AddLocation()
        {
            if (CanAddLocationValue())
            {
                AddLocationValue();
            }
            else if (LocationValueIsNew())
            {
                DoQuickAddLocation(new ProcessNewValueEventArgs(mLocationTreeViewLookupEdit.EditValue));
            }
            // Runs in every case, but it acts only when exactly one location is listed.
            UpdateSelection();
        }

        private bool LocationValueIsNew()
        {
            if (mLocationTreeViewLookupEdit.EditValue is string && (string)mLocationTreeViewLookupEdit.EditValue != string.Empty)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Example: when the first location is added the count is 1, so row 0 is selected and the
        /// panels are populated. With two or more locations, the row chosen by SelectLocationRow
        /// stays selected.
        /// </summary>
        private void UpdateSelection()
        {
            if (mTemplate.Ownership.Count != 1)
            {
                return;
            }
            UnbindOwnership();
            PerformInitialSelection();
        }

        /// <summary>
        /// The lookup value must be an int of at least 1 and not already listed. For example, 7 is
        /// rejected when an ownership for location 7 exists, which prevents duplicates. A typed
        /// string also fails here and falls through to LocationValueIsNew.
        /// </summary>
        private bool CanAddLocationValue()
        {
            if (mLocationTreeViewLookupEdit.EditValue == null || !(mLocationTreeViewLookupEdit.EditValue is int) || (int)mLocationTreeViewLookupEdit.EditValue < 1)
            {
                return false;
            }
            int locationID = (int)mLocationTreeViewLookupEdit.EditValue;
            if (mTemplate.Ownership.Any(p => p.LocationID == locationID))
            {
                return false;
            }

            return true;
        }

        private void AddLocationValue()
        {
            int locationID = (int)mLocationTreeViewLookupEdit.EditValue;
            // The editor's display text becomes the new row's location name.
            mTemplate.Ownership.AddNewOwnership(locationID, mLocationTreeViewLookupEdit.Text);

            SelectLocationRow(locationID);
        }

        /// <summary>
        /// The view sorts by LocationName, so the list index from IndexOf is converted to a row
        /// handle before the row is selected.
        /// </summary>
        private void SelectLocationRow(int locationID)
        {
            mLocationsGridView.ClearSelection();
            mLocationsGridView.SelectRow(mLocationsGridView.GetRowHandle(mTemplate.Ownership.IndexOf(mTemplate.Ownership.SingleOrDefault(p => p.LocationID == locationID))));
        }

        private void RemoveLocationButton_Click(object sender, EventArgs e)
        {
            int[] rows = mLocationsGridView.GetSelectedRows();
            // The selected rows are copied into a list before any removal, because removing items
            // changes which object each row handle points to.
            var selectionCollection = rows.Select((row) => (OccurrenceIncidentTemplateOwnership)mLocationsGridView.GetRow(row)).ToList();

            foreach (OccurrenceIncidentTemplateOwnership ownership in selectionCollection)
            {
                mTemplate.Ownership.Remove(ownership);
            }
            // After removal, row 0 becomes the selection and the panels are rebuilt from it.
            PerformInitialSelection();
        }

        private void LocationTreeViewLookupEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddLocation();
                return;
            }

            // Insert opens quick-add with an empty display value; this path does not go through
            // the non-empty check in ProcessNewValue.
            if (e.KeyCode == Keys.Insert)
            {
                DoQuickAddLocation(new ProcessNewValueEventArgs(string.Empty));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Supplies the detail rows of a stage: the view passes itself as sender, its rows are
        /// StageData, and each row's Actions list becomes the child list.
        /// </summary>
        private void StageActionsGridView_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            GridView subMasterView = (GridView)sender;
            StageData stage = (StageData)subMasterView.GetRow(e.RowHandle);

            e.ChildList = stage.Actions;
        }

        private void StageActionsGridView_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            e.DefaultView = mActionsGridView;
        }

        /// <summary>
        /// Each stage row has exactly one detail level. Its name matches
        /// mActionsGridView.ChildGridLevelName, and it is drawn with mActionsGridView.
        /// </summary>
        private void StageActionsGridView_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1;
        }

        private void StageActionsGridView_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = "ActionOwners";
        }

        /// <summary>
        /// Shared by the incident owner editor and both owner repository lookups, so int.MinValue
        /// shows as "&lt;Various&gt;" in all of them.
        /// </summary>
        private void IncidentOwnerLookupEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value is int && (int)e.Value == int.MinValue)
            {
                e.DisplayText = "<Various>";
            }
        }
        #region IObserver Members

        public void Notification(IObservable sender, ObserverEventArgs e)
        {
            UpdateCommands();
        }

        #endregion

        #region UpdateCommands

        /// <summary>
        /// Apply is enabled while either dirty flag is set; Remove is enabled only when locations
        /// exist and a selection object is present.
        /// </summary>
        private void UpdateCommands()
        {
            mApplyButton.Enabled = mTemplate.IsDirty || mIsDirty;
            mRemoveLocationButton.Enabled = mTemplate.Ownership.Count > 0 && mSelection != null;
        }

        #endregion

        /// <summary>
        /// F1 opens the help topic on managing incident templates.
        /// </summary>
        private void EditTemplateRouteOwnership_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm");
        }

        /// <summary>
        /// The designer's container owns the image lists and is disposed before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout that wires the button, key, help and master-detail grid events; the
        /// remaining owner editor and location events are added in WireControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTemplateRouteOwnership));
            this.mActionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageOwnerRespositoryLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mStagesGrid = new DevExpress.XtraGrid.GridControl();
            this.mStageActionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mStageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.mTitleTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mIncidentOwnerLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.mStageActionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mRiskAssessmentsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mRiskAssessmentsGrid = new DevExpress.XtraGrid.GridControl();
            this.mRiskAssessmentsGridVew = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mRiskAssessmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentOwnerRepositoryLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mApplyButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mOKButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.mLocationGrid = new DevExpress.XtraGrid.GridControl();
            this.mLocationsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mLocationNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mAddLocationButton = new DevExpress.XtraEditors.SimpleButton();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mRemoveLocationButton = new DevExpress.XtraEditors.SimpleButton();
            this.mLocationTreeViewLookupEdit = new OblaVo.XtraControls.TreeViewLookupEdit();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageOwnerRespositoryLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageActionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTitleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentOwnerLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.mStageActionsTabPage.SuspendLayout();
            this.mRiskAssessmentsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGridVew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentOwnerRepositoryLookupEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationTreeViewLookupEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mActionsGridView
            // 
            this.mActionsGridView.ChildGridLevelName = "ActionOwners";
            this.mActionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mDescriptionColumn,
            this.mActionOwnerColumn});
            this.mActionsGridView.GridControl = this.mStagesGrid;
            this.mActionsGridView.Name = "mActionsGridView";
            this.mActionsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.mActionsGridView.OptionsDetail.ShowDetailTabs = false;
            this.mActionsGridView.OptionsDetail.SmartDetailExpand = false;
            this.mActionsGridView.OptionsFilter.AllowFilterEditor = false;
            this.mActionsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mActionsGridView.OptionsView.ShowGroupPanel = false;
            this.mActionsGridView.OptionsView.ShowIndicator = false;
            this.mActionsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mDescriptionColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.Caption = "Description";
            this.mDescriptionColumn.FieldName = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.OptionsColumn.AllowEdit = false;
            this.mDescriptionColumn.OptionsFilter.AllowAutoFilter = false;
            this.mDescriptionColumn.OptionsFilter.AllowFilter = false;
            this.mDescriptionColumn.Visible = true;
            this.mDescriptionColumn.VisibleIndex = 0;
            // 
            // mActionOwnerColumn
            // 
            this.mActionOwnerColumn.Caption = "Owner";
            this.mActionOwnerColumn.ColumnEdit = this.mStageOwnerRespositoryLookup;
            this.mActionOwnerColumn.FieldName = "OwnerPersonID";
            this.mActionOwnerColumn.Name = "mActionOwnerColumn";
            this.mActionOwnerColumn.OptionsFilter.AllowAutoFilter = false;
            this.mActionOwnerColumn.OptionsFilter.AllowFilter = false;
            this.mActionOwnerColumn.Visible = true;
            this.mActionOwnerColumn.VisibleIndex = 1;
            // 
            // mStageOwnerRespositoryLookup
            // 
            this.mStageOwnerRespositoryLookup.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mStageOwnerRespositoryLookup.AutoHeight = false;
            this.mStageOwnerRespositoryLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mStageOwnerRespositoryLookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Full Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentDescription", "Department")});
            this.mStageOwnerRespositoryLookup.DisplayMember = "FullName";
            this.mStageOwnerRespositoryLookup.Name = "mStageOwnerRespositoryLookup";
            this.mStageOwnerRespositoryLookup.NullText = "";
            this.mStageOwnerRespositoryLookup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mStageOwnerRespositoryLookup.ValueMember = "ID";
            this.mStageOwnerRespositoryLookup.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.IncidentOwnerLookupEdit_CustomDisplayText);
            // 
            // mStagesGrid
            // 
            this.mStagesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.mActionsGridView;
            gridLevelNode1.RelationName = "Level1";
            this.mStagesGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.mStagesGrid.Location = new System.Drawing.Point(0, 0);
            this.mStagesGrid.MainView = this.mStageActionsGridView;
            this.mStagesGrid.Name = "mStagesGrid";
            this.mStagesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mStageOwnerRespositoryLookup});
            this.mStagesGrid.Size = new System.Drawing.Size(405, 391);
            this.mStagesGrid.TabIndex = 0;
            this.mStagesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mStageActionsGridView,
            this.mActionsGridView});
            // 
            // mStageActionsGridView
            // 
            this.mStageActionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mStageName,
            this.mStageOwner});
            this.mStageActionsGridView.GridControl = this.mStagesGrid;
            this.mStageActionsGridView.Name = "mStageActionsGridView";
            this.mStageActionsGridView.OptionsCustomization.AllowFilter = false;
            this.mStageActionsGridView.OptionsCustomization.AllowGroup = false;
            this.mStageActionsGridView.OptionsCustomization.AllowSort = false;
            this.mStageActionsGridView.OptionsDetail.ShowDetailTabs = false;
            this.mStageActionsGridView.OptionsDetail.SmartDetailExpand = false;
            this.mStageActionsGridView.OptionsView.ShowGroupPanel = false;
            this.mStageActionsGridView.OptionsView.ShowIndicator = false;
            this.mStageActionsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mStageName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mStageActionsGridView.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.StageActionsGridView_MasterRowGetRelationName);
            this.mStageActionsGridView.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(this.StageActionsGridView_MasterRowGetLevelDefaultView);
            this.mStageActionsGridView.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.StageActionsGridView_MasterRowGetChildList);
            this.mStageActionsGridView.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.StageActionsGridView_MasterRowGetRelationCount);
            // 
            // mStageName
            // 
            this.mStageName.Caption = "Stage";
            this.mStageName.FieldName = "StageName";
            this.mStageName.Name = "mStageName";
            this.mStageName.OptionsColumn.AllowEdit = false;
            this.mStageName.OptionsFilter.AllowAutoFilter = false;
            this.mStageName.OptionsFilter.AllowFilter = false;
            this.mStageName.Visible = true;
            this.mStageName.VisibleIndex = 0;
            // 
            // mStageOwner
            // 
            this.mStageOwner.Caption = "Owner";
            this.mStageOwner.ColumnEdit = this.mStageOwnerRespositoryLookup;
            this.mStageOwner.FieldName = "OwnerPersonID";
            this.mStageOwner.Name = "mStageOwner";
            this.mStageOwner.OptionsFilter.AllowAutoFilter = false;
            this.mStageOwner.OptionsFilter.AllowFilter = false;
            this.mStageOwner.Visible = true;
            this.mStageOwner.VisibleIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(21, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(482, 35);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Templates can be configured so that responsibilities, e.g. Stage Owner, are designated based on the location specified in the accepted occurrence.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(585, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(20, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Title";
            // 
            // mTitleTextEdit
            // 
            this.mTitleTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTitleTextEdit.Location = new System.Drawing.Point(47, 61);
            this.mTitleTextEdit.Name = "mTitleTextEdit";
            this.mTitleTextEdit.Properties.ReadOnly = true;
            this.mTitleTextEdit.Size = new System.Drawing.Size(444, 20);
            this.mTitleTextEdit.TabIndex = 3;
            // 
            // mIncidentOwnerLookupEdit
            // 
            this.mIncidentOwnerLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mIncidentOwnerLookupEdit.Location = new System.Drawing.Point(322, 117);
            this.mIncidentOwnerLookupEdit.Name = "mIncidentOwnerLookupEdit";
            this.mIncidentOwnerLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mIncidentOwnerLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Full Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentDescription", "Department")});
            this.mIncidentOwnerLookupEdit.Properties.DisplayMember = "FullName";
            this.mIncidentOwnerLookupEdit.Properties.NullText = "<Various>";
            this.mIncidentOwnerLookupEdit.Properties.ValueMember = "ID";
            this.mIncidentOwnerLookupEdit.Size = new System.Drawing.Size(169, 20);
            this.mIncidentOwnerLookupEdit.TabIndex = 4;
            this.mIncidentOwnerLookupEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.IncidentOwnerLookupEdit_CustomDisplayText);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(242, 120);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(74, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Incident Owner";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(242, 143);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.mStageActionsTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(412, 420);
            this.xtraTabControl1.TabIndex = 6;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mStageActionsTabPage,
            this.mRiskAssessmentsTabPage});
            // 
            // mStageActionsTabPage
            // 
            this.mStageActionsTabPage.Controls.Add(this.mStagesGrid);
            this.mStageActionsTabPage.Name = "mStageActionsTabPage";
            this.mStageActionsTabPage.Size = new System.Drawing.Size(405, 391);
            this.mStageActionsTabPage.Text = "Stage/Actions";
            // 
            // mRiskAssessmentsTabPage
            // 
            this.mRiskAssessmentsTabPage.Controls.Add(this.mRiskAssessmentsGrid);
            this.mRiskAssessmentsTabPage.Name = "mRiskAssessmentsTabPage";
            this.mRiskAssessmentsTabPage.Size = new System.Drawing.Size(405, 391);
            this.mRiskAssessmentsTabPage.Text = "Risk Assessments";
            // 
            // mRiskAssessmentsGrid
            // 
            this.mRiskAssessmentsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mRiskAssessmentsGrid.Location = new System.Drawing.Point(0, 0);
            this.mRiskAssessmentsGrid.MainView = this.mRiskAssessmentsGridVew;
            this.mRiskAssessmentsGrid.Name = "mRiskAssessmentsGrid";
            this.mRiskAssessmentsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mRiskAssessmentOwnerRepositoryLookupEdit});
            this.mRiskAssessmentsGrid.Size = new System.Drawing.Size(405, 391);
            this.mRiskAssessmentsGrid.TabIndex = 0;
            this.mRiskAssessmentsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mRiskAssessmentsGridVew});
            // 
            // mRiskAssessmentsGridVew
            // 
            this.mRiskAssessmentsGridVew.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mRiskAssessmentName,
            this.mRiskAssessmentOwner});
            this.mRiskAssessmentsGridVew.GridControl = this.mRiskAssessmentsGrid;
            this.mRiskAssessmentsGridVew.Name = "mRiskAssessmentsGridVew";
            this.mRiskAssessmentsGridVew.OptionsDetail.EnableMasterViewMode = false;
            this.mRiskAssessmentsGridVew.OptionsDetail.ShowDetailTabs = false;
            this.mRiskAssessmentsGridVew.OptionsView.ShowGroupPanel = false;
            this.mRiskAssessmentsGridVew.OptionsView.ShowIndicator = false;
            // 
            // mRiskAssessmentName
            // 
            this.mRiskAssessmentName.Caption = "Risk Assessment";
            this.mRiskAssessmentName.FieldName = "Title";
            this.mRiskAssessmentName.Name = "mRiskAssessmentName";
            this.mRiskAssessmentName.OptionsFilter.AllowAutoFilter = false;
            this.mRiskAssessmentName.OptionsFilter.AllowFilter = false;
            this.mRiskAssessmentName.Visible = true;
            this.mRiskAssessmentName.VisibleIndex = 0;
            // 
            // mRiskAssessmentOwner
            // 
            this.mRiskAssessmentOwner.Caption = "Owner";
            this.mRiskAssessmentOwner.ColumnEdit = this.mRiskAssessmentOwnerRepositoryLookupEdit;
            this.mRiskAssessmentOwner.FieldName = "OwnerPersonID";
            this.mRiskAssessmentOwner.Name = "mRiskAssessmentOwner";
            this.mRiskAssessmentOwner.OptionsFilter.AllowAutoFilter = false;
            this.mRiskAssessmentOwner.OptionsFilter.AllowFilter = false;
            this.mRiskAssessmentOwner.Visible = true;
            this.mRiskAssessmentOwner.VisibleIndex = 1;
            // 
            // mRiskAssessmentOwnerRepositoryLookupEdit
            // 
            this.mRiskAssessmentOwnerRepositoryLookupEdit.AutoHeight = false;
            this.mRiskAssessmentOwnerRepositoryLookupEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mRiskAssessmentOwnerRepositoryLookupEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Full Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentDescription", "Department")});
            this.mRiskAssessmentOwnerRepositoryLookupEdit.DisplayMember = "FullName";
            this.mRiskAssessmentOwnerRepositoryLookupEdit.Name = "mRiskAssessmentOwnerRepositoryLookupEdit";
            this.mRiskAssessmentOwnerRepositoryLookupEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mRiskAssessmentOwnerRepositoryLookupEdit.ValueMember = "ID";
            this.mRiskAssessmentOwnerRepositoryLookupEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.IncidentOwnerLookupEdit_CustomDisplayText);
            // 
            // mApplyButton
            // 
            this.mApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mApplyButton.Location = new System.Drawing.Point(493, 569);
            this.mApplyButton.Name = "mApplyButton";
            this.mApplyButton.Size = new System.Drawing.Size(75, 23);
            this.mApplyButton.TabIndex = 7;
            this.mApplyButton.Text = "Apply";
            this.mApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.Location = new System.Drawing.Point(574, 569);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 8;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // mOKButton
            // 
            this.mOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOKButton.Location = new System.Drawing.Point(412, 569);
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.Size = new System.Drawing.Size(75, 23);
            this.mOKButton.TabIndex = 9;
            this.mOKButton.Text = "OK";
            this.mOKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(21, 101);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(101, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "Routing for Location:";
            // 
            // mLocationGrid
            // 
            this.mLocationGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mLocationGrid.Location = new System.Drawing.Point(21, 120);
            this.mLocationGrid.MainView = this.mLocationsGridView;
            this.mLocationGrid.Name = "mLocationGrid";
            this.mLocationGrid.Size = new System.Drawing.Size(204, 414);
            this.mLocationGrid.TabIndex = 11;
            this.mLocationGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mLocationsGridView});
            // 
            // mLocationsGridView
            // 
            this.mLocationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mLocationNameColumn});
            this.mLocationsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.mLocationsGridView.GridControl = this.mLocationGrid;
            this.mLocationsGridView.Name = "mLocationsGridView";
            this.mLocationsGridView.OptionsBehavior.Editable = false;
            this.mLocationsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.mLocationsGridView.OptionsCustomization.AllowColumnResizing = false;
            this.mLocationsGridView.OptionsCustomization.AllowFilter = false;
            this.mLocationsGridView.OptionsCustomization.AllowGroup = false;
            this.mLocationsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.mLocationsGridView.OptionsCustomization.AllowSort = false;
            this.mLocationsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.mLocationsGridView.OptionsDetail.ShowDetailTabs = false;
            this.mLocationsGridView.OptionsDetail.SmartDetailExpand = false;
            this.mLocationsGridView.OptionsView.ShowGroupPanel = false;
            this.mLocationsGridView.OptionsView.ShowIndicator = false;
            this.mLocationsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mLocationNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mLocationNameColumn
            // 
            this.mLocationNameColumn.FieldName = "LocationName";
            this.mLocationNameColumn.Name = "mLocationNameColumn";
            this.mLocationNameColumn.Visible = true;
            this.mLocationNameColumn.VisibleIndex = 0;
            // 
            // mAddLocationButton
            // 
            this.mAddLocationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mAddLocationButton.ImageIndex = 0;
            this.mAddLocationButton.ImageList = this.mImageList;
            this.mAddLocationButton.Location = new System.Drawing.Point(169, 540);
            this.mAddLocationButton.Name = "mAddLocationButton";
            this.mAddLocationButton.Size = new System.Drawing.Size(25, 20);
            this.mAddLocationButton.TabIndex = 13;
            this.mAddLocationButton.Text = "+";
            this.mAddLocationButton.Click += new System.EventHandler(this.AddLocationButton_Click);
            // 
            // mImageList
            // 
            this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
            this.mImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.mImageList.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            this.mImageList.Images.SetKeyName(1, "ICI-C-018 Delete Action.bmp");
            // 
            // mRemoveLocationButton
            // 
            this.mRemoveLocationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mRemoveLocationButton.ImageIndex = 1;
            this.mRemoveLocationButton.ImageList = this.mImageList;
            this.mRemoveLocationButton.Location = new System.Drawing.Point(200, 540);
            this.mRemoveLocationButton.Name = "mRemoveLocationButton";
            this.mRemoveLocationButton.Size = new System.Drawing.Size(25, 20);
            this.mRemoveLocationButton.TabIndex = 14;
            this.mRemoveLocationButton.Text = "X";
            this.mRemoveLocationButton.Click += new System.EventHandler(this.RemoveLocationButton_Click);
            // 
            // mLocationTreeViewLookupEdit
            // 
            this.mLocationTreeViewLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mLocationTreeViewLookupEdit.EditObjects = ((System.Collections.IList)(resources.GetObject("mLocationTreeViewLookupEdit.EditObjects")));
            this.mLocationTreeViewLookupEdit.Location = new System.Drawing.Point(21, 540);
            this.mLocationTreeViewLookupEdit.MultiSelect = false;
            this.mLocationTreeViewLookupEdit.Name = "mLocationTreeViewLookupEdit";
            this.mLocationTreeViewLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mLocationTreeViewLookupEdit.Properties.DisplayMember = "Name";
            this.mLocationTreeViewLookupEdit.Properties.ParentMember = "ParentID";
            this.mLocationTreeViewLookupEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.mLocationTreeViewLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mLocationTreeViewLookupEdit.Properties.ValueMember = "ID";
            this.mLocationTreeViewLookupEdit.Size = new System.Drawing.Size(142, 20);
            this.mLocationTreeViewLookupEdit.TabIndex = 15;
            this.mLocationTreeViewLookupEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LocationTreeViewLookupEdit_KeyUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "RoutingIcon_64x64.bmp");
            // 
            // EditTemplateRouteOwnership
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 606);
            this.Controls.Add(this.mLocationTreeViewLookupEdit);
            this.Controls.Add(this.mRemoveLocationButton);
            this.Controls.Add(this.mAddLocationButton);
            this.Controls.Add(this.mLocationGrid);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mApplyButton);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.mIncidentOwnerLookupEdit);
            this.Controls.Add(this.mTitleTextEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelControl1);
            this.MinimumSize = new System.Drawing.Size(678, 636);
            this.Name = "EditTemplateRouteOwnership";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Define Incident Template Route Configuration";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditTemplateRouteOwnership_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageOwnerRespositoryLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageActionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTitleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentOwnerLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.mStageActionsTabPage.ResumeLayout(false);
            this.mRiskAssessmentsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGridVew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentOwnerRepositoryLookupEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationTreeViewLookupEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
