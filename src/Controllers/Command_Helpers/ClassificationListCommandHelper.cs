#region
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
#endregion

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class ClassificationListCommandHelper
    {
        #region Fields (3) 

        private OblaVo.Bacchus.Common.Windows.Core.BaseDialog mView;
        private readonly IBusinessObjectSaveHelper mSaveHelper;
        private ClassificationListType mClassificationList;

        #endregion Fields 

        #region Constructors (1) 

        public ClassificationListCommandHelper(IBusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;
        }

        #endregion Constructors 

        #region Methods (10) 

        // Public Methods (6) 
        public void EditClassificationListItems(IWin32Window parentWindow, ClassificationListType listType)
        {
        }

        /// <summary>
        /// Shows the user a form in which to edit Classification list name, isArchived, and description.
        /// </summary>
        /// <param name="parentWindow">The parent window of the controller.</param>
        public void AddNewClassificationList(IWin32Window parentWindow)
        {
            ClassificationListType listType = ClassificationListType.NewClassificationListType();
            mClassificationList = listType;
            DoEditClassificationList(parentWindow, listType);
            // The field is reset once the dialog has closed, so a later DialogClosing cannot act
            // on a stale list.
            mClassificationList = null;
        }

        /// <summary>
        /// Shows the user a form in which to edit Classification list name, isArchived, and description.
        /// </summary>
        /// <param name="parentWindow">The parent window of the controller.</param>
        /// <param name="listType">The Classification list to edit.</param>
        public void EditClassificationList(IWin32Window parentWindow, ClassificationListType listType)
        {
            // Edits go to a clone, so a cancelled or failed edit leaves the caller's instance
            // untouched.
            ClassificationListType listTypeCopy = listType.Clone();
            mClassificationList = listTypeCopy;
            DoEditClassificationList(parentWindow, listTypeCopy);
            mClassificationList = null;
        }

        private void DoEditClassificationList(IWin32Window parentWindow, ClassificationListType listType)
        {
            // The edit level opened here is closed by ApplyEdit or CancelEdit in DialogClosing.
            listType.BeginEdit();
            using (mView = new AddEditClassificationListDialog())
            {
                // DialogClosing reads mClassificationList, so that field must be set before this
                // method is called and stays set until it returns.
                mView.DialogClosing += DialogClosing;
                ((AddEditClassificationListDialog)mView).BindClassificationList(listType);
                mView.ShowDialog(parentWindow);
                ((AddEditClassificationListDialog)mView).ClearDataBindings();
                mView.DialogClosing -= DialogClosing;
            }
        }

        /// <summary>
        /// Process the Classification list retrieved by the view when the dialog is closing.
        /// </summary>
        /// <remarks>
        /// If the dialog result is OK, the Classification list is applied and saved; otherwise, it is cancelled.
        /// </remarks>
        private void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            // The OK path keeps the dialog open when saving fails: broken rules are shown, a new
            // edit level is begun and the controls are rebound, so the user can correct the input
            // and try again.
            if (e.Result == DialogResult.OK)
            {
                ((AddEditClassificationListDialog)mView).SetValues();
                mClassificationList.ApplyEdit();
                if (mSaveHelper != null)
                    mSaveHelper.SaveFailure += mSaveHelper_SaveFailure;
                ((AddEditClassificationListDialog)mView).ClearDataBindings();
                // Bindings are cleared before the save so the controls do not write into the
                // object while it is being saved or replaced.
                if (!SaveList(mClassificationList))
                {
                    mView.ShowBrokenRules(mClassificationList);
                    // ApplyEdit has already closed the edit level opened in
                    // DoEditClassificationList, so a new one is needed for a later Cancel to roll
                    // back.
                    mClassificationList.BeginEdit();
                    ((AddEditClassificationListDialog)mView).BindClassificationList(mClassificationList);
                    e.Cancel = true;
                }
                if (mSaveHelper != null)
                    mSaveHelper.SaveFailure -= mSaveHelper_SaveFailure;
            }
            else
            {
                mClassificationList.CancelEdit();
            }
        }

        private void mSaveHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            // A failed save reports the business object it worked on, which can be a different
            // instance from the one that was bound; taking it here means the broken rules are
            // shown and rebinding uses that instance.
            mClassificationList = (ClassificationListType)e.BusinessObject;
        }

        /// <summary>
        /// Shows the user a confirm deletion dialog.
        /// </summary>
        /// <remarks>
        /// When the user confirms deletion the ClassificationListType will be deleted.
        /// </remarks>
        /// <param name="parentWindow">The parent window of the controller.</param>
        /// <param name="selection">The BusinessObjectSelection of Classification lists.</param>
        public void DeleteClassificationLists(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            using (var prompt = new ConfirmDeletePrompt(Strings.SDeleteClassificationDialogTitle, Strings.SDeleteClassificationLabel))
            {
                if (prompt.ShowDialog(parentWindow) != DialogResult.OK)
                {
                    return;
                }
            }

            ClassificationListType listTypeCopy;
            // Each list is cloned, marked deleted and saved on its own; a failed save does not
            // stop the remaining deletions, and its result is not checked.
            foreach (ClassificationListType item in selection)
            {
                listTypeCopy = item.Clone();
                listTypeCopy.Delete();
                SaveList(listTypeCopy);
            }
        }

        /// <summary>
        /// Mark the Classification list either archived or not.
        /// </summary>
        /// <param name="parentWindow">The parent window of the controller.</param>
        /// <param name="listType">The Classification list to be archived or reinstated.</param>
        public void ArchiveReinstateClassificationList(IWin32Window parentWindow, ClassificationListType listType)
        {
            ClassificationListType listTypeCopy = listType.Clone();
            // Toggles the flag, so the same call archives an active list and reinstates an
            // archived one.
            listTypeCopy.IsArchived = !listTypeCopy.IsArchived;
            SaveList(listTypeCopy);
        }

        public void AssociateTypesToClassificationList(IWin32Window parent, ClassificationListType listType)
        {
            AssociateClassificationItemReportTypeDialog.AssociateReportTypes(parent, listType);
        }

        /// <summary>
        /// Without a save helper, the list saves itself, and success is taken from IsValid on the
        /// object that Save returns.
        /// </summary>
        bool SaveList(BacchusBusinessBase<ClassificationListType> listType)
        {
            return mSaveHelper != null ? mSaveHelper.SaveBusinessObject(listType) : listType.Save().IsValid;
        }

        #endregion Methods 
    }
}
