// Stand-in for the application's business objects: the base of the classification items an incident, template or standard event applies.
using System;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.Classification
{
    /// <summary>A classification item applied by an object (a child): a copy of the item's name, code, path and list type.</summary>
    [Serializable]
    public abstract class AppliedClassificationBase<T> : BacchusBusinessBase<T>
        where T : AppliedClassificationBase<T>
    {
        private int mClassificationItemID = -1;
        private string mName = String.Empty;
        private string mCode = String.Empty;
        private string mCalculatedPath = String.Empty;
        private int mListTypeID = -1;

        protected AppliedClassificationBase()
        {
            MarkAsChild();
        }

        internal void Init(ClassificationItem item)
        {
            Init(item.ID, item.Name, item.Code, item.CalculatedPath, item.ListTypeID);
        }

        internal void Init(int itemID, string name, string code, string path, int listTypeID)
        {
            mClassificationItemID = itemID;
            mName = name;
            mCode = code;
            mCalculatedPath = path;
            mListTypeID = listTypeID;
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        public int ClassificationItemID
        {
            get { return mClassificationItemID; }
        }

        public string Name
        {
            get { return mName; }
        }

        public string Code
        {
            get { return mCode; }
        }

        public string CalculatedPath
        {
            get { return mCalculatedPath; }
        }

        public int ListTypeID
        {
            get { return mListTypeID; }
        }

        /// <summary>The name of the classification list the item belongs to (shown in the grids' List column).</summary>
        public string ListName
        {
            get
            {
                ClassificationListType list = ClassificationListType.FindStored(mListTypeID);
                return list != null ? list.Name : String.Empty;
            }
        }

        /// <summary>The item's path in its list, as the template and standard event grids show it.</summary>
        public string Path
        {
            get { return mCalculatedPath; }
        }

        /// <summary>The item's path in its list, as the incident grid shows it.</summary>
        public string ClassificationPath
        {
            get { return mCalculatedPath; }
        }
    }
}
