// Stand-in for the application's business objects: the host's built-in reference lists (departments, countries, customers, suppliers, equipment).
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Common
{
    /// <summary>A department (from the seed).</summary>
    [Serializable]
    public class Department
    {
        private Department(SeedDepartment department)
        {
            ID = department.ID;
            Name = department.Name;
        }

        /// <summary>The department with the ID, or null.</summary>
        public static Department GetDepartment(int id)
        {
            SeedDepartment department = SeedData.GetDepartment(id);
            return department == null ? null : new Department(department);
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>A country (kept by the host's administration).</summary>
    [Serializable]
    public class Country : ManagedListItemBase<Country>
    {
        protected Country()
        {
        }

        public static Country NewCountry()
        {
            return CreateChecked();
        }

        /// <summary>The stored country, or null.</summary>
        public static Country GetCountry(int id)
        {
            return id > 0 ? ObjectStore.Get<Country>("Country", id) : null;
        }
    }

    /// <summary>A customer (kept by the host's administration).</summary>
    [Serializable]
    public class Customer : ManagedListItemBase<Customer>
    {
        protected Customer()
        {
        }

        public static Customer NewCustomer()
        {
            return CreateChecked();
        }
    }

    /// <summary>A supplier (kept by the host's administration).</summary>
    [Serializable]
    public class Supplier : ManagedListItemBase<Supplier>
    {
        protected Supplier()
        {
        }

        public static Supplier NewSupplier()
        {
            return CreateChecked();
        }
    }

    /// <summary>An item of equipment (kept by the host's administration).</summary>
    [Serializable]
    public class EquipmentItem : ManagedListItemBase<EquipmentItem>
    {
        protected EquipmentItem()
        {
        }

        public static EquipmentItem NewEquipmentItem()
        {
            return CreateChecked();
        }
    }

    /// <summary>The customers (the one with the ID first, when given).</summary>
    [Serializable]
    public class CustomerLookupList : ReferenceLookupListBase<CustomerLookupList, ROReferenceItem>
    {
        private CustomerLookupList()
        {
        }

        public static CustomerLookupList GetCustomerLookupList()
        {
            CustomerLookupList list = new CustomerLookupList();
            list.FillFrom(Customer.FetchAllFromStore(), null, c => new ROReferenceItem(c.ID, c.Name, c.Description, c.ParentID));
            return list;
        }

        /// <summary>The customers, including the one with the ID even when hidden.</summary>
        public static CustomerLookupList GetCustomerLookupList(int includeID)
        {
            CustomerLookupList list = new CustomerLookupList();
            List<ROReferenceItem> items = Customer.FetchAllFromStore().FindAll(c => c.IsVisible || c.ID == includeID).ConvertAll(c => new ROReferenceItem(c.ID, c.Name, c.Description, c.ParentID));
            list.Fill(items);
            return list;
        }

        public ROReferenceItem ROCustomerByID(int id)
        {
            return ItemByID(id);
        }
    }

    /// <summary>The suppliers (the one with the ID included even when hidden).</summary>
    [Serializable]
    public class SupplierLookupList : ReferenceLookupListBase<SupplierLookupList, ROReferenceItem>
    {
        private SupplierLookupList()
        {
        }

        public static SupplierLookupList GetSupplierLookupList()
        {
            return GetSupplierLookupList(-1);
        }

        public static SupplierLookupList GetSupplierLookupList(int includeID)
        {
            SupplierLookupList list = new SupplierLookupList();
            list.Fill(Supplier.FetchAllFromStore().FindAll(s => s.IsVisible || s.ID == includeID).ConvertAll(s => new ROReferenceItem(s.ID, s.Name, s.Description, s.ParentID)));
            return list;
        }

        public ROReferenceItem ROSupplierByID(int id)
        {
            return ItemByID(id);
        }
    }

    /// <summary>The equipment items that meet a condition.</summary>
    [Serializable]
    public class EquipmentItemLookupList : ReferenceLookupListBase<EquipmentItemLookupList, ROReferenceItem>
    {
        private EquipmentItemLookupList()
        {
        }

        public static EquipmentItemLookupList GetEquipmentItemLookupList()
        {
            return GetEquipmentItemLookupList(null);
        }

        public static EquipmentItemLookupList GetEquipmentItemLookupList(Condition condition)
        {
            EquipmentItemLookupList list = new EquipmentItemLookupList();
            list.FillFrom(EquipmentItem.FetchAllFromStore(), condition, e => new ROReferenceItem(e.ID, e.Name, e.Description, e.ParentID));
            return list;
        }

        public ROReferenceItem EquipmentItemByID(int id)
        {
            return ItemByID(id);
        }
    }
}
