// Stand-in for the application's filter conditions: conditions on "Type.Property.Path" fields, evaluated against objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace OblaVo.Filters.Conditions
{
    /// <summary>The comparison a simple condition makes.</summary>
    public enum Operator
    {
        Equal = 0,
        EqualTo = Equal,
        Equals = Equal,
        Is = Equal,
        NotEqual = 1,
        NotEquals = NotEqual,
        Contains = 2,
        DoesNotContain = 3,
        Like = 4,
        NotLike = 5,
        IsNull = 6,
        IsNotNull = 7,
        Exists = IsNotNull,
        IsTrue = 8,
        IsFalse = 9,
        GreaterThan = 10,
        GreaterThanOrEqual = 11,
        LessThan = 12,
        LessThanOrEqual = 13,
        Between = 14,
        InHierarchy = 15,
        HasSubordinatesIncluding = 16,
        NotSelected = 17,
        ReferenceListContains = 18,
        Break = 19
    }

    /// <summary>Negation applied to a condition.</summary>
    public enum Quantifier
    {
        None = 0,
        Not = 1
    }

    /// <summary>How the members of a compound condition combine.</summary>
    public enum Junction
    {
        And = 0,
        Or = 1
    }

    /// <summary>Runs a search with the condition built in the advanced search window.</summary>
    public delegate void AdvancedSearchHandler(Condition condition);

    /// <summary>Resolves a field's value from a name that a condition's field path names.</summary>
    public delegate bool FieldValueResolver(object target, string member, out object value);

    /// <summary>A condition on objects.</summary>
    [Serializable]
    public abstract class Condition
    {
        /// <summary>Extra resolvers for members that are not plain properties (dynamic fields, ID navigation).</summary>
        public static readonly List<FieldValueResolver> Resolvers = new List<FieldValueResolver>();

        public virtual string Description { get; set; }

        public object Tag { get; set; }

        /// <summary>What turns the condition's values into display text (set by the host).</summary>
        public object LookupValues { get; set; }

        public Quantifier NotQuantifier { get; set; }

        /// <summary>True when the object satisfies the condition.</summary>
        public bool Evaluate(object target)
        {
            bool result = EvaluateCore(target);
            return NotQuantifier == Quantifier.Not ? !result : result;
        }

        protected abstract bool EvaluateCore(object target);

        /// <summary>Finds the object an ID names: (field name such as "OwnerPersonID", ID) to object, or null.</summary>
        public static Func<string, int, object> EntityResolver;

        /// <summary>Values of a field path on an object ("Type.A.B"; the leading type name is optional).</summary>
        public static List<object> GetValues(object target, string fieldName)
        {
            List<KeyValuePair<string, object>> current = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>(null, target) };
            if (target != null && !String.IsNullOrEmpty(fieldName))
            {
                string[] parts = fieldName.Split('.');
                int start = 0;
                if (parts.Length > 1 && !HasMember(target, parts[0]))
                {
                    start = 1;
                }
                for (int i = start; i < parts.Length; i++)
                {
                    List<KeyValuePair<string, object>> next = new List<KeyValuePair<string, object>>();
                    foreach (KeyValuePair<string, object> item in current)
                    {
                        List<object> values = new List<object>();
                        AddMember(Navigate(item), parts[i], values);
                        foreach (object value in values)
                        {
                            next.Add(new KeyValuePair<string, object>(parts[i], value));
                        }
                    }
                    current = next;
                }
            }
            return current.ConvertAll(pair => pair.Value);
        }

        static object Navigate(KeyValuePair<string, object> item)
        {
            if (item.Key != null && item.Value is int && item.Key.EndsWith("ID", StringComparison.Ordinal) && EntityResolver != null)
            {
                return EntityResolver(item.Key, (int)item.Value);
            }
            return item.Value;
        }

        static bool HasMember(object target, string member)
        {
            object ignored;
            return TryGetMember(target, member, out ignored);
        }

        static void AddMember(object item, string member, List<object> into)
        {
            if (item == null)
            {
                return;
            }
            object value;
            if (TryGetMember(item, member, out value))
            {
                AddValue(value, into);
                return;
            }
            if (item is IEnumerable && !(item is string))
            {
                foreach (object child in (IEnumerable)item)
                {
                    AddMember(child, member, into);
                }
            }
        }

        static void AddValue(object value, List<object> into)
        {
            if (value is IEnumerable && !(value is string))
            {
                bool any = false;
                foreach (object child in (IEnumerable)value)
                {
                    into.Add(child);
                    any = true;
                }
                if (!any)
                {
                    into.Add(null);
                }
                return;
            }
            into.Add(value);
        }

        static bool TryGetMember(object target, string member, out object value)
        {
            value = null;
            if (target == null)
            {
                return false;
            }
            PropertyInfo property = target.GetType().GetProperty(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                value = property.GetValue(target, null);
                return true;
            }
            foreach (FieldValueResolver resolver in Resolvers)
            {
                if (resolver(target, member, out value))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>A comparison of one field with values.</summary>
    [Serializable]
    public class SimpleCondition : Condition
    {
        public SimpleCondition()
        {
            Values = new object[0];
        }

        public SimpleCondition(string fieldName, Operator code)
            : this(fieldName, code, new object[0])
        {
        }

        public SimpleCondition(string fieldName, Operator code, params object[] values)
        {
            FieldName = fieldName;
            Code = code;
            Values = values ?? new object[] { null };
        }

        public SimpleCondition(string fieldName, char code, object value)
            : this(fieldName, code.ToString(), value)
        {
        }

        public SimpleCondition(string fieldName, string code, object value)
            : this(fieldName, ParseOperator(code), new object[] { value })
        {
        }

        public string FieldName { get; set; }

        public Operator Code { get; set; }

        public object[] Values { get; set; }

        /// <summary>The first value, or null.</summary>
        public object Value
        {
            get { return Values != null && Values.Length > 0 ? Values[0] : null; }
            set { Values = new object[] { value }; }
        }

        /// <summary>Operator for a symbol such as "=", "&lt;&gt;", "&gt;=".</summary>
        public static Operator ParseOperator(string code)
        {
            switch (code)
            {
                case "=": case "==": return Operator.Equal;
                case "<>": case "!=": return Operator.NotEqual;
                case ">": return Operator.GreaterThan;
                case ">=": return Operator.GreaterThanOrEqual;
                case "<": return Operator.LessThan;
                case "<=": return Operator.LessThanOrEqual;
                default: return (Operator)Enum.Parse(typeof(Operator), code, true);
            }
        }

        protected override bool EvaluateCore(object target)
        {
            List<object> values = GetValues(target, FieldName);
            if (Code == Operator.Break)
            {
                return true;
            }
            if (Code == Operator.IsNull)
            {
                return values.TrueForAll(IsEmpty);
            }
            if (Code == Operator.NotSelected)
            {
                return values.TrueForAll(v => IsEmpty(v) || (v is int && (int)v <= 0));
            }
            if (Code == Operator.IsNotNull)
            {
                return !values.TrueForAll(IsEmpty);
            }
            if (Code == Operator.NotEqual || Code == Operator.DoesNotContain || Code == Operator.NotLike)
            {
                Operator positive = Code == Operator.NotEqual ? Operator.Equal : Code == Operator.DoesNotContain ? Operator.Contains : Operator.Like;
                return !values.Exists(v => Matches(v, positive));
            }
            return values.Exists(v => Matches(v, Code));
        }

        static bool IsEmpty(object value)
        {
            // A negative ID (-1) is how the objects say "none".
            return value == null || value is DBNull || (value is string && ((string)value).Length == 0) || (value is int && (int)value < 0);
        }

        bool Matches(object value, Operator code)
        {
            object first = Value;
            switch (code)
            {
                case Operator.Equal:
                case Operator.InHierarchy:
                case Operator.HasSubordinatesIncluding:
                    foreach (object candidate in Values)
                    {
                        if (AreEqual(value, candidate))
                        {
                            return true;
                        }
                    }
                    return false;
                case Operator.Contains:
                case Operator.ReferenceListContains:
                    if (value == null || first == null)
                    {
                        return false;
                    }
                    return Convert.ToString(value, CultureInfo.InvariantCulture).IndexOf(Convert.ToString(first, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) >= 0;
                case Operator.Like:
                    if (value == null || first == null)
                    {
                        return false;
                    }
                    string pattern = "^" + Regex.Escape(first.ToString()).Replace("%", ".*").Replace("\\*", ".*").Replace("_", ".") + "$";
                    return Regex.IsMatch(value.ToString(), pattern, RegexOptions.IgnoreCase);
                case Operator.IsTrue:
                    return value is bool && (bool)value;
                case Operator.IsFalse:
                    return value is bool && !(bool)value;
                case Operator.GreaterThan:
                    return Compare(value, first) > 0;
                case Operator.GreaterThanOrEqual:
                    return Compare(value, first) >= 0;
                case Operator.LessThan:
                    return Compare(value, first) < 0 && value != null;
                case Operator.LessThanOrEqual:
                    return Compare(value, first) <= 0 && value != null;
                case Operator.Between:
                    return Values.Length > 1 && value != null && Compare(value, Values[0]) >= 0 && Compare(value, Values[1]) <= 0;
                default:
                    return false;
            }
        }

        /// <summary>Equality across numeric, enum, date and string representations.</summary>
        public static bool AreEqual(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null && b == null;
            }
            if (a.Equals(b))
            {
                return true;
            }
            if (a is string || b is string)
            {
                return String.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            }
            return Compare(a, b) == 0;
        }

        /// <summary>Orders two values (nulls first).</summary>
        public static int Compare(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            if (a is DateTime || b is DateTime)
            {
                DateTime da, db;
                if (TryDate(a, out da) && TryDate(b, out db))
                {
                    return da.CompareTo(db);
                }
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
            }
            return String.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        static bool TryDate(object value, out DateTime date)
        {
            if (value is DateTime)
            {
                date = (DateTime)value;
                return true;
            }
            return DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out date);
        }

        static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is decimal || value is double
                || value is float || value is Enum || value is bool;
        }

        public override string ToString()
        {
            return FieldName + " " + Code + " " + String.Join(",", Array.ConvertAll(Values ?? new object[0], v => Convert.ToString(v)));
        }
    }

    /// <summary>A group of conditions joined by And or Or.</summary>
    [Serializable]
    public class CompoundCondition : Condition
    {
        readonly List<Condition> mConditions = new List<Condition>();

        public CompoundCondition()
        {
        }

        public CompoundCondition(Junction junction, params Condition[] conditions)
        {
            Junction = junction;
            foreach (Condition condition in conditions)
            {
                Add(condition);
            }
        }

        public Junction Junction { get; set; }

        public List<Condition> Conditions
        {
            get { return mConditions; }
        }

        public void Add(Condition condition)
        {
            if (condition != null)
            {
                mConditions.Add(condition);
            }
        }

        public void Add(string fieldName, Operator code, params object[] values)
        {
            Add(new SimpleCondition(fieldName, code, values));
        }

        public void Add(string fieldName, Operator code)
        {
            Add(new SimpleCondition(fieldName, code));
        }

        /// <summary>Inserts a condition at the index; a filter with no value (null) adds nothing, as with Add.</summary>
        public void Insert(int index, Condition condition)
        {
            if (condition != null)
            {
                mConditions.Insert(Math.Min(index, mConditions.Count), condition);
            }
        }

        /// <summary>The description set, else its parts' descriptions ("Title: text; Title: text"); null when a part has none.</summary>
        public override string Description
        {
            get
            {
                List<string> parts = mConditions.ConvertAll(c => c.Description);
                return !String.IsNullOrEmpty(base.Description) || parts.Count == 0 || parts.Exists(String.IsNullOrEmpty)
                    ? base.Description : String.Join(Junction == Junction.Or ? " or " : "; ", parts.ToArray());
            }
            set { base.Description = value; }
        }

        protected override bool EvaluateCore(object target)
        {
            if (Junction == Junction.Or)
            {
                return mConditions.Count == 0 || mConditions.Exists(c => c.Evaluate(target));
            }
            return mConditions.TrueForAll(c => c.Evaluate(target));
        }

        public override string ToString()
        {
            return "(" + String.Join(Junction == Junction.Or ? " OR " : " AND ", mConditions.ConvertAll(c => c.ToString()).ToArray()) + ")";
        }
    }

    /// <summary>Conditions that must all hold; can be filled with collection initialisers.</summary>
    [Serializable]
    public class Conjunction : CompoundCondition, IEnumerable
    {
        public Conjunction()
        {
            Junction = Junction.And;
        }

        public Conjunction(Condition condition)
            : this()
        {
            Add(condition);
        }

        public Conjunction(Condition first, Condition second)
            : this()
        {
            Add(first);
            Add(second);
        }

        public Conjunction(Condition[] conditions)
            : this()
        {
            foreach (Condition condition in conditions)
            {
                Add(condition);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Conditions.GetEnumerator();
        }
    }
}
