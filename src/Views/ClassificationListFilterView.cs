/*
 * A filter pane with one check box that reports whether archived lists should be shown, with its
 * search button captioned Apply instead.
 */
using System.Windows.Forms;
using OblaVo.Filters.Controls;
using DevExpress.XtraEditors;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class ClassificationListFilterView : FilterPane
    {
        public ClassificationListFilterView()
        {
            InitializeComponent();
            this.SearchButtonCaption = "Apply";
        }

        internal bool ShowArchived
        {
            get { return this.mShowArchivedCheck.Checked; }
        }
    }
}
