// Stand-in for the application's business objects: shared bases of the module's lookup lists.
using System;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A lookup list of the names of the visible stored items of one managed type.</summary>
    [Serializable]
    public abstract class NamedLookupList<T, S> : ReferenceLookupListBase<T, ROReferenceItem>
        where T : NamedLookupList<T, S>
        where S : ManagedListItemBase<S>
    {
        /// <summary>Fills the list with the visible stored items, by sort order and name.</summary>
        protected T FillNames()
        {
            FillFrom(ManagedListItemBase<S>.FetchAllFromStore(), null, s => new ROReferenceItem(s.ID, s.Name, s.Description, -1));
            return (T)this;
        }

        /// <summary>The name of the stored item with the ID, or an empty string.</summary>
        public static string NameOf(int id)
        {
            S item = id > 0 ? ObjectStore.Get<S>(typeof(S).Name, id) : null;
            return item == null ? String.Empty : item.Name;
        }
    }

    /// <summary>A lookup list of the fields (not archived) of one kind.</summary>
    [Serializable]
    public abstract class UIElementLookupListBase<T> : BacchusReadOnlyListBase<T, ROSummaryUIElement>
        where T : UIElementLookupListBase<T>
    {
        /// <summary>Fills the list with the fields that are not archived and pass the test.</summary>
        protected T FillWith(Predicate<UIElement> kind)
        {
            Fill(UIElement.AllElements().FindAll(e => kind(e) && !e.Archived).ConvertAll(e => new ROSummaryUIElement(e)));
            return (T)this;
        }

        public ROSummaryUIElement ItemByElementName(string elementName)
        {
            foreach (ROSummaryUIElement element in this)
            {
                if (String.Equals(element.ElementName, elementName, StringComparison.OrdinalIgnoreCase))
                {
                    return element;
                }
            }
            return null;
        }
    }
}
