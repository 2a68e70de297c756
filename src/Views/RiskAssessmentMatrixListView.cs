/*
 * Shows the risk assessment matrix records in a DevExpress grid whose rows come from the binding
 * source mMatrixBS, filled through AssignData. Callers doing bulk changes should call
 * SuspendBindings first and ResumeBindings after. While suspended, the grid gets no list-change
 * notices. Resuming refreshes the grid and copies the view's selection back into Selection.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    using OblaVo.Bacchus.Common.Windows.ListDetails;
    using OblaVo.Bacchus.Common.UI.DevX;

    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;

    public partial class RiskAssessmentMatrixListView : BaseListView
    {
        public RiskAssessmentMatrixListView()
        {
            InitializeComponent();

            SimpleXtraGridController.SetupGrid(mRiskAssessmentMatrixGrid);
        }

        public override GridControl GetGridControl()
        {
            return mRiskAssessmentMatrixGrid;
        }

        public override GridView MainView
        {
            get { return mRiskAssessmentMatrixView; }
        }

        public override void AssignData(System.Collections.IList data)
        {
            mMatrixBS.DataSource = data;
        }

        public override void SelectAll()
        {
            mRiskAssessmentMatrixView.SelectAll();
        }

        public override void SuspendBindings()
        {
            mMatrixBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings()
        {
            mMatrixBS.RaiseListChangedEvents = true;
            // Passing false signals that item values changed but not the item schema. The grid
            // must be told, because it missed every edit made while list-change events were off.
            mMatrixBS.ResetBindings(false);

            // The refresh can change which rows the view has selected, so Selection is rebuilt
            // from the view using empty event arguments.
            XtraGridUtils.TransferViewToSelection(mRiskAssessmentMatrixView, Selection, new DevExpress.Data.SelectionChangedEventArgs());
        }

        void mRiskAssessmentMatrixView_DoubleClick(object sender, System.EventArgs e)
        {
            GridView view = sender as GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;

            // MousePosition is in screen coordinates, so it is converted to the grid's client
            // coordinates before hit-testing. Double-clicks outside a row cell, such as on a
            // header or empty space, never raise OnGridDoubleClicked.
            info = view.CalcHitInfo(view.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
            if (info.InRowCell == false)
                return;

            OnGridDoubleClicked(sender, e);
        }

        void mRiskAssessmentMatrixView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Each selection change in the view is mirrored into Selection so the two stay in
            // step.
            XtraGridUtils.TransferViewToSelection(sender, Selection, e);
        }

        void mRiskAssessmentMatrixView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            HandleShowGridMenu(sender, e);
        }
        
    }
}
