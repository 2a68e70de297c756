/*
 * Owns the classification view, binds it to the current template's Classifications collection, and
 * carries out the add and remove commands the view forwards. On activation it builds an adapter
 * that fills the view's list item from the cached "ClassificationListType" lookup; on deactivation
 * it clears the template and the adapter's data. ExecuteCommand wraps each command in the view's
 * SuspendBindings and ResumeBindings. Add reads the picked list type from the command's Tag and
 * the keyword from the view; remove asks for confirmation and then removes each selected item.
 */
using System.Collections.Generic;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class IncidentTemplateClassificationViewController : OblaVo.Bacchus.Common.Windows.Core.AppControllerBase
    {
        IncidentTemplateClassificationView mView;
        /// <summary>
        /// Rebuilt on each activation by InitialiseListAdapter.
        /// </summary>
        OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter mListTypesAdapter;
		OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplate mIncidentTemplate;

        public IncidentTemplateClassificationViewController()
        {
            // The view is created once per controller and points back here so its command handlers
            // reach ExecuteCommand and UpdateCommand.
            mView = new IncidentTemplateClassificationView();
            mView.Controller = this;
        }
        public override OblaVo.Bacchus.Common.Windows.Core.AppViewBase View
        {
            get { return mView; }
        }

        #region Workspace Lifecycle
        public override void ActivateCore(bool makeActive)
        {
            this.View.Activate(makeActive);
            if (makeActive)
            {
                InitialiseListAdapter();
            }
            else
            {
				// Setting the property to null also unbinds the view's grid.
				this.IncidentTemplate = null;
                this.mListTypesAdapter.DataSource = null;
            }
            base.ActivateCore(makeActive);
        }
        private void InitialiseListAdapter()
        {
            this.mListTypesAdapter =
                new OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter(null, this.mView.ClassificationListsItem);
            this.mListTypesAdapter.HideMenuIfEmpty = false;
            this.mListTypesAdapter.DisplayMember = "Name";
            this.mListTypesAdapter.ValueMember = "ID";
            this.mListTypesAdapter.ShowNumbers = false;
            // Entries show their Name and carry their ID as value; AddClassifications later maps a
            // picked index back to that ID.
            this.mListTypesAdapter.DataSource = Core.Components.LookupListCache.Instance.GetList("ClassificationListType");
        }

        internal OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplate IncidentTemplate
        {
            get { return this.mIncidentTemplate; }
            // Rebinds the view on every assignment: a template binds its Classifications
            // collection, null clears the grid.
            set
            {
                this.mIncidentTemplate = value;
                if (this.mIncidentTemplate != null)
                {
                    this.mView.BindList(this.mIncidentTemplate.Classifications);
                }
                else
                {
                    this.mView.UnbindList();
                }
            }
        }
        #endregion // Workspace Lifecycle

        #region Command Dispatch
        public override void ExecuteCommand(OblaVo.Bacchus.CommandsCore.Command command, OblaVo.Bacchus.Common.UI.BusinessObjectSelection selection)
        {
            // Suspended before any change; the finally block resumes bindings even if a dialog or
            // the collection throws, so the grid keeps updating.
            this.mView.SuspendBindings();
            try
            {
                switch (command.ID)
                {
                    case OblaVo.Bacchus.CommandsCore.CommandLogicID.AddClassification:
                        // Tag holds the picked list item, or null when the plain button was used.
                        this.AddClassifications(command.Tag); break;
                    case OblaVo.Bacchus.CommandsCore.CommandLogicID.RemoveClassification:
                        this.RemoveClassifications(selection); break;
                }
            }
            finally
            {
                this.mView.ResumeBindings();
            }
        }
        public override void UpdateCommand(OblaVo.Bacchus.CommandsCore.Command command, OblaVo.Bacchus.Common.UI.BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case OblaVo.Bacchus.CommandsCore.CommandLogicID.AddClassification:
                    // Add is always available; Remove needs at least one selected row.
                    command.Enabled = true;
                    break;
                case OblaVo.Bacchus.CommandsCore.CommandLogicID.RemoveClassification:
                    command.Enabled = selection.Count > 0;
                    break; 
            }
        }
        #endregion // Command Dispatch

        #region Command Implementation
        private void AddClassifications(object commandTag)
        {
            // Stays -1, meaning no specific list, when Tag is null.
            int listType = -1;
            if (commandTag != null)
            {
                // For example, picking the third list entry gives ItemIndex 2, and ValueOfIndex(2)
                // returns that entry's ID.
                listType = (int)this.mListTypesAdapter.ValueOfIndex(((DevExpress.XtraBars.BarListItem)commandTag).ItemIndex);
            }
            List<OblaVo.Bacchus.BusinessObjects.Occurrences.Classification.ClassificationItem> items =
                AddEditIncidentClassificationDialog.SelectClassifications(mView, listType, this.mView.KeywordText, -1);
            // A null result adds nothing; each returned item becomes a new classification on the
            // template.
            if(items != null)
                items.ForEach(delegate(OblaVo.Bacchus.BusinessObjects.Occurrences.Classification.ClassificationItem item)
                {
                    this.mIncidentTemplate.Classifications.AddNewOccurrenceIncidentTemplateClassification(item);
                });

        }

        private void RemoveClassifications(OblaVo.Bacchus.Common.UI.BusinessObjectSelection selection)
        {
            using (OblaVo.Bacchus.Common.Windows.Deletion.ConfirmDeletePrompt dialog
                = new OblaVo.Bacchus.Common.Windows.Deletion.ConfirmDeletePrompt(Strings.SDeleteClassificationDialogTitle, Strings.SDeleteIncidentClassificationLabel))
            {
                // The prompt is disposed by the using block; any result other than OK leaves the
                // collection untouched.
                if (dialog.ShowDialog(mView) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }
            // Grid rows are not redrawn here; ExecuteCommand's ResumeBindings refreshes them once
            // all selected items are removed.
            foreach (OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplateClassification item in selection)
            {
                this.mIncidentTemplate.Classifications.Remove(item);
            }

        }
        #endregion // Command Implementation
    }
}
