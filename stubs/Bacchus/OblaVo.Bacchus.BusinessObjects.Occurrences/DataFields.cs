// Stand-in for the application's business objects: the dynamic field values of an occurrence.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A value of a designed field.</summary>
    public interface IDataField
    {
        string Name { get; }
        object Value { get; set; }
    }

    /// <summary>The value of one dynamic field of an occurrence.</summary>
    [Serializable]
    public abstract class BaseDataField : IDataField, INotifyPropertyChanged
    {
        private object mValue;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The field's element name.</summary>
        public string Name { get; set; }

        /// <summary>The field's column name ("F" + key).</summary>
        public string FieldName { get; set; }

        /// <summary>The ID of the field definition (UIElement).</summary>
        public int UIElementID { get; set; }

        /// <summary>Confidential fields are hidden from people without the right.</summary>
        public bool IsConfidential { get; set; }

        /// <summary>"string", "numeric", "boolean", "date", "list" or "list-reference".</summary>
        public abstract string DataType { get; }

        public object Value
        {
            get { return mValue; }
            set
            {
                object converted = Convert(value);
                if (Equals(mValue, converted))
                {
                    return;
                }
                mValue = converted;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Value"));
                }
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        [field: NonSerialized]
        internal event EventHandler ValueChanged;

        /// <summary>Converts an entered value to the field's type.</summary>
        protected virtual object Convert(object value)
        {
            return value;
        }

        /// <summary>True when no value was entered.</summary>
        public virtual bool IsEmpty
        {
            get { return mValue == null || mValue is DBNull || mValue.ToString().Length == 0; }
        }

        /// <summary>A new field of the data type.</summary>
        public static BaseDataField Create(string dataType)
        {
            switch (dataType)
            {
                case "numeric":
                    return new NumericDataField();
                case "boolean":
                    return new BooleanDataField();
                case "date":
                case "DateTime":
                    return new DateTimeDataField();
                case "list-reference":
                    return new ReferenceListDataField();
                default:
                    return new StringDataField();
            }
        }

        public override string ToString()
        {
            return mValue == null ? String.Empty : mValue.ToString();
        }
    }

    /// <summary>A text (or fixed-list) field.</summary>
    [Serializable]
    public class StringDataField : BaseDataField
    {
        public override string DataType
        {
            get { return "string"; }
        }

        protected override object Convert(object value)
        {
            return value == null ? null : value.ToString();
        }
    }

    /// <summary>A number field.</summary>
    [Serializable]
    public class NumericDataField : BaseDataField
    {
        public override string DataType
        {
            get { return "numeric"; }
        }

        protected override object Convert(object value)
        {
            decimal number;
            if (value == null || value is DBNull || value.ToString().Length == 0)
            {
                return null;
            }
            if (value is decimal)
            {
                return value;
            }
            if (Decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out number)
                || Decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return value;
        }
    }

    /// <summary>A yes/no field.</summary>
    [Serializable]
    public class BooleanDataField : BaseDataField
    {
        /// <summary>A yes/no field starts as "no".</summary>
        public BooleanDataField()
        {
            Value = false;
        }

        public override string DataType
        {
            get { return "boolean"; }
        }

        protected override object Convert(object value)
        {
            if (value == null || value is DBNull || value.ToString().Length == 0)
            {
                return false;
            }
            if (value is bool)
            {
                return value;
            }
            string text = value.ToString();
            return text == "1" || String.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || String.Equals(text, "Today", StringComparison.OrdinalIgnoreCase);
        }

        public override bool IsEmpty
        {
            get { return !(Value is bool) || !(bool)Value; }
        }
    }

    /// <summary>A date and time field.</summary>
    [Serializable]
    public class DateTimeDataField : BaseDataField
    {
        public override string DataType
        {
            get { return "date"; }
        }

        protected override object Convert(object value)
        {
            DateTime date;
            if (value is DateTime)
            {
                return value;
            }
            if (value == null || value is DBNull || value.ToString().Length == 0)
            {
                return null;
            }
            return DateTime.TryParse(value.ToString(), out date) ? (object)date : null;
        }
    }

    /// <summary>A field holding the ID of an item of a user-defined reference list (-1 when none).</summary>
    [Serializable]
    public class ReferenceListDataField : BaseDataField
    {
        public override string DataType
        {
            get { return "list-reference"; }
        }

        /// <summary>The ID of the reference list.</summary>
        public int ListID { get; set; }

        protected override object Convert(object value)
        {
            int id;
            if (value == null || value is DBNull || value.ToString().Length == 0)
            {
                return -1;
            }
            return Int32.TryParse(value.ToString(), out id) ? (object)id : value;
        }

        public override bool IsEmpty
        {
            get { return !(Value is int) || (int)Value <= 0; }
        }

        /// <summary>The names of the list items the value names.</summary>
        public string GetReferenceListItems()
        {
            if (IsEmpty)
            {
                return String.Empty;
            }
            Core.ReferenceLists.ReferenceListItem item = Core.ReferenceLists.ReferenceListItem.GetReferenceListItem((int)Value);
            return item == null || item.ID <= 0 ? Value.ToString() : item.Name;
        }
    }

    /// <summary>The dynamic field values of an occurrence, by element name.</summary>
    [Serializable]
    public class DataFieldList : BindingList<BaseDataField>
    {
        /// <summary>The field with the element name; created from its definition when missing.</summary>
        public BaseDataField GetDataFieldByName(string name)
        {
            foreach (BaseDataField field in this)
            {
                if (String.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase) || String.Equals(field.FieldName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return field;
                }
            }
            UIElement element = UIElementList.FindStoredElement(name);
            if (element == null)
            {
                return null;
            }
            BaseDataField created = CreateField(element);
            Add(created);
            return created;
        }

        /// <summary>True when the list holds a field of the name.</summary>
        public bool Contains(string name)
        {
            foreach (BaseDataField field in this)
            {
                if (String.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase) || String.Equals(field.FieldName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>A new empty field for a definition.</summary>
        public static BaseDataField CreateField(UIElement element)
        {
            BaseDataField field = BaseDataField.Create(element.DataType);
            field.Name = element.ElementName;
            field.FieldName = element.FieldName;
            field.UIElementID = element.ID;
            field.IsConfidential = element.IsConfidential;
            ReferenceListDataField reference = field as ReferenceListDataField;
            if (reference != null)
            {
                reference.ListID = element.ListID;
                reference.Value = -1;
            }
            return field;
        }
    }
}
