namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    [BusinessObjects.Attributes.ManagedListEditorAttribute( typeof( BusinessObjects.Occurrences.OccurrenceIncidentStageType ) )]
    public class EditIncidentStageTypeDialog : OblaVo.Bacchus.Common.Windows.ManagedLists.EditManagedListItemDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit mActionsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit mFindingsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit mTeamMembersEdit;
        private DevExpress.XtraEditors.CheckEdit mAttachmentsCheckEdit;
        private System.Windows.Forms.Label mTabLabel;
        private System.Windows.Forms.Label mInfoLabel;

		public EditIncidentStageTypeDialog()
        {
			InitializeComponent();
            
		}

        /// <summary>
        /// Set Incident Stage Type specific properties
        /// </summary>
        /// <param name="managedItem"></param>
        public override void BindObject( BusinessObjects.Core.IEditableReferenceItem managedItem )
        {
            if ( !(managedItem is BusinessObjects.Occurrences.OccurrenceIncidentStageType) )
                return;

            base.BindObject( managedItem );

            SetupDisplayOptionsChecks(( BusinessObjects.Occurrences.OccurrenceIncidentStageType )managedItem);
        }

        public override void SetDisplayValues( BusinessObjects.Core.IEditableReferenceItem managedItem )
        {
            GetDisplayOptions(( BusinessObjects.Occurrences.OccurrenceIncidentStageType )managedItem);
        }

        private void SetupDisplayOptionsChecks( BusinessObjects.Occurrences.OccurrenceIncidentStageType stageType )
        {
            mActionsCheckEdit.Checked = ( ( int )BusinessObjects.Occurrences.StageDisplayOptions.Actions & ( int )stageType.StageDisplayOptions ) == ( int )BusinessObjects.Occurrences.StageDisplayOptions.Actions;
            mFindingsCheckEdit.Checked = ( ( int )BusinessObjects.Occurrences.StageDisplayOptions.Findings & ( int )stageType.StageDisplayOptions ) == ( int )BusinessObjects.Occurrences.StageDisplayOptions.Findings;
            mTeamMembersEdit.Checked = ( ( int )BusinessObjects.Occurrences.StageDisplayOptions.TeamMembers & ( int )stageType.StageDisplayOptions ) == ( int )BusinessObjects.Occurrences.StageDisplayOptions.TeamMembers;
            mAttachmentsCheckEdit.Checked = ( ( int )BusinessObjects.Occurrences.StageDisplayOptions.Attachments & ( int )stageType.StageDisplayOptions ) == ( int )BusinessObjects.Occurrences.StageDisplayOptions.Attachments;
        }

        private void GetDisplayOptions( BusinessObjects.Occurrences.OccurrenceIncidentStageType stageType )
        {
            BusinessObjects.Occurrences.StageDisplayOptions oStageDisplayOptions = (BusinessObjects.Occurrences.StageDisplayOptions)(0);

            if (mActionsCheckEdit.Checked)
                oStageDisplayOptions |= BusinessObjects.Occurrences.StageDisplayOptions.Actions;
            if (mFindingsCheckEdit.Checked)
                oStageDisplayOptions |= BusinessObjects.Occurrences.StageDisplayOptions.Findings;
            if (mTeamMembersEdit.Checked)
                oStageDisplayOptions |= BusinessObjects.Occurrences.StageDisplayOptions.TeamMembers;
            if (mAttachmentsCheckEdit.Checked)
                oStageDisplayOptions |= BusinessObjects.Occurrences.StageDisplayOptions.Attachments;

            stageType.StageDisplayOptions = oStageDisplayOptions;
        }
        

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mActionsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mFindingsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mTeamMembersEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mAttachmentsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mTabLabel = new System.Windows.Forms.Label();
            this.mInfoLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMembersEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAttachmentsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 201);
            // 
            // mActionsCheckEdit
            // 
            this.mActionsCheckEdit.Location = new System.Drawing.Point(87, 66);
            this.mActionsCheckEdit.Name = "mActionsCheckEdit";
            this.mActionsCheckEdit.Properties.Caption = "Actions";
            this.mActionsCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.mActionsCheckEdit.TabIndex = 5;
            // 
            // mFindingsCheckEdit
            // 
            this.mFindingsCheckEdit.Location = new System.Drawing.Point(87, 91);
            this.mFindingsCheckEdit.Name = "mFindingsCheckEdit";
            this.mFindingsCheckEdit.Properties.Caption = "Findings";
            this.mFindingsCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.mFindingsCheckEdit.TabIndex = 6;
            // 
            // mTeamMembersEdit
            // 
            this.mTeamMembersEdit.Location = new System.Drawing.Point(87, 116);
            this.mTeamMembersEdit.Name = "mTeamMembersEdit";
            this.mTeamMembersEdit.Properties.Caption = "Team Members";
            this.mTeamMembersEdit.Size = new System.Drawing.Size(113, 19);
            this.mTeamMembersEdit.TabIndex = 7;
            // 
            // mAttachmentsCheckEdit
            // 
            this.mAttachmentsCheckEdit.Location = new System.Drawing.Point(87, 141);
            this.mAttachmentsCheckEdit.Name = "mAttachmentsCheckEdit";
            this.mAttachmentsCheckEdit.Properties.Caption = "Attachments";
            this.mAttachmentsCheckEdit.Size = new System.Drawing.Size(93, 19);
            this.mAttachmentsCheckEdit.TabIndex = 8;
            // 
            // mTabLabel
            // 
            this.mTabLabel.AutoSize = true;
            this.mTabLabel.Location = new System.Drawing.Point(60, 48);
            this.mTabLabel.Name = "mTabLabel";
            this.mTabLabel.Size = new System.Drawing.Size(86, 13);
            this.mTabLabel.TabIndex = 9;
            this.mTabLabel.Text = "Display tabs for:";
            // 
            // mInfoLabel
            // 
            this.mInfoLabel.Location = new System.Drawing.Point(12, 165);
            this.mInfoLabel.Name = "mInfoLabel";
            this.mInfoLabel.Size = new System.Drawing.Size(342, 31);
            this.mInfoLabel.TabIndex = 10;
            this.mInfoLabel.Text = "Note: This will not prevent a user from adding these items.\r\nIt determines the ini" +
                "tial dislpay of the Stage only.";
            // 
            // EditIncidentStageTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 248);
            this.Controls.Add(this.mTeamMembersEdit);
            this.Controls.Add(this.mFindingsCheckEdit);
            this.Controls.Add(this.mActionsCheckEdit);
            this.Controls.Add(this.mAttachmentsCheckEdit);
            this.Controls.Add(this.mTabLabel);
            this.Controls.Add(this.mInfoLabel);
            this.Name = "EditIncidentStageTypeDialog";
            this.Text = "Edit Incident Stage Type";
            this.Controls.SetChildIndex(this.mInfoLabel, 0);
            this.Controls.SetChildIndex(this.mTabLabel, 0);
            this.Controls.SetChildIndex(this.mAttachmentsCheckEdit, 0);
            this.Controls.SetChildIndex(this.mActionsCheckEdit, 0);
            this.Controls.SetChildIndex(this.mFindingsCheckEdit, 0);
            this.Controls.SetChildIndex(this.mTeamMembersEdit, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mNameEdit, 0);
            this.Controls.SetChildIndex(this.mNameLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMembersEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAttachmentsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
