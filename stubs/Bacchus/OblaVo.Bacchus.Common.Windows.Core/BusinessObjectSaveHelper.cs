// Stand-in for the host application's framework: saves a business object and reports the outcome by events.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csla.Core;
using Csla.Validation;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>Raised before a save; setting Cancel stops it.</summary>
    public class BeforeSaveEventArgs : CancelEventArgs
    {
        public BeforeSaveEventArgs(IBacchusGenericBusinessBase businessObject)
        {
            BusinessObject = businessObject;
        }

        public IBacchusGenericBusinessBase BusinessObject { get; private set; }
    }

    /// <summary>
    /// Saves business objects: checks the rules, asks for a signature when a signature rule is broken,
    /// offers the concurrency choice when the store holds a newer version, and raises SaveSuccess or
    /// SaveFailure; a helper with an Owner window also tells the user why a save failed.
    /// </summary>
    public class BusinessObjectSaveHelper : IBusinessObjectSaveHelper
    {
        /// <summary>Raised before each save.</summary>
        public event EventHandler<BeforeSaveEventArgs> BeforeSave;

        /// <summary>Raised after a successful save.</summary>
        public event BusinessObjectEventHandler SaveSuccess;

        /// <summary>Raised when the object could not be saved (broken rules or an error).</summary>
        public event BusinessObjectEventHandler SaveFailure;

        /// <summary>Raised when a signature rule of the object is broken, before the save.</summary>
        public event BusinessObjectEventHandler SignatureRequired;

        /// <summary>Raised when the store holds a newer version of the object.</summary>
        public event ConcurrencyEventHandler ConcurrencyErrorDetected;

        /// <summary>The last object saved successfully.</summary>
        public IBacchusGenericBusinessBase LastSavedObject { get; private set; }

        /// <summary>The error of the last failed save, if any.</summary>
        public Exception LastError { get; private set; }

        /// <summary>The window (set by the host's window controllers) over which a failed save shows its broken rules or error.</summary>
        public Control Owner { get; set; }

        /// <summary>Saves the object; true when it was saved.</summary>
        public bool SaveBusinessObject(IBacchusGenericBusinessBase businessObject)
        {
            LastError = null;
            if (businessObject == null)
            {
                return false;
            }

            BeforeSaveEventArgs before = new BeforeSaveEventArgs(businessObject);
            EventHandler<BeforeSaveEventArgs> beforeHandler = BeforeSave;
            if (beforeHandler != null)
            {
                beforeHandler(this, before);
            }
            if (before.Cancel)
            {
                return false;
            }

            if (businessObject.GetAllSignatureRules() != null && SignatureRequired != null)
            {
                SignatureRequired(this, new BusinessObjectSaveEventArgs(businessObject));
            }

            businessObject.CheckAllRules();
            if (!businessObject.IsValid && !businessObject.IsDeleted)
            {
                OnSaveFailure(businessObject, null);
                return false;
            }

            ISavable savable = businessObject as ISavable;
            if (savable == null)
            {
                OnSaveFailure(businessObject, new InvalidOperationException(businessObject.GetType().Name + " can not be saved on its own."));
                return false;
            }

            try
            {
                object saved = savable.Save();
                LastSavedObject = (saved as IBacchusGenericBusinessBase) ?? businessObject;
            }
            catch (Exception ex)
            {
                BrokenRule concurrencyRule = businessObject.GetConcurrencyRule();
                if (concurrencyRule != null && ConcurrencyErrorDetected != null)
                {
                    ConcurrencyErrorEventArgs args = new ConcurrencyErrorEventArgs(businessObject, concurrencyRule);
                    ConcurrencyErrorDetected(this, args);
                    if (args.KeepUserChanges)
                    {
                        businessObject.RemoveRule(concurrencyRule);
                        return SaveBusinessObject(businessObject);
                    }
                }
                Exception cause = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                LastError = cause;
                OnSaveFailure(businessObject, cause);
                return false;
            }

            BusinessObjectEventHandler success = SaveSuccess;
            if (success != null)
            {
                success(this, new BusinessObjectSaveEventArgs(LastSavedObject));
            }
            return true;
        }

        private void OnSaveFailure(IBacchusGenericBusinessBase businessObject, Exception error)
        {
            if (error != null)
            {
                LastError = error;
            }
            BusinessObjectEventHandler handler = SaveFailure;
            if (handler != null)
            {
                handler(this, new BusinessObjectSaveEventArgs(businessObject, error));
            }
            if (Owner != null && Owner.Visible && !OblaVo.Bacchus.Common.Windows.Rules.BrokenRulesProcessor.DisplayRemainingBrokenRules(businessObject, Owner) && error != null)
            {
                MessageBox.Show(Owner, error.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
