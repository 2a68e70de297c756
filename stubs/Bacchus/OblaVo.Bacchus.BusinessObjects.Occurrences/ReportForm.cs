// Stand-in for the application's business objects: designed occurrence forms (ReportForm) and their list.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A designed occurrence form: its fields, layout, per-field properties and the types that use it.</summary>
    [Serializable]
    public class ReportForm : BacchusBusinessBase<ReportForm>
    {
        private string mFormName = String.Empty;
        private string mDescription = String.Empty;
        private int mWidth = 600;
        private int mHeight = 400;
        private bool mIsActive = true;
        private bool mArchived;
        private int mVersion = 1;
        private string mFormLayoutXml = String.Empty;
        private string mFormElementList = String.Empty;
        private List<FormFieldProperty> mProperties = new List<FormFieldProperty>();
        private string mKeptProperties = String.Empty;
        private BindingList<ROReportType> mAssignedTypes = new BindingList<ROReportType>();
        private bool mAssignedTypesRead;
        [NonSerialized]
        private UIElementCollection mElementCollection;

        protected ReportForm()
        {
        }

        #region Factory methods

        public static ReportForm NewReportForm()
        {
            return CreateChecked();
        }

        /// <summary>The stored form (ID -1 when it does not exist).</summary>
        public static ReportForm GetReportForm(int id)
        {
            ReportForm form = FetchByID(id);
            form.PopulatePropertiesList();
            form.MatchPropertiesToElements();
            return form;
        }

        /// <summary>The form occurrences of the report type are reported on (an empty new form when none).</summary>
        public static ReportForm GetReportFormFromReportType(int reportTypeID)
        {
            ReportType type = ReportType.FindStored(reportTypeID);
            if (type != null && type.ReportFormID > 0)
            {
                ReportForm form = GetReportForm(type.ReportFormID);
                if (form.ID > 0)
                {
                    return form;
                }
            }
            return NewReportForm();
        }

        /// <summary>True when occurrences were reported on the form.</summary>
        public static bool HasOccurrences(int reportFormID)
        {
            if (reportFormID <= 0)
            {
                return false;
            }
            foreach (Occurrence occurrence in Occurrence.AllOccurrences())
            {
                if (occurrence.ReportFormID == reportFormID)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        protected override void AddBusinessRules()
        {
            AddRequiredRule("FormName", "A form needs a name.");
            AddRule("Width", () => mWidth > 0, "The width must be positive.");
            AddRule("Height", () => mHeight > 0, "The height must be positive.");
        }

        #region Properties

        public override string FriendlyName
        {
            get { return mFormName; }
        }

        public string FormName
        {
            get { return mFormName; }
            set { SetField(ref mFormName, value); }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public int Width
        {
            get { return mWidth; }
            set { SetField(ref mWidth, value); }
        }

        public int Height
        {
            get { return mHeight; }
            set { SetField(ref mHeight, value); }
        }

        public bool IsActive
        {
            get { return mIsActive; }
            set { SetField(ref mIsActive, value); }
        }

        public bool Archived
        {
            get { return mArchived; }
            set { SetField(ref mArchived, value); }
        }

        /// <summary>Raised on every save that changed the fields.</summary>
        public int Version
        {
            get { return mVersion; }
        }

        /// <summary>The saved layout of the form's canvas.</summary>
        public string FormLayoutXml
        {
            get { return mFormLayoutXml; }
            set { SetField(ref mFormLayoutXml, value ?? String.Empty); }
        }

        /// <summary>The names of the form's fields, comma separated.</summary>
        public string FormElementList
        {
            get { return mFormElementList; }
            set { SetField(ref mFormElementList, value ?? String.Empty); }
        }

        /// <summary>The form's fields.</summary>
        public UIElementCollection ElementCollection
        {
            get
            {
                if (mElementCollection == null)
                {
                    mElementCollection = new UIElementCollection();
                    FillElements(UIElement.AllElements());
                }
                return mElementCollection;
            }
        }

        /// <summary>The occurrence types that use the form.</summary>
        public BindingList<ROReportType> AssignedTypes
        {
            get { return mAssignedTypes; }
        }

        /// <summary>The saved per-field layout properties.</summary>
        public List<FormFieldProperty> FormFieldPropertyList
        {
            get { return mProperties; }
        }

        #endregion

        #region Operations

        /// <summary>Reads the occurrence types that use the form.</summary>
        public void LoadAssignedTypes()
        {
            mAssignedTypes.Clear();
            if (ID <= 0)
            {
                return;
            }
            mAssignedTypesRead = true;
            foreach (ReportType type in ReportType.FetchAllFromStore())
            {
                if (type.ReportFormID == ID)
                {
                    mAssignedTypes.Add(new ROReportType(type));
                }
            }
        }

        /// <summary>Dirty also when the assigned types read by LoadAssignedTypes were changed.</summary>
        public override bool IsDirty
        {
            get { return base.IsDirty || mAssignedTypesRead && !AssignedTypesStored(); }
        }

        /// <summary>True when the assigned types are the types that use the form in the store.</summary>
        private bool AssignedTypesStored()
        {
            List<ReportType> stored = ReportType.FetchAllFromStore().FindAll(type => type.ReportFormID == ID);
            foreach (ROReportType item in mAssignedTypes)
            {
                if (stored.RemoveAll(type => type.ID == item.ID) == 0)
                {
                    return false;
                }
            }
            return stored.Count == 0;
        }

        /// <summary>The form's field names, comma separated.</summary>
        public string GetFormElementListString()
        {
            List<string> names = new List<string>();
            foreach (UIElement element in ElementCollection)
            {
                names.Add(element.ElementName);
            }
            return String.Join(",", names.ToArray());
        }

        /// <summary>Builds the form's fields from its saved field names, taking the definitions from the list.</summary>
        public void PopulateUIElementListFromDelimitedString(UIElementList elements)
        {
            mElementCollection = new UIElementCollection();
            FillElements(elements == null ? UIElement.AllElements() : new List<UIElement>(elements));
        }

        /// <summary>Takes each named field from the list; one the list lacks (made after it was read) comes from the store.</summary>
        private void FillElements(IList<UIElement> elements)
        {
            foreach (string name in mFormElementList.Split(','))
            {
                if (name.Length == 0)
                {
                    continue;
                }
                UIElement found = null;
                foreach (UIElement element in elements)
                {
                    if (String.Equals(element.ElementName, name, StringComparison.OrdinalIgnoreCase))
                    {
                        found = element;
                        break;
                    }
                }
                found = found ?? UIElementList.FindStoredElement(name);
                if (found != null)
                {
                    mElementCollection.Add(found);
                }
            }
        }

        /// <summary>Reads the saved per-field layout properties (kept in the form).</summary>
        public void PopulatePropertiesList()
        {
            mProperties = mProperties ?? new List<FormFieldProperty>();
        }

        /// <summary>Gives each field its saved layout properties on this form.</summary>
        public void MatchPropertiesToElements()
        {
            foreach (UIElement element in ElementCollection)
            {
                element.FormFieldPropertyList.Clear();
                foreach (FormFieldProperty property in mProperties)
                {
                    if (String.Equals(property.FieldName, element.ElementName, StringComparison.OrdinalIgnoreCase))
                    {
                        element.FormFieldPropertyList.Add(property);
                    }
                }
            }
        }

        /// <summary>Keeps the fields' layout properties (and field names) in the form.</summary>
        public void SavePropertiesFromElements()
        {
            List<FormFieldProperty> properties = new List<FormFieldProperty>();
            string kept = String.Empty;
            foreach (UIElement element in ElementCollection)
            {
                foreach (FormFieldProperty property in element.FormFieldPropertyList)
                {
                    property.FieldName = element.ElementName;
                    properties.Add(property);
                    kept += property.FieldName + "|" + property.PropertyName + "|" + property.Value + "\n";
                }
            }
            mProperties = properties;
            FormElementList = GetFormElementListString();
            // Only properties that differ from the ones last kept make the form dirty (an edit in the grid
            // changes the kept objects in place, so their values are compared as text).
            if (kept != mKeptProperties)
            {
                mKeptProperties = kept;
                MarkDirty();
            }
        }

        /// <summary>Makes this form a copy of another (name, size, fields, layout, properties).</summary>
        public void CopyFrom(ReportForm source)
        {
            mFormName = source.FormName;
            mDescription = source.Description;
            mWidth = source.Width;
            mHeight = source.Height;
            mFormLayoutXml = source.FormLayoutXml;
            mFormElementList = source.FormElementList;
            mProperties = new List<FormFieldProperty>();
            foreach (FormFieldProperty property in source.mProperties)
            {
                mProperties.Add(new FormFieldProperty { FieldName = property.FieldName, PropertyName = property.PropertyName, PropertyCategory = property.PropertyCategory, Value = property.Value, ReadOnly = property.ReadOnly });
            }
            mElementCollection = null;
            ValidationRules.CheckRules();
            MarkDirty();
        }

        #endregion

        #region Store

        protected override void OnSaving()
        {
            if (mElementCollection != null)
            {
                mFormElementList = GetFormElementListString();
            }
            if (!IsNew)
            {
                mVersion++;
            }
        }

        protected override void OnSaved()
        {
            // The occurrence types follow the assigned list: assigned ones use this form, removed ones none.
            foreach (ReportType type in ReportType.FetchAllFromStore())
            {
                bool assigned = false;
                foreach (ROReportType item in mAssignedTypes)
                {
                    assigned |= item.ID == type.ID;
                }
                if (assigned && type.ReportFormID != ID)
                {
                    type.ReportFormID = ID;
                    type.Save();
                }
                else if (!assigned && type.ReportFormID == ID && mAssignedTypesLoaded)
                {
                    type.ReportFormID = -1;
                    type.Save();
                }
            }
        }

        [NonSerialized]
        private bool mAssignedTypesLoaded;

        protected override void DataPortal_Insert()
        {
            mAssignedTypesLoaded = true;
            base.DataPortal_Insert();
        }

        protected override void DataPortal_Update()
        {
            mAssignedTypesLoaded = true;
            base.DataPortal_Update();
        }

        protected override void OnDeleting()
        {
            foreach (ReportType type in ReportType.FetchAllFromStore())
            {
                if (type.ReportFormID == ID)
                {
                    type.ReportFormID = -1;
                    type.Save();
                }
            }
        }

        #endregion
    }

    /// <summary>The designed forms (fetched by condition, paged for the form management view).</summary>
    [Serializable]
    public class ReportFormsList : BacchusBusinessListBase<ReportFormsList, ReportForm>, IBacchusRootListBase, ILiveList
    {
        [NonSerialized]
        private Condition mCondition;
        [NonSerialized]
        private bool mFollowing;

        private ReportFormsList()
        {
        }

        public static ReportFormsList NewReportFormsList()
        {
            return new ReportFormsList();
        }

        /// <summary>All the designed forms, by name.</summary>
        public static ReportFormsList GetReportFormsList()
        {
            return GetReportFormsList(null);
        }

        /// <summary>The designed forms that meet the condition (all when null), by name.</summary>
        public static ReportFormsList GetReportFormsList(Condition condition)
        {
            ReportFormsList list = new ReportFormsList();
            List<ReportForm> forms = ReportForm.FetchAllFromStore().FindAll(f => condition == null || condition.Evaluate(f));
            forms.Sort((a, b) => String.Compare(a.FormName, b.FormName, StringComparison.CurrentCultureIgnoreCase));
            list.Load(forms);
            return list;
        }

        /// <summary>A page of the forms that meet the condition.</summary>
        public static ReportFormsList PageReportFormsList(Condition condition, int pageIndex, int pageSize)
        {
            ReportFormsList all = GetReportFormsList(condition);
            ReportFormsList page = new ReportFormsList();
            page.mCondition = condition;
            List<ReportForm> items = new List<ReportForm>();
            for (int i = pageIndex * pageSize; i < all.Count && (pageSize <= 0 || i < (pageIndex + 1) * pageSize); i++)
            {
                items.Add(all[i]);
            }
            page.Load(items);
            return page;
        }

        /// <summary>Adds the forms of a fetched page; the list then follows the store with the page's condition.</summary>
        public void ApplyList(ReportFormsList page)
        {
            Load(new List<ReportForm>(page));
            mCondition = page.mCondition;
            if (!mFollowing)
            {
                mFollowing = true;
                LiveLists.Register(this);
            }
        }

        void ILiveList.StoreChanged(string table, int id)
        {
            if (table == "ReportForm")
            {
                LiveLists.Follow(this, id, f => f.ID, ReportForm.FetchAllFromStore().Find(f => f.ID == id), mCondition, ReplaceItemNoDelete, RemoveItemNoDelete);
            }
        }
    }
}
