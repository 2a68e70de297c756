/*
 * Shows the actions of one incident stage in a grid and passes the add, edit, complete and delete
 * commands to the view's controller. Setting Stage loads that stage's actions into the binding
 * source and puts the stage into its own selection. The add command works on that stage selection,
 * and the other three work on the selected grid rows, which grid selection events copy into a
 * second selection. ActivateCore attaches both selections to their command managers, and empty
 * owner names are filled in at display time by asking the controller.
 */
using System;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Utilities;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class IncidentActionView : AppViewBase
    {
        public IncidentActionView()
        {
            // Grid setup and formatters come after InitializeComponent because the columns only
            // exist once it has run.
            InitializeComponent();
            SimpleXtraGridController.SetupGrid(mActionsGrid);
            this.mClosedDateColumn.DisplayFormat.Format = this.mTargetDateColumn.DisplayFormat.Format = new DateTimeFormatter();
            // Custom sort mode makes the grid call CustomColumnSort for this column instead of
            // sorting the values itself.
            mNumberColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.mActionsView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(mActionsView_CustomColumnSort);
            mDevExpressGridColumnLabelCustomiser.ProcessControls();
        }

        private void mActionsView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // Handled is set only for the ShortNumber field, so every other column keeps the
            // grid's default sort.
            switch (e.Column.FieldName)
            {
                case "ShortNumber" :
                    e.Handled = true;
                    string s1, s2;
                    // Convert.ToString turns a null cell value into an empty string, so the
                    // comparer always receives two strings.
                    s1 = Convert.ToString(e.Value1);
                    s2 = Convert.ToString(e.Value2);
                    e.Result = NumericStringComparer.Compare(s1, s2);
                    break;
            }
        }

        public override void ActivateCore(bool makeActive)
        {
            base.ActivateCore(makeActive);
            // Each command manager uses the selection it is given here to decide what its commands
            // act on.
            mCommandManager.Selection = mActionsSelection;
            mStageCommandManager.Selection = mStageSelection;
        }

        private void ExecuteHandler(object sender, CommandEventArgs e)
        {
            BusinessObjectSelection selection;
            // Adding an action needs the stage that will own it, not a selected action, so it
            // alone uses the stage selection.
            if (e.Command.ID == CommandLogicID.AddRelatedAction)
                selection = mStageSelection;
            else
                selection = mActionsSelection;
            base.Controller.ExecuteCommand(e.Command, selection);
        }

        private void UpdateHandler(object sender, CommandEventArgs e)
        {
            BusinessObjectSelection selection;
            if (e.Command.ID == CommandLogicID.AddRelatedAction)
                selection = mStageSelection;
            else
                selection = mActionsSelection;
            base.Controller.UpdateCommand(e.Command, selection);
        }

        internal OccurrenceIncidentStage Stage
        {
            set
            {
                // BeginUpdate and EndUpdate wrap the clear and add so they make a single update of
                // the stage selection; a null value only clears the bindings and empties the
                // selection.
                this.mStageSelection.BeginUpdate();
                if (mStage != null)
                {
                    ClearBindings();
                    this.mStageSelection.Clear();
                }
                mStage = value;
                if (mStage != null)
                {
                    BindView();
                    this.mStageSelection.Add(mStage);
                }
                this.mStageSelection.EndUpdate();
            }
            get { return mStage; }
        }

        private void BindView()
        {
            // Actions are loaded before binding, and the old grid selection is cleared so rows
            // picked under the previous stage do not carry over.
            mStage.LoadActions();
            this.mActionsBS.DataSource = mStage.Actions;
            mActionsView.ClearSelection();
            mActionsView.RefreshData();

        }
        private void ClearBindings()
        {
            this.mActionsBS.DataSource = null;
        }
        public override void SuspendBindings()
        {
            // While list change events are off, the grid does not follow edits to the bound list.
            this.mActionsBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            this.mActionsBS.RaiseListChangedEvents = true;
            // ResetBindings makes the grid catch up on changes made while events were off, and the
            // grid's selection is then copied again into the actions selection.
            this.mActionsBS.ResetBindings(false);
            XtraGridUtils.TransferViewToSelection(mActionsView, mActionsSelection, new DevExpress.Data.SelectionChangedEventArgs());
        }

        private void ActionsView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mActionsSelection, e);
        }

        private OccurrenceIncidentStage mStage;
        private OblaVo.Bacchus.Common.UI.BusinessObjectSelection mStageSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
        private OblaVo.Bacchus.Common.UI.BusinessObjectSelection mActionsSelection = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
        private const string OwnerColumnFieldName = "OwnerPersonName";

        public OblaVo.Bacchus.CommandsCore.CommandManager CommandManager
        {
            get { return mCommandManager; }
        }

        private void mActionsView_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view
                        = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // A hit test at the mouse position means double-clicks on headers or empty space are
            // ignored; only a double-click on a row cell runs the edit command.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info =
                view.CalcHitInfo(view.GridControl.PointToClient(
                Control.MousePosition));
            if (info.InRowCell)
            {
                EditAction.ExecuteCommand();
            }
        }

        private void mActionsView_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            XtraGridUtils.ShowPopupMenu(sender, e, mActionsContextMenu);
        }

        private void mActionsView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // When the owner name is empty, the owner's display value is asked of the controller.
            // For example, OwnerPersonID 7 shows GetOwnerDisplayValue(7), while -1 leaves the cell
            // blank.
            if (e.Column.FieldName == OwnerColumnFieldName)
            {
                if (e.Value == null || String.IsNullOrEmpty(e.Value.ToString()))
                {
                    OccurrenceIncidentAction currentAction =
                        (OccurrenceIncidentAction)mActionsView.GetRow(e.RowHandle);
                    if (currentAction != null && currentAction.OwnerPersonID > -1)
                    {
                        e.DisplayText = (Controller as IncidentActionsViewController)
                            .GetOwnerDisplayValue(currentAction.OwnerPersonID);
                    }
                }
            }
        }
    }
}
