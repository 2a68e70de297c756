/*
 * Runs the field commands for UIElement fields: create, edit, archive, reinstate and delete. New
 * and edited fields are shown in FieldPropertiesDialog. UIElement.FieldUsed decides whether the
 * user is warned before an edit or a delete goes ahead. Archive, reinstate and delete persist
 * through the IBusinessObjectSaveHelper passed to the second constructor, so an instance built
 * with the parameterless constructor has no save helper for those paths.
 */
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using Csla;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class FieldManagementCommandHelper
    {
        #region Member Variables
        /// <summary>
        /// Set only by the constructor that takes a save helper; the archive, reinstate and delete
        /// paths all call it.
        /// </summary>
        private IBusinessObjectSaveHelper mSaveHelper;
        #endregion

        #region Constructor
        public FieldManagementCommandHelper()
        {
        }

        public FieldManagementCommandHelper(IBusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds a fresh element with UIElement.NewUIElement("string") and returns it only if the
        /// dialog closes with OK; any other result returns null, so callers must check for null.
        /// </summary>
        public UIElement NewField(IWin32Window parentWindow, BusinessObjectSelection selection, Image icon)
        {
            var element = UIElement.NewUIElement("string");

            FieldPropertiesDialog dialog = new FieldPropertiesDialog { DataSource = element, Icon = GetIcon(icon) };
            var result = dialog.ShowDialog();

            return result == DialogResult.OK ? element : null;
        }

        /// <summary>
        /// Converts the image to an Icon through a Bitmap's icon handle; a null image yields a null
        /// icon.
        /// </summary>
        private System.Drawing.Icon GetIcon(Image icon)
        {
            return icon != null ? System.Drawing.Icon.FromHandle(new Bitmap(icon).GetHicon()) : null;
        }

        public void EditField(IWin32Window parentWindow, BusinessObjectSelection selection, Image icon)
        {
            // Only the first selected item is edited; an empty selection does nothing at all.
            if (selection.Count > 0)
            {
                var element = selection[0] as UIElement;

                // A field already used on forms needs explicit confirmation first; any result
                // other than OK returns before the properties dialog opens.
                if (UIElement.FieldUsed(element.ElementName))
                {
                    using (var prompt = new FieldSavePrompt())
                    {
                        // parentWindow must be a Form here, because its icon is copied onto the
                        // prompt; the same cast is made in DeleteField.
                        prompt.Icon = ((Form)parentWindow).Icon;
                        prompt.Text = "Open Existing Field Confirmation";
                        prompt.WarningLabel = "This field has been used on one or more forms. Edits will affect all forms that use this field, continue?";
                        if (prompt.ShowDialog() != DialogResult.OK)
                            return;
                    }
                }


                // The dialog is given a clone of the element rather than the selected instance
                // itself.
                var fieldDialog = new FieldPropertiesDialog { DataSource = element.Clone(), Icon = GetIcon(icon) };
                fieldDialog.ShowDialog();
            }

        }

        /// <summary>
        /// Toggles the first selected field: an archived one is reinstated, and any other is
        /// archived, then saved either way.
        /// </summary>
        public void ArchiveReinstateField(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            var element = selection[0] as UIElement;
            if (element.Archived)
                ReinstateField(parentWindow, element);
            else
                ArchiveField(parentWindow, element);
        }

        public void ArchiveField(IWin32Window parentWindow, UIElement element)
        {
            element.Archived = true;
            mSaveHelper.SaveBusinessObject(element);
        }

        public void ReinstateField(IWin32Window parentWindow, UIElement element)
        {
            element.Archived = false;
            mSaveHelper.SaveBusinessObject(element);
        }

        public void DeleteField(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            bool usedFieldsFound = false;

            foreach (var item in selection)
            {
                var element = item as UIElement;
                // Only a non-archived field that is in use switches the prompt to the used-field
                // wording; the loop stops at the first such field.
                if (!element.Archived && UIElement.FieldUsed(element.ElementName))
                {
                    usedFieldsFound = true;
                    break;
                }
            }

            if (usedFieldsFound)
            {
                using (var prompt = new DeleteFieldPrompt())
                {
                    prompt.Icon = ((Form)parentWindow).Icon;
                    prompt.PromptText = Strings.SUsedFieldDeletePrompt;
                    if (prompt.ShowDialog(parentWindow) != DialogResult.OK)
                        return;
                }
            }
            else
            {
                using (var prompt = new DeleteFieldPrompt())
                {
                    prompt.Icon = ((Form)parentWindow).Icon;
                    prompt.PromptText = Strings.SFieldDeletePrompt;
                    if (prompt.ShowDialog(parentWindow) != DialogResult.OK)
                        return;
                }
            }
            // After confirmation each selected item is handled as a clone: a field in use is
            // archived instead of deleted, and an unused one is marked for deletion; either way
            // the clone is saved. This check ignores Archived, so a used field that is already
            // archived gets the plain prompt and is archived again rather than deleted.
            foreach (var item in selection)
            {
                var element = item as UIElement;
                var elClone = element.Clone();

                if (UIElement.FieldUsed(element.ElementName))
                    elClone.Archived = true;
                else
                    elClone.Delete();

                mSaveHelper.SaveBusinessObject(elClone);
            }
        }
        #endregion
    }
}
