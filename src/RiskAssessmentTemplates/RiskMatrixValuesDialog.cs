/*
 * Lets the user edit a risk assessment matrix's result values in a grid, inside an edit session on
 * the matrix. Loading the form starts the session with BeginEdit and binds the grid to the
 * matrix's results collection. Closing with OK validates all rules, and then either keeps the form
 * open to show broken rules or applies the edit and unbinds. Any other close cancels the edit.
 * While the form is open, the grid's new row creates results through the collection's AddingNew
 * handler, and the Delete key removes the focused result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Windows;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
    public partial class RiskMatrixValuesDialog : BaseDialog
    {
        public RiskMatrixValuesDialog(RiskAssessmentMatrix matrix)
        {
            InitializeComponent();

            mMatrix = matrix;

            this.Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        private void BindObject()
        {
            // The edit session opened here ends only in FormClosing, with ApplyEdit on a valid OK
            // close or CancelEdit on any other close.
            mMatrix.BeginEdit();
            mRiskValuesGridControl.DataSource = mMatrix.MatrixResultsCollection;
            // Supplies the object for each row added through the grid's bottom new-item row, so
            // new rows are built by MatrixResult.NewMatrixResult.
            mMatrix.MatrixResultsCollection.AddingNew += new AddingNewEventHandler(mRiskMatrixResults_AddingNew);
            // Rows whose IsDeleted is true stay in the collection but are hidden from the grid.
            this.mRiskValuesGridView.ActiveFilterString = "[IsDeleted] <> true";
        }

        private void UnbindObject()
        {
            mRiskValuesGridControl.DataSource = null;
            mMatrix.MatrixResultsCollection.AddingNew -= new AddingNewEventHandler(mRiskMatrixResults_AddingNew);
            // After this the dialog holds no matrix, so handlers that use mMatrix must not run
            // later.
            mMatrix = null;
        }

        public void BindList()
        {
            // The Suggested Action column shows default action names but stores their ID in
            // DefaultActionID.
            mDefaultActionsList = LookupListCache.Instance.GetList("DefaultAction") as DefaultActionsLookupList;
            mDefaultActionLookupEdit.DataSource = mDefaultActionsList;
            mDefaultActionLookupEdit.DisplayMember = "Name";
            mDefaultActionLookupEdit.ValueMember = "ID";
            mDefaultActionLookupEdit.NullText = String.Empty;
        }


        void mRiskMatrixResults_AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = MatrixResult.NewMatrixResult();
        }

        private void mXValuesGridControl_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // Delete is ignored while a cell editor is open, so it acts on the editor's text
            // instead of removing the row.
            if (!mRiskValuesGridView.IsEditing)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    MatrixResult res = mRiskValuesGridView.GetRow(mRiskValuesGridView.FocusedRowHandle) as MatrixResult;
                    if (res != null)
                    {
                        // Removal goes through the result's own parent collection, and a result
                        // not held by a MatrixResultsCollection is left in place.
                        MatrixResultsCollection coll = res.ParentCollection as MatrixResultsCollection;
                        if (coll != null)
                        {
                            coll.Remove(res);
                        }
                    }
                }
            }
        }

        private void RiskMatrixValuesDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Committing the open editor and the current row first puts the last typed value
                // into the matrix before the rules are checked.
                mRiskValuesGridView.CloseEditor();
                mRiskValuesGridView.UpdateCurrentRow();

                mMatrix.CheckAllRules();
                if (!mMatrix.MatrixResultsCollection.IsValid)
                {
                    e.Cancel = true;
                    this.ShowBrokenRules(mMatrix);
                    // Redraws the grid after validation while the form stays open for correction.
                    mRiskValuesGridView.RefreshData();
                }
                else
                {
                    mMatrix.ApplyEdit();
                    this.UnbindObject();
                }
            }
            else
            {
                mMatrix.CancelEdit();
            }
        }

        private void RiskMatrixValuesDialog_Load(object sender, EventArgs e)
        {
            this.BindObject();
        }

        private void RiskMatrixValuesDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING RISK ASSESSMENT MATRICES.htm");
        }

        #region object members

        private RiskAssessmentMatrix mMatrix;
        private DefaultActionsLookupList mDefaultActionsList;

        #endregion


    }
}
