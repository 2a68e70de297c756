// Stand-in for the application's business objects: a record of an object that a save also updated.
using System;

namespace OblaVo.ActiveObjects
{
    /// <summary>An object (type name and ID) that was updated together with another.</summary>
    [Serializable]
    public class UpdatedObject
    {
        public UpdatedObject(string typeName, int id)
        {
            TypeName = typeName;
            ID = id;
        }

        public string TypeName { get; private set; }

        public int ID { get; private set; }
    }
}
