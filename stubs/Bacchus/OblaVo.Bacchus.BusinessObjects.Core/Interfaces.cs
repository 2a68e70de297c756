// Stand-in for the application's business objects: the interfaces every business object and list offers.
using System;
using System.Collections;
using Csla.Validation;
using OblaVo.ActiveObjects;
using OblaVo.Observer;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>What every editable business object of the application offers.</summary>
    public interface IBacchusGenericBusinessBase : IObservable
    {
        int ID { get; }
        int ParentID { get; }
        string FriendlyName { get; }
        bool IsReadOnly { get; }
        bool IsDirty { get; }
        bool IsValid { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        bool ContainsWarnings { get; }
        int EditLevel { get; }
        IBacchusBusinessListBase ParentCollection { get; }
        Hashtable OwnedCollections { get; }
        Hashtable OwnedObjects { get; }
        BrokenRulesCollection BrokenRulesCollection { get; }
        SignatureData SignatureData { get; }
        ArrayList ManagedDeletePaths { get; }

        void SetUnDeleted();
        void SetNew();
        void SetOld();
        void AddMyBrokenRules(BrokenRulesCollection rulesCollection);
        void AddMyWarnings(BrokenRulesCollection warningsColl);
        void RollbackObject();
        bool CheckAllRules();
        void ClearAllRules();
        bool CheckAllWarnings();
        void ClearAllWarnings();
        BrokenRulesCollection GetAllBrokenRules();
        BrokenRulesCollection GetAllWarnings();
        BrokenRule GetConcurrencyRule();
        BrokenRule GetAllSignatureRules();
        void RemoveRule(BrokenRule rule);
        void Delete();
        void DeletePromoteChildren();
        void DeleteWithChildren();
        void BeginEdit();
        void ApplyEdit();
        void CancelEdit();
        IBacchusGenericBusinessBase Clone();
        bool CopyFrom(IBacchusGenericBusinessBase item);
        void AddUpdatedObject(UpdatedObject obj);
    }

    /// <summary>What every editable list of the application offers.</summary>
    public interface IBacchusBusinessListBase : IList
    {
        bool IsDirty { get; }
        bool IsValid { get; }
        IBacchusGenericBusinessBase Parent { get; }
    }

    /// <summary>A root list that can be refilled from the store.</summary>
    public interface IBacchusRootListBase : IBacchusBusinessListBase, System.ComponentModel.IBindingList
    {
    }

    /// <summary>A read-only list of the application.</summary>
    public interface IBacchusReadOnlyListBase : IList
    {
    }

    /// <summary>A managed (reference) list whose items the user adds, edits and browses by parent.</summary>
    public interface IBacchusManagedListBase : IList
    {
        int IndexOf(int itemID);
        IEditableReferenceItem AddNewItem();
        IEditableReferenceItem AddNewItem(int initialID);
        IEditableReferenceItem ReferenceItemByID(int id);
        IBacchusManagedListBase FetchChildren(int parentID);
    }

    /// <summary>An item of a reference list.</summary>
    public interface IReferenceItem
    {
        int ID { get; }
        string Name { get; }
        string FullName { get; }
        bool IsHierarchical { get; }
        int ParentID { get; }
        bool HasChildren { get; }
    }

    /// <summary>A reference list item that can be edited.</summary>
    public interface IEditableReferenceItem : IReferenceItem, IBacchusGenericBusinessBase
    {
        new int ID { get; }
        new string Name { get; set; }
        new int ParentID { get; set; }
        bool IsVisible { get; set; }
        string DisplayValue { get; set; }
        int CreatedByPersonID { get; }
        void ApplyValues(IReferenceItem fromItem);
    }

    /// <summary>A reference list item with a sort order.</summary>
    public interface ISortableReferenceItem : IEditableReferenceItem
    {
    }

    /// <summary>Saves business objects and reports the outcome.</summary>
    public interface IBusinessObjectSaveHelper
    {
        event EventHandler<OblaVo.Bacchus.Common.Windows.Core.BeforeSaveEventArgs> BeforeSave;
        event BusinessObjectEventHandler SaveSuccess;
        event BusinessObjectEventHandler SaveFailure;
        event ConcurrencyEventHandler ConcurrencyErrorDetected;

        bool SaveBusinessObject(IBacchusGenericBusinessBase businessObject);
    }

    /// <summary>Handler of save outcomes.</summary>
    public delegate void BusinessObjectEventHandler(object sender, BusinessObjectSaveEventArgs e);

    /// <summary>Handler of concurrency errors.</summary>
    public delegate void ConcurrencyEventHandler(object sender, ConcurrencyErrorEventArgs e);

    /// <summary>The object a save was about.</summary>
    public class BusinessObjectSaveEventArgs : EventArgs
    {
        public BusinessObjectSaveEventArgs(IBacchusGenericBusinessBase businessObject)
            : this(businessObject, null)
        {
        }

        public BusinessObjectSaveEventArgs(IBacchusGenericBusinessBase businessObject, Exception exception)
        {
            BusinessObject = businessObject;
            Exception = exception;
        }

        public IBacchusGenericBusinessBase BusinessObject { get; private set; }

        public Exception Exception { get; private set; }
    }

    /// <summary>A save that met a newer version of the object.</summary>
    public class ConcurrencyErrorEventArgs : EventArgs
    {
        public ConcurrencyErrorEventArgs(IBacchusGenericBusinessBase businessObject, BrokenRule concurrencyRule)
        {
            BusinessObject = businessObject;
            ConcurrencyRule = concurrencyRule;
        }

        public IBacchusGenericBusinessBase BusinessObject { get; private set; }

        public BrokenRule ConcurrencyRule { get; private set; }

        /// <summary>Set by the handler: keep the user's changes and save again.</summary>
        public bool KeepUserChanges { get; set; }

        /// <summary>Set by the handler: close the dialog that saved.</summary>
        public bool CloseDialog { get; set; }
    }

    /// <summary>Signature data of a signed object.</summary>
    [Serializable]
    public class SignatureData
    {
        public int SignedByPersonID { get; set; }

        public DateTime SignedDate { get; set; }

        public string Meaning { get; set; }
    }
}
