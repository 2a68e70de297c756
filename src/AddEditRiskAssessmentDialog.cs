/*
 * Lets the user edit a risk assessment by binding its fields to the dialog's editors and by
 * choosing a matrix and its two axis values. Picking a matrix reloads the axis lookups from that
 * matrix. Picking both axes looks up the matching cell and copies that cell's result name and
 * default action into the assessment. Set OwnerList before BindRiskAssessment, because the owner
 * lookup reads that list only while binding. The mInitialising flag keeps loaded values from being
 * cleared or recalculated while the stored matrix is restored. SetMatrixValues writes the chosen
 * names back to the assessment.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.UI.DevX;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public partial class AddEditRiskAssessmentDialog : BaseDialog
    {
        #region Fields

        /// <summary>
        /// Filled on first use through the Matrices property and reused afterwards.
        /// </summary>
        private RiskAssessmentMatrixList mMatricesList;
        /// <summary>
        /// Set by the matrix lookup handlers; UpdateMatrixValues and SetRiskValue read the axis,
        /// cell and result collections from it.
        /// </summary>
        private RiskAssessmentMatrix mSelectedMatrix;
        private IRiskAssessment mAssessment;
        private LookupEditController mActionController;
        private PersonLookupController mOwnerController;
        private DateTimeEditController mPerformedDateController;
        /// <summary>
        /// True only inside SetMatrixUsed. The matrix change handler runs synchronously then, so
        /// stored axis and risk values are neither blanked nor recalculated while the saved matrix
        /// is restored.
        /// </summary>
        private bool mInitialising;
        /// <summary>
        /// Read only when BindRiskAssessment binds the owner lookup.
        /// </summary>
        private IList mOwnerList;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public AddEditRiskAssessmentDialog()
        {
            // Must come first, because the controllers below wrap editors that it creates.
            InitializeComponent();
            this.Icon = OccurrenceModuleResources.IncidentsIcon;
            mLabelCustomiser.ProcessControls();
            mActionController = new LookupEditController(mDefaultActionEdit);
            mOwnerController = new PersonLookupController(mOwnerEdit);
            mPerformedDateController = new DateTimeEditController(mPerformedDateEdit);
            new MemoEditController(mCommentEdit, false);
        }

        #endregion

        #region Properties

        internal IRiskAssessment RiskAssessment
        {
            get { return mAssessment; }
        }

        #endregion

        #region Methods

        internal void BindRiskAssessment(IRiskAssessment assessment)
        {
            BindRiskAssessment(assessment, false);
        }

        /// <summary>
        /// Each call adds new data bindings, so call UnbindRiskAssessment before binding again.
        /// Otherwise the controls already hold a binding for EditValue.
        /// </summary>
        internal void BindRiskAssessment(IRiskAssessment assessment, bool readOnly)
        {
            mAssessment = assessment;

            mRiskValueEdit.DataBindings.Add("EditValue", mAssessment, "RiskValue");
            mTitleEdit.DataBindings.Add("EditValue", mAssessment, "Title");
            mCommentEdit.DataBindings.Add("EditValue", mAssessment, "Comment");
            // The performed date editor and its label are shown, and the date is bound, only when
            // the assessment has a performed date.
            mPerformedDateEdit.Visible = mPerformedOnLabel.Visible = mAssessment.HasPerformedDate;
            if (mAssessment.HasPerformedDate)
            {
                mPerformedDateEdit.DataBindings.Add("EditValue", mAssessment, "PerformedDate");
            }
            mOwnerEdit.DataBindings.Add("EditValue", mAssessment, "OwnerPersonID");
            mDefaultActionEdit.DataBindings.Add("EditValue", mAssessment, "DefaultActionID");

            // SetMatrixUsed runs after the matrix lookup has its list, so the ID it assigns can
            // resolve to a row.
            XtraEditorUtils.BindLookupControlToList(mOwnerEdit, mOwnerList, "ID", "Name");
            XtraEditorUtils.BindLookupControlToList(mDefaultActionEdit, (IList)Core.Components.LookupListCache.Instance.GetList("DefaultAction"), "ID", "Name");
            XtraEditorUtils.BindLookupControlToList(mMatrixUsedEdit, Matrices, "ID", "Name");
            SetMatrixUsed();

            // This also applies to the risk value editor, so it becomes editable when readOnly is
            // false, even though the designer made it read-only.
            mRiskValueEdit.Properties.ReadOnly = mTitleEdit.Properties.ReadOnly
                = mCommentEdit.Properties.ReadOnly = mPerformedDateEdit.Properties.ReadOnly
                = mOwnerEdit.Properties.ReadOnly = mDefaultActionEdit.Properties.ReadOnly
                = mMatrixUsedEdit.Properties.ReadOnly = mXValueEdit.Properties.ReadOnly
                = mYValueEdit.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// The matrix and axis lookups never had data bindings, so only their data sources are
        /// cleared.
        /// </summary>
        internal void UnbindRiskAssessment()
        {
            mRiskValueEdit.DataBindings.Clear();
            mTitleEdit.DataBindings.Clear();
            mCommentEdit.DataBindings.Clear();
            mPerformedDateEdit.DataBindings.Clear();
            mOwnerEdit.DataBindings.Clear();
            mDefaultActionEdit.DataBindings.Clear();

            mOwnerEdit.Properties.DataSource = null;
            mDefaultActionEdit.Properties.DataSource = null;
            mMatrixUsedEdit.Properties.DataSource = null;
            mXValueEdit.Properties.DataSource = null;
            mYValueEdit.Properties.DataSource = null;
        }

        private void SetMatrixUsed()
        {
            mInitialising = true;
            // The assessment stores the matrix by name, so the name is turned into an ID before it
            // is selected.
            mMatrixUsedEdit.EditValue = Matrices.FindIDByName(mAssessment.MatrixUsed);
            mInitialising = false;
        }

        /// <summary>
        /// Rebinds both axis lookups to the selected matrix and selects the stored names by ID. A
        /// name the matrix doesn't contain gives -1, which SetRiskValue treats as not chosen. For
        /// example, if the stored severity is missing from the matrix, Y becomes -1 and the risk is
        /// cleared.
        /// </summary>
        private void UpdateMatrixValues()
        {
            if (mSelectedMatrix != null)
            {
                XtraEditorUtils.BindLookupControlToList(mYValueEdit, mSelectedMatrix.MatrixYValuesCollection, "ID", "Name", new LookUpColumnInfo("Name"), new LookUpColumnInfo("Description"));
                XtraEditorUtils.BindLookupControlToList(mXValueEdit, mSelectedMatrix.MatrixXValuesCollection, "ID", "Name", new LookUpColumnInfo("Name"), new LookUpColumnInfo("Description"));

                MatrixYValue value = mSelectedMatrix.MatrixYValuesCollection.ItemByName(mAssessment.MatrixYValue);
                mYValueEdit.EditValue = value == null ? -1 : value.ID;
                MatrixXValue value2 = mSelectedMatrix.MatrixXValuesCollection.ItemByName(mAssessment.MatrixXValue);
                mXValueEdit.EditValue = value2 == null ? -1 : value2.ID;
            }
            else
            {
                // With no matrix selected, both axes become -1, the same value used for an unknown
                // name.
                mYValueEdit.EditValue = mXValueEdit.EditValue = -1;
            }
        }

        /// <summary>
        /// Returns the list of all Risk Assessment Matrices.
        /// </summary>
        private RiskAssessmentMatrixList Matrices
        {
            get
            {
                if (mMatricesList == null)
                {
                    mMatricesList = RiskAssessmentMatrixList.GetRiskAssessmentMatrixList();
                }
                return mMatricesList;
            }
        }

        internal IList OwnerList
        {
            set
            {
                mOwnerList = value;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The edit value is an int ID. A null value drops the selection. A value of -1 keeps the
        /// previous mSelectedMatrix but still refreshes the axes. When the user picks a matrix, the
        /// stored axis and risk strings are blanked before UpdateMatrixValues reads them.
        /// </summary>
        private void mMatrixUsedEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (mMatrixUsedEdit.EditValue != null)
            {
                if ((int)mMatrixUsedEdit.EditValue != -1)
                {
                    mSelectedMatrix = RiskAssessmentMatrix.GetRiskAssessmentMatrix((int)mMatrixUsedEdit.EditValue);
                    mXValueLabel.Text = mSelectedMatrix.XAxisTitle;
                    mYValueLabel.Text = mSelectedMatrix.YAxisTitle;
                    if (!mInitialising) //The fields need clearing.  
                    {
                        mAssessment.MatrixXValue = mAssessment.MatrixYValue = mAssessment.RiskValue = "";
                    }
                }
            }
            else
            {
                mSelectedMatrix = null;
            }
            UpdateMatrixValues();
        }

        private void mMatrixUsedEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the second button in the designer's button list, after Clear. Pressing it
            // drops the matrix, clears the assessment's matrix values and resets both axes.
            if (e.Button.Index == 1)
            {
                mSelectedMatrix = null;
                mAssessment.ClearMatrixValues();
                UpdateMatrixValues();
            }
        }

        private void mYValueEdit_EditValueChanged(object sender, EventArgs e)
        {
            SetRiskValue();
        }

        private void mXValueEdit_EditValueChanged(object sender, EventArgs e)
        {
            SetRiskValue();
        }

        /// <summary>
        /// Recalculates only after loading is done. For example, X ID 2 and Y ID 3 pick the cell at
        /// (2, 3). That cell's MatrixResultID finds the result by temporary ID, and the result's
        /// name and default action are copied. If no result matches, the assessment is left
        /// unchanged. If either axis is null or -1, the risk is cleared and the action is set to
        /// -1.
        /// </summary>
        private void SetRiskValue()
        {
            if (!mInitialising)
            {
                if (mYValueEdit.EditValue == null || mXValueEdit.EditValue == null ||
                    (int)mYValueEdit.EditValue == -1 || (int)mXValueEdit.EditValue == -1)
                {
                    mAssessment.RiskValue = "";
                    mAssessment.DefaultActionID = -1;
                }
                else
                {
                    MatrixCell cell = mSelectedMatrix.MatrixCellsCollection.ItemByPosition((int)mXValueEdit.EditValue, (int)mYValueEdit.EditValue);
                    MatrixResult result = mSelectedMatrix.MatrixResultsCollection.ItemByTempID(cell.MatrixResultID);
                    if (result != null)
                    {
                        mAssessment.RiskValue = result.Name;
                        mAssessment.DefaultActionID = result.DefaultActionID;
                    }
                }
            }
        }

        /// <summary>
        /// The chosen matrix and axis names reach the assessment only through this method; the
        /// handlers write only the risk value and default action.
        /// </summary>
        internal void SetMatrixValues()
        {
            mAssessment.MatrixUsed = mMatrixUsedEdit.Text;
            mAssessment.MatrixXValue = mXValueEdit.Text;
            mAssessment.MatrixYValue = mYValueEdit.Text;
        }

        #endregion

        #region Event Handlers



        /// <summary>
        /// Adds a tooltip only when none was already supplied. An axis lookup shows the Description
        /// of the row whose ID matches its value. The risk editor shows the description of the
        /// selected matrix's result that has the stored risk name.
        /// </summary>
        private void mTooltipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info == null)
            {
                if (e.SelectedControl == mYValueEdit || e.SelectedControl == mXValueEdit)
                {
                    LookUpEdit control = (LookUpEdit)e.SelectedControl;
                    // The result is -1 when no row has that ID, for example when the edit value is
                    // -1, and then no tooltip is shown.
                    int dataSourceRowIndex = control.Properties.GetDataSourceRowIndex("ID", control.EditValue);
                    if (dataSourceRowIndex > -1)
                    {
                        e.Info = new ToolTipControlInfo(dataSourceRowIndex, (string)control.Properties.GetDataSourceValue("Description", dataSourceRowIndex));
                    }
                }
            }

            if (e.Info == null && e.SelectedControl == mRiskValueEdit && !string.IsNullOrEmpty(mAssessment.RiskValue) && mSelectedMatrix != null)
            {
                MatrixResult result = mSelectedMatrix.MatrixResultsCollection.ItemByName(mAssessment.RiskValue);
                if (result != null)
                {
                    e.Info = new ToolTipControlInfo(result, result.Description);
                }
            }
        }
        #endregion

        private void AddEditRiskAssessmentDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help page for this dialog by its help-file path.
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/ADDEDITRISKASSESSMENTS.htm");
        }
    }
}
