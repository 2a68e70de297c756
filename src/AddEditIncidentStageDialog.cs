/*
 * A modal dialog that lets the user choose the stage type of one incident stage, either a new
 * stage or an existing one. AddStage and EditStage both assign Stage before ShowDialog, because
 * assigning it binds the lookup editor to StageTypeID and starts an edit on the stage. When the
 * dialog closes with OK, FormClosing checks the stage's rules, keeps the dialog open if any rule
 * is broken, and otherwise sets the display text and applies the edit. Any other close cancels the
 * edit, which undoes the user's changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

using System.Windows.Forms;

using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.QuickAdd;

using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class AddEditIncidentStageDialog : BaseDialog
    {
        private Label mSelectLabel;
        private OblaVo.XtraControls.TreeViewLookupEdit mStageTypeEdit;
        private IncidentStageTypeLookupEditController mStageTypeController;
        private OccurrenceIncidentStage mStage;

        public AddEditIncidentStageDialog()
        {
            InitializeComponent();
            this.Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        public static OccurrenceIncidentStage AddStage(IWin32Window parent, OccurrenceIncident incident)
        {
            using (AddEditIncidentStageDialog dialog = new AddEditIncidentStageDialog())
            {
                // The new stage is added to the Stages of a clone rather than to the passed
                // incident. The returned stage belongs to that clone, and a cancelled dialog
                // returns null.
                OccurrenceIncident clone = (OccurrenceIncident)incident.Clone();
                dialog.Stage = clone.Stages.AddNewOccurrenceIncidentStage();

                if (dialog.ShowDialog(parent) == DialogResult.OK)
                    return dialog.Stage;
                else
                    return null;
            }
        }

        public static bool EditStage(IWin32Window parent, OccurrenceIncidentStage stage)
        {
            using (AddEditIncidentStageDialog dialog = new AddEditIncidentStageDialog())
            {
                // The passed stage is edited in place. A cancelled dialog relies on CancelEdit in
                // FormClosing to restore its values.
                dialog.Stage = stage;
                return (dialog.ShowDialog(parent) == DialogResult.OK);
            }
        }

        private OccurrenceIncidentStage Stage
        {
            get { return mStage; }
            // A null value removes the bindings. A non-null value is bound first and then gets
            // BeginEdit, so that FormClosing has an open edit to apply or cancel.
            set
            {
                mStage = value;
                if (mStage == null)
                    UnbindObject();
                else
                {
                    BindObject();
                    mStage.BeginEdit();
                }
            }
        }

        private void BindObject()
        {
            mStageTypeController = new IncidentStageTypeLookupEditController(mStageTypeEdit);
            mStageTypeEdit.DataBindings.Add("EditValue", mStage, "StageTypeID");
            // The tree lookup's items come from the shared lookup cache under the key
            // "OccurrenceIncidentStageType".
            XtraEditorUtils.BindLookupTreeViewToList(mStageTypeEdit, LookupListCache.Instance.GetList("OccurrenceIncidentStageType"));
        }

        private void UnbindObject()
        {
            mStageTypeEdit.DataBindings.Clear();
        }

        private void SetDisplayValue()
        {
            // Looks up the row for the chosen StageTypeID in the editor's data source. If no
            // matching row is found, for example when no type is chosen, the display value becomes
            // an empty string.
            ROOccurrenceIncidentStageType type = mStageTypeEdit.Properties.GetDataSourceRowByKeyValue(mStage.StageTypeID) as ROOccurrenceIncidentStageType;
            mStage.SetDisplayValue(type != null ? type.FullName : "");
        }

        private void AddEditIncidentStageDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                mStage.CheckAllRules();
                // When rules are broken, the error provider marks them and e.Cancel keeps the
                // dialog open with the edit still pending, so the user can correct the choice and
                // press OK again.
                if (!mStage.IsValid)
                {
                    BrokenRulesProcessor.ProcessBrokenRules(this, mErrorProvider, mStage);
                    e.Cancel = true;
                    return;
                }

                // The display value is set before ApplyEdit so that it is committed along with the
                // chosen type.
                SetDisplayValue(); //Set display value
                mStage.ApplyEdit();
            }
            else
                mStage.CancelEdit();
        }

        private void AddEditIncidentStageDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/MANAGING INCIDENT STAGES.htm");
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The stage itself is not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditIncidentStageDialog));
            this.mSelectLabel = new System.Windows.Forms.Label();
            this.mStageTypeEdit = new OblaVo.XtraControls.TreeViewLookupEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 74);
            this.mButtonPanel.Size = new System.Drawing.Size(296, 47);
            // 
            // mSelectLabel
            // 
            this.mSelectLabel.AutoSize = true;
            this.mSelectLabel.Location = new System.Drawing.Point(25, 20);
            this.mSelectLabel.Name = "mSelectLabel";
            this.mSelectLabel.Size = new System.Drawing.Size(107, 13);
            this.mSelectLabel.TabIndex = 3;
            this.mSelectLabel.Text = "Select a Stage Type:";
            // 
            // mStageTypeEdit
            // 
            this.mStageTypeEdit.EditObjects = ((System.Collections.IList)(resources.GetObject("mStageTypeEdit.EditObjects")));
            this.mStageTypeEdit.EditValue = "";
            this.mStageTypeEdit.Location = new System.Drawing.Point(28, 38);
            this.mStageTypeEdit.MultiSelect = false;
            this.mStageTypeEdit.Name = "mStageTypeEdit";
            this.mStageTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mStageTypeEdit.Properties.NullText = "";
            this.mStageTypeEdit.Size = new System.Drawing.Size(251, 20);
            this.mStageTypeEdit.TabIndex = 4;
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // AddEditIncidentStageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 121);
            this.Controls.Add(this.mSelectLabel);
            this.Controls.Add(this.mStageTypeEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditIncidentStageDialog";
            this.Text = "Add Stage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddEditIncidentStageDialog_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditIncidentStageDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mStageTypeEdit, 0);
            this.Controls.SetChildIndex(this.mSelectLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
