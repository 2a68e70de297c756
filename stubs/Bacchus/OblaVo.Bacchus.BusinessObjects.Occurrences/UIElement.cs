// Stand-in for the application's business objects: field definitions (UIElement) of occurrence forms and their lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>Base of field definitions.</summary>
    [Serializable]
    public abstract class UIElementBase<T> : BacchusBusinessBase<T> where T : UIElementBase<T>
    {
        private string mElementName = "F" + Guid.NewGuid().ToString("N");
        private string mFieldName = String.Empty;
        private string mDataType = "string";

        /// <summary>The field's key, the column its values are kept under ("F" + a unique key).</summary>
        public string ElementName
        {
            get { return mElementName; }
            set { SetField(ref mElementName, value); }
        }

        /// <summary>The name the user gave the field (unique).</summary>
        public string FieldName
        {
            get { return mFieldName; }
            set { SetField(ref mFieldName, value); }
        }

        /// <summary>"string", "numeric", "boolean", "date", "list" or "list-reference".</summary>
        public string DataType
        {
            get { return mDataType; }
            set { SetField(ref mDataType, value); }
        }

        public override string FriendlyName
        {
            get { return mFieldName.Length > 0 ? mFieldName : mElementName; }
        }

        /// <summary>The user-defined reference list of a list-reference field (-1 when none).</summary>
        public int ListID
        {
            get { return mListID; }
            set
            {
                if (SetField(ref mListID, value))
                {
                    OnListChanged();
                }
            }
        }

        private int mListID = -1;

        /// <summary>Called when the field's list changed.</summary>
        protected virtual void OnListChanged()
        {
        }
    }

    /// <summary>A field that occurrence forms can show: data type, control, list, flags, validators and per-form layout properties.</summary>
    [Serializable]
    public class UIElement : UIElementBase<UIElement>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "SummaryUIElementLookupList", "MatchingUIElementLookupList" }; }
        }

        /// <summary>A saved field is published as "Added" too, so its descriptor is added or updated.</summary>
        protected override string UpdatedEventName
        {
            get { return "Added"; }
        }

        #region Data
        private string mControlType = "TextEdit";
        private string mDefaultLabel = String.Empty;
        private string mDefaultValue = String.Empty;
        private string mTooltip = String.Empty;
        private string mPrefix = String.Empty;
        private string mSuffix = String.Empty;
        private int mFieldCategoryID = -1;
        private bool mIsConfidential;
        private bool mIsMatchingField;
        private bool mIsMultiSelect;
        private bool mIsSummaryField;
        private bool mOfficeUseOnly;
        private bool mArchived;
        private string mFixedList = String.Empty;
        private BindingList<string> mCheckList = new BindingList<string>();
        private DateTime mLastUpdated = DateTime.Now;
        private ValidatorCollection mValidatorCollection = new ValidatorCollection();
        [NonSerialized]
        private FormFieldPropertyList mFormFieldPropertyList;
        [NonSerialized]
        private ListDefinition mListDefinition;
        [NonSerialized]
        private IFormatProvider mFormatter;
        #endregion

        protected UIElement()
        {
            AdoptChild(mValidatorCollection);
        }

        #region Factory methods

        /// <summary>A new text field.</summary>
        public static UIElement NewUIElement()
        {
            return NewUIElement("string");
        }

        /// <summary>A new field of the data type.</summary>
        public static UIElement NewUIElement(string dataType)
        {
            UIElement element = CreateNew();
            element.DataType = dataType;
            element.mControlType = DefaultControlType(dataType);
            element.ValidationRules.CheckRules();
            return element;
        }

        public static UIElement GetUIElement(int id)
        {
            return FetchByID(id);
        }

        internal static List<UIElement> AllElements()
        {
            return FetchAllFromStore();
        }

        /// <summary>True when any occurrence holds a value of the field.</summary>
        public static bool FieldUsed(string elementName)
        {
            foreach (Occurrence occurrence in Occurrence.AllOccurrences())
            {
                foreach (BaseDataField field in occurrence.DataFieldList)
                {
                    if (String.Equals(field.Name, elementName, StringComparison.OrdinalIgnoreCase) && !field.IsEmpty)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>The control a data type is shown with by default.</summary>
        public static string DefaultControlType(string dataType)
        {
            switch (dataType)
            {
                case "numeric": return "SpinEdit";
                case "boolean": return "CheckEdit";
                case "date": return "DateEdit";
                case "list": return "ComboBoxEdit";
                case "list-reference": return "TreeViewLookupEdit";
                default: return "TextEdit";
            }
        }

        #endregion

        protected override void AddBusinessRules()
        {
            AddRequiredRule("FieldName", "A field needs a name.");
            AddRule("FieldName", () => !NameTaken(), "Another field already has this name.");
            AddRule("ListID", () => DataType != "list-reference" || ListID > 0 || mListDefinition != null, "A list field needs a list.");
        }

        private bool NameTaken()
        {
            foreach (UIElement other in AllElements())
            {
                if (other.ID != ID && String.Equals(other.FieldName, FieldName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        #region Properties

        public string ControlType
        {
            get { return mControlType; }
            set { SetField(ref mControlType, value); }
        }

        /// <summary>The control may be changed while the field is unused.</summary>
        public bool ControlTypeEditable
        {
            get { return IsNew || !FieldUsed(ElementName); }
        }

        public string DefaultLabel
        {
            get { return mDefaultLabel; }
            set { SetField(ref mDefaultLabel, value); }
        }

        public string DefaultValue
        {
            get { return mDefaultValue; }
            set { SetField(ref mDefaultValue, value); }
        }

        public string Tooltip
        {
            get { return mTooltip; }
            set { SetField(ref mTooltip, value); }
        }

        /// <summary>Text shown before the value (Formatting tab).</summary>
        public string Prefix
        {
            get { return mPrefix; }
            set { SetField(ref mPrefix, value); }
        }

        /// <summary>Text shown after the value (Formatting tab).</summary>
        public string Suffix
        {
            get { return mSuffix; }
            set { SetField(ref mSuffix, value); }
        }

        public int FieldCategoryID
        {
            get { return mFieldCategoryID; }
            set { SetField(ref mFieldCategoryID, value); }
        }

        /// <summary>The data type as the field list shows it.</summary>
        public string DataTypeFriendlyName
        {
            get { return new DataType(DataType).DataTypeFriendlyName; }
        }

        /// <summary>The control type as the field list shows it.</summary>
        public string ControlTypeFriendlyName
        {
            get { return String.IsNullOrEmpty(mControlType) ? String.Empty : new ControlType(mControlType, DataType).ControlTypeFriendlyName; }
        }

        public string CategoryName
        {
            get { return FieldCategoryLookupList.NameOf(mFieldCategoryID); }
        }

        public bool IsConfidential
        {
            get { return mIsConfidential; }
            set { SetField(ref mIsConfidential, value); }
        }

        public bool IsMatchingField
        {
            get { return mIsMatchingField; }
            set { SetField(ref mIsMatchingField, value); }
        }

        public bool IsMultiSelect
        {
            get { return mIsMultiSelect; }
            set { SetField(ref mIsMultiSelect, value); }
        }

        public bool IsSummaryField
        {
            get { return mIsSummaryField; }
            set { SetField(ref mIsSummaryField, value); }
        }

        public bool OfficeUseOnly
        {
            get { return mOfficeUseOnly; }
            set { SetField(ref mOfficeUseOnly, value); }
        }

        public bool Archived
        {
            get { return mArchived; }
            set { SetField(ref mArchived, value); }
        }

        protected override void OnListChanged()
        {
            mListDefinition = null;
        }

        /// <summary>The definition of the field's list (a new one is saved with the field).</summary>
        public ListDefinition ListDefinition
        {
            get { return mListDefinition; }
            set
            {
                mListDefinition = value;
                MarkDirty();
            }
        }

        /// <summary>Loads the definition of the field's reference list.</summary>
        public ListDefinition GetListDefinitionForListID()
        {
            mListDefinition = ListID > 0 ? ListDefinition.GetTableDefinition(ListID) : null;
            return mListDefinition;
        }

        /// <summary>The values of a fixed-list field, as edited.</summary>
        public BindingList<string> CheckList
        {
            get
            {
                if (mCheckList.Count == 0 && mFixedList.Length > 0)
                {
                    foreach (string value in mFixedList.Split('|'))
                    {
                        mCheckList.Add(value);
                    }
                }
                return mCheckList;
            }
        }

        /// <summary>The values of a fixed-list field, as stored ("a|b|c").</summary>
        public string FixedList
        {
            get { return mFixedList; }
        }

        /// <summary>Stores the edited fixed-list values.</summary>
        public void ProcessFixedList()
        {
            string joined = String.Join("|", new List<string>(mCheckList).ToArray());
            SetField(ref mFixedList, joined, "FixedList");
        }

        public DateTime LastUpdated
        {
            get { return mLastUpdated; }
        }

        /// <summary>Display format of the value (null = default).</summary>
        public IFormatProvider Formatter
        {
            get { return mFormatter; }
            set { mFormatter = value; }
        }

        /// <summary>The layout properties of the field on the form being designed.</summary>
        public FormFieldPropertyList FormFieldPropertyList
        {
            get
            {
                if (mFormFieldPropertyList == null)
                {
                    mFormFieldPropertyList = new FormFieldPropertyList();
                }
                return mFormFieldPropertyList;
            }
        }

        public ValidatorCollection ValidatorCollection
        {
            get { return mValidatorCollection; }
        }

        public void LoadValidatorCollection()
        {
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mValidatorCollection.IsDirty; }
        }

        #endregion

        /// <summary>An invalid field is handed back unsaved, with its broken rules, for the field editor to show.</summary>
        public override UIElement Save()
        {
            return IsValid || IsDeleted ? base.Save() : this;
        }

        protected override void OnSaving()
        {
            if (mListDefinition != null && (mListDefinition.IsNew || mListDefinition.IsDirty) && mListDefinition.IsValid)
            {
                mListDefinition = mListDefinition.Save();
                ListID = mListDefinition.ID;
            }
            if (mCheckList.Count > 0)
            {
                mFixedList = String.Join("|", new List<string>(mCheckList).ToArray());
            }
            mLastUpdated = DateTime.Now;
        }

        /// <summary>Copies another field's definition; with copyIdentity also its ID and state.</summary>
        public bool CopyFrom(UIElement source, bool copyIdentity)
        {
            if (source == null)
            {
                return false;
            }
            bool copied = CopyFrom(source);
            if (copyIdentity)
            {
                mID = source.ID;
                if (!source.IsNew)
                {
                    MarkOld();
                }
            }
            foreach (FormFieldProperty property in source.FormFieldPropertyList)
            {
                FormFieldPropertyList.Add(property);
            }
            return copied;
        }
    }

    /// <summary>A check of a field's value.</summary>
    [Serializable]
    public class Validator : BacchusBusinessBase<Validator>
    {
        private string mElementName = String.Empty;
        private string mValidatorType = String.Empty;
        private string mValidatorName = "Required";
        private string mMinimum = String.Empty;
        private string mMaximum = String.Empty;
        private string mMessage = String.Empty;

        public Validator()
        {
            MarkAsChild();
        }

        public static Validator NewValidator()
        {
            return new Validator();
        }

        public string ElementName
        {
            get { return mElementName; }
            set { SetField(ref mElementName, value); }
        }

        /// <summary>The data type the validator checks.</summary>
        public string ValidatorType
        {
            get { return mValidatorType; }
            set { SetField(ref mValidatorType, value); }
        }

        /// <summary>"Required", "Range" or "MaxLength".</summary>
        public string ValidatorName
        {
            get { return mValidatorName; }
            set { SetField(ref mValidatorName, value); }
        }

        public string Minimum
        {
            get { return mMinimum; }
            set { SetField(ref mMinimum, value); }
        }

        public string Maximum
        {
            get { return mMaximum; }
            set { SetField(ref mMaximum, value); }
        }

        public string Message
        {
            get { return mMessage; }
            set { SetField(ref mMessage, value); }
        }

        public override string FriendlyName
        {
            get { return mValidatorName; }
        }

        /// <summary>The validator's name in the field editor's list: its message, else its kind.</summary>
        public string DisplayName
        {
            get { return mMessage.Length > 0 ? mMessage : ValidatorFriendlyName; }
        }

        /// <summary>The kind of check, as the user reads it.</summary>
        public string ValidatorFriendlyName
        {
            get { return mValidatorName == "MaxLength" ? "Maximum length" : mValidatorName; }
        }

        /// <summary>The limits of the check ("1 - 9", "at most 9", the maximum length), empty for Required.</summary>
        public string Parameter
        {
            get
            {
                switch (mValidatorName)
                {
                    case "Range":
                        return mMinimum.Length > 0 && mMaximum.Length > 0 ? mMinimum + " - " + mMaximum
                            : mMinimum.Length > 0 ? "at least " + mMinimum : mMaximum.Length > 0 ? "at most " + mMaximum : String.Empty;
                    case "MaxLength":
                        return mMaximum;
                    default:
                        return String.Empty;
                }
            }
        }

        /// <summary>Null when the value passes, else the message.</summary>
        public string Validate(object value)
        {
            string text = value == null ? String.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            switch (mValidatorName)
            {
                case "Range":
                    decimal number, min, max;
                    if (text.Length == 0 || !Decimal.TryParse(text, out number))
                    {
                        return null;
                    }
                    if ((Decimal.TryParse(mMinimum, out min) && number < min) || (Decimal.TryParse(mMaximum, out max) && number > max))
                    {
                        return Describe(mElementName + " must be between " + mMinimum + " and " + mMaximum + ".");
                    }
                    return null;
                case "MaxLength":
                    int length;
                    return Int32.TryParse(mMaximum, out length) && text.Length > length ? Describe(mElementName + " is longer than " + length + " characters.") : null;
                default:
                    bool empty = text.Length == 0 || text == "-1" || (value is bool && !(bool)value);
                    return empty ? Describe(mElementName + " is required.") : null;
            }
        }

        private string Describe(string fallback)
        {
            return mMessage.Length > 0 ? mMessage : fallback;
        }
    }

    /// <summary>The validators of a field.</summary>
    [Serializable]
    public class ValidatorCollection : BacchusBusinessListBase<ValidatorCollection, Validator>
    {
        public ValidatorCollection()
        {
            MarkAsChild();
        }
    }

    /// <summary>A layout property of a field on a form ("Label", "Label Width", ...).</summary>
    [Serializable]
    public class FormFieldProperty
    {
        public FormFieldProperty()
        {
            PropertyName = String.Empty;
            PropertyCategory = String.Empty;
            FieldName = String.Empty;
        }

        public string PropertyName { get; set; }
        public string PropertyCategory { get; set; }
        public string FieldName { get; set; }
        public object Value { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>The layout properties of a field on a form.</summary>
    [Serializable]
    public class FormFieldPropertyList : BindingList<FormFieldProperty>
    {
        public FormFieldProperty PropertyByName(string propertyName)
        {
            foreach (FormFieldProperty property in this)
            {
                if (String.Equals(property.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase))
                {
                    return property;
                }
            }
            return null;
        }
    }

    /// <summary>Field definitions (a form's fields, or a group dragged onto a form).</summary>
    [Serializable]
    public class UIElementCollection : BindingList<UIElement>
    {
        public static UIElementCollection NewUIElementList()
        {
            return new UIElementCollection();
        }

        /// <summary>True for a group (a category of fields).</summary>
        public bool IsGroup { get; set; }

        public string GroupName { get; set; }

        public UIElement ItemByName(string elementName)
        {
            foreach (UIElement element in this)
            {
                if (String.Equals(element.ElementName, elementName, StringComparison.OrdinalIgnoreCase))
                {
                    return element;
                }
            }
            return null;
        }

        internal IEnumerable<UIElement> AllElements()
        {
            return this;
        }
    }

    /// <summary>All field definitions (fetched by condition, paged for the field management view).</summary>
    [Serializable]
    public class UIElementList : BacchusBusinessListBase<UIElementList, UIElement>, IBacchusRootListBase, ILiveList
    {
        [NonSerialized]
        private Condition mCondition;
        [NonSerialized]
        private bool mFollowing;

        private UIElementList()
        {
        }

        public static UIElementList NewUIElementList()
        {
            return new UIElementList();
        }

        public static UIElementList GetUIElementList()
        {
            return GetUIElementList(null);
        }

        /// <summary>The field definitions that meet the condition.</summary>
        public static UIElementList GetUIElementList(Condition condition)
        {
            UIElementList list = new UIElementList();
            List<UIElement> items = UIElement.AllElements().FindAll(e => condition == null || condition.Evaluate(e));
            items.Sort((a, b) => String.Compare(a.ElementName, b.ElementName, StringComparison.CurrentCultureIgnoreCase));
            list.Load(items);
            return list;
        }

        /// <summary>A page of the field definitions that meet the condition.</summary>
        public static UIElementList PageUIElementList(Condition condition, int pageIndex, int pageSize)
        {
            UIElementList all = GetUIElementList(condition);
            UIElementList page = new UIElementList();
            page.mCondition = condition;
            List<UIElement> items = new List<UIElement>();
            for (int i = pageIndex * pageSize; i < all.Count && (pageSize <= 0 || i < (pageIndex + 1) * pageSize); i++)
            {
                items.Add(all[i]);
            }
            page.Load(items);
            return page;
        }

        /// <summary>The stored definition with the element (or column) name, or null.</summary>
        internal static UIElement FindStoredElement(string name)
        {
            return UIElement.FetchAllFromStore(element => String.Equals(element.ElementName, name, StringComparison.OrdinalIgnoreCase) || String.Equals(element.FieldName, name, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public UIElement GetUIElementByName(string elementName)
        {
            foreach (UIElement element in this)
            {
                if (String.Equals(element.ElementName, elementName, StringComparison.OrdinalIgnoreCase))
                {
                    return element;
                }
            }
            return null;
        }

        public bool Contains(int id)
        {
            return FindByID(id) != null;
        }

        public int IndexOf(int id)
        {
            UIElement element = FindByID(id);
            return element == null ? -1 : IndexOf(element);
        }

        /// <summary>Adds the items of a fetched page; the list then follows the store with the page's condition.</summary>
        public void ApplyList(UIElementList page)
        {
            List<UIElement> items = new List<UIElement>(page);
            Load(items);
            mCondition = page.mCondition;
            if (!mFollowing)
            {
                mFollowing = true;
                LiveLists.Register(this);
            }
        }

        void ILiveList.StoreChanged(string table, int id)
        {
            if (table == "UIElement")
            {
                LiveLists.Follow(this, id, e => e.ID, UIElement.AllElements().Find(e => e.ID == id), mCondition, ReplaceItemNoDelete, RemoveItemNoDelete);
            }
        }
    }

    /// <summary>A data type a field can have.</summary>
    [Serializable]
    public class DataType
    {
        public DataType(string dataTypeName)
        {
            DataTypeName = dataTypeName ?? "string";
        }

        public string DataTypeName { get; private set; }

        /// <summary>The name shown in the data type drop-down's rows.</summary>
        public string Name
        {
            get { return DataTypeFriendlyName; }
        }

        public string DataTypeFriendlyName
        {
            get
            {
                switch (DataTypeName)
                {
                    case "string": return "Text";
                    case "numeric": return "Number";
                    case "boolean": return "Yes/No";
                    case "date": return "Date";
                    case "list": return "Fixed list";
                    case "list-reference": return "User-defined list";
                    default: return DataTypeName;
                }
            }
        }

        public override string ToString()
        {
            return DataTypeFriendlyName;
        }
    }

    /// <summary>The data types a field can have.</summary>
    [Serializable]
    public class DataTypeList : BindingList<DataType>
    {
        public static DataTypeList GetDataTypeList()
        {
            DataTypeList list = new DataTypeList();
            foreach (string name in new[] { "string", "numeric", "boolean", "date", "list", "list-reference" })
            {
                list.Add(new DataType(name));
            }
            return list;
        }
    }

    /// <summary>A control a field can be shown with, for a data type.</summary>
    [Serializable]
    public class ControlType
    {
        public ControlType(string controlTypeName, string dataTypeName)
        {
            ControlTypeName = controlTypeName;
            DataTypeName = dataTypeName;
        }

        public string ControlTypeName { get; private set; }

        public string DataTypeName { get; private set; }

        public string ControlTypeFriendlyName
        {
            get { return ControlTypeName.Replace("Edit", String.Empty).Replace("Control", String.Empty); }
        }

        public override string ToString()
        {
            return ControlTypeName;
        }
    }

    /// <summary>The controls fields can be shown with.</summary>
    [Serializable]
    public class ControlTypeList : BindingList<ControlType>
    {
        public static ControlTypeList GetControlTypeList()
        {
            ControlTypeList list = new ControlTypeList();
            list.Add(new ControlType("TextEdit", "string"));
            list.Add(new ControlType("MemoEdit", "string"));
            list.Add(new ControlType("SearchEdit", "string"));
            list.Add(new ControlType("SpinEdit", "numeric"));
            list.Add(new ControlType("TextEdit", "numeric"));
            list.Add(new ControlType("CheckEdit", "boolean"));
            list.Add(new ControlType("DateEdit", "date"));
            list.Add(new ControlType("DateTimeEdit", "date"));
            list.Add(new ControlType("TimeEdit", "date"));
            list.Add(new ControlType("ComboBoxEdit", "list"));
            list.Add(new ControlType("ListBoxControl", "list"));
            list.Add(new ControlType("CheckArray", "list"));
            list.Add(new ControlType("MultiSelectListEdit", "list"));
            list.Add(new ControlType("TreeViewLookupEdit", "list-reference"));
            list.Add(new ControlType("SearchTreeViewLookupEdit", "list-reference"));
            list.Add(new ControlType("MultiSelectListEdit", "list-reference"));
            return list;
        }

        /// <summary>The controls of the data type.</summary>
        public static Csla.FilteredBindingList<ControlType> GetFilteredControlTypeList(DataType dataType)
        {
            ControlTypeList all = GetControlTypeList();
            Csla.FilteredBindingList<ControlType> filtered = new Csla.FilteredBindingList<ControlType>(all);
            filtered.ApplyFilter("DataTypeName", dataType.DataTypeName);
            return filtered;
        }
    }
}
