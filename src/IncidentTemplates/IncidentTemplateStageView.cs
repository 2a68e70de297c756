/*
 * Shows the stages of an incident template in a grid with a side toolbar of stage commands, and
 * keeps a selection object in step with the grid's selected rows. The owning controller supplies
 * data through BindList, UnbindList and SetOwnerList, while each toolbar command's Execute and
 * Update events go back to that controller along with the shared selection. SuspendBindings and
 * ResumeBindings pause and then refresh list-change notifications, and resuming also rebuilds the
 * selection from the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.Common.UI.DevX;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public partial class IncidentTemplateStageView : AppViewBase
    {
        /// <summary>
        /// Handed to the command manager on activation and to the controller with each command, so
        /// it must track the grid's current selection.
        /// </summary>
        BusinessObjectSelection mSelection = new BusinessObjectSelection();

        public IncidentTemplateStageView()
        {
            InitializeComponent();

            //Set up gridcontrol
            OblaVo.Bacchus.Common.UI.DevX.SimpleXtraGridController.SetupGrid(mStageGridControl);
        }

        public override void Activate(bool makeActive)
        {
            base.Activate(makeActive);

            //Ensure the toolbars are connected to the right selection.
            mCommandManager.Selection = mSelection;
        }

        internal void BindList(OccurrenceIncidentTemplateStagesCollection stages)
        {
            mStagesBS.DataSource = stages;
        }

        internal void UnbindList()
        {
            mStagesBS.DataSource = null;
        }

        public override void SuspendBindings()
        {
            // While false, changes to the bound collection do not reach the grid until
            // ResumeBindings runs.
            mStagesBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            mStagesBS.RaiseListChangedEvents = true;
            // Passing false rereads the items without treating the list's schema as changed.
            mStagesBS.ResetBindings(false);
            // Rows may have changed while bindings were suspended, so the selection is rebuilt
            // from the grid's current state.
            XtraGridUtils.TransferViewToSelection(mStageGridView, mSelection, new DevExpress.Data.SelectionChangedEventArgs());
        }

        internal void SetOwnerList(System.Collections.IList people)
        {
            // Owner cells hold a person ID, and the read-only lookup shows that person's FullName
            // in its place.
            mOwnerEdit.DisplayMember = "FullName";
            mOwnerEdit.ValueMember = "ID";
            mOwnerEdit.DataSource = people;
        }
               
        #region Command Handling

        private void CommandExecute(object sender, CommandEventArgs e)
        {
            // The controller decides what the command does from the command and the current
            // selection.
            base.Controller.ExecuteCommand(e.Command, mSelection);
        }

        private void CommandUpdate(object sender, CommandEventArgs e)
        {
            // Lets the controller refresh the command's state for the current selection.
            base.Controller.UpdateCommand(e.Command, mSelection);
        }

        #endregion

        #region GridControl Event Handlers

        private void mStageGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
        }

        private void mStageGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // The name column uses custom sort mode and the view sorts ascending on it, so row
            // order comes from the controller's workflow comparison of the two list rows, not from
            // the names.
            e.Handled = true;
            e.Result = ((IncidentTemplateStageViewController)mController).CompareStageWorkflow(e.ListSourceRowIndex1, e.ListSourceRowIndex2);
        }

        private void mStageGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "TargetDateDuration")
            {
                // A null duration shows the empty-duration text instead of the formatted value.
                e.DisplayText = e.Value != null ? string.Format(Strings.STargetDurationFormat, e.Value) : Strings.STargetDurationEmpty;
            }
            else if (e.Column == mStageNameColumn)
            {
                OccurrenceIncidentTemplateStage stage = mStageGridView.GetRow(e.RowHandle) as OccurrenceIncidentTemplateStage;
                if (stage != null)
                {
                    // An empty stored name is replaced by the controller's lookup of the stage
                    // type ID.
                    if (string.IsNullOrEmpty(stage.StageTypeName))
                    {
                        e.DisplayText = ((IncidentTemplateStageViewController)mController).GetStageTypeName(stage.StageTypeID);
                    }
                    else
                    {
                        e.DisplayText = stage.StageTypeName;
                    }
                }
                else
                {
                    // Rows that are not stages show no name.
                    e.DisplayText = string.Empty;
                }
            }
        }

        private void mStageGridView_DoubleClick(object sender, EventArgs e)
        {
            GridView v = sender as GridView; 
            // Only a double-click inside a row cell edits the stage; clicks elsewhere in the grid
            // are ignored.
            GridHitInfo hi = v.CalcHitInfo(v.GridControl.PointToClient(Control.MousePosition));
            if (hi.InRowCell)
            { 
                EditStageCommand.ExecuteCommand();
            } 
        }

        #endregion       
    }
}
