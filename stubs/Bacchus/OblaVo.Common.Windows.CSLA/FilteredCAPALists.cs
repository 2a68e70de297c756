// Stand-in for the host application's framework: the corrective/preventive action wizards and templates offered by the incidents module.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace OblaVo.Common.Windows.CSLA
{
    /// <summary>
    /// A read-only view over a shared list that keeps the items the incidents module may use:
    /// archived items are left out, and items that name a module are kept only when it is the
    /// occurrences/incidents module. ApplyFilter rebuilds the view from the source.
    /// </summary>
    public abstract class ModuleFilteredList : BindingList<object>
    {
        private readonly IList mSource;

        protected ModuleFilteredList(IList source)
        {
            mSource = source;
            AllowNew = false;
            AllowRemove = false;
            AllowEdit = false;
        }

        /// <summary>The shared list filtered.</summary>
        public IList Source
        {
            get { return mSource; }
        }

        /// <summary>Refills the view with the source items that pass the filter.</summary>
        public void ApplyFilter()
        {
            RaiseListChangedEvents = false;
            Clear();
            if (mSource != null)
            {
                foreach (object item in mSource)
                {
                    if (item != null && Accept(item))
                    {
                        Add(item);
                    }
                }
            }
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        /// <summary>Whether the item is offered.</summary>
        protected virtual bool Accept(object item)
        {
            object archived = Read(item, "IsArchived") ?? Read(item, "Archived");
            if (archived is bool && (bool)archived)
            {
                return false;
            }
            object module = Read(item, "ModuleKey") ?? Read(item, "Module");
            if (module == null)
            {
                return true;
            }
            string name = module.ToString();
            return name.IndexOf("Occurrence", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Incident", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        protected static object Read(object item, string propertyName)
        {
            PropertyInfo property = item.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
            return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(item, null) : null;
        }
    }

    /// <summary>The corrective-action wizards the incidents module offers.</summary>
    public class OccurrenceFilteredCAPAWizardsList : ModuleFilteredList
    {
        public OccurrenceFilteredCAPAWizardsList(IList wizards)
            : base(wizards)
        {
        }
    }

    /// <summary>The corrective-action (incident) templates the incidents module offers.</summary>
    public class OccurrenceFilteredCAPATemplatesList : ModuleFilteredList
    {
        public OccurrenceFilteredCAPATemplatesList(IList templates)
            : base(templates)
        {
        }
    }
}
