// Stand-in for the host application's framework: descriptions (metadata) of business objects and their fields.
using System;
using System.Collections;
using System.Collections.Generic;
using Alsavia.SQL.Metadata;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Customisation
{
    /// <summary>How objects of a kind are picked.</summary>
    public enum ObjectSelectStyle
    {
        None = 0,
        List,
        Tree,
        Search
    }

    /// <summary>What kind of list a list field uses.</summary>
    public enum FieldDataSubType
    {
        None = 0,
        BacchusList,
        ReferenceCodeList
    }

    /// <summary>Describes a field: name, caption, type and the flags of designed (dynamic) fields.</summary>
    public class BusinessObjectFieldDescriptor
    {
        public BusinessObjectFieldDescriptor(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("A field needs a name.", "name");
            }
            Name = name;
            Caption = ClientCustomisationCache.DefaultLabel(name);
        }

        public string Name { get; private set; }
        public string Caption { get; set; }
        public FieldDataType DataType { get; set; }
        public FieldDataSubType DataSubType { get; set; }
        public DataKind DataKind { get; set; }

        /// <summary>The descriptor name of the list a list field takes its values from.</summary>
        public string ReferenceTypeName { get; set; }

        public bool Archived { get; set; }
        public bool IsConfidential { get; set; }
        public bool IsDynamicField { get; set; }
        public bool IsMatchingField { get; set; }
        public bool IsMultiSelect { get; set; }
        public bool IsSummaryField { get; set; }
        public bool OfficeUseOnly { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The fields of a descriptor by name, in the order they were added.</summary>
    public class BusinessObjectFieldDescriptorCollection : IEnumerable<BusinessObjectFieldDescriptor>
    {
        private readonly List<BusinessObjectFieldDescriptor> mFields = new List<BusinessObjectFieldDescriptor>();

        /// <summary>The field of that name, or null.</summary>
        public BusinessObjectFieldDescriptor this[string name]
        {
            get { return mFields.Find(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public int Count
        {
            get { return mFields.Count; }
        }

        /// <summary>Adds (or replaces) the field under the name.</summary>
        public void Add(string name, BusinessObjectFieldDescriptor field)
        {
            mFields.RemoveAll(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            mFields.Add(field);
        }

        public bool Remove(string name)
        {
            return mFields.RemoveAll(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) > 0;
        }

        public IEnumerator<BusinessObjectFieldDescriptor> GetEnumerator()
        {
            return mFields.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Describes a kind of business object: its name, fields and how its lists are shown.</summary>
    public class BusinessObjectDescriptor
    {
        private readonly BusinessObjectFieldDescriptorCollection mFields = new BusinessObjectFieldDescriptorCollection();

        public BusinessObjectDescriptor(string name, ObjectSelectStyle selectStyle, params BusinessObjectFieldDescriptor[] fields)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("A descriptor needs a name.", "name");
            }
            Name = name;
            SelectStyle = selectStyle;
            foreach (BusinessObjectFieldDescriptor field in fields ?? new BusinessObjectFieldDescriptor[0])
            {
                mFields.Add(field.Name, field);
            }
            LookupListDisplayMember = "Name";
            DisplayColumns = new[] { "Name" };
        }

        public string Name { get; private set; }
        public ObjectSelectStyle SelectStyle { get; set; }

        /// <summary>The business object class described, when known.</summary>
        public Type ObjectType { get; set; }

        /// <summary>The object this one belongs to (attachments belong to their owner).</summary>
        public BusinessObjectDescriptor Parent { get; set; }

        public BusinessObjectFieldDescriptorCollection Fields
        {
            get { return mFields; }
        }

        public IEnumerable<BusinessObjectFieldDescriptor> FieldDescriptors
        {
            get { return mFields; }
        }

        /// <summary>The property a lookup of these objects displays.</summary>
        public string LookupListDisplayMember { get; set; }

        /// <summary>The columns a lookup of these objects shows.</summary>
        public string[] DisplayColumns { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>Gives the values of a lookup from the objects of a descriptor.</summary>
    public class BusinessObjectDataProvider
    {
        public BusinessObjectDataProvider(BusinessObjectDescriptor descriptor)
        {
            if (descriptor == null)
            {
                throw new ArgumentNullException("descriptor");
            }
            Descriptor = descriptor;
        }

        public BusinessObjectDescriptor Descriptor { get; private set; }

        /// <summary>The lookup list of the described objects (from the lookup-list cache).</summary>
        public IEnumerable GetValues()
        {
            return OblaVo.Bacchus.Core.Components.LookupListCache.Instance.GetList(Descriptor.Name);
        }
    }
}
