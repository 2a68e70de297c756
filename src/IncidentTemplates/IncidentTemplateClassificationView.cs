/*
 * Shows an incident template's classifications in a grid bound through mClassificationsBS, with a
 * keyword box and toolbar commands to add or remove entries. Grid selection changes are copied
 * into mSelection, which the command manager receives on Activate and which both command handlers
 * pass to the Controller. Execute and update requests are forwarded to the Controller.
 * SuspendBindings and ResumeBindings bracket the Controller's edits so the grid and the selection
 * are refreshed once, after the changes are made.
 */
#region Using - never modify this code
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
#endregion // Using - never modify this code
namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public partial class IncidentTemplateClassificationView : OblaVo.Bacchus.Common.Windows.Core.AppViewBase
    {
        /// <summary>
        /// Shared selection of grid rows, kept in step by the SelectionChanged handler and
        /// ResumeBindings, and handed to the command manager and to every Controller call.
        /// </summary>
        OblaVo.Bacchus.Common.UI.BusinessObjectSelection mSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
        public IncidentTemplateClassificationView()
        {
            InitializeComponent();
			OblaVo.Bacchus.Common.UI.DevX.SimpleXtraGridController.SetupGrid(mClassificationsGridControl);
        }
        public override void Activate(bool makeActive)
        {
            base.Activate(makeActive);
            
			// Assigned on every activation so command update and execute requests see this view's
			// selection.
			mCommandManager.Selection = mSelection;
        }
		internal void BindList(OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplateClassificationsCollection classifications)
		{
			mClassificationsBS.DataSource = classifications;
		}
		internal void UnbindList()
		{
			mClassificationsBS.DataSource = null;
		}
        public override void SuspendBindings()
        {
            // Stops list-change notifications reaching the grid while the collection is edited;
            // ResumeBindings must follow or the grid stops updating.
            this.mClassificationsBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            this.mClassificationsBS.RaiseListChangedEvents = true;
            // The false argument means only the items changed, not their schema; the reset makes
            // the grid reload every row at once.
            this.mClassificationsBS.ResetBindings(false);
			// Copies the grid view's state into mSelection with empty event args, in the same way
			// the SelectionChanged handler does for user changes.
			OblaVo.Bacchus.Common.UI.DevX.XtraGridUtils.TransferViewToSelection(mClassificationsGridView, mSelection, new DevExpress.Data.SelectionChangedEventArgs());
        }
        /// <summary>
        /// Lets the controller attach its list-type adapter to the drop-down list of classification
        /// lists.
        /// </summary>
        internal DevExpress.XtraBars.BarListItem ClassificationListsItem { get { return this.mClassificationListStringList; } }
		private void mClassificationsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			OblaVo.Bacchus.Common.UI.DevX.XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
		}
        #region CommandHandlers
        private void CommandExecute(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
        {
            if (sender is DevExpress.XtraBars.BarListItem)
            {
                // The list item is put in Tag so the controller can read which list entry was
                // picked; for the plain button Tag stays null.
                e.Command.Tag = sender;
            }
            try
            {
                this.Controller.ExecuteCommand(e.Command, mSelection);
            }
            finally
            {
                // Cleared in finally, even if execution throws, so a later button press is not
                // read as a list choice.
                e.Command.Tag = null;
            }
        }
        private void CommandUpdate(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
        {
            this.Controller.UpdateCommand(e.Command, mSelection);
        }
        #endregion // CommandHandlers
		/// <summary>
		/// Returns an empty string rather than null when nothing has been entered.
		/// </summary>
		internal string KeywordText { get { return this.mKeywordEdit.EditValue == null ? "" : this.mKeywordEdit.EditValue.ToString(); } }
		private void mKeywordEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			// Only the displayed text changes to the prompt string; EditValue stays empty.
			if (e.Value == null || String.IsNullOrEmpty(e.Value.ToString()))
				e.DisplayText = Strings.SAddClassificationKeywordText;
		}

		private void mKeywordEdit_EditValueChanged(object sender, EventArgs e)
		{
			// Italic while the prompt shows, regular once text is typed, matching the italic font
			// set at design time.
			if (this.mKeywordEdit.EditValue == null || String.IsNullOrEmpty(this.mKeywordEdit.EditValue.ToString()))
			this.mKeywordEdit.Properties.Appearance.Font = new Font(this.mKeywordEdit.Properties.Appearance.Font, FontStyle.Italic);
			else
				this.mKeywordEdit.Properties.Appearance.Font = new Font(this.mKeywordEdit.Properties.Appearance.Font, FontStyle.Regular);
		}

		private void mKeywordEdit_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter runs the Add command only when a keyword has been entered.
			if (e.KeyCode == Keys.Enter && this.mKeywordEdit.EditValue != null && !String.IsNullOrEmpty(this.mKeywordEdit.EditValue.ToString()))
				this.AddClassificationCommand.ExecuteCommand();
		}
    }
}
