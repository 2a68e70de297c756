/*
 * Quick-add dialog for a new incident stage type, with checkboxes that choose which tabs a stage
 * of that type shows at first. The static entry point opens the dialog on the text typed into an
 * editor. On OK it marks the editor event handled and replaces the text with the new item's name.
 * DataBind copies the type's display-option flags into the checkboxes, and ApplyAdditionalValues
 * rebuilds the flags from them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.QuickAdd;

namespace OblaVo.Bacchus.Windows.Occurrences.QuickAdd
{
    public partial class QuickAddIncidentStageTypeDialog : QuickAddReferenceItemDialog
    {
        private QuickAddIncidentStageTypeDialog(BusinessObjectDescriptor objectDescriptor, String textToAdd) : base(objectDescriptor, textToAdd)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when the user confirms with OK; on any other result e is left
        /// untouched.
        /// </summary>
        public static Boolean QuickAddNewStageType(BusinessObjectDescriptor descriptor, ProcessNewValueEventArgs e, IWin32Window parentWindow)
        {
            using (var dialog = new QuickAddIncidentStageTypeDialog(descriptor, e.DisplayValue.ToString()))
            {
                var result = dialog.ShowDialog(parentWindow) == DialogResult.OK;
                if (result == true)
                {
                    e.Handled = true;
                    e.DisplayValue = dialog.ItemName;
                }

                return result;
            }
        }

        private OccurrenceIncidentStageType StageType
        {
            get
            {
                // The cast yields null when mNewItem is not a stage type.
                return mNewItem as OccurrenceIncidentStageType;
            }
        }

        protected override void DataBind()
        {
            base.DataBind();

            // Each box is checked when its flag bit is set. For example, options
            // Actions|TeamMembers check Actions and Team and leave Findings and Attachments clear.
            mActionsCheck.Checked = (StageDisplayOptions.Actions & StageType.StageDisplayOptions) == StageDisplayOptions.Actions;
            mFindingsCheck.Checked = (StageDisplayOptions.Findings & StageType.StageDisplayOptions) == StageDisplayOptions.Findings;
            mTeamCheck.Checked = (StageDisplayOptions.TeamMembers & StageType.StageDisplayOptions) == StageDisplayOptions.TeamMembers;
            mAttachmentsCheck.Checked = (StageDisplayOptions.Attachments & StageType.StageDisplayOptions) == StageDisplayOptions.Attachments;
        }

        protected override void ApplyAdditionalValues()
        {
            // Starting from None means an unchecked box clears its flag rather than keeping an
            // earlier value.
            var options = StageDisplayOptions.None;

            if (mActionsCheck.Checked)
            {
                options |= StageDisplayOptions.Actions;
            }

            if (mFindingsCheck.Checked)
            {
                options |= StageDisplayOptions.Findings;
            }

            if (mTeamCheck.Checked)
            {
                options |= StageDisplayOptions.TeamMembers;
            }

            if (mAttachmentsCheck.Checked)
            {
                options |= StageDisplayOptions.Attachments;
            }

            StageType.StageDisplayOptions = options;
        }

        protected override void SetInitialHeight()
        {
            // Hierarchical items end with the add-as-child panel, and other items end with the
            // additional-info panel.
            var parentPanel = mNewItem.IsHierarchical ? mAddAsChildPanel : mAdditionalInfoPanel;
            // Shrinks the form by the gap between that panel's bottom and the button panel's top.
            // For example, a panel ending at y=150 with the buttons at y=200 reduces Height by 50.
            Height = Height - (mButtonPanel.Location.Y - (parentPanel.Location.Y + parentPanel.Height));
        }
    }
}
