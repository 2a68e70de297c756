// Stand-in for the application's business objects: the Yes/No list filters offer.
using System;

namespace OblaVo.CSLAUtils.ReferenceListCache
{
    /// <summary>Yes/No values for filters.</summary>
    [Serializable]
    public class BooleanNameValueList : Csla.NameValueListBase<string, bool>
    {
        private BooleanNameValueList()
        {
        }

        public static BooleanNameValueList GetBooleanNameValueList()
        {
            BooleanNameValueList list = new BooleanNameValueList();
            list.RaiseListChangedEvents = false;
            list.IsReadOnly = false;
            list.Add(new NameValuePair("Yes", true));
            list.Add(new NameValuePair("No", false));
            list.IsReadOnly = true;
            list.RaiseListChangedEvents = true;
            return list;
        }
    }
}
