// Replacement of the CSLA members this module uses: the in-process DataPortal (Create, Fetch, Update, Delete).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Csla
{
    /// <summary>Thrown when a data portal method fails; the original exception is the InnerException.</summary>
    [Serializable]
    public class DataPortalException : Exception
    {
        [NonSerialized]
        private readonly object mBusinessObject;

        public DataPortalException(string message, Exception innerException, object businessObject)
            : base(message, innerException)
        {
            mBusinessObject = businessObject;
        }

        /// <summary>The business object the failed call worked on.</summary>
        public object BusinessObject
        {
            get { return mBusinessObject; }
        }

        protected DataPortalException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Runs data access in process: creates the business object (non-public constructors allowed) and
    /// calls its DataPortal_Create/Fetch/Insert/Update/DeleteSelf/Delete method whose parameter best
    /// matches the criteria, then sets its new/old state.
    /// </summary>
    public static class DataPortal
    {
        private static readonly object mNoCriteria = new object();

        /// <summary>Creates a new object of type T (DataPortal_Create, then marked new).</summary>
        public static T Create<T>()
        {
            return (T)Create(typeof(T), mNoCriteria);
        }

        private static object Create(Type objectType, object criteria)
        {
            object obj = CreateInstance(objectType);
            Invoke(obj, "DataPortal_Create", criteria, true);
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject != null)
            {
                businessObject.DataPortalMarkNew();
            }
            return obj;
        }

        /// <summary>Loads an object of type T with the criteria (DataPortal_Fetch, then marked old and clean).</summary>
        public static T Fetch<T>(object criteria)
        {
            return (T)Fetch(typeof(T), criteria);
        }

        private static object Fetch(Type objectType, object criteria)
        {
            object obj = CreateInstance(objectType);
            Invoke(obj, "DataPortal_Fetch", criteria, false);
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject != null)
            {
                businessObject.DataPortalMarkOld();
            }
            return obj;
        }

        /// <summary>
        /// Saves the object and returns it: a business object marked deleted runs DataPortal_DeleteSelf (when
        /// stored) and becomes new; a new one runs DataPortal_Insert, an old one DataPortal_Update, and is then
        /// old and clean; a collection runs its DataPortal_Update.
        /// </summary>
        public static object Update(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            Core.BusinessBase businessObject = obj as Core.BusinessBase;
            if (businessObject == null)
            {
                Invoke(obj, "DataPortal_Update", mNoCriteria, false);
                return obj;
            }
            if (businessObject.IsDeleted)
            {
                if (!businessObject.IsNew)
                {
                    Invoke(obj, "DataPortal_DeleteSelf", mNoCriteria, false);
                }
                businessObject.DataPortalMarkNew();
            }
            else
            {
                Invoke(obj, businessObject.IsNew ? "DataPortal_Insert" : "DataPortal_Update", mNoCriteria, false);
                businessObject.DataPortalMarkOld();
            }
            return obj;
        }

        /// <summary>Deletes from the store the object the criteria name (the criteria are a CriteriaBase or a class nested in the business object's class).</summary>
        public static void Delete(object criteria)
        {
            Type objectType = null;
            CriteriaBase typed = criteria as CriteriaBase;
            if (typed != null)
            {
                objectType = typed.ObjectType;
            }
            else if (criteria != null)
            {
                objectType = criteria.GetType().DeclaringType;
            }
            if (objectType == null)
            {
                throw new ArgumentException("The criteria do not name a business object type.", "criteria");
            }
            Invoke(CreateInstance(objectType), "DataPortal_Delete", criteria, false);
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

        /// <summary>Calls the named method with the criteria when given; an optional method may be missing.</summary>
        private static void Invoke(object obj, string methodName, object criteria, bool optional)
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
            try
            {
                method.Invoke(obj, method.GetParameters().Length == 0 ? new object[0] : new object[] { hasCriteria ? criteria : null });
            }
            catch (TargetInvocationException ex)
            {
                Exception inner = ex.InnerException ?? ex;
                if (inner is DataPortalException)
                {
                    ExceptionDispatchInfo.Capture(inner).Throw();
                }
                throw new DataPortalException(methodName + " failed (" + inner.Message + ")", inner, obj);
            }
        }

        /// <summary>
        /// The method named methodName (public or not, declared anywhere in the hierarchy) best matching
        /// the criteria: with criteria, the one-parameter method whose parameter type is closest to the
        /// criteria type; without, the parameterless method, else a one-parameter method given null.
        /// </summary>
        private static MethodInfo FindMethod(Type objectType, string methodName, object criteria, bool hasCriteria)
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
                    int distance = Distance(method.GetParameters(), criteria, hasCriteria);
                    if (distance < bestDistance)
                    {
                        best = method;
                        bestDistance = distance;
                    }
                }
            }
            return best;
        }

        /// <summary>How well the parameters take the criteria (0 best); int.MaxValue when they cannot.</summary>
        private static int Distance(ParameterInfo[] parameters, object criteria, bool hasCriteria)
        {
            if (parameters.Length == 0)
            {
                return hasCriteria ? int.MaxValue : 0;
            }
            if (parameters.Length != 1)
            {
                return int.MaxValue;
            }
            Type parameterType = parameters[0].ParameterType;
            if (criteria == null)
            {
                if (parameterType.IsValueType)
                {
                    return int.MaxValue;
                }
                return parameterType == typeof(object) || !hasCriteria ? 1000 : 0;
            }
            if (!parameterType.IsInstanceOfType(criteria))
            {
                return int.MaxValue;
            }
            if (parameterType == typeof(object))
            {
                return 1000;
            }
            if (parameterType.IsInterface)
            {
                return 500;
            }
            int distance = 0;
            for (Type type = criteria.GetType(); type != null; type = type.BaseType)
            {
                if (type == parameterType)
                {
                    return distance;
                }
                distance++;
            }
            return 900;
        }
    }
}
