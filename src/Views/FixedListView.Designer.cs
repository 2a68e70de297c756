namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class FixedListView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton mDeleteItemSimpleButton;
        private DevExpress.XtraEditors.LabelControl mFixedListItemsLabel;
        private DevExpress.XtraEditors.ListBoxControl mListItemsListBoxControl;
        private DevExpress.XtraEditors.TextEdit mItemTextEdit;
        private DevExpress.XtraEditors.SimpleButton mAddItemSimpleButton;
        private DevExpress.XtraEditors.SimpleButton mMoveUpSimpleButton;
        private DevExpress.XtraEditors.SimpleButton mMoveDownSimpleButton;
        private OblaVo.Bacchus.CommandsCore.Command DeleteListItem;
        private OblaVo.Bacchus.CommandsCore.Command AddListItem;
        private OblaVo.Bacchus.CommandsCore.Command MoveListItemUp;
        private OblaVo.Bacchus.CommandsCore.Command MoveListItemDown;
        private System.Windows.Forms.ImageList mImageList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixedListView));
            this.mDeleteItemSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mFixedListItemsLabel = new DevExpress.XtraEditors.LabelControl();
            this.mListItemsListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.mItemTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mAddItemSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mMoveUpSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mMoveDownSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteListItem = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddListItem = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.MoveListItemUp = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.MoveListItemDown = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mListItemsListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mItemTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mDeleteItemSimpleButton
            // 
            this.mDeleteItemSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeleteItemSimpleButton.Location = new System.Drawing.Point(292, 101);
            this.mDeleteItemSimpleButton.Name = "mDeleteItemSimpleButton";
            this.mDeleteItemSimpleButton.Size = new System.Drawing.Size(55, 20);
            this.mDeleteItemSimpleButton.TabIndex = 25;
            this.mDeleteItemSimpleButton.Text = "Delete";
            this.mDeleteItemSimpleButton.Click += new System.EventHandler(this.mDeleteItemSimpleButton_Click);
            // 
            // mFixedListItemsLabel
            // 
            this.mFixedListItemsLabel.Location = new System.Drawing.Point(3, 3);
            this.mFixedListItemsLabel.Name = "mFixedListItemsLabel";
            this.mFixedListItemsLabel.Size = new System.Drawing.Size(75, 13);
            this.mFixedListItemsLabel.TabIndex = 21;
            this.mFixedListItemsLabel.Text = "Fixed List Items";
            // 
            // mListItemsListBoxControl
            // 
            this.mListItemsListBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mListItemsListBoxControl.Location = new System.Drawing.Point(5, 24);
            this.mListItemsListBoxControl.Name = "mListItemsListBoxControl";
            this.mListItemsListBoxControl.Size = new System.Drawing.Size(342, 71);
            this.mListItemsListBoxControl.TabIndex = 22;
            this.mListItemsListBoxControl.TabStop = false;
            this.mListItemsListBoxControl.SelectedIndexChanged += new System.EventHandler(this.mListItemsListBoxControl_SelectedIndexChanged);
            // 
            // mItemTextEdit
            // 
            this.mItemTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mItemTextEdit.Location = new System.Drawing.Point(5, 101);
            this.mItemTextEdit.Name = "mItemTextEdit";
            this.mItemTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.mItemTextEdit.Properties.Appearance.Options.UseFont = true;
            this.mItemTextEdit.Properties.NullText = "Enter a new value here and press return";
            this.mItemTextEdit.Size = new System.Drawing.Size(220, 20);
            this.mItemTextEdit.TabIndex = 23;
            this.mItemTextEdit.Enter += new System.EventHandler(this.mItemTextEdit_Click);
            this.mItemTextEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itemTextEdit_KeyPress);
            this.mItemTextEdit.TextChanged += new System.EventHandler(this.mItemTextEdit_TextChanged);
            this.mItemTextEdit.Click += new System.EventHandler(this.mItemTextEdit_Click);
            // 
            // mAddItemSimpleButton
            // 
            this.mAddItemSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mAddItemSimpleButton.Enabled = false;
            this.mAddItemSimpleButton.Location = new System.Drawing.Point(231, 101);
            this.mAddItemSimpleButton.Name = "mAddItemSimpleButton";
            this.mAddItemSimpleButton.Size = new System.Drawing.Size(55, 20);
            this.mAddItemSimpleButton.TabIndex = 24;
            this.mAddItemSimpleButton.Text = "Add...";
            this.mAddItemSimpleButton.Click += new System.EventHandler(this.mAddItemSimpleButton_Click);
            // 
            // mMoveUpSimpleButton
            // 
            this.mMoveUpSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mMoveUpSimpleButton.Enabled = false;
            this.mMoveUpSimpleButton.ImageIndex = 0;
            this.mMoveUpSimpleButton.ImageList = this.mImageList;
            this.mMoveUpSimpleButton.Location = new System.Drawing.Point(353, 34);
            this.mMoveUpSimpleButton.Name = "mMoveUpSimpleButton";
            this.mMoveUpSimpleButton.Size = new System.Drawing.Size(26, 23);
            this.mMoveUpSimpleButton.TabIndex = 26;
            this.mMoveUpSimpleButton.Text = "U";
            this.mMoveUpSimpleButton.Click += new System.EventHandler(this.mMoveUpSimpleButton_Click);
            // 
            // mImageList
            // 
            this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
            this.mImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.mImageList.Images.SetKeyName(0, "ICA-C-051 Checklist question up.bmp");
            this.mImageList.Images.SetKeyName(1, "ICA-C-055 Checklist question down.bmp");
            // 
            // mMoveDownSimpleButton
            // 
            this.mMoveDownSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mMoveDownSimpleButton.Enabled = false;
            this.mMoveDownSimpleButton.ImageIndex = 1;
            this.mMoveDownSimpleButton.ImageList = this.mImageList;
            this.mMoveDownSimpleButton.Location = new System.Drawing.Point(353, 63);
            this.mMoveDownSimpleButton.Name = "mMoveDownSimpleButton";
            this.mMoveDownSimpleButton.Size = new System.Drawing.Size(26, 23);
            this.mMoveDownSimpleButton.TabIndex = 27;
            this.mMoveDownSimpleButton.Text = "D";
            this.mMoveDownSimpleButton.Click += new System.EventHandler(this.mMoveDownSimpleButton_Click);
            // 
            // DeleteListItem
            // 
            this.DeleteListItem.ID = default(OblaVo.Bacchus.CommandsCore.CommandLogicID);
            // 
            // AddListItem
            // 
            this.AddListItem.ID = default(OblaVo.Bacchus.CommandsCore.CommandLogicID);
            // 
            // MoveListItemUp
            // 
            this.MoveListItemUp.ID = default(OblaVo.Bacchus.CommandsCore.CommandLogicID);
            // 
            // MoveListItemDown
            // 
            this.MoveListItemDown.ID = default(OblaVo.Bacchus.CommandsCore.CommandLogicID);
            // 
            // FixedListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mMoveDownSimpleButton);
            this.Controls.Add(this.mMoveUpSimpleButton);
            this.Controls.Add(this.mDeleteItemSimpleButton);
            this.Controls.Add(this.mFixedListItemsLabel);
            this.Controls.Add(this.mListItemsListBoxControl);
            this.Controls.Add(this.mItemTextEdit);
            this.Controls.Add(this.mAddItemSimpleButton);
            this.Name = "FixedListView";
            this.Size = new System.Drawing.Size(384, 132);
            ((System.ComponentModel.ISupportInitialize)(this.mListItemsListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mItemTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
