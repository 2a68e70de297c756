/*
 * Lets the user search classification items by keyword and shows the results in a grid sorted by
 * code/name. Pressing Enter in the keyword box or clicking Search passes the escaped keyword to
 * the controller, which sends results back through BindResults. Grid selection changes are copied
 * into the Selection object. A double-click on a row cell raises GridDoubleClicked.
 */
using System;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.OccurrencesControls;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class SearchForClassificationView : AppViewBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl mClassificationItemsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mClassificationItemsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mCodeNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mPathColumn;
        private PopupListLinkLabel mSearchLabel;
        private DevExpress.XtraEditors.TextEdit mKeywordEdit;
        private DevExpress.XtraEditors.SimpleButton mSearchButton;
        private System.Windows.Forms.Label mSearchForLabel;
        private DevExpress.XtraGrid.Columns.GridColumn mListColumn;
        private System.Windows.Forms.BindingSource mClassificationsBS;
        /// <summary>
        /// Kept in step with the grid's selected rows by the SelectionChanged handler and exposed
        /// to the controller through Selection.
        /// </summary>
        private BusinessObjectSelection mSelection = new BusinessObjectSelection();

        public SearchForClassificationView()
        {
            InitializeComponent();
            SimpleXtraGridController.SetupGrid(mClassificationItemsGrid);
        }

        #region Properties

        private SearchForClassificationViewController ViewController
        {
            // Null when mController is not a SearchForClassificationViewController, in which case
            // DoSearch would fail.
            get { return mController as SearchForClassificationViewController; }
        }

        #endregion

        #region Methods

        internal void BindResults(ClassificationItemsList searchResults)
        {
            mClassificationsBS.DataSource = searchResults;
        }

        internal void SetKeywordText(string keyword)
        {
            mKeywordEdit.Text = keyword;
        }

        internal PopupListLinkLabel SearchListLabel
        {
            get { return mSearchLabel; }
        }

        internal BusinessObjectSelection Selection { get { return mSelection; } }

        private void mClassificationItemsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
        }

        private void mKeywordEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter with an empty box does nothing, but the Search button still searches with an
            // empty keyword.
            if ((e.KeyCode == System.Windows.Forms.Keys.Return) &&
                 !string.IsNullOrEmpty(mKeywordEdit.Text))
            {
                DoSearch();
            }
        }

        private void mSearchButton_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void DoSearch()
        {
            ViewController.Search(SafeKeywordText);
        }

        /// <summary>
        /// Wraps "[", "_" and "%" in brackets, the form SQL LIKE patterns use to match them as
        /// plain characters, so "a_b%" becomes "a[_]b[%]". "[" is replaced first, so the brackets
        /// added for the other two are not escaped again. Null or empty text is returned unchanged.
        /// </summary>
        private string SafeKeywordText
        {
            get
            {
                return string.IsNullOrEmpty(mKeywordEdit.Text) ?
                    mKeywordEdit.Text :
                    mKeywordEdit.Text.Replace("[", "[[]").Replace("_", "[_]").Replace("%", "[%]");
            }
        }

        private void mClassificationItemsGridView_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Hit-testing at the current mouse position keeps double-clicks on headers or empty
            // grid space from raising the event.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitinfo = view.CalcHitInfo(view.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition));
            if (hitinfo.InRowCell)
                OnGridDoubleClicked();
        }

        #endregion

        public event EventHandler GridDoubleClicked;

        private void OnGridDoubleClicked()
        {
            if (GridDoubleClicked != null)
                GridDoubleClicked(this, EventArgs.Empty);
        }

        #region IViewInternalMethods Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Detaches the results list from the binding source before the container
                    // disposes the binding source.
                    mClassificationsBS.DataSource = null;
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mClassificationItemsGrid = new DevExpress.XtraGrid.GridControl();
            this.mClassificationsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mClassificationItemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mCodeNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mListColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mSearchLabel = new PopupListLinkLabel();
            this.mKeywordEdit = new DevExpress.XtraEditors.TextEdit();
            this.mSearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.mSearchForLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mKeywordEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mClassificationItemsGrid
            // 
            this.mClassificationItemsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mClassificationItemsGrid.DataSource = this.mClassificationsBS;
            this.mClassificationItemsGrid.EmbeddedNavigator.Name = "";
            this.mClassificationItemsGrid.Location = new System.Drawing.Point(3, 36);
            this.mClassificationItemsGrid.MainView = this.mClassificationItemsGridView;
            this.mClassificationItemsGrid.Name = "mClassificationItemsGrid";
            this.mClassificationItemsGrid.Size = new System.Drawing.Size(633, 269);
            this.mClassificationItemsGrid.TabIndex = 0;
            this.mClassificationItemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mClassificationItemsGridView});
            // 
            // mClassificationItemsGridView
            // 
            this.mClassificationItemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mCodeNameColumn,
            this.mDescriptionColumn,
            this.mPathColumn,
            this.mListColumn});
            this.mClassificationItemsGridView.GridControl = this.mClassificationItemsGrid;
            this.mClassificationItemsGridView.Name = "mClassificationItemsGridView";
            this.mClassificationItemsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mCodeNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mClassificationItemsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mClassificationItemsGridView_SelectionChanged);
            this.mClassificationItemsGridView.DoubleClick += new System.EventHandler(this.mClassificationItemsGridView_DoubleClick);
            // 
            // mCodeNameColumn
            // 
            this.mCodeNameColumn.Caption = "Code/Name";
            this.mCodeNameColumn.FieldName = "FriendlyName";
            this.mCodeNameColumn.Name = "mCodeNameColumn";
            this.mCodeNameColumn.Visible = true;
            this.mCodeNameColumn.VisibleIndex = 0;
            this.mCodeNameColumn.Width = 131;
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.Caption = "Description";
            this.mDescriptionColumn.FieldName = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.Visible = true;
            this.mDescriptionColumn.VisibleIndex = 3;
            this.mDescriptionColumn.Width = 161;
            // 
            // mPathColumn
            // 
            this.mPathColumn.Caption = "Path";
            this.mPathColumn.FieldName = "ClassificationPath";
            this.mPathColumn.Name = "mPathColumn";
            this.mPathColumn.Visible = true;
            this.mPathColumn.VisibleIndex = 2;
            this.mPathColumn.Width = 160;
            // 
            // mListColumn
            // 
            this.mListColumn.Caption = "List";
            this.mListColumn.FieldName = "ListName";
            this.mListColumn.Name = "mListColumn";
            this.mListColumn.Visible = true;
            this.mListColumn.VisibleIndex = 1;
            this.mListColumn.Width = 160;
            // 
            // mSearchLabel
            // 
            this.mSearchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSearchLabel.AutoSize = true;
            this.mSearchLabel.Location = new System.Drawing.Point(250, 6);
            this.mSearchLabel.Name = "mSearchLabel";
            this.mSearchLabel.Size = new System.Drawing.Size(386, 14);
            this.mSearchLabel.TabIndex = 2;
            // 
            // mKeywordEdit
            // 
            this.mKeywordEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mKeywordEdit.Location = new System.Drawing.Point(78, 4);
            this.mKeywordEdit.Name = "mKeywordEdit";
            this.mKeywordEdit.Size = new System.Drawing.Size(106, 20);
            this.mKeywordEdit.TabIndex = 3;
            this.mKeywordEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mKeywordEdit_KeyUp);
            // 
            // mSearchButton
            // 
            this.mSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSearchButton.Location = new System.Drawing.Point(190, 3);
            this.mSearchButton.Name = "mSearchButton";
            this.mSearchButton.Size = new System.Drawing.Size(54, 23);
            this.mSearchButton.TabIndex = 4;
            this.mSearchButton.Text = "Search";
            this.mSearchButton.Click += new System.EventHandler(this.mSearchButton_Click);
            // 
            // mSearchForLabel
            // 
            this.mSearchForLabel.AutoSize = true;
            this.mSearchForLabel.Location = new System.Drawing.Point(15, 7);
            this.mSearchForLabel.Name = "mSearchForLabel";
            this.mSearchForLabel.Size = new System.Drawing.Size(61, 13);
            this.mSearchForLabel.TabIndex = 5;
            this.mSearchForLabel.Text = "Search for:";
            this.mSearchForLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SearchForClassificationView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSearchForLabel);
            this.Controls.Add(this.mSearchButton);
            this.Controls.Add(this.mKeywordEdit);
            this.Controls.Add(this.mSearchLabel);
            this.Controls.Add(this.mClassificationItemsGrid);
            this.Name = "SearchForClassificationView";
            this.Size = new System.Drawing.Size(642, 308);
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationItemsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mKeywordEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
