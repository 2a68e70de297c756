using System.Linq;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    /// <summary>
    /// Command helper class which makes it easier to implement the functionality required by commands
    /// acting on the classifications of a <see cref="StandardEventTemplate"/>.
    /// </summary>
    public class StandardEventTemplateClassificationsCommandHelper
    {
        #region Fields

        private readonly IStandardEventTemplateClassificationsView mClassificationsView;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardEventTemplateClassificationsCommandHelper"/> class.
        /// </summary>
        /// <param name="classificationsView">
        /// The <see cref="IStandardEventTemplateClassificationsView"/> on which this command helper acts.
        /// </param>
        public StandardEventTemplateClassificationsCommandHelper(IStandardEventTemplateClassificationsView classificationsView)
        {
            mClassificationsView = classificationsView;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Checks which command has been executed, and performs the relevant action.
        /// </summary>
        /// <param name="command">The command that has been invoked.</param>
        /// <param name="template">The <see cref="StandardEventTemplate"/> being modified.</param>
        /// <param name="selection">A collection of the objects currently selected.</param>
        public void ExecuteCommand(Command command, StandardEventTemplate template, BusinessObjectSelection selection)
        {
            // Disabled commands are ignored, so a stale click cannot act on a selection that no
            // longer qualifies.
            if (!command.Enabled) { return; }

            switch (command.ID)
            {
                // The command tag carries the classification scheme to choose from.
                case CommandLogicID.AddClassification:
                    // Commands with any other ID fall through the switch and do nothing.
                    AddClassification(template, command.Tag);
                    break;
                case CommandLogicID.RemoveClassifications:
                    RemoveClassifications(template, selection);
                    break;
            }
        }

        /// <summary>
        /// Update method for all the commands.
        /// </summary>
        /// <param name="command">The command to determine whether it should be enabled.</param>
        /// <param name="selection">A collection of the objects currently selected.</param>
        public void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                // Adding is always allowed, even with nothing selected.
                case CommandLogicID.AddClassification:
                    command.Enabled = true;
                    break;
                case CommandLogicID.RemoveClassifications:
                    // Only the first selected object is type-checked; the remove loop casts every
                    // item, so a mixed selection would throw there.
                    command.Enabled = selection.Count > 0 && selection[0] is StandardEventTemplateClassification;
                    break;
            }
        }

        #endregion

        #region Command handlers

        /// <summary>
        /// Responds to the <see cref="CommandLogicID.AddClassification"/> command being invoked.
        /// </summary>
        /// <param name="template">The <see cref="StandardEventTemplate"/>, for which the <see cref="ClassificationItem"/>s
        /// should be added.</param>
        /// <param name="commandTag">The client-side Id of the <see cref="ClassificationScheme"/>
        /// from which the <see cref="ClassificationItem"/>s should be chosen.</param>
        private void AddClassification(StandardEventTemplate template, object commandTag)
        {
            // With no int tag the scheme id stays -1, which is passed on to the view unchanged.
            var classificationSchemeId = -1;
            if (commandTag != null && commandTag is int)
            {
                classificationSchemeId = (int)commandTag;
            }

            // Shows the selection UI using the view's current keyword filter; a null result means
            // the user cancelled.
            var selectedClassifications =
                mClassificationsView.SelectClassifications(classificationSchemeId, mClassificationsView.FilterByKeywordText);

            if (selectedClassifications != null)
            {
                // Each chosen item becomes a new classification on the template, in the order the
                // view returned them.
                selectedClassifications.ForEach(item => template.Classifications.AddNewStandardEventTemplateClassification(item));
            }
        }

        /// <summary>
        /// Responds to the <see cref="CommandLogicID.RemoveClassifications"/> command being invoked.
        /// </summary>
        private void RemoveClassifications(StandardEventTemplate template, BusinessObjectSelection selection)
        {
            // Nothing is removed unless the user confirms.
            if (mClassificationsView.PromptForDeleteConfirmation())
            {
                // Bindings are suspended so the grid does not refresh on every removal; the
                // finally block resumes them even if a removal throws.
                mClassificationsView.SuspendBindings();
                try
                {
                    foreach (StandardEventTemplateClassification t in selection)
                    {
                        // Matching by ID rather than by reference; an item no longer in the list
                        // yields -1 and is skipped, so duplicates in the selection are harmless.
                        var index = template.Classifications.IndexOfID(t.ID);
                        if (index > -1)
                        {
                            template.Classifications.RemoveAt(index);
                        }
                    }
                }
                finally
                {
                    mClassificationsView.ResumeBindings();
                }
            }
        }

        #endregion

    }
}
