// Stand-in for the host application's filter controls: the searchable fields offered by the advanced search.
using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Filters.Conditions;
using OblaVo.Metadata;

namespace OblaVo.Filters.Controls
{
    /// <summary>
    /// A searchable field (FieldName, e.g. "Occurrence.Title", with its DataType) or a group of
    /// fields (a caption only); Parent places it in the tree of fields.
    /// </summary>
    public class FieldDef
    {
        public FieldDef(string caption)
            : this(null, caption, false)
        {
        }

        public FieldDef(string caption, bool isCollection)
            : this(null, caption, isCollection)
        {
        }

        public FieldDef(FieldDef parent, string caption)
            : this(parent, caption, false)
        {
        }

        public FieldDef(FieldDef parent, string caption, bool isCollection)
        {
            Parent = parent;
            Caption = caption;
            Name = caption;
            FieldName = string.Empty;
            IsCollection = isCollection;
            IsGroup = true;
        }

        public FieldDef(FieldDef parent, string fieldName, DataType dataType)
            : this(parent, fieldName, null, null, dataType)
        {
        }

        public FieldDef(FieldDef parent, string fieldName, string title, DataType dataType)
            : this(parent, fieldName, title, null, dataType)
        {
        }

        public FieldDef(FieldDef parent, string fieldName, string title, string columnName, DataType dataType)
        {
            Parent = parent;
            FieldName = fieldName ?? string.Empty;
            Name = FieldName;
            Caption = string.IsNullOrEmpty(title) ? DefaultCaption(FieldName) : title;
            ColumnName = columnName;
            DataType = dataType;
        }

        public FieldDef Parent { get; private set; }

        /// <summary>The field path the conditions name (empty for a group).</summary>
        public string FieldName { get; private set; }

        /// <summary>The field path, or the caption of a group.</summary>
        public string Name { get; private set; }

        /// <summary>The text shown for the field.</summary>
        public string Caption { get; set; }

        /// <summary>The column of a referenced list the field searches (for list columns).</summary>
        public string ColumnName { get; private set; }

        public DataType DataType { get; private set; }

        /// <summary>True for a group of fields.</summary>
        public bool IsGroup { get; private set; }

        /// <summary>True for a group of fields of child records (attachments, notes...).</summary>
        public bool IsCollection { get; private set; }

        /// <summary>The caption with the captions of its groups ("Details / Title").</summary>
        public string FullCaption
        {
            get { return Parent != null ? Parent.FullCaption + " / " + Caption : Caption; }
        }

        public override string ToString()
        {
            return FullCaption;
        }

        private static string DefaultCaption(string fieldName)
        {
            int dot = fieldName.LastIndexOf('.');
            string last = dot >= 0 ? fieldName.Substring(dot + 1) : fieldName;
            if (last.EndsWith("ID") && last.Length > 2)
            {
                last = last.Substring(0, last.Length - 2);
            }
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = 0; i < last.Length; i++)
            {
                if (i > 0 && char.IsUpper(last[i]) && !char.IsUpper(last[i - 1]))
                {
                    text.Append(' ');
                }
                text.Append(last[i]);
            }
            return text.ToString();
        }
    }

    /// <summary>The fields offered by an advanced search; gives the lookup list of a field's values.</summary>
    public class FieldDefCollection : IEnumerable
    {
        private readonly List<FieldDef> mFields = new List<FieldDef>();

        public int Count
        {
            get { return mFields.Count; }
        }

        public FieldDef this[int index]
        {
            get { return mFields[index]; }
        }

        /// <summary>The field or group with the name (field path or caption), or null.</summary>
        public FieldDef this[string name]
        {
            get
            {
                foreach (FieldDef field in mFields)
                {
                    if (field.Name == name || (field.IsGroup && field.Caption == name))
                    {
                        return field;
                    }
                }
                return null;
            }
        }

        public void Add(params FieldDef[] fields)
        {
            if (fields == null)
            {
                return;
            }
            foreach (FieldDef field in fields)
            {
                if (field != null)
                {
                    mFields.Add(field);
                }
            }
        }

        public void Clear()
        {
            mFields.Clear();
        }

        public bool Contains(FieldDef field)
        {
            return mFields.Contains(field);
        }

        /// <summary>The searchable fields (not the groups).</summary>
        public List<FieldDef> GetFields()
        {
            return mFields.FindAll(f => !f.IsGroup);
        }

        /// <summary>The children of a group (null: the top-level items).</summary>
        public List<FieldDef> GetChildren(FieldDef parent)
        {
            return mFields.FindAll(f => f.Parent == parent);
        }

        /// <summary>Gives the list of values a field's filter offers (null: the user types the value).</summary>
        public virtual void InitLookupList(SimpleFilter sender, string fieldName, ref IList list)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return mFields.GetEnumerator();
        }
    }

    /// <summary>An operator offered for a field (with the data type it applies to); Break separates groups of operators.</summary>
    public class Verb
    {
        public Verb(DataType dataType, Operator code)
            : this(dataType, code, Describe(code))
        {
        }

        public Verb(DataType dataType, Operator code, string caption)
        {
            DataType = dataType;
            Code = code;
            Caption = caption;
        }

        public DataType DataType { get; private set; }

        public Operator Code { get; private set; }

        public string Caption { get; private set; }

        public override string ToString()
        {
            return Caption;
        }

        internal static string Describe(Operator code)
        {
            switch (code)
            {
                case Operator.Equal: return "is";
                case Operator.NotEqual: return "is not";
                case Operator.Contains: return "contains";
                case Operator.DoesNotContain: return "does not contain";
                case Operator.Like: return "is like";
                case Operator.NotLike: return "is not like";
                case Operator.IsNull: return "is empty";
                case Operator.IsNotNull: return "is not empty";
                case Operator.IsTrue: return "is true";
                case Operator.IsFalse: return "is false";
                case Operator.GreaterThan: return "is after / greater than";
                case Operator.GreaterThanOrEqual: return "is on or after / at least";
                case Operator.LessThan: return "is before / less than";
                case Operator.LessThanOrEqual: return "is on or before / at most";
                case Operator.Between: return "is between";
                case Operator.InHierarchy: return "is in";
                case Operator.ReferenceListContains: return "includes";
                case Operator.Break: return "-";
                default: return code.ToString();
            }
        }
    }

    /// <summary>The operators offered for a field.</summary>
    public class VerbCollection : List<Verb>
    {
        public void Add(DataType dataType, Operator code)
        {
            Add(new Verb(dataType, code));
        }
    }
}
