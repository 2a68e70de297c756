namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
	partial class AddEditIncidentTemplateStageDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label mStageTypeLabel;
		private OblaVo.XtraControls.TreeViewLookupEdit mStageTypeEdit;
		private System.Windows.Forms.Label mOwnerLabel;
		private System.Windows.Forms.Label mDetailsLabel;
		private System.Windows.Forms.Label mDaysLabel;
		private DevExpress.XtraEditors.LookUpEdit mOwnerEdit;
		private DevExpress.XtraEditors.CheckEdit mTargetDateEnabledEdit;
		private DevExpress.XtraEditors.SpinEdit mTargetDurationEdit;
		private DevExpress.XtraEditors.MemoEdit mDetailsEdit;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command AddActionCommand;
		private OblaVo.Bacchus.CommandsCore.Command AddTeamMemberCommand;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.BarButtonItem mAddItem;
		private DevExpress.XtraBars.PopupMenu mNewPopupMenu;
		private DevExpress.XtraBars.BarButtonItem mAddActionItem;
		private DevExpress.XtraBars.BarButtonItem mAddTeamMemberItem;
		private System.Windows.Forms.ImageList mImages;
		private DevExpress.XtraEditors.DropDownButton mAddButton;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditIncidentTemplateStageDialog));
            this.mStageTypeLabel = new System.Windows.Forms.Label();
            this.mStageTypeEdit = new OblaVo.XtraControls.TreeViewLookupEdit();
            this.mOwnerLabel = new System.Windows.Forms.Label();
            this.mDetailsLabel = new System.Windows.Forms.Label();
            this.mDaysLabel = new System.Windows.Forms.Label();
            this.mOwnerEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mTargetDateEnabledEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mTargetDurationEdit = new DevExpress.XtraEditors.SpinEdit();
            this.mDetailsEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.AddActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddTeamMemberCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mAddItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddTeamMemberItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddButton = new DevExpress.XtraEditors.DropDownButton();
            this.mNewPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEnabledEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDurationEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNewPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 324);
            this.mButtonPanel.Size = new System.Drawing.Size(592, 47);
            this.mButtonPanel.TabIndex = 10;
            // 
            // mStageTypeLabel
            // 
            this.mStageTypeLabel.AutoSize = true;
            this.mStageTypeLabel.Location = new System.Drawing.Point(23, 19);
            this.mStageTypeLabel.Name = "mStageTypeLabel";
            this.mStageTypeLabel.Size = new System.Drawing.Size(65, 13);
            this.mStageTypeLabel.TabIndex = 0;
            this.mStageTypeLabel.Text = "Stage Name";
            // 
            // mStageTypeEdit
            // 
            this.mStageTypeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mStageTypeEdit.EditObjects = ((System.Collections.IList)(resources.GetObject("mStageTypeEdit.EditObjects")));
            this.mStageTypeEdit.Location = new System.Drawing.Point(94, 16);
            this.mStageTypeEdit.MultiSelect = false;
            this.mStageTypeEdit.Name = "mStageTypeEdit";
            this.mStageTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mStageTypeEdit.Size = new System.Drawing.Size(142, 20);
            this.mStageTypeEdit.TabIndex = 1;
            this.mStageTypeEdit.EditValueChanged += new System.EventHandler(this.mStageTypeEdit_EditValueChanged);
            // 
            // mOwnerLabel
            // 
            this.mOwnerLabel.AutoSize = true;
            this.mOwnerLabel.Location = new System.Drawing.Point(49, 45);
            this.mOwnerLabel.Name = "mOwnerLabel";
            this.mOwnerLabel.Size = new System.Drawing.Size(39, 13);
            this.mOwnerLabel.TabIndex = 2;
            this.mOwnerLabel.Text = "Owner";
            // 
            // mDetailsLabel
            // 
            this.mDetailsLabel.AutoSize = true;
            this.mDetailsLabel.Location = new System.Drawing.Point(49, 81);
            this.mDetailsLabel.Name = "mDetailsLabel";
            this.mDetailsLabel.Size = new System.Drawing.Size(39, 13);
            this.mDetailsLabel.TabIndex = 7;
            this.mDetailsLabel.Text = "Details";
            // 
            // mDaysLabel
            // 
            this.mDaysLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mDaysLabel.AutoSize = true;
            this.mDaysLabel.Location = new System.Drawing.Point(443, 45);
            this.mDaysLabel.Name = "mDaysLabel";
            this.mDaysLabel.Size = new System.Drawing.Size(114, 13);
            this.mDaysLabel.TabIndex = 6;
            this.mDaysLabel.Text = "days after raised date";
            // 
            // mOwnerEdit
            // 
            this.mOwnerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mOwnerEdit.Location = new System.Drawing.Point(94, 42);
            this.mOwnerEdit.Name = "mOwnerEdit";
            this.mOwnerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mOwnerEdit.Size = new System.Drawing.Size(142, 20);
            this.mOwnerEdit.TabIndex = 3;
            // 
            // mTargetDateEnabledEdit
            // 
            this.mTargetDateEnabledEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mTargetDateEnabledEdit.Location = new System.Drawing.Point(254, 43);
            this.mTargetDateEnabledEdit.Name = "mTargetDateEnabledEdit";
            this.mTargetDateEnabledEdit.Properties.Caption = "Target Date";
            this.mTargetDateEnabledEdit.Size = new System.Drawing.Size(84, 18);
            this.mTargetDateEnabledEdit.TabIndex = 4;
            this.mTargetDateEnabledEdit.CheckedChanged += new System.EventHandler(this.mTargetDateEnabledEdit_CheckedChanged);
            // 
            // mTargetDurationEdit
            // 
            this.mTargetDurationEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mTargetDurationEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mTargetDurationEdit.Location = new System.Drawing.Point(344, 42);
            this.mTargetDurationEdit.Name = "mTargetDurationEdit";
            this.mTargetDurationEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mTargetDurationEdit.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
            this.mTargetDurationEdit.Size = new System.Drawing.Size(93, 20);
            this.mTargetDurationEdit.TabIndex = 5;
            // 
            // mDetailsEdit
            // 
            this.mDetailsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDetailsEdit.Location = new System.Drawing.Point(94, 78);
            this.mDetailsEdit.Name = "mDetailsEdit";
            this.mDetailsEdit.Size = new System.Drawing.Size(480, 96);
            this.mDetailsEdit.TabIndex = 8;
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddActionCommand,
            this.AddTeamMemberCommand});
            // 
            // AddActionCommand
            // 
            this.AddActionCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CmdNewAction;
            this.AddActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.AddActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // AddTeamMemberCommand
            // 
            this.AddTeamMemberCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CmdAddTeamMember;
            this.AddTeamMemberCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.AddTeamMemberCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mAddItem,
            this.mAddActionItem,
            this.mAddTeamMemberItem});
            this.mBarManager.MaxItemId = 36;
            this.mBarManager.ShowShortcutInScreenTips = false;
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            // 
            // mAddItem
            // 
            this.mAddItem.ActAsDropDown = true;
            this.mAddItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mAddItem.Caption = "&Add Item";
            this.mAddItem.DropDownControl = this.mNewPopupMenu;
            this.mAddItem.Id = 1;
            this.mAddItem.ImageIndex = 0;
            this.mAddItem.Name = "mAddItem";
            // 
            // mAddActionItem
            // 
            this.mAddActionItem.Caption = "&Action";
            this.mCommandManager.SetCommand(this.mAddActionItem, this.AddActionCommand);
            this.mAddActionItem.Id = 2;
            this.mAddActionItem.Name = "mAddActionItem";
            // 
            // mAddTeamMemberItem
            // 
            this.mAddTeamMemberItem.Caption = "&Team Member";
            this.mCommandManager.SetCommand(this.mAddTeamMemberItem, this.AddTeamMemberCommand);
            this.mAddTeamMemberItem.Id = 3;
            this.mAddTeamMemberItem.Name = "mAddTeamMemberItem";
            // 
            // mAddButton
            // 
            this.mAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCommandManager.SetCommand(this.mAddButton, this.AddActionCommand);
            this.mAddButton.DropDownControl = this.mNewPopupMenu;
            this.mAddButton.Location = new System.Drawing.Point(499, 180);
            this.mAddButton.Name = "mAddButton";
            this.mAddButton.Size = new System.Drawing.Size(75, 23);
            this.mAddButton.TabIndex = 12;
            this.mAddButton.Text = "Add";
            // 
            // mNewPopupMenu
            // 
            this.mNewPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddTeamMemberItem)});
            this.mNewPopupMenu.Manager = this.mBarManager;
            this.mNewPopupMenu.Name = "mNewPopupMenu";
            // 
            // AddEditIncidentTemplateStageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 371);
            this.Controls.Add(this.mStageTypeEdit);
            this.Controls.Add(this.mDetailsEdit);
            this.Controls.Add(this.mDetailsLabel);
            this.Controls.Add(this.mAddButton);
            this.Controls.Add(this.mDaysLabel);
            this.Controls.Add(this.mTargetDateEnabledEdit);
            this.Controls.Add(this.mTargetDurationEdit);
            this.Controls.Add(this.mOwnerEdit);
            this.Controls.Add(this.mStageTypeLabel);
            this.Controls.Add(this.mOwnerLabel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(600, 290);
            this.Name = "AddEditIncidentTemplateStageDialog";
            this.Text = "Add/Edit Template Stage";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.mOwnerLabel, 0);
            this.Controls.SetChildIndex(this.mStageTypeLabel, 0);
            this.Controls.SetChildIndex(this.mOwnerEdit, 0);
            this.Controls.SetChildIndex(this.mTargetDurationEdit, 0);
            this.Controls.SetChildIndex(this.mTargetDateEnabledEdit, 0);
            this.Controls.SetChildIndex(this.mDaysLabel, 0);
            this.Controls.SetChildIndex(this.mAddButton, 0);
            this.Controls.SetChildIndex(this.mDetailsLabel, 0);
            this.Controls.SetChildIndex(this.mDetailsEdit, 0);
            this.Controls.SetChildIndex(this.mStageTypeEdit, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Load += new System.EventHandler(this.AddEditIncidentTemplateStageDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditIncidentTemplateStageDialog_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEnabledEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDurationEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNewPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
