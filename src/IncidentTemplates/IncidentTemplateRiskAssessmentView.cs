/*
 * Shows an incident template's risk assessments in a grid with an add, edit and delete toolbar,
 * and passes all command work to its controller. mSelection tracks the grid's selected rows. Grid
 * selection events copy into it, CommandExecute and CommandUpdate pass it on, and Activate shares
 * it with the command manager.
 */
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public partial class IncidentTemplateRiskAssessmentView : AppViewBase
    {
        /// <summary>
        /// The selection field is never reassigned, so the reference given to the command manager
        /// in Activate stays current.
        /// </summary>
        BusinessObjectSelection mSelection = new BusinessObjectSelection();

        public IncidentTemplateRiskAssessmentView()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which creates the grid control that it
            // configures.
            SimpleXtraGridController.SetupGrid(mRiskAssessmentGridControl);
        }

        public override void Activate(bool makeActive)
        {
            base.Activate(makeActive);
            mCommandManager.Selection = mSelection;
        }

        internal void BindList(OccurrenceIncidentTemplateRiskAssessmentsCollection riskAssessments)
        {
            mRiskAssessmentBS.DataSource = riskAssessments;
        }

        internal void UnbindList()
        {
            mRiskAssessmentBS.DataSource = null;
        }

        public override void SuspendBindings()
        {
            mRiskAssessmentBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            mRiskAssessmentBS.RaiseListChangedEvents = true;
            // ResetBindings(false) makes the grid reread every item changed while notifications
            // were off. The selection is then copied again because rows may have been added or
            // removed.
            mRiskAssessmentBS.ResetBindings(false);
            XtraGridUtils.TransferViewToSelection(mRiskAssessmentGridView, mSelection, new SelectionChangedEventArgs());
        }

        private void mRiskAssessmentGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
        }

        void CommandExecute(object sender, CommandEventArgs e)
        {
            Controller.ExecuteCommand(e.Command, mSelection);
        }

        void CommandUpdate(object sender, CommandEventArgs e)
        {
            Controller.UpdateCommand(e.Command, mSelection);
        }

        private void mRiskAssessmentGridView_DoubleClick(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Control.MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before the hit test.
            GridHitInfo info = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));

            // Double-clicks on headers or blank space do nothing. Only a row cell triggers the
            // same Edit command that the toolbar button uses.
            if (info.InRowCell)
            {
                EditRiskAssessmentCommand.ExecuteCommand();
            }
        }
    }
}
