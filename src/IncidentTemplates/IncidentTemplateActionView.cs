/*
 * Shows an incident template's actions in a grid, with Add, Edit and Delete toolbar commands that
 * run through the view's Controller. Grid selection changes are copied into mSelection, which the
 * command execute and update handlers pass to the Controller. Callers attach the actions with
 * BindList and the owner lookup with SetOwnerList. SuspendBindings and ResumeBindings bracket bulk
 * changes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
  public partial class IncidentTemplateActionView : AppViewBase
  {
    // Create the Selection object to store selected objects to direct commands
    BusinessObjectSelection mSelection = new BusinessObjectSelection();

    public IncidentTemplateActionView()
        : base()
    {
      InitializeComponent();
      SimpleXtraGridController.SetupGrid(mActionsGrid);
    }

    public override void Activate(bool makeActive)
    {
      base.Activate(makeActive);
      // After the base activation, the command manager is handed this view's selection so the
      // commands act on the rows picked here.
      mCommandManager.Selection = mSelection;
    }

    internal void BindList(OccurrenceIncidentTemplateActionsCollection actions)
    {
      mActionsBS.DataSource = actions;
    }

    internal void UnbindList()
    {
      mActionsBS.DataSource = null;
    }

    public override void SuspendBindings()
    {
      mActionsBS.RaiseListChangedEvents = false;
    }

    public override void ResumeBindings()
    {
      mActionsBS.RaiseListChangedEvents = true;
      // With list events off, the grid missed changes, so ResetBindings makes it reread the list,
      // then the selection is rebuilt from the view.
      mActionsBS.ResetBindings(false);
      XtraGridUtils.TransferViewToSelection(
          mActionsView, mSelection, new SelectionChangedEventArgs());
      SelectRow();
    }

    internal void SetOwnerList(IList people)
    {
      // The owner column holds person IDs; the lookup matches each to a person's ID and shows
      // their FullName.
      mOwnerEdit.DisplayMember = "FullName";
      mOwnerEdit.ValueMember = "ID";
      mOwnerEdit.DataSource = people;
    }

    internal void SelectRow()
    {
      // When no row is selected, the focused row is selected so commands have an item to act on.
      if (mActionsView.SelectedRowsCount == 0)
      {
        mActionsView.SelectRow(mActionsView.FocusedRowHandle);
      }
    }

    private void CommandExecute(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
    {
      Controller.ExecuteCommand(e.Command, mSelection);
    }

    private void CommandUpdate(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
    {
      Controller.UpdateCommand(e.Command, mSelection);
    }

    private void ViewSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
    }

    private void mActionsView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if (e.Column.FieldName == "TargetDateDuration")
      {
        // A null target uses the empty text; any other value goes through the format string.
        e.DisplayText = (e.Value != null) ?
            string.Format(Strings.STargetDurationFormat, e.Value)
            : Strings.STargetDurationEmpty;
      }
    }

    private void mActionsView_DoubleClick(object sender, EventArgs e)
    {
      GridView view = sender as GridView;
      // Mouse position is converted to grid coordinates so only double-clicks on a row cell start
      // an edit.
      GridHitInfo hitInfo = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
      if (hitInfo.InRowCell)
      {
        EditActionCommand.ExecuteCommand();
      }
    }
  }
}
