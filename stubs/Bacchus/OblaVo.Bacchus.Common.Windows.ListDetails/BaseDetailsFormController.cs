// Stand-in for the host application's framework: the controller of a details window (assign, fetch, save, navigate).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Csla.Validation;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.WindowManagement;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// Base of the details window controllers. The window edits a copy of the object
    /// (CloneAndRegister); Save commits the editors, checks the rules and saves through the update
    /// controller (CreateUpdateController); NavigateBack/Forward step through the records the window
    /// was opened with, asking first whether to save changes.
    /// </summary>
    public class BaseDetailsFormController : AppControllerBase
    {
        protected BaseDetailsForm mDetailsForm;
        protected IBacchusGenericBusinessBase mBusinessObject;
        protected IBacchusGenericBusinessBase mPreClonedObject;
        protected object mAdditionalContext;
        protected BusinessObjectSaveHelper mSaveHelper = new BusinessObjectSaveHelper();
        protected UpdateController mUpdateController;
        private readonly List<int> mNavigationList = new List<int>();
        private int mNavigationIndex = -1;
        private bool mEventsSuppressed;

        public BaseDetailsFormController(BaseDetailsForm form)
        {
            mDetailsForm = form;
            mSaveHelper.Owner = form;
        }

        /// <summary>Raised after the object was saved.</summary>
        public event EventHandler Saved;

        /// <summary>The details window.</summary>
        public BaseDetailsForm DetailsForm
        {
            get { return mDetailsForm; }
        }

        /// <summary>The object edited.</summary>
        public IBacchusGenericBusinessBase BusinessObject
        {
            get { return mBusinessObject; }
        }

        /// <summary>The object as it was before editing began.</summary>
        public IBacchusGenericBusinessBase PreClonedObject
        {
            get { return mPreClonedObject; }
        }

        /// <summary>The extra data the window was opened with.</summary>
        public object AdditionalContext
        {
            get { return mAdditionalContext; }
            set { mAdditionalContext = value; }
        }

        /// <summary>The IDs of the records the window can step through.</summary>
        public IList<int> NavigationList
        {
            get { return mNavigationList.AsReadOnly(); }
        }

        /// <summary>True while SuppressEvents is in force.</summary>
        public bool EventsSuppressed
        {
            get { return mEventsSuppressed; }
        }

        #region Opening

        /// <summary>
        /// Opens the window's object: the object given, else the record with the ID, else the first
        /// record of the navigation list, else a new object made from additionalData.
        /// </summary>
        public void OpenObject(int id, IBacchusGenericBusinessBase businessObject, IList navigationList, object additionalData, object context)
        {
            // The form is set up and activated first: the module's controllers expect their views to
            // exist when the object changes.
            if (mDetailsForm != null && mDetailsForm.FormController == this)
            {
                mDetailsForm.EnsureInitialised();
            }
            InitializeAppController();
            mAdditionalContext = context;
            SetNavigationList(navigationList);
            if (businessObject != null)
            {
                AssignObject(businessObject);
            }
            else if (id > 0)
            {
                AssignObjectWithKey(id);
            }
            else if (mNavigationList.Count > 0)
            {
                AssignObjectWithKey(mNavigationList[0]);
            }
            else
            {
                AssignNewObject(additionalData);
            }
        }

        /// <summary>Edits a copy of the object (fetched again when RefetchRequired says so).</summary>
        public void AssignObject(IBacchusGenericBusinessBase businessObject)
        {
            if (businessObject == null)
            {
                SetEditObject(null);
                return;
            }
            IBacchusGenericBusinessBase source = businessObject;
            if (!businessObject.IsNew && RefetchRequired(businessObject))
            {
                source = FetchBusinessObjectWithKey(businessObject.ID) ?? businessObject;
            }
            SetEditObject(businessObject.IsNew ? PrepareNew(source) : CloneAndRegister(source));
        }

        /// <summary>Fetches the record with the ID and edits a copy of it.</summary>
        public void AssignObjectWithKey(int key)
        {
            IBacchusGenericBusinessBase fetched = FetchBusinessObjectWithKey(key);
            if (fetched == null)
            {
                throw new InvalidOperationException(GetRecordTypeName() + " " + key + " does not exist.");
            }
            SetEditObject(CloneAndRegister(fetched));
        }

        /// <summary>Edits a new object (CreateNewBusinessObject).</summary>
        public void AssignNewObject(object additionalData)
        {
            if (!ConfirmLeaveObject())
            {
                return;
            }
            IBacchusGenericBusinessBase created = CreateNewBusinessObject(additionalData);
            SetEditObject(PrepareNew(created));
        }

        private IBacchusGenericBusinessBase PrepareNew(IBacchusGenericBusinessBase created)
        {
            mPreClonedObject = null;
            return created;
        }

        /// <summary>Keeps the original and returns the copy to edit; registers the record in the recent list.</summary>
        protected virtual IBacchusGenericBusinessBase CloneAndRegister(IBacchusGenericBusinessBase origObject)
        {
            mPreClonedObject = origObject;
            if (origObject == null)
            {
                return null;
            }
            OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.AddToMRU(origObject);
            return origObject.Clone();
        }

        /// <summary>True when an object handed to the window must be fetched again before editing.</summary>
        protected virtual bool RefetchRequired(IBacchusGenericBusinessBase objectToCheck)
        {
            return false;
        }

        /// <summary>Fetches the record with the key (by the window's business object type's static Get method).</summary>
        protected virtual IBacchusGenericBusinessBase FetchBusinessObjectWithKey(int key)
        {
            Type type = GetBusinessObjectType();
            if (type == null)
            {
                return null;
            }
            MethodInfo method = type.GetMethod("Get" + type.Name, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(int) }, null);
            return method != null ? method.Invoke(null, new object[] { key }) as IBacchusGenericBusinessBase : null;
        }

        /// <summary>Creates a new object (by the window's business object type's static New method).</summary>
        protected virtual IBacchusGenericBusinessBase CreateNewBusinessObject(object additionalData)
        {
            Type type = GetBusinessObjectType();
            if (type == null)
            {
                return null;
            }
            MethodInfo method = type.GetMethod("New" + type.Name, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
            return method != null ? method.Invoke(null, null) as IBacchusGenericBusinessBase : null;
        }

        private Type GetBusinessObjectType()
        {
            if (mDetailsForm == null)
            {
                return null;
            }
            return OblaVo.Bacchus.Common.Windows.WindowRegistration.WindowFactory.Instance.GetBusinessObjectType(mDetailsForm.WindowKey);
        }

        private void SetEditObject(IBacchusGenericBusinessBase editObject)
        {
            if (mBusinessObject != null)
            {
                SuppressEvents();
                ClearBindings();
            }
            try
            {
                mBusinessObject = editObject;
                DataSource = editObject;
                if (mNavigationList.Count > 0 && editObject != null)
                {
                    mNavigationIndex = mNavigationList.IndexOf(editObject.ID);
                }
                if (mDetailsForm != null)
                {
                    mDetailsForm.SetEditObject(editObject);
                }
                OnEditObjectChanged();
            }
            finally
            {
                if (mBusinessObject != null)
                {
                    EnableEvents();
                }
            }
            if (editObject != null)
            {
                SetFormCaption();
                if (mDetailsForm != null)
                {
                    mDetailsForm.UpdateBusinessObjectStatusIndicator();
                }
            }
        }

        /// <summary>Called after the object edited changed.</summary>
        protected virtual void OnEditObjectChanged()
        {
        }

        private void SetNavigationList(IList navigationList)
        {
            mNavigationList.Clear();
            mNavigationIndex = -1;
            if (navigationList == null)
            {
                return;
            }
            foreach (object item in navigationList)
            {
                IBacchusGenericBusinessBase businessObject = item as IBacchusGenericBusinessBase;
                if (businessObject != null)
                {
                    mNavigationList.Add(businessObject.ID);
                }
                else if (item is int)
                {
                    mNavigationList.Add((int)item);
                }
            }
        }

        #endregion

        #region Saving

        /// <summary>The controller that saves the object and its files.</summary>
        public virtual UpdateController CreateUpdateController()
        {
            return new UpdateController(mDetailsForm);
        }

        /// <summary>Commits the editors, checks the rules and saves the object; true when it was saved.</summary>
        public bool SaveBusinessObject()
        {
            if (mBusinessObject == null)
            {
                return false;
            }
            CommitValues();
            mBusinessObject.CheckAllRules();
            if (!mBusinessObject.IsValid)
            {
                ProcessBrokenRules();
                ShowMessage(DescribeRules(mBusinessObject.GetAllBrokenRules()), MessageBoxIcon.Warning);
                return false;
            }
            mUpdateController = CreateUpdateController();
            IBacchusGenericBusinessBase saved;
            try
            {
                saved = mUpdateController.Save(mBusinessObject);
            }
            catch (Exception ex)
            {
                Exception cause = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                BrokenRule concurrencyRule = mBusinessObject.GetConcurrencyRule();
                if (concurrencyRule != null)
                {
                    HandleConcurrencyError(new ConcurrencyErrorEventArgs(mBusinessObject, concurrencyRule));
                }
                else
                {
                    ProcessBrokenRules();
                    ShowMessage(cause.Message, MessageBoxIcon.Error);
                }
                return false;
            }
            IBacchusGenericBusinessBase edited = saved ?? mBusinessObject;
            mPreClonedObject = edited;
            OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.AddToMRU(edited);
            if (!mNavigationList.Contains(edited.ID) && mNavigationList.Count > 0)
            {
                mNavigationList.Add(edited.ID);
            }
            SetEditObject(edited);
            EventHandler handler = Saved;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            return true;
        }

        /// <summary>Deals with a save that met a newer version of the record: tells the user and, if asked, closes the window.</summary>
        protected virtual void HandleConcurrencyError(ConcurrencyErrorEventArgs e)
        {
            ShowMessage(e.ConcurrencyRule != null ? e.ConcurrencyRule.Description : "The record was changed by someone else.", MessageBoxIcon.Warning);
            if (e.CloseDialog && mDetailsForm != null)
            {
                mDetailsForm.BeginClose();
            }
            else if (e.KeepUserChanges && e.ConcurrencyRule != null && mBusinessObject != null)
            {
                mBusinessObject.RemoveRule(e.ConcurrencyRule);
            }
        }

        /// <summary>
        /// Asks whether to save a modified object before it is left (closing or navigating): false
        /// when the user cancels or the save fails.
        /// </summary>
        public bool ConfirmLeaveObject()
        {
            if (mBusinessObject == null || mDetailsForm == null)
            {
                return true;
            }
            CommitValues();
            if (!mBusinessObject.IsDirty)
            {
                return true;
            }
            switch (mDetailsForm.ShowSavePrompt())
            {
                case DialogResult.Yes:
                    return SaveBusinessObject();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// A signature rule of the object is broken: asks the signed-in user to sign (the signature
        /// records the user and the time) and checks the rules again.
        /// </summary>
        protected void SaveHelperSignatureRequired(object sender, BusinessObjectSaveEventArgs e)
        {
            IBacchusGenericBusinessBase businessObject = e.BusinessObject ?? mBusinessObject;
            if (businessObject == null || businessObject.SignatureData == null)
            {
                return;
            }
            if (mDetailsForm != null && mDetailsForm.Visible
                && MessageBox.Show(mDetailsForm, "This record must be signed before it is saved. Sign it now?", mDetailsForm.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            businessObject.SignatureData.SignedByPersonID = IdentityUtils.GetCurrentUserID();
            businessObject.SignatureData.SignedDate = DateTime.Now;
            businessObject.CheckAllRules();
        }

        #region Navigation

        public bool CanNavigateForward()
        {
            return mNavigationIndex >= 0 && mNavigationIndex < mNavigationList.Count - 1;
        }

        public bool CanNavigateBack()
        {
            return mNavigationIndex > 0;
        }

        /// <summary>Edits the next record of the navigation list.</summary>
        public void NavigateForward()
        {
            if (CanNavigateForward() && ConfirmLeaveObject())
            {
                AssignObjectWithKey(mNavigationList[mNavigationIndex + 1]);
            }
        }

        /// <summary>Edits the previous record of the navigation list.</summary>
        public void NavigateBack()
        {
            if (CanNavigateBack() && ConfirmLeaveObject())
            {
                AssignObjectWithKey(mNavigationList[mNavigationIndex - 1]);
            }
        }

        #endregion

        #region Form updates

        /// <summary>The name of the record type edited.</summary>
        protected virtual string GetRecordTypeName()
        {
            return mBusinessObject != null ? mBusinessObject.GetType().Name : string.Empty;
        }

        /// <summary>Sets the window caption from the record type and the object's name.</summary>
        protected virtual void SetFormCaption()
        {
            if (mDetailsForm == null || mBusinessObject == null)
            {
                return;
            }
            string name = mBusinessObject.IsNew ? "New" : mBusinessObject.FriendlyName;
            mDetailsForm.Text = string.IsNullOrEmpty(name) ? GetRecordTypeName() : GetRecordTypeName() + " - " + name;
        }

        /// <summary>Removes the data bindings of the window's editors.</summary>
        public virtual void ClearBindings()
        {
            if (mDetailsForm != null)
            {
                ClearBindings(mDetailsForm);
            }
        }

        private static void ClearBindings(Control control)
        {
            control.DataBindings.Clear();
            foreach (Control child in control.Controls)
            {
                ClearBindings(child);
            }
        }

        /// <summary>Stops reacting to the object's changes while it is replaced.</summary>
        public virtual void SuppressEvents()
        {
            mEventsSuppressed = true;
        }

        /// <summary>Reacts to the object's changes again.</summary>
        public virtual void EnableEvents()
        {
            mEventsSuppressed = false;
        }

        private void ShowMessage(string text, MessageBoxIcon icon)
        {
            if (mDetailsForm != null && mDetailsForm.Visible && !string.IsNullOrEmpty(text))
            {
                MessageBox.Show(mDetailsForm, text, mDetailsForm.Text, MessageBoxButtons.OK, icon);
            }
        }

        private static string DescribeRules(BrokenRulesCollection rules)
        {
            StringBuilder text = new StringBuilder();
            if (rules != null)
            {
                foreach (BrokenRule rule in rules)
                {
                    text.AppendLine(rule.Description);
                }
            }
            return text.ToString();
        }

        #endregion
    }
}
