/*
 * Wraps a ReferenceListItem so that a list can show and edit one chosen display column. That
 * column is either the item's Name or a named entry in its AdditionalData rows. As a custom type
 * descriptor, the wrapper reports the item's own properties, each wrapped with this wrapper's
 * type, followed by one AdditionalColumnPropertyDescriptor per additional data row, so data
 * binding sees the extra columns as ordinary properties. Most other members forward directly to
 * the wrapped item, so edit state, validation rules, deletion, observers and security all live on
 * that item. The wrapper itself holds only the item reference and the display column name fixed at
 * construction.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    using System;
    using System.ComponentModel;
    using OblaVo.Bacchus.BusinessObjects.Common;
    using OblaVo.Bacchus.BusinessObjects.Core;
    using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
    using OblaVo.Bacchus.Security.Common;
    using OblaVo.Observer;
    using OblaVo.ActiveObjects;
    using Csla.Validation;
    using System.Collections;

    /// <summary>
    /// This class binds display columns to user defined list items dynamically
    /// based on what display column we are to show.
    /// </summary>
    public class UserDefinedListItemWrapper : ICustomTypeDescriptor, ISortableReferenceItem
    {
        /// <summary>
        /// Set only by the constructor and never replaced; the forwarding members read it without a
        /// null check, so a wrapper built around a null item throws on first use of almost any
        /// member.
        /// </summary>
        ReferenceListItem mItem = null;
        /// <summary>
        /// User defined list item.
        /// </summary>
        public ReferenceListItem Item
        {
            get 
            {
                return mItem; 
            }
        }

        /// <summary>
        /// The literal "Name" selects the item's Name; any other value is matched against
        /// AdditionalColumnRow.ColumnName.
        /// </summary>
        string mDisplayColumn;

        public bool UseDynamicKey
        {
            get 
            {
                // Compares the wrapped item's own DisplayColumn, not the mDisplayColumn given to
                // the constructor; any value other than exactly "Name" (case-sensitive) yields
                // true.
                return mItem.DisplayColumn != "Name";    
            }
        }

        /// <summary>
        /// displayColumn is stored as given and not checked against the item's additional data, so
        /// a name with no matching row makes DisplayValue read as empty and ignore writes.
        /// </summary>
        public UserDefinedListItemWrapper(ReferenceListItem item,string displayColumn)
        {
            mItem = item;
            mDisplayColumn = displayColumn;
        }

        #region ICustomTypeDescriptor Members

        public AttributeCollection GetAttributes()
        {
            // Passing true for noCustomTypeDesc looks up attributes, converter, events, default
            // members and editor on the wrapper's plain type, which keeps TypeDescriptor from
            // calling back into this ICustomTypeDescriptor and recursing.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            // Class and component names come from the wrapped item, unlike the other lookups,
            // which use the wrapper itself.
            return TypeDescriptor.GetClassName(mItem, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(mItem, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // A null attribute filter returns every property of the item without filtering.
            return GetProperties(null);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // This overload does not pass noCustomTypeDesc, so a type descriptor supplied by the
            // item itself is honored here.
            PropertyDescriptorCollection baseProperties = 
                TypeDescriptor.GetProperties(mItem, attributes);

            int baseCount = baseProperties.Count;
            int additionalCount = mItem.AdditionalData.Count;
            // Example: an item with 10 properties and 3 additional data rows gives a 13-slot
            // array, with base properties at indexes 0 to 9 and the rows at 10 to 12.
            int totalCount = (baseCount + additionalCount);

            PropertyDescriptor[] newProperties = 
                new PropertyDescriptor[totalCount];

            for (int i = 0; i < baseCount; i++)
            {
                // Base properties keep the item's order, and each is passed to
                // PropertyDescriptorWrapper together with this wrapper's runtime type.
                newProperties[i] = 
                    new PropertyDescriptorWrapper(baseProperties[i], this.GetType());
            }

            for (int i = baseCount; i < totalCount; i++)
            {
                // i - baseCount maps the slot back to a row index, so row 0 follows the last base
                // property; rows are read on each call, so rows added later appear only on the
                // next GetProperties.
                newProperties[i] = 
                    new AdditionalColumnPropertyDescriptor(mItem.AdditionalData[i - baseCount], null);
            }

            return new PropertyDescriptorCollection(newProperties);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Whatever descriptor is asked about, the owner reported is the wrapped item, not the
            // wrapper.
            return mItem;
        }

        #endregion

        #region IReferenceItem implementation

        public void ApplyValues(IReferenceItem fromItem)
        {
            mItem.ApplyValues(fromItem);
        }

        /// <summary>
        /// ID of list item
        /// </summary>
        public int ID
        {
            get
            {
               return mItem.ID;
            }
        }

        /// <summary>
        /// Name of this list item
        /// </summary>
        public string Name
        {
            get
            {
                return mItem.Name;
            }
        }

        public string DisplayValue
        {
            get
            {
                // The comparison is ordinal and case-sensitive, so "name" falls through to the
                // additional data search.
                if (mDisplayColumn == "Name")
                {
                    return Name;
                }

                //Find the display column.

                foreach(AdditionalColumnRow row in mItem.AdditionalData)
                {
                    // The first row whose ColumnName matches wins; any later rows with the same
                    // name are never read.
                    if (row.ColumnName == mDisplayColumn)
                    {
                        return row.ColumnValue;
                    }
                }

                // No matching row gives an empty string rather than null.
                return String.Empty;
            }
            set
            {
                if (mDisplayColumn == "Name")
                {
                    mItem.Name = value;
                    return;
                }

                else
                {
                    // Unlike the getter, the setter writes every matching row, so duplicate column
                    // names all receive the value; with no match the assignment is dropped without
                    // error.
                    foreach (AdditionalColumnRow row in mItem.AdditionalData)
                    {
                        if (row.ColumnName == mDisplayColumn)
                        {
                            row.ColumnValue = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PersonID representing the person who created this item.
        /// </summary>
        public int CreatedByPersonID
        {
            get
            {
                // Reads through the Item property rather than mItem directly; both return the same
                // field.
                return Item.CreatedByPersonID;
            }
        }

        /// <summary>
        /// ID of parent list item
        /// </summary>
        public int ParentID
        {
            get
            {
                return mItem.ParentID;
            }
        }

        #region IEditableReferenceItem Members

        /// <summary>
        /// These explicit interface members expose the same item values, but the
        /// IEditableReferenceItem versions add setters for Name and ParentID, which the public
        /// properties lack.
        /// </summary>
        int IEditableReferenceItem.ID
        {
            get
            {
                return mItem.ID;
            }
        }

        string IEditableReferenceItem.Name
        {
            get
            {
                return mItem.Name;
            }
            set
            {
                mItem.Name = value;
            }
        }

        int IEditableReferenceItem.ParentID
        {
            get
            {
                return mItem.ParentID;
            }
            set
            {
               mItem.ParentID = value;
            }
        }

        public bool IsVisible
        {
            get
            {
                return mItem.IsVisible;
            }
            set
            {
                mItem.IsVisible = value;
            }
        }

        #endregion
       
        #endregion

        #region IBacchusGenericBusinessBase Members


        /// <summary>
        /// From here on, members forward unchanged to the wrapped item, so rules, warnings, edit
        /// levels and delete flags are shared by every wrapper built around the same item.
        /// </summary>
        public void SetUnDeleted()
        {
            mItem.SetUnDeleted();
        }

        public void SetNew()
        {
            mItem.SetNew();
        }

        public void SetOld()
        {
            mItem.SetOld();
        }

        public void AddMyBrokenRules(Csla.Validation.BrokenRulesCollection rulesCollection)
        {
            mItem.AddMyBrokenRules(rulesCollection);
        }

        public void AddMyWarnings(Csla.Validation.BrokenRulesCollection warningsColl)
        {
            mItem.AddMyWarnings(warningsColl);
        }

        public void RollbackObject()
        {
            mItem.RollbackObject();
        }

        public bool CheckAllRules()
        {
            return mItem.CheckAllRules();
        }

        public void ClearAllRules()
        {
            mItem.ClearAllRules();
        }

        public bool CheckAllWarnings()
        {
            return mItem.CheckAllWarnings();
        }

        public void ClearAllWarnings()
        {
            mItem.ClearAllWarnings();
        }

        public Csla.Validation.BrokenRulesCollection GetAllBrokenRules()
        {
            return mItem.GetAllBrokenRules();
        }

        public Csla.Validation.BrokenRulesCollection GetAllWarnings()
        {
            return mItem.GetAllWarnings();
        }

        public Csla.Validation.BrokenRule GetConcurrencyRule()
        {
            return mItem.GetConcurrencyRule();
        }

        public void RemoveRule(Csla.Validation.BrokenRule rule)
        {
            mItem.RemoveRule(rule);
        }

        public void Delete()
        {
            mItem.Delete();
        }

        public void Register(IObserver observer)
        {
            mItem.Register(observer);
        }

        public void Unregister(IObserver observer)
        {
            mItem.Unregister(observer);
        }

        public void BeginEdit()
        {
            mItem.BeginEdit();
        }

        public void ApplyEdit()
        {
            mItem.ApplyEdit();
        }

        public void CancelEdit()
        {
            mItem.CancelEdit();
        }

        public IBacchusGenericBusinessBase Clone()
        {
            // Returns the item's clone, not a new wrapper, so the copy carries no display column
            // and none of the extra column descriptors.
            return mItem.Clone();
        }

        public bool CopyFrom(IBacchusGenericBusinessBase item)
        {
            // The argument is passed through as is; if it is a wrapper, the item receives the
            // wrapper itself, not the item inside it.
            return mItem.CopyFrom(item);
        }

        public void AddUpdatedObject(UpdatedObject obj)
        {
            mItem.AddUpdatedObject(obj);
        }

        public Csla.Validation.BrokenRule GetAllSignatureRules()
        {
            return mItem.GetAllSignatureRules();
        }

        public void DeletePromoteChildren()
        {
            mItem.DeletePromoteChildren();
        }

        public void DeleteWithChildren()
        {
            mItem.DeleteWithChildren();
        }


        int IBacchusGenericBusinessBase.ID
        {
            get
            {
                return mItem.ID;
            }
        }


        public string FriendlyName
        {
            get
            {
                return mItem.FriendlyName;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return mItem.IsReadOnly;
            }
        }

        public IBacchusBusinessListBase ParentCollection
        {
            get
            {
                return mItem.ParentCollection;
            }
        }

        public bool IsDirty
        {
            get
            {
                return mItem.IsDirty;
            }
        }

        public bool IsValid
        {
            get
            {
                return mItem.IsValid;
            }
        }

        public bool IsNew
        {
            get
            {
                return mItem.IsNew;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return mItem.IsDeleted;
            }
        }

        public bool ContainsWarnings
        {
            get
            {
                return mItem.ContainsWarnings;
            }
        }

        public Hashtable OwnedCollections
        {
            get
            {
                return mItem.OwnedCollections;
            }
        }

        public Hashtable OwnedObjects
        {
            get
            {
                return mItem.OwnedObjects;
            }
        }

        public BrokenRulesCollection BrokenRulesCollection
        {
            get
            {
                return mItem.BrokenRulesCollection;
            }
        }

        public int EditLevel
        {
            get
            {
                return mItem.EditLevel;
            }
        }

        int IBacchusGenericBusinessBase.ParentID
        {
            get
            {
                return mItem.ParentID;
            }
        }

        public SignatureData SignatureData
        {
            get
            {
                return mItem.SignatureData;
            }
        }

        public System.Collections.ArrayList ManagedDeletePaths
        {
            get
            {
                return mItem.ManagedDeletePaths;
            }
        }
        #endregion

        #region IReferenceItem Members

        /// <summary>
        /// These explicit IReferenceItem members return the same values as the public ID, Name and
        /// ParentID.
        /// </summary>
        int IReferenceItem.ID
        {
            get
            {
                return mItem.ID;
            }
        }

        string IReferenceItem.Name
        {
            get
            {
                return mItem.Name;
            }
        }

        public string FullName
        {
            get
            {
                return mItem.FullName;
            }
        }

        public bool IsHierarchical
        {
            get
            {
                return mItem.IsHierarchical;
            }
        }

        int IReferenceItem.ParentID
        {
            get
            {
                return mItem.ParentID;
            }
        }

        public bool HasChildren
        {
            get
            {
                return mItem.HasChildren;
            }
        }


        #endregion

        #region ISecurable Members

        public bool HasSecurableCommand(SecurableCommandID cmd)
        {
            // Security checks are answered by the wrapped item, and ExtendedSecurityInfo reads and
            // writes go to the item's array.
            return mItem.HasSecurableCommand(cmd);
        }

        public SecurableCommandID[] ExtendedSecurityInfo
        {
            get
            {
                return mItem.ExtendedSecurityInfo;
            }
            set
            {
                mItem.ExtendedSecurityInfo=value;
            }
        }

        public bool CanView
        {
            get
            {
                return mItem.CanView;
            }
        }
        #endregion

        #region ISortableReferenceItem Members

        public int SortOrder
        {
            get
            {
                // Reads and writes go to the wrapped item, so a new sort order is visible through
                // every wrapper of that item.
                return this.Item.SortOrder;
            }
            set
            {
                this.Item.SortOrder = value;
            }
        }

        #endregion
    }
}
