using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public class ManagedListView : XtraUserControl
	{
		#region Fields
		private UIElement mDataSource;
        private ListDefinition mListDefinition;
        private readonly Csla.SortedBindingList<ROTableInfo> mTableInfoList;
        private ListDefinitionWrapper mWrapper;
		#endregion

		#region Properties
        public UIElement DataSource
        {
            get
            {
                return mDataSource;
            }
            set
            {
                ClearDataBindings();

                mDataSource = value;

                EnableControls(value.IsNew);

                if (mDataSource.IsNew)
                {
                    //If ListDefinition is null than this is a newly added ui element that needs to link to an existing list
                    if (mDataSource.ListDefinition == null)
                    {
                        mDataSource.ListID = mTableInfoList[0].ID;
                        if (mOldOrNewListRadioGroup.SelectedIndex == 0)
                            mOldOrNewListRadioGroup_SelectedIndexChanged(mOldOrNewListRadioGroup, EventArgs.Empty);
                        else
                            mOldOrNewListRadioGroup.SelectedIndex = 0;
                    }
                    else
                    {
                        //setting radiogroup will set up all controls ass necessary
                        mOldOrNewListRadioGroup.SelectedIndex = 1;
                        mDataSource = value;
                    }
                }
                else
                {
                    //if this is not new then we always want to read the current values
                    if (mOldOrNewListRadioGroup.SelectedIndex == 0)
                        mOldOrNewListRadioGroup_SelectedIndexChanged(mOldOrNewListRadioGroup, EventArgs.Empty);
                    else
                        mOldOrNewListRadioGroup.SelectedIndex = 0;
                }

                PerformDataBindings();
            }
        }
		#endregion

		#region Constructors
		public ManagedListView()
		{
			InitializeComponent();

            //Get List of Tables in the Database
            mTableInfoList = new Csla.SortedBindingList<ROTableInfo>(ROTableInfoList.GetROTableInfoList());
            mTableInfoList.ApplySort("DisplayName", System.ComponentModel.ListSortDirection.Ascending);

            //Wire Up event handlers
            mIsKeyCheckEdit.EditValueChanging += new ChangingEventHandler(mIsKeyCheckEdit_EditValueChanging);

            //Format Column Grid
            ComplexXtraGridController.SetupGrid(mColumnPropertiesGridControl);
            mColumnPropertiesGridView.OptionsBehavior.Editable = true;
            mColumnNameColumn.OptionsColumn.AllowEdit = false;
		}
        #endregion

        #region EventHandlers
        void mIsKeyCheckEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if ((bool)e.OldValue == true)
            {
                e.Cancel = true;
            }
            int rowhandle = mColumnPropertiesGridView.FocusedRowHandle;
            ListColumn list = mColumnPropertiesGridView.GetRow(rowhandle) as ListColumn;
            foreach (ListColumn item in mWrapper)
            {
                if ((object)item != (object)list)
                    item.IsKey = false;
            }
        }
        #endregion

        #region Methods
        private void EnableControls(bool enabled)
        {
            mOldOrNewListRadioGroup.Enabled = enabled;
        }
        
        private void mOldOrNewListRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selection = mOldOrNewListRadioGroup.SelectedIndex;

            switch (selection)
            {
                case 0://LINK TO EXISTING
                    mDataSource.GetListDefinitionForListID();
                    mListDefinition = mDataSource.ListDefinition;

                    mReferenceListLookupEdit.Enabled = mDataSource.IsNew;
                    
                    //Setup List of Tables, if we are Editing then User can't change the table being referenced
                    mColumnPropertiesGridControl.DataSource = (mWrapper = new ListDefinitionWrapper(mListDefinition));
                    mAddColumnSimpleButton.Enabled = false;
                    mRemoveColumnSimpleButton.Enabled = false;

                    mAddColumnSimpleButton.Visible =
                    mRemoveColumnSimpleButton.Visible =
                    mColumnPropertiesGridControl.Visible = mListDefinition.ID > 10;

                    //Setup List of Tables and Get list definition - always retrieve the one that is corresponds to the foreign table
                    ClearDataBindings();
                    PerformDataBindings();
                    mListNameTextEdit.Enabled = false;
                    break;

                case 1://CREATE NEW TABLE

                    //Setup List of Tables and Get list definition
                    if (mDataSource.IsNew)
                        mDataSource.ListDefinition = mListDefinition = ListDefinition.NewTableDefinition();

                    mReferenceListLookupEdit.Enabled = false;
                    //Wire Up Data
                    ClearDataBindings();
                    PerformDataBindings();
                    mListNameTextEdit.Enabled = (mDataSource.IsNew);
                    mColumnPropertiesGridControl.Visible = true;
                    mAddColumnSimpleButton.Visible = mAddColumnSimpleButton.Enabled = mRemoveColumnSimpleButton.Visible = true;
                    mColumnPropertiesGridControl.DataSource = (mWrapper = new ListDefinitionWrapper(mListDefinition));
                    break;
            }
        }

        private void PerformDataBindings()
        {
            ClearDataBindings();

            mReferenceListLookupEdit.Properties.DataSource = mTableInfoList;
            mReferenceListLookupEdit.DataBindings.Add("EditValue", mDataSource, "ListID");
            if (mDataSource.ListDefinition != null && mDataSource.ListDefinition.IsNew)
                mListNameTextEdit.DataBindings.Add("Text", mDataSource.ListDefinition, "DisplayName");
        }

        private void ClearDataBindings()
        {
            mListNameTextEdit.DataBindings.Clear();
            mReferenceListLookupEdit.DataBindings.Clear();
        }

        private void mReferenceListLookupEdit_EditValueChanged(object sender, EventArgs e)
        {
            mDataSource.ListID = int.Parse(mReferenceListLookupEdit.EditValue.ToString());
            mDataSource.GetListDefinitionForListID();
            mListDefinition = mDataSource.ListDefinition;
        }

        internal void DisableListEdit()
        {
            mOldOrNewListRadioGroup.Enabled = false;
            mRemoveColumnSimpleButton.Enabled = false;
            mAddColumnSimpleButton.Enabled = false;
            mColumnPropertiesGridControl.Enabled = false;
            mColumnTableLabel.Enabled = false;
        }

        #region Column Methods
        private void mAddColumnSimpleButton_Click(object sender, EventArgs e)
        {
            ListColumn column = CreateNewColumn();
            if (column != null)
                mWrapper.Add(column);
        }

        private ListColumn CreateNewColumn()
        {
            ListColumn column = new ListColumn { IsKey = false };

            using (AddNewColumnDialog dialog = new AddNewColumnDialog(mWrapper))
            {
                if (dialog.ShowDialog(this.Parent) == DialogResult.OK)
                {
                    column.ColumnName = dialog.ColumnName;
                    return column;
                }
            }
            return null;
        }

        private void mRemoveColumnSimpleButton_Click(object sender, EventArgs e)
        {
            ListColumn column = mColumnPropertiesGridView.GetRow(mColumnPropertiesGridView.GetSelectedRows()[0]) as ListColumn;
            if (column == null)
                return;
            if (column.ColumnName == "Name")
                return;
            mWrapper.Remove(column);
        }

        private void mColumnPropertiesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (mColumnPropertiesGridView.SelectedRowsCount != 1)
                return;
            ListColumn column = mColumnPropertiesGridView.GetRow(mColumnPropertiesGridView.GetSelectedRows()[0]) as ListColumn;
            if (column != null)
                mRemoveColumnSimpleButton.Enabled = (column.ColumnName == "Name" ? false : true);
        }
        #endregion

        #endregion

        #region Designer
        private IContainer components;
        private LabelControl mColumnTableLabel;
        private SimpleButton mRemoveColumnSimpleButton;
        private SimpleButton mAddColumnSimpleButton;
        private GridControl mColumnPropertiesGridControl;
        private GridView mColumnPropertiesGridView;
        private GridColumn mColumnNameColumn;
        private GridColumn mIsSearchableColumn;
        private GridColumn mIsDisplayedColumn;
        private RadioGroup mOldOrNewListRadioGroup;
        private TextEdit mListNameTextEdit;
        private LookUpEdit mReferenceListLookupEdit;
        private GridColumn mIsKey;
        private RepositoryItemCheckEdit mIsKeyCheckEdit;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            mColumnTableLabel = new LabelControl();
            mRemoveColumnSimpleButton = new SimpleButton();
            mAddColumnSimpleButton = new SimpleButton();
            mColumnPropertiesGridControl = new GridControl();
            mColumnPropertiesGridView = new GridView();
            mColumnNameColumn = new GridColumn();
            mIsKey = new GridColumn();
            mIsKeyCheckEdit = new RepositoryItemCheckEdit();
            mIsSearchableColumn = new GridColumn();
            mIsDisplayedColumn = new GridColumn();
            repositoryItemRadioGroup1 = new RepositoryItemRadioGroup();
            mOldOrNewListRadioGroup = new RadioGroup();
            mListNameTextEdit = new TextEdit();
            mReferenceListLookupEdit = new LookUpEdit();
            ((ISupportInitialize)mColumnPropertiesGridControl).BeginInit();
            ((ISupportInitialize)mColumnPropertiesGridView).BeginInit();
            ((ISupportInitialize)mIsKeyCheckEdit).BeginInit();
            ((ISupportInitialize)repositoryItemRadioGroup1).BeginInit();
            ((ISupportInitialize)mOldOrNewListRadioGroup.Properties).BeginInit();
            ((ISupportInitialize)mListNameTextEdit.Properties).BeginInit();
            ((ISupportInitialize)mReferenceListLookupEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // mColumnTableLabel
            // 
            mColumnTableLabel.Location = new Point(19, 64);
            mColumnTableLabel.Name = "mColumnTableLabel";
            mColumnTableLabel.Size = new Size(455, 13);
            mColumnTableLabel.TabIndex = 15;
            mColumnTableLabel.Text = "Check columns the user can see when picking data and those that can be used when searching";
            mColumnTableLabel.Visible = false;
            // 
            // mRemoveColumnSimpleButton
            // 
            mRemoveColumnSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            mRemoveColumnSimpleButton.Location = new Point(399, 174);
            mRemoveColumnSimpleButton.Name = "mRemoveColumnSimpleButton";
            mRemoveColumnSimpleButton.Size = new Size(75, 23);
            mRemoveColumnSimpleButton.TabIndex = 14;
            mRemoveColumnSimpleButton.Text = "&Delete";
            mRemoveColumnSimpleButton.Click += new EventHandler(mRemoveColumnSimpleButton_Click);
            // 
            // mAddColumnSimpleButton
            // 
            mAddColumnSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            mAddColumnSimpleButton.Enabled = false;
            mAddColumnSimpleButton.Location = new Point(318, 174);
            mAddColumnSimpleButton.Name = "mAddColumnSimpleButton";
            mAddColumnSimpleButton.Size = new Size(75, 23);
            mAddColumnSimpleButton.TabIndex = 13;
            mAddColumnSimpleButton.Text = "Add C&olumn";
            mAddColumnSimpleButton.Click += new EventHandler(mAddColumnSimpleButton_Click);
            // 
            // mColumnPropertiesGridControl
            // 
            mColumnPropertiesGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mColumnPropertiesGridControl.Location = new Point(19, 83);
            mColumnPropertiesGridControl.MainView = mColumnPropertiesGridView;
            mColumnPropertiesGridControl.Name = "mColumnPropertiesGridControl";
            mColumnPropertiesGridControl.RepositoryItems.AddRange(new RepositoryItem[] { mIsKeyCheckEdit, repositoryItemRadioGroup1 });
            mColumnPropertiesGridControl.Size = new Size(455, 85);
            mColumnPropertiesGridControl.TabIndex = 12;
            mColumnPropertiesGridControl.ViewCollection.AddRange(new BaseView[] { mColumnPropertiesGridView });
            // 
            // mColumnPropertiesGridView
            // 
            mColumnPropertiesGridView.Columns.AddRange(new GridColumn[] { mColumnNameColumn, mIsKey, mIsSearchableColumn, mIsDisplayedColumn });
            mColumnPropertiesGridView.GridControl = mColumnPropertiesGridControl;
            mColumnPropertiesGridView.Name = "mColumnPropertiesGridView";
            mColumnPropertiesGridView.OptionsCustomization.AllowColumnMoving = false;
            mColumnPropertiesGridView.OptionsCustomization.AllowColumnResizing = false;
            mColumnPropertiesGridView.OptionsCustomization.AllowGroup = false;
            mColumnPropertiesGridView.OptionsSelection.UseIndicatorForSelection = false;
            mColumnPropertiesGridView.OptionsView.ShowDetailButtons = false;
            mColumnPropertiesGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            mColumnPropertiesGridView.OptionsView.ShowGroupPanel = false;
            mColumnPropertiesGridView.OptionsView.ShowIndicator = false;
            mColumnPropertiesGridView.SelectionChanged += new SelectionChangedEventHandler(mColumnPropertiesGridView_SelectionChanged);
            // 
            // mColumnNameColumn
            // 
            mColumnNameColumn.Caption = "Column Name";
            mColumnNameColumn.FieldName = "ColumnName";
            mColumnNameColumn.Name = "mColumnNameColumn";
            mColumnNameColumn.Visible = true;
            mColumnNameColumn.VisibleIndex = 0;
            mColumnNameColumn.Width = 273;
            // 
            // mIsKey
            // 
            mIsKey.Caption = "Key Field?";
            mIsKey.ColumnEdit = mIsKeyCheckEdit;
            mIsKey.FieldName = "IsKey";
            mIsKey.Name = "mIsKey";
            mIsKey.Visible = true;
            mIsKey.VisibleIndex = 1;
            // 
            // mIsKeyCheckEdit
            // 
            mIsKeyCheckEdit.AutoHeight = false;
            mIsKeyCheckEdit.Name = "mIsKeyCheckEdit";
            // 
            // mIsSearchableColumn
            // 
            mIsSearchableColumn.Caption = "Is Searchable";
            mIsSearchableColumn.FieldName = "IsSearchable";
            mIsSearchableColumn.Name = "mIsSearchableColumn";
            mIsSearchableColumn.Width = 90;
            // 
            // mIsDisplayedColumn
            // 
            mIsDisplayedColumn.Caption = "Is Displayed";
            mIsDisplayedColumn.FieldName = "IsDisplayed";
            mIsDisplayedColumn.Name = "mIsDisplayedColumn";
            mIsDisplayedColumn.Width = 88;
            // 
            // repositoryItemRadioGroup1
            // 
            repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // mOldOrNewListRadioGroup
            // 
            mOldOrNewListRadioGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mOldOrNewListRadioGroup.EditValue = 0;
            mOldOrNewListRadioGroup.Location = new Point(19, 3);
            mOldOrNewListRadioGroup.Name = "mOldOrNewListRadioGroup";
            mOldOrNewListRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            mOldOrNewListRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            mOldOrNewListRadioGroup.Properties.BorderStyle = BorderStyles.NoBorder;
            mOldOrNewListRadioGroup.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(0, "Link this field to an existing managed list"),
                new RadioGroupItem(2, "Create a new list named:")
            });
            mOldOrNewListRadioGroup.Size = new Size(223, 55);
            mOldOrNewListRadioGroup.TabIndex = 11;
            mOldOrNewListRadioGroup.ToolTip = "Choose whether you would like to pick an existing list or whether you want to create a new list";
            mOldOrNewListRadioGroup.SelectedIndexChanged += new EventHandler(mOldOrNewListRadioGroup_SelectedIndexChanged);
            // 
            // mListNameTextEdit
            // 
            mListNameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mListNameTextEdit.Enabled = false;
            mListNameTextEdit.Location = new Point(248, 34);
            mListNameTextEdit.Name = "mListNameTextEdit";
            mListNameTextEdit.Size = new Size(222, 20);
            mListNameTextEdit.TabIndex = 18;
            // 
            // mReferenceListLookupEdit
            // 
            mReferenceListLookupEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mReferenceListLookupEdit.Enabled = false;
            mReferenceListLookupEdit.Location = new Point(248, 8);
            mReferenceListLookupEdit.Name = "mReferenceListLookupEdit";
            mReferenceListLookupEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo, "", 10, true, true, false, ImageLocation.MiddleCenter, null)
            });
            mReferenceListLookupEdit.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("DisplayName", "DisplayName", 20, FormatType.None, "", true, HorzAlignment.Default, ColumnSortOrder.None)
            });
            mReferenceListLookupEdit.Properties.DisplayMember = "DisplayName";
            mReferenceListLookupEdit.Properties.NullText = "";
            mReferenceListLookupEdit.Properties.ShowFooter = false;
            mReferenceListLookupEdit.Properties.ShowHeader = false;
            mReferenceListLookupEdit.Properties.ValueMember = "ID";
            mReferenceListLookupEdit.Size = new Size(222, 20);
            mReferenceListLookupEdit.TabIndex = 19;
            mReferenceListLookupEdit.EditValueChanged += new EventHandler(mReferenceListLookupEdit_EditValueChanged);
            // 
            // ManagedListView
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mReferenceListLookupEdit);
            Controls.Add(mListNameTextEdit);
            Controls.Add(mColumnTableLabel);
            Controls.Add(mRemoveColumnSimpleButton);
            Controls.Add(mAddColumnSimpleButton);
            Controls.Add(mColumnPropertiesGridControl);
            Controls.Add(mOldOrNewListRadioGroup);
            Name = "ManagedListView";
            Size = new Size(491, 212);
            ((ISupportInitialize)mColumnPropertiesGridControl).EndInit();
            ((ISupportInitialize)mColumnPropertiesGridView).EndInit();
            ((ISupportInitialize)mIsKeyCheckEdit).EndInit();
            ((ISupportInitialize)repositoryItemRadioGroup1).EndInit();
            ((ISupportInitialize)mOldOrNewListRadioGroup.Properties).EndInit();
            ((ISupportInitialize)mListNameTextEdit.Properties).EndInit();
            ((ISupportInitialize)mReferenceListLookupEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
