// Stand-in for the application's business objects: creates business objects of other modules by type name.
using System;
using System.Collections.Generic;

namespace OblaVo.CSLAUtils.TypeFactory
{
    /// <summary>Creates business objects by type name with the creators modules register.</summary>
    public class ObjectTypeFactory
    {
        private static readonly ObjectTypeFactory mInstance = new ObjectTypeFactory();
        private readonly Dictionary<string, Func<object[], object>> mCreators = new Dictionary<string, Func<object[], object>>();

        public static ObjectTypeFactory Instance
        {
            get { return mInstance; }
        }

        /// <summary>Registers how objects of the type name are created.</summary>
        public void Register(string typeName, Func<object[], object> creator)
        {
            lock (mCreators)
            {
                mCreators[typeName] = creator;
            }
        }

        /// <summary>True when a module registered the type name.</summary>
        public bool IsRegistered(string typeName)
        {
            lock (mCreators)
            {
                return mCreators.ContainsKey(typeName);
            }
        }

        /// <summary>A new object of the type name built from the arguments; null when no installed module makes that type.</summary>
        public object CreateObject(string typeName, object[] args)
        {
            Func<object[], object> creator;
            lock (mCreators)
            {
                if (!mCreators.TryGetValue(typeName, out creator))
                {
                    return null;
                }
            }
            return creator(args ?? new object[0]);
        }
    }
}
