// Replacement of the CSLA members this module uses: deep copy of business objects (ObjectCloner).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Csla.Core
{
    /// <summary>
    /// Deep copy of an object graph by reflection, with the rules of a serialization round trip:
    /// [NonSerialized] fields are left at their default, event subscribers outside the graph are dropped,
    /// [OnDeserialized] methods run on the copies. Components and controls are shared, not copied.
    /// </summary>
    public static class ObjectCloner
    {
        private static readonly Dictionary<Type, FieldInfo[]> mFieldCache = new Dictionary<Type, FieldInfo[]>();
        private static readonly Dictionary<Type, MethodInfo[]> mDeserializedCache = new Dictionary<Type, MethodInfo[]>();
        [ThreadStatic]
        private static int mKeepDepth;

        /// <summary>Returns a deep copy of the object.</summary>
        public static object Clone(object obj)
        {
            // CSLA's ObjectCloner clones through a serialization round trip, but this stub copies
            // fields by reflection. A type not marked [Serializable] is copied here, where that
            // round trip would throw. An ISerializable type is copied field by field, without its
            // GetObjectData or serialization constructor being called.
            Dictionary<object, object> visited = new Dictionary<object, object>(ReferenceComparer.Instance);
            List<object> copies = new List<object>();
            object result = Copy(obj, visited, copies);
            foreach (object copy in copies)
            {
                RunOnDeserialized(copy);
            }
            return result;
        }

        private static bool IsShared(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) ||
                type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(DateTimeOffset) ||
                typeof(MemberInfo).IsAssignableFrom(type) || typeof(MarshalByRefObject).IsAssignableFrom(type) ||
                type == typeof(IntPtr) || type == typeof(UIntPtr) || type == typeof(Pointer) ||
                typeof(System.Threading.WaitHandle).IsAssignableFrom(type) || typeof(System.Globalization.CultureInfo).IsAssignableFrom(type) ||
                typeof(StringComparer).IsAssignableFrom(type) || typeof(Assembly).IsAssignableFrom(type) ||
                typeof(WeakReference).IsAssignableFrom(type) || typeof(System.Runtime.ConstrainedExecution.CriticalFinalizerObject).IsAssignableFrom(type);
        }

        private static object Copy(object obj, Dictionary<object, object> visited, List<object> copies)
        {
            if (obj == null)
            {
                return null;
            }
            Type type = obj.GetType();
            // Types that IsShared accepts keep the original instance in the copy. A serialization
            // round trip would instead serialize them, and would throw for a type it cannot
            // serialize, such as a Component.
            if (IsShared(type))
            {
                return obj;
            }
            if (!type.IsValueType)
            {
                object done;
                if (visited.TryGetValue(obj, out done))
                {
                    return done;
                }
            }
            if (obj is Delegate)
            {
                return CopyDelegate((Delegate)obj, visited, copies, mKeepDepth > 0);
            }
            if (type.IsArray)
            {
                Array source = (Array)obj;
                Array target = (Array)source.Clone();
                visited[obj] = target;
                Type elementType = type.GetElementType();
                if (!IsShared(elementType))
                {
                    int[] indices = new int[source.Rank];
                    CopyArray(source, target, 0, indices, visited, copies);
                }
                return target;
            }
            object clone = FormatterServices.GetUninitializedObject(type);
            if (!type.IsValueType)
            {
                visited[obj] = clone;
                copies.Add(clone);
            }
            foreach (FieldInfo field in GetFields(type))
            {
                if (field.IsNotSerialized)
                {
                    continue;
                }
                object value = field.GetValue(obj);
                if (value is Delegate && field.IsDefined(typeof(KeepDelegateTargetsAttribute), false))
                {
                    field.SetValue(clone, CopyDelegate((Delegate)value, visited, copies, true));
                    continue;
                }
                field.SetValue(clone, Copy(value, visited, copies));
            }
            RehashIfNeeded(clone);
            return clone;
        }

        /// <summary>A copied hash table or hash set keeps the hashes of the original keys: it is filled again from its copied entries.</summary>
        private static void RehashIfNeeded(object clone)
        {
            Type type = clone.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(HashSet<>))
            {
                List<object> items = new List<object>();
                foreach (object item in (System.Collections.IEnumerable)clone)
                {
                    items.Add(item);
                }
                type.GetMethod("Clear").Invoke(clone, null);
                MethodInfo add = type.GetMethod("Add");
                foreach (object item in items)
                {
                    add.Invoke(clone, new object[] { item });
                }
                return;
            }
            // Only Hashtable, Dictionary<,> itself and HashSet<> are refilled here. A class
            // derived from Dictionary<,>, or any other hash-based collection, keeps the buckets of
            // the original keys. A serialization round trip would rebuild those buckets through
            // the collection's own deserialization code.
            bool hashed = clone is System.Collections.Hashtable ||
                (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>));
            if (!hashed)
            {
                return;
            }
            System.Collections.IDictionary dictionary = (System.Collections.IDictionary)clone;
            List<System.Collections.DictionaryEntry> entries = new List<System.Collections.DictionaryEntry>();
            foreach (System.Collections.DictionaryEntry entry in dictionary)
            {
                entries.Add(entry);
            }
            dictionary.Clear();
            foreach (System.Collections.DictionaryEntry entry in entries)
            {
                dictionary[entry.Key] = entry.Value;
            }
        }

        private static void CopyArray(Array source, Array target, int dimension, int[] indices, Dictionary<object, object> visited, List<object> copies)
        {
            int lower = source.GetLowerBound(dimension);
            int upper = source.GetUpperBound(dimension);
            for (int i = lower; i <= upper; i++)
            {
                indices[dimension] = i;
                if (dimension == source.Rank - 1)
                {
                    target.SetValue(Copy(source.GetValue(indices), visited, copies), indices);
                }
                else
                {
                    CopyArray(source, target, dimension + 1, indices, visited, copies);
                }
            }
        }

        /// <summary>
        /// Keeps static handlers, points handlers of business objects in the graph to their copies,
        /// and drops handlers of anything else (forms, controllers).
        /// </summary>
        private static object CopyDelegate(Delegate source, Dictionary<object, object> visited, List<object> copies, bool keepOthers)
        {
            // A serialization round trip serializes the target of every handler and throws when a
            // target is not serializable. This stub instead drops, without an error, each handler
            // whose target is outside the graph and is neither a business object nor
            // ValidationRules, unless keepOthers is set.
            Delegate result = null;
            foreach (Delegate part in source.GetInvocationList())
            {
                Delegate kept = null;
                object target = part.Target;
                if (target == null)
                {
                    kept = part;
                }
                else if (visited.ContainsKey(target) || target is IBusinessObject || target is Validation.ValidationRules)
                {
                    object targetCopy = Copy(target, visited, copies);
                    kept = Delegate.CreateDelegate(part.GetType(), targetCopy, part.Method, false);
                }
                else if (keepOthers)
                {
                    bool closure = target.GetType().IsDefined(typeof(CompilerGeneratedAttribute), false) || target.GetType().Name.IndexOf('<') >= 0;
                    if (closure)
                    {
                        mKeepDepth++;
                        try
                        {
                            kept = Delegate.CreateDelegate(part.GetType(), Copy(target, visited, copies), part.Method, false);
                        }
                        finally
                        {
                            mKeepDepth--;
                        }
                    }
                    else
                    {
                        kept = part;
                    }
                }
                if (kept != null)
                {
                    result = Delegate.Combine(result, kept);
                }
            }
            return result;
        }

        /// <summary>Every instance field of the type and its base types.</summary>
        internal static FieldInfo[] GetFields(Type type)
        {
            lock (mFieldCache)
            {
                FieldInfo[] fields;
                if (!mFieldCache.TryGetValue(type, out fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type current = type; current != null && current != typeof(object); current = current.BaseType)
                    {
                        list.AddRange(current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                    }
                    fields = list.ToArray();
                    mFieldCache[type] = fields;
                }
                return fields;
            }
        }

        /// <summary>
        /// A copied BindingList no longer hears its items' PropertyChanged (the handler is not copied):
        /// it is hooked again, unless the runtime's BindingList does that itself after deserialization.
        /// </summary>
        private static MethodInfo FindBindingListHook(Type type)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                if (!current.IsGenericType || current.GetGenericTypeDefinition() != typeof(System.ComponentModel.BindingList<>))
                {
                    continue;
                }
                foreach (MethodInfo method in current.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.IsDefined(typeof(OnDeserializedAttribute), false))
                    {
                        return null;
                    }
                }
                MethodInfo hook = current.GetMethod("HookPropertyChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                return hook != null && hook.GetParameters().Length == 1 ? hook : null;
            }
            return null;
        }

        /// <summary>The BindingList hook (or null) and the [OnDeserialized] methods of a type, base types first; found once per type.</summary>
        private static MethodInfo[] GetDeserializedMethods(Type type)
        {
            lock (mDeserializedCache)
            {
                MethodInfo[] methods;
                if (!mDeserializedCache.TryGetValue(type, out methods))
                {
                    List<MethodInfo> list = new List<MethodInfo> { FindBindingListHook(type) };
                    List<Type> chain = new List<Type>();
                    for (Type current = type; current != null && current != typeof(object); current = current.BaseType)
                    {
                        chain.Insert(0, current);
                    }
                    foreach (Type current in chain)
                    {
                        foreach (MethodInfo method in current.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (method.IsDefined(typeof(OnDeserializedAttribute), false) && method.GetParameters().Length == 1)
                            {
                                list.Add(method);
                            }
                        }
                    }
                    methods = list.ToArray();
                    mDeserializedCache[type] = methods;
                }
                return methods;
            }
        }

        private static void RunOnDeserialized(object copy)
        {
            // Only [OnDeserialized] methods and the BindingList hook run on the copies. A
            // serialization round trip would also call [OnSerializing], [OnSerialized] and
            // [OnDeserializing] methods, and IDeserializationCallback.OnDeserialization.
            MethodInfo[] methods = GetDeserializedMethods(copy.GetType());
            if (methods[0] != null)
            {
                foreach (object item in (System.Collections.IList)copy)
                {
                    methods[0].Invoke(copy, new object[] { item });
                }
            }
            StreamingContext context = new StreamingContext(StreamingContextStates.Clone);
            for (int i = 1; i < methods.Length; i++)
            {
                methods[i].Invoke(copy, new object[] { context });
            }
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }

    /// <summary>A delegate field whose handlers outside the copied graph are kept by a copy (rule methods).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class KeepDelegateTargetsAttribute : Attribute
    {
    }
}
