/*
 * Shows report forms in a read-only grid and sends every button and context-menu item through a
 * command manager that shares the view's Selection. When the grid selection changes, the rows are
 * copied into Selection. The archive button is then switched between archive and reinstate, and
 * all command states are refreshed. Running and updating a command are both handed to the
 * controller along with the current selection. Archived rows are drawn in italics on light gray.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using DevExpress.XtraBars;
namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class FormManagementView : BaseListView, IFormManagementView
    {
        public FormManagementView()
        {
            InitializeComponent();
            SimpleXtraGridController.SetupGrid(this.mFormListGrid);
            mFormView.RowCellStyle += new RowCellStyleEventHandler(mFormView_RowCellStyle);
        }

        private void mFormView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The as-cast gives null for any row that is not a ReportForm, and the null check
            // leaves such rows with their default style.
            ReportForm f = mFormView.GetRow(e.RowHandle) as ReportForm;
            if (f != null && f.Archived)
            {
                e.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
                e.Appearance.BackColor = System.Drawing.Color.LightGray;
            }
        }

        #region Overrides

        protected override void OnSetController()
        {
            // Giving the command manager the view's own Selection lets command updates see exactly
            // the items the grid selection handler copies in.
            mCommandManager.Selection = this.Selection;
        }

        #endregion

        #region IFormManagementView Members

        public void DisableCommands()
        {
            mCommandManager.Enabled = false;
        }

        public void EnableCommands()
        {
            mCommandManager.Enabled = true;
        }

        #endregion

        private void ExecuteHandler(object sender, CommandEventArgs e)
        {
            this.mController.ExecuteCommand(e.Command, this.Selection);

            // After the controller runs archive or reinstate, the button's command and caption are
            // chosen again from the selected form's Archived flag.
            if (e.Command == this.ArchiveCommand || e.Command == this.ReInstateCommand)
            {
                this.UpdateArchiveButton();
            }
        }

        private void UpdateHandler(object sender, CommandEventArgs e)
        {
            this.mController.UpdateCommand(e.Command, this.Selection);
        }

        #region ListView Members

        public override void AssignData(IList data)
        {
            mFormListGrid.DataSource = data;
        }

        #endregion

        private void mFormView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection must be filled before UpdateArchiveButton reads it; in the reverse order
            // the button would follow the previous selection.
            XtraGridUtils.TransferViewToSelection(sender, this.Selection, e);
            this.UpdateArchiveButton();
        }

        private void mFormView_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = sender as GridView;
            // MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates; only a double-click on a row cell counts, not one on headers or empty
            // space.
            GridHitInfo hi = gv.CalcHitInfo(gv.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
            if (hi.InRowCell)
            {
                this.OnGridDoubleClicked(sender, e);
            }
        }

        private void UpdateArchiveButton()
        {
            // The button is re-bound only when exactly one item is selected; with zero or several
            // it keeps its last command and caption. For example, one archived form gives
            // ReInstateCommand and "Reinstate".
            if (this.Selection.Count == 1)
            {
                ReportForm f = this.Selection[0] as ReportForm;
                if (f.Archived)
                {
                    mCommandManager.SetCommand(mArchiveButton, this.ReInstateCommand);
                    mArchiveButton.Text = "Reinstate";
                }
                else
                {
                    mCommandManager.SetCommand(mArchiveButton, this.ArchiveCommand);
                    mArchiveButton.Text = "Archive";
                }
            }
            // Runs for any selection count, so enabled states refresh even when the button binding
            // is left as it was.
            this.mCommandManager.UpdateAllCommands();
        }

        public override DevExpress.XtraGrid.GridControl GetGridControl()
        {
            return this.mFormListGrid;
        }

        public override GridView MainView
        {
            get { return this.mFormView; }
        }

        private void mFormView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            XtraGridUtils.ShowPopupMenu(sender, e, mGridPopupMenu);
        }
    }
}
