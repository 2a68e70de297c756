/*
 * Collects a name for a new list column and keeps the dialog open on OK until the name passes
 * checks against the wrapper's existing columns and the reserved column names; callers read the
 * result from ColumnName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	/// <summary>
	/// Asks for the name of a new list column.
	/// </summary>
	public partial class AddNewColumnDialog : BaseDialog
	{
		private readonly ListDefinitionWrapper mWrapper;

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="wrapper">The columns already defined.</param>
		public AddNewColumnDialog(ListDefinitionWrapper wrapper)
		{
			InitializeComponent();

			mWrapper = wrapper;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The name entered for the new column.
		/// </summary>
		public string ColumnName { get { return mColumnName.Text; } }

		#endregion

		/// <summary>
		/// Runs the checks in order, and each failure overwrites errorMsg, so only the last failing
		/// rule is reported: for "1,x" the starts-with-number message is replaced by the comma
		/// message.
		/// </summary>
		private void AddNewColumnDialog_DialogClosing(object sender, DialogClosingEventArgs e)
		{
			if (DialogResult == DialogResult.Cancel)
				return;

			string errorMsg = "";

			if (String.IsNullOrEmpty(mColumnName.Text))
			{
				errorMsg = Strings.SAdditionalColumnNameMandatoryRule;
			}

            int i;
            // The empty check guards Substring, which would throw on an empty string; only the
            // first character is parsed, so "2nd" is rejected.
            if (!String.IsNullOrEmpty(mColumnName.Text) && Int32.TryParse(mColumnName.Text.Substring(0, 1), out i))
            {
                errorMsg = Strings.SAdditionalColumnNameStartsWithNumber;
            }

            char[] invalidChars = new[] { ',', ';' };
            if (mColumnName.Text.IndexOfAny(invalidChars) >= 0)
            {
                errorMsg = Strings.SAdditionalColumnNameContainsComma;
            }
			
			// Equality here is case-sensitive, as is the reserved-name lookup below.
			foreach (ListColumn wColumn in mWrapper)
			{
				if (wColumn.ColumnName == mColumnName.Text)
				{
					errorMsg = Strings.SAdditionalColumnNameNotUnique;
				}
			}

			List<string> reservedNames = ListDefinition.ReservedColumns;

			if (reservedNames.Contains(mColumnName.Text))
			{
				errorMsg = String.Format(Strings.SAdditionalColumnNameReservedName, mColumnName.Text);
			}

			// An empty message clears the error icon, and any other message keeps the dialog open
			// through e.Cancel.
			mErrorProvider.SetError(mColumnName, errorMsg);

			// If error message is empty, we allow closing the window
            e.Cancel = !String.IsNullOrEmpty(errorMsg);
		}

		private void AddNewColumnDialog_Load(object sender, System.EventArgs e)
		{
			// Focuses the name box and maps Enter and Escape to OK and Cancel.
			mColumnName.Select();
			this.AcceptButton = mOkButton;
			this.CancelButton = mCancelButton;
		}

		private void AddNewColumnDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Admin - Incidents and Occurrences/FIELD PROPERTY EDITOR.htm");
		}

	}
}
