/*
 * Edits one RiskAssessmentMatrix in a grid whose columns are its non-deleted X values and whose
 * rows come from its BindableMatrix. Each cell picks a matrix result by TempID through a lookup
 * editor, while name, description and axis titles are bound to text boxes and labels. Assigning
 * the RiskAssessmentMatrix property, or confirming any of the three editor dialogs, rebuilds the
 * columns and then rebinds the data. Closing with OK commits and saves the matrix, and a failed
 * save keeps the dialog open. Custom drawing supplies Y value names in the row indicator, rotated
 * X captions in the header, and value descriptions as tooltips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Concurrency;
using OblaVo.Bacchus.Common.Windows.Controls;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
    public partial class RiskAssessmentMatrixDialog : BaseDialog
    {
        /// <summary>
        /// Row height, header and indicator handlers read the matrix through the property without
        /// null checks, so it needs a value before the grid paints.
        /// </summary>
        private RiskAssessmentMatrix mRiskAssessmentMatrix;
        /// <summary>
        /// Created once in the constructor; its two events are unsubscribed in Dispose.
        /// </summary>
        private readonly BusinessObjectSaveHelper mSaveHelper;

        public RiskAssessmentMatrix RiskAssessmentMatrix
        {
            get
            {
                return mRiskAssessmentMatrix;
            }
            // Old bindings are cleared first so the text controls stop writing into the previous
            // object; assigning null only clears them and leaves the grid's columns and data
            // source as they were.
            set
            {
                if (mRiskAssessmentMatrix != null)
                {
                    ClearBindings();
                }

                mRiskAssessmentMatrix = value;

                if (mRiskAssessmentMatrix != null)
                {
                    SetupGrid();
                    BindData();
                }
            }
        }
        public RiskAssessmentMatrixDialog()
        {
            InitializeComponent();

            mRiskMatrixView.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(mRiskMatrixView_CustomDrawColumnHeader);
            // Widens the row indicator so CustomDrawRowIndicator has room to draw Y value names
            // there.
            mRiskMatrixView.IndicatorWidth = 75;
            mRiskMatrixView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(mRiskMatrixView_CustomDrawRowIndicator);
            
            // Tall header row leaves space for the rotated captions; CalcRowHeight subtracts this
            // same value.
            mRiskMatrixView.ColumnPanelRowHeight = 50;
            Icon = OccurrenceModuleResources.IncidentsIcon;

            mSaveHelper = new BusinessObjectSaveHelper();
            mSaveHelper.SaveFailure += new OblaVo.Bacchus.BusinessObjects.Core.BusinessObjectEventHandler(mSaveHelper_SaveFailure);
            mSaveHelper.ConcurrencyErrorDetected += new ConcurrencyEventHandler(mSaveHelper_ConcurrencyErrorDetected);   
        }

        private void SetupGrid()
        {
            // Clearing first keeps a rebuild after an edit from leaving columns for X values that
            // were renamed or deleted.
            mRiskMatrixView.Columns.Clear();
            foreach (MatrixXValue xValue in RiskAssessmentMatrix.MatrixXValuesCollection)
            {
                // Deleted X values are skipped and get no column.
                if (xValue.IsDeleted)
                {
                    continue;
                }

                // The column's field name is the X value name, so BindableMatrix has to expose one
                // field per X value name for the cells to fill.
                GridColumn column = mRiskMatrixView.Columns.AddField(xValue.Name);
                column.OptionsColumn.AllowEdit = true;
                column.Visible = true;
                column.Caption = xValue.Name;
                column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

                // Each column gets its own lookup: the cell stores a result's TempID and shows
                // that result's Name.
                RepositoryItemLookUpEdit lookupEdit = new RepositoryItemLookUpEdit();
                lookupEdit.Columns.Add(new LookUpColumnInfo("Name"));
                lookupEdit.DataSource = RiskAssessmentMatrix.MatrixResultsCollection;
                lookupEdit.DisplayMember = "Name";
                lookupEdit.ValueMember = "TempID";

                column.ColumnEdit = lookupEdit;
            }
            mRiskMatrixGrid.SwitchPaintStyle("Skin");
        }

        private void BindData()
        {
            // WinForms throws if a second binding is added for a property that is already bound,
            // so existing bindings go before new ones are added.
            ClearBindings();

            mRiskMatrixGrid.DataSource = RiskAssessmentMatrix.BindableMatrix;
            mXValueLabel.DataBindings.Add("Text", mRiskAssessmentMatrix, "XAxisTitle");
            mYValueLabel.DataBindings.Add("Text", mRiskAssessmentMatrix, "YAxisTitle");

            mNameTextEdit.DataBindings.Add("Text", mRiskAssessmentMatrix, "Name");
            mDescriptionTextEdit.DataBindings.Add("Text", mRiskAssessmentMatrix, "Description");
        }

        private void ClearBindings()
        {
            mXValueLabel.DataBindings.Clear();
            mYValueLabel.DataBindings.Clear();

            mNameTextEdit.DataBindings.Clear();
            mDescriptionTextEdit.DataBindings.Clear();
        }

        private void mEditXValuesButton_Click(object sender, EventArgs e)
        {
            LaunchXValueEditor();
        }

        private void mEditYValuesButton_Click(object sender, EventArgs e)
        {
            LaunchYValueEditor();
        }

        private void mEditRiskValuesButton_Click(object sender, EventArgs e)
        {
            LaunchRiskValueEditor();
        }

        private void LaunchXValueEditor()
        {
            // Only OK triggers a rebuild, since the X values may have been added, removed or
            // renamed; Cancel leaves the grid as it was.
            using (AddEditXValueDialog dialog = new AddEditXValueDialog(mRiskAssessmentMatrix))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetupGrid();
                    BindData();
                }
            }
        }

        private void LaunchYValueEditor()
        {
            using (AddEditYValueDialog dialog = new AddEditYValueDialog(mRiskAssessmentMatrix))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetupGrid();
                    BindData();
                }
            }
        }

        private void LaunchRiskValueEditor()
        {
            using (RiskMatrixValuesDialog dialog = new RiskMatrixValuesDialog(mRiskAssessmentMatrix))
            {
                // The list is bound before the dialog is shown, so it opens already filled.
                dialog.BindList();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetupGrid();
                    BindData();
                }
            }
        }

        private void RiskAssessmentMatrixDialog_Load(object sender, EventArgs e)
        {
            mNameTextEdit.Select();
        }

        private void RiskAssessmentMatrixDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving only happens for OK; other close reasons pass through untouched.
            if (DialogResult == DialogResult.OK)
            {
                // Edits are committed on the object before it is handed to the save helper.
                mRiskAssessmentMatrix.ApplyEdit();

                if (!mSaveHelper.SaveBusinessObject(mRiskAssessmentMatrix))
                {
                    // A failed save cancels the close, so the user stays in the dialog to correct
                    // the broken rules.
                    e.Cancel = true;
                }
            }
        }

        private void mSaveHelper_ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
        {
            // The user's answer in the concurrency dialog decides whether their changes are kept.
            e.KeepUserChanges = ConcurrencyOptionsDialog.KeepUserChanges(this, e.ConcurrencyRule);
        }

        private void mSaveHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            // Assigning through the property, not the field, rebuilds the grid and rebinds the
            // controls against the object the save helper returned.
            RiskAssessmentMatrix = (RiskAssessmentMatrix)e.BusinessObject;
            ShowBrokenRules(RiskAssessmentMatrix);
        }

        private void mRiskMatrixView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle >= -1)
            {
                // The row handle is used directly as the Y value index, so row 2 shows the third Y
                // value's name; clearing the image index and setting Handled replaces the default
                // indicator drawing.
                e.Info.DisplayText = RiskAssessmentMatrix.MatrixYValuesCollection[e.RowHandle].Name;
                e.Info.ImageIndex = -1;
                e.Painter.DrawObject(e.Info);
                e.Handled = true;
            }
        }

        private void defaultToolTipController1_DefaultController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Tooltips are produced only for the matrix grid; any other control gets no tooltip
            // from this handler.
            if (e.SelectedControl.Name.Equals(mRiskMatrixGrid.Name))
            {
                GridControl grid = e.SelectedControl as GridControl;
                GridView view = grid.FocusedView as GridView;
                GridHitInfo pt = view.CalcHitInfo(e.ControlMousePosition);
                GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo.HitTest == GridHitTest.RowIndicator)
                {
                    // Hit test plus row handle forms the tooltip's identity object, so moving to
                    // another indicator row counts as a new tooltip.
                    object o = hitInfo.HitTest + hitInfo.RowHandle;
                    e.Info = new ToolTipControlInfo(o, RiskAssessmentMatrix.MatrixYValuesCollection[pt.RowHandle].Description);
                }
                else if (pt.InColumnPanel)
                {
                    object o = hitInfo.HitTest + hitInfo.RowHandle;
                    // Columns are looked up by visible index, so with 5 X values indexes 0 to 4
                    // read descriptions, and an index equal to the count is excluded.
                    if (pt.Column != null && pt.Column.VisibleIndex != RiskAssessmentMatrix.MatrixXValuesCollection.Count)
                    {
                        e.Info = new ToolTipControlInfo(o, RiskAssessmentMatrix.MatrixXValuesCollection[pt.Column.VisibleIndex].Description);
                    }
                }
            }
        }

        private void mRiskMatrixView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // Row heights are sized to fill the grid below the header panel. With the designer
            // sizes and 5 Y values: (287 - 50) / 5 - 13 = 47 - 13 = 34.
            e.RowHeight = (mRiskMatrixGrid.Height - mRiskMatrixView.ColumnPanelRowHeight) / RiskAssessmentMatrix.MatrixYValuesCollection.Count - 13;
        }

        private void mRiskMatrixView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // The header background is drawn with an empty caption, so only the rotated text below
            // shows the caption.
            e.Info.Caption = "";
            e.Painter.DrawObject(e.Info);

            // A null column is the empty header area beside the columns, which gets the background
            // only.
            if (e.Column == null)
            {
                return;
            }

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            Rectangle bounds = e.Bounds;
            // Worked through for a 100 by 50 header, 5 X values and the caption "Rare": X moves by
            // 50 + 5 = 55, and Y moves by 25 - 4 - 25 = -4.
            bounds.X += (bounds.Width / 2) + RiskAssessmentMatrix.MatrixXValuesCollection.Count;
            bounds.Y += (bounds.Height / 2) - e.Column.Caption.Length - 25;
            // Continuing that example, height goes to 50 * 7 / 5 = 70, then Y ends at 4 and height
            // at 78 after the two 8-pixel shifts.
            bounds.Height *= 7;
            bounds.Height /= 5;
            bounds.Y += 8;
            bounds.Height += 8;

            StringFormat printFormat = new StringFormat();
            printFormat.Alignment = StringAlignment.Far;
            printFormat.Trimming = StringTrimming.EllipsisCharacter;

            //Don't allow wrapping
            printFormat.FormatFlags |= StringFormatFlags.NoWrap;
            // The caption is drawn at 315 degrees, far-aligned and trimmed with an ellipsis when
            // it runs out of room.
            e.Appearance.DrawVString(e.Cache, e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), bounds, printFormat, 315);
            e.Info.InnerElements.DrawObjects(e.Info, e.Info.Cache, Point.Empty);

            // Handled stops the grid drawing its own header on top of this one.
            e.Handled = true;
        }

        private void RiskAssessmentMatrixDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING RISK ASSESSMENT MATRICES.htm");
        }
    }
}
