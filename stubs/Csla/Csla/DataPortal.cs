// Replacement of the CSLA members this module uses: the in-process DataPortal (Create, Fetch, Update, Delete).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Csla
{
    /// <summary>What a data portal call is doing, passed to the DataPortal_OnDataPortalInvoke hooks.</summary>
    [Serializable]
    public class DataPortalEventArgs : EventArgs
    {
        private readonly DataPortalOperations mOperation;
        private readonly Type mObjectType;
        private readonly object mCriteria;

        public DataPortalEventArgs(DataPortalOperations operation, Type objectType, object criteria)
        {
            mOperation = operation;
            mObjectType = objectType;
            mCriteria = criteria;
        }

        /// <summary>The operation running.</summary>
        public DataPortalOperations Operation
        {
            get { return mOperation; }
        }

        /// <summary>The business object type.</summary>
        public Type ObjectType
        {
            get { return mObjectType; }
        }

        /// <summary>The criteria given, if any.</summary>
        public object Criteria
        {
            get { return mCriteria; }
        }
    }

    /// <summary>Data portal operations.</summary>
    public enum DataPortalOperations
    {
        Create,
        Fetch,
        Update,
        Delete
    }

    /// <summary>Thrown when a data portal method fails; the original exception is the InnerException.</summary>
    [Serializable]
    public class DataPortalException : Exception
    {
        private readonly object mBusinessObject;

        public DataPortalException(string message, Exception innerException, object businessObject)
            : base(message, innerException)
        {
            mBusinessObject = businessObject;
        }

        protected DataPortalException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The business object the call worked on.</summary>
        public object BusinessObject
        {
            get { return mBusinessObject; }
        }

        /// <summary>The exception thrown by the business object's code.</summary>
        public Exception BusinessException
        {
            get
            {
                Exception result = InnerException;
                while (result is TargetInvocationException && result.InnerException != null)
                {
                    result = result.InnerException;
                }
                return result;
            }
        }
    }

    /// <summary>
    /// Runs data access in process: creates the business object (non-public constructors allowed) and
    /// calls its DataPortal_Create/Fetch/Insert/Update/DeleteSelf/Delete method whose parameter
    /// best matches the criteria, then sets its new/old state.
    /// </summary>
    public static class DataPortal
    {
        private static readonly object mNoCriteria = new object();

        #region Create

        /// <summary>Creates a new object of type T with the criteria.</summary>
        public static T Create<T>(object criteria)
        {
            return (T)Create(typeof(T), criteria);
        }

        /// <summary>Creates a new object of type T.</summary>
        public static T Create<T>()
        {
            return (T)Create(typeof(T), mNoCriteria);
        }

        /// <summary>Creates a new object of the type the criteria name.</summary>
        public static object Create(object criteria)
        {
            return Create(ObjectTypeOf(criteria), criteria);
        }

        /// <summary>Creates a new object of the type with the criteria.</summary>
        public static object Create(Type objectType, object criteria)
        {
            object obj = CreateInstance(objectType);
            Invoke(obj, "DataPortal_Create", criteria, DataPortalOperations.Create, true);
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject != null)
            {
                businessObject.DataPortalMarkNew();
            }
            return obj;
        }

        #endregion

        #region Fetch

        /// <summary>Loads an object of type T with the criteria.</summary>
        public static T Fetch<T>(object criteria)
        {
            return (T)Fetch(typeof(T), criteria);
        }

        /// <summary>Loads an object of type T.</summary>
        public static T Fetch<T>()
        {
            return (T)Fetch(typeof(T), mNoCriteria);
        }

        /// <summary>Loads an object of the type the criteria name.</summary>
        public static object Fetch(object criteria)
        {
            return Fetch(ObjectTypeOf(criteria), criteria);
        }

        /// <summary>Loads an object of the type with the criteria.</summary>
        public static object Fetch(Type objectType, object criteria)
        {
            object obj = CreateInstance(objectType);
            Invoke(obj, "DataPortal_Fetch", criteria, DataPortalOperations.Fetch, false);
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject != null)
            {
                businessObject.DataPortalMarkOld();
            }
            return obj;
        }

        #endregion

        #region Update and delete

        /// <summary>Saves the object: a business object is inserted, updated or deleted by its state; a collection runs its DataPortal_Update.</summary>
        public static T Update<T>(T obj)
        {
            return (T)Update((object)obj);
        }

        /// <summary>Saves the object: a business object is inserted, updated or deleted by its state; a collection runs its DataPortal_Update.</summary>
        public static object Update(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject != null)
            {
                if (businessObject.IsDeleted)
                {
                    if (!businessObject.IsNew)
                    {
                        Invoke(obj, "DataPortal_DeleteSelf", mNoCriteria, DataPortalOperations.Delete, false);
                    }
                    businessObject.DataPortalMarkNew();
                }
                else
                {
                    Invoke(obj, businessObject.IsNew ? "DataPortal_Insert" : "DataPortal_Update", mNoCriteria, DataPortalOperations.Update, false);
                    businessObject.DataPortalMarkOld();
                }
                return obj;
            }
            Invoke(obj, "DataPortal_Update", mNoCriteria, DataPortalOperations.Update, false);
            return obj;
        }

        /// <summary>Deletes the object the criteria name from the store.</summary>
        public static void Delete(object criteria)
        {
            Delete(ObjectTypeOf(criteria), criteria);
        }

        /// <summary>Deletes the object of type T the criteria name from the store.</summary>
        public static void Delete<T>(object criteria)
        {
            Delete(typeof(T), criteria);
        }

        /// <summary>Deletes the object of the type the criteria name from the store.</summary>
        public static void Delete(Type objectType, object criteria)
        {
            object obj = CreateInstance(objectType);
            Invoke(obj, "DataPortal_Delete", criteria, DataPortalOperations.Delete, false);
        }

        #endregion

        #region Child objects

        /// <summary>Creates a child object of type T through its Child_Create method (if any) with the parameters; it is new.</summary>
        public static T CreateChild<T>(params object[] parameters)
        {
            object obj = CreateInstance(typeof(T));
            MethodInfo method = FindMethod(typeof(T), "Child_Create", parameters);
            if (method != null)
            {
                CallMethod(obj, method, parameters, "Child_Create");
            }
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject != null)
            {
                businessObject.DataPortalMarkAsChild();
                businessObject.DataPortalMarkNew();
            }
            return (T)obj;
        }

        /// <summary>Loads a child object of type T through its Child_Fetch method with the parameters; it is old and clean.</summary>
        public static T FetchChild<T>(params object[] parameters)
        {
            object obj = CreateInstance(typeof(T));
            MethodInfo method = FindMethod(typeof(T), "Child_Fetch", parameters);
            if (method == null)
            {
                throw new NotSupportedException(typeof(T).Name + " has no Child_Fetch method for the parameters given.");
            }
            CallMethod(obj, method, parameters, "Child_Fetch");
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject != null)
            {
                businessObject.DataPortalMarkAsChild();
                businessObject.DataPortalMarkOld();
            }
            return (T)obj;
        }

        /// <summary>
        /// Saves a child with the parameters (usually its parent): a deleted child through Child_DeleteSelf,
        /// a new one through Child_Insert, a changed one through Child_Update, then marks it; a child list
        /// through its Child_Update, or else child by child.
        /// </summary>
        public static void UpdateChild(object child, params object[] parameters)
        {
            if (child == null)
            {
                return;
            }
            if (parameters == null)
            {
                parameters = new object[0];
            }
            Core.BusinessBase businessObject = child as Core.BusinessBase;
            if (businessObject != null)
            {
                if (businessObject.IsDeleted)
                {
                    if (!businessObject.IsNew)
                    {
                        CallChild(child, "Child_DeleteSelf", parameters);
                    }
                    businessObject.DataPortalMarkNew();
                }
                else if (businessObject.IsNew)
                {
                    CallChild(child, "Child_Insert", parameters);
                    businessObject.DataPortalMarkOld();
                }
                else if (businessObject.IsSelfDirty)
                {
                    CallChild(child, "Child_Update", parameters);
                    businessObject.DataPortalMarkOld();
                }
                else
                {
                    MethodInfo update = FindMethod(child.GetType(), "Child_Update", parameters);
                    if (update != null)
                    {
                        CallMethod(child, update, parameters, "Child_Update");
                    }
                }
                return;
            }
            MethodInfo method = FindMethod(child.GetType(), "Child_Update", parameters);
            if (method != null)
            {
                CallMethod(child, method, parameters, "Child_Update");
                return;
            }
            MethodInfo children = child.GetType().GetMethod("UpdateChildren", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (children == null)
            {
                throw new NotSupportedException(child.GetType().Name + " has no Child_Update method for the parameters given.");
            }
            CallMethod(child, children, new object[] { parameters }, "UpdateChildren");
        }

        private static void CallChild(object child, string methodName, object[] parameters)
        {
            MethodInfo method = FindMethod(child.GetType(), methodName, parameters);
            if (method == null)
            {
                throw new NotSupportedException(child.GetType().Name + " has no " + methodName + " method for the parameters given.");
            }
            CallMethod(child, method, parameters, methodName);
        }

        private static void CallMethod(object obj, MethodInfo method, object[] parameters, string methodName)
        {
            try
            {
                method.Invoke(obj, parameters);
            }
            catch (TargetInvocationException ex)
            {
                Exception inner = ex.InnerException ?? ex;
                throw new DataPortalException(methodName + " failed (" + inner.Message + ")", inner, obj);
            }
        }

        /// <summary>The method whose parameters accept all the arguments, closest types first.</summary>
        private static MethodInfo FindMethod(Type objectType, string methodName, object[] arguments)
        {
            MethodInfo best = null;
            int bestDistance = int.MaxValue;
            List<MethodInfo> seen = new List<MethodInfo>();
            for (Type type = objectType; type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != methodName || seen.Contains(method.GetBaseDefinition()))
                    {
                        continue;
                    }
                    seen.Add(method.GetBaseDefinition());
                    ParameterInfo[] parameters = method.GetParameters();
                    if (parameters.Length != arguments.Length)
                    {
                        continue;
                    }
                    int distance = 0;
                    bool fits = true;
                    for (int i = 0; i < parameters.Length && fits; i++)
                    {
                        Type parameterType = parameters[i].ParameterType;
                        if (arguments[i] == null)
                        {
                            fits = !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
                        }
                        else if (parameterType.IsInstanceOfType(arguments[i]))
                        {
                            distance += Distance(arguments[i].GetType(), parameterType);
                        }
                        else
                        {
                            fits = false;
                        }
                    }
                    if (fits && distance < bestDistance)
                    {
                        best = method;
                        bestDistance = distance;
                    }
                }
            }
            return best;
        }

        #endregion

        #region Reflection

        /// <summary>The business object type named by criteria: CriteriaBase.ObjectType, else the type the criteria class is nested in.</summary>
        private static Type ObjectTypeOf(object criteria)
        {
            CriteriaBase typed = criteria as CriteriaBase;
            if (typed != null && typed.ObjectType != null)
            {
                return typed.ObjectType;
            }
            if (criteria != null && criteria.GetType().DeclaringType != null)
            {
                return criteria.GetType().DeclaringType;
            }
            throw new ArgumentException("The criteria do not name a business object type; use the generic DataPortal methods.", "criteria");
        }

        private static object CreateInstance(Type objectType)
        {
            try
            {
                return Activator.CreateInstance(objectType, true);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Calls the named method, with the criteria when given, between the invoke hooks.</summary>
        private static void Invoke(object obj, string methodName, object criteria, DataPortalOperations operation, bool optional)
        {
            bool hasCriteria = !ReferenceEquals(criteria, mNoCriteria);
            MethodInfo method = FindMethod(obj.GetType(), methodName, hasCriteria ? criteria : null, hasCriteria);
            if (method == null)
            {
                if (optional)
                {
                    return;
                }
                throw new NotSupportedException(obj.GetType().Name + " has no " + methodName + " method for " +
                    (hasCriteria && criteria != null ? criteria.GetType().Name : "no criteria") + ".");
            }
            DataPortalEventArgs e = new DataPortalEventArgs(operation, obj.GetType(), hasCriteria ? criteria : null);
            CallHook(obj, "DataPortal_OnDataPortalInvoke", e, null);
            try
            {
                object[] args = method.GetParameters().Length == 0 ? new object[0] : new object[] { hasCriteria ? criteria : null };
                method.Invoke(obj, args);
            }
            catch (TargetInvocationException ex)
            {
                Exception inner = ex.InnerException ?? ex;
                CallHook(obj, "DataPortal_OnDataPortalException", e, inner);
                throw new DataPortalException(methodName + " failed (" + inner.Message + ")", inner, obj);
            }
            CallHook(obj, "DataPortal_OnDataPortalInvokeComplete", e, null);
        }

        private static void CallHook(object obj, string name, DataPortalEventArgs e, Exception ex)
        {
            int count = ex == null ? 1 : 2;
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == name && method.GetParameters().Length == count)
                    {
                        method.Invoke(obj, ex == null ? new object[] { e } : new object[] { e, ex });
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The method named methodName (public or not, declared anywhere in the hierarchy) best matching
        /// the criteria: with criteria, the one-parameter method whose parameter type is closest to the
        /// criteria type; without, the parameterless method, else a one-parameter method given null.
        /// </summary>
        private static MethodInfo FindMethod(Type objectType, string methodName, object criteria, bool hasCriteria)
        {
            List<MethodInfo> candidates = new List<MethodInfo>();
            List<MethodInfo> seen = new List<MethodInfo>();
            for (Type type = objectType; type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != methodName)
                    {
                        continue;
                    }
                    MethodInfo definition = method.GetBaseDefinition();
                    if (seen.Contains(definition))
                    {
                        continue;
                    }
                    seen.Add(definition);
                    candidates.Add(method);
                }
            }
            MethodInfo best = null;
            int bestDistance = int.MaxValue;
            foreach (MethodInfo method in candidates)
            {
                ParameterInfo[] parameters = method.GetParameters();
                int distance;
                if (!hasCriteria)
                {
                    if (parameters.Length == 0)
                    {
                        distance = 0;
                    }
                    else if (parameters.Length == 1 && !parameters[0].ParameterType.IsValueType)
                    {
                        distance = 1000;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    if (parameters.Length != 1)
                    {
                        continue;
                    }
                    Type parameterType = parameters[0].ParameterType;
                    if (criteria == null)
                    {
                        if (parameterType.IsValueType)
                        {
                            continue;
                        }
                        distance = parameterType == typeof(object) ? 1000 : 0;
                    }
                    else if (parameterType.IsInstanceOfType(criteria))
                    {
                        distance = Distance(criteria.GetType(), parameterType);
                    }
                    else
                    {
                        continue;
                    }
                }
                if (distance < bestDistance)
                {
                    best = method;
                    bestDistance = distance;
                }
            }
            return best;
        }

        private static int Distance(Type actual, Type parameterType)
        {
            if (parameterType == typeof(object))
            {
                return 1000;
            }
            if (parameterType.IsInterface)
            {
                return 500;
            }
            int distance = 0;
            for (Type type = actual; type != null; type = type.BaseType)
            {
                if (type == parameterType)
                {
                    return distance;
                }
                distance++;
            }
            return 900;
        }

        #endregion
    }
}
