/*
 * Lets the user edit a risk matrix's Y axis title and its Y values in a grid. The constructor only
 * stores the matrix; binding starts on Load and opens an edit session on it. New grid rows get
 * their sort order and a negative temporary ID from the AddingNew handler, and the Delete key
 * removes the focused row. On closing with OK, the matrix and its Y values are validated and the
 * close is blocked until both pass; any other close discards the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
	public partial class AddEditYValueDialog : OblaVo.Bacchus.Common.Windows.Core.BaseDialog
	{
    RiskAssessmentMatrix mMatrix;

		public AddEditYValueDialog(RiskAssessmentMatrix matrix)
		{
			InitializeComponent();
			mMatrix = matrix;
      Icon = OccurrenceModuleResources.IncidentsIcon;
		}

    private void BindObject()
    {
      // Pairs with ApplyEdit or CancelEdit in the closing handler, so the edit session covers the
      // dialog's whole time open.
      mMatrix.BeginEdit();
      // Bindings
      mYAxisNameTextEdit.DataBindings.Add("EditValue", mMatrix, "YAxisTitle");
      mYValuesGridControl.DataSource = mMatrix.MatrixYValuesCollection;
      // Rows typed into the grid's new-item row are built by MatrixYValuesCollection_AddingNew,
      // not by the list's default construction.
      mMatrix.MatrixYValuesCollection.AddingNew += new AddingNewEventHandler(MatrixYValuesCollection_AddingNew);

      // Filter out deleted items
      mYValuesGridView.ActiveFilterString = "[IsDeleted] <> true";
    }

    private void UnbindObject()
    {
      mYAxisNameTextEdit.DataBindings.Clear();
      mYValuesGridControl.DataSource = null;
      mMatrix.MatrixYValuesCollection.AddingNew -= new AddingNewEventHandler(MatrixYValuesCollection_AddingNew);
      mMatrix = null;
    }

    void MatrixYValuesCollection_AddingNew(object sender, AddingNewEventArgs e)
    {
      e.NewObject = MatrixYValue.NewMatrixYValue();
      MatrixYValue value = e.NewObject as MatrixYValue;
      if (value != null)
      {
        // Example: if NextSortOrder is 3, the new row gets SortOrder 3 and, while its ID is
        // negative, TempID -3.
        value.SortOrder = mMatrix.MatrixYValuesCollection.NextSortOrder;

        // Set temp ID (must be negative)
        if (value.ID < 0)
        {
          value.TempID = -value.SortOrder;
        }

        e.NewObject = value;
      }
    }

    private void mYValuesGridControl_EditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Handle the Delete KeyCode
      if (!mYValuesGridView.IsEditing && e.KeyCode == Keys.Delete)
      {
        MatrixYValue value = mYValuesGridView.GetRow(mYValuesGridView.FocusedRowHandle) as MatrixYValue;
        if (value != null)
        {
          MatrixYValuesCollection collection = value.ParentCollection as MatrixYValuesCollection;
          if (collection != null)
          {
            collection.Remove(value);
          }
        }
      }
    }

		private void AddEditYValueDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
        // Commits a cell still in edit and the focused row so the rule check sees the values just
        // typed.
        mYValuesGridView.CloseEditor();
        mYValuesGridView.UpdateCurrentRow();
        mMatrix.CheckAllRules();

        // Check that the matrix is valid
        if (!mMatrix.IsValid)
        {
          // Cancelling the close keeps the dialog open with the edits intact for correction.
          e.Cancel = true;
          ShowBrokenRules(mMatrix);
          return;
        }

        // Just check that the matrix Y values are valid
        if (!mMatrix.MatrixYValuesCollection.IsValid)
        {
          e.Cancel = true;
          ShowBrokenRules(mMatrix);
          mYValuesGridView.RefreshData();
          return;
        }

        mMatrix.ApplyEdit();
        // Remove the unwanted bindings
        UnbindObject();
			}
      else
      {
        // Discards changes made since BeginEdit in BindObject.
        mMatrix.CancelEdit();
      }
		}

    private void AddEditYValueDialog_Load(object sender, EventArgs e)
    {
      BindObject();

      // Highlight Text box
      mYAxisNameTextEdit.Select();
    }

		private void AddEditYValueDialog_HelpRequested(object sender, EventArgs e)
		{
			OblaVo.Bacchus.Common.ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING RISK ASSESSMENT MATRICES.htm");
		}
	}
}
