// Stand-in for the application's business objects: the module's managed reference items and their lookup lists.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A read-only reference item (ID, name, parent).</summary>
    [Serializable]
    public class ROReferenceItem
    {
        public ROReferenceItem(int id, string name, string description, int parentID)
        {
            ID = id;
            Name = name ?? String.Empty;
            Description = description ?? String.Empty;
            ParentID = parentID;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public int ParentID { get; private set; }

        public string FullName
        {
            get { return Name; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A lookup list of reference items of one store table.</summary>
    [Serializable]
    public abstract class ReferenceLookupListBase<T, C> : BacchusReadOnlyListBase<T, C>
        where T : ReferenceLookupListBase<T, C>
        where C : ROReferenceItem
    {
        public C ItemByID(int id)
        {
            foreach (C item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>Fills the list with the visible stored items of the type that meet the condition.</summary>
        protected void FillFrom<S>(List<S> stored, Condition condition, Func<S, C> convert) where S : ManagedListItemBase<S>
        {
            List<S> items = stored.FindAll(s => s.IsVisible && (condition == null || condition.Evaluate(s)));
            items.Sort((a, b) => a.SortOrder != b.SortOrder ? a.SortOrder.CompareTo(b.SortOrder) : String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            Fill(items.ConvertAll(s => convert(s)));
        }
    }

    /// <summary>A type of incident stage and which tabs its stages show.</summary>
    [Serializable]
    public class OccurrenceIncidentStageType : ManagedListItemBase<OccurrenceIncidentStageType>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "OccurrenceIncidentStageType" }; }
        }

        private StageDisplayOptions mStageDisplayOptions = StageDisplayOptions.Actions | StageDisplayOptions.Findings | StageDisplayOptions.TeamMembers | StageDisplayOptions.Attachments;

        protected OccurrenceIncidentStageType()
        {
        }

        public static OccurrenceIncidentStageType NewOccurrenceIncidentStageType()
        {
            return CreateChecked();
        }

        public static OccurrenceIncidentStageType GetOccurrenceIncidentStageType(int id)
        {
            return FetchByID(id);
        }

        internal static OccurrenceIncidentStageType FindStored(int id)
        {
            return id > 0 ? ObjectStore.Get<OccurrenceIncidentStageType>("OccurrenceIncidentStageType", id) : null;
        }

        public StageDisplayOptions StageDisplayOptions
        {
            get { return mStageDisplayOptions; }
            set { SetField(ref mStageDisplayOptions, value); }
        }
    }

    /// <summary>A stage type (read only).</summary>
    [Serializable]
    public class ROOccurrenceIncidentStageType : ROReferenceItem
    {
        internal ROOccurrenceIncidentStageType(OccurrenceIncidentStageType type)
            : base(type.ID, type.Name, type.Description, -1)
        {
            StageDisplayOptions = type.StageDisplayOptions;
        }

        public StageDisplayOptions StageDisplayOptions { get; private set; }
    }

    /// <summary>The stage types.</summary>
    [Serializable]
    public class OccurrenceIncidentStageTypeLookupList : ReferenceLookupListBase<OccurrenceIncidentStageTypeLookupList, ROOccurrenceIncidentStageType>
    {
        private OccurrenceIncidentStageTypeLookupList()
        {
        }

        public static OccurrenceIncidentStageTypeLookupList GetOccurrenceIncidentStageTypeLookupList()
        {
            return GetOccurrenceIncidentStageTypeLookupList(null);
        }

        public static OccurrenceIncidentStageTypeLookupList GetOccurrenceIncidentStageTypeLookupList(Condition condition)
        {
            OccurrenceIncidentStageTypeLookupList list = new OccurrenceIncidentStageTypeLookupList();
            list.FillFrom(OccurrenceIncidentStageType.FetchAllFromStore(), condition, t => new ROOccurrenceIncidentStageType(t));
            return list;
        }
    }

    /// <summary>A category of incident costs.</summary>
    [Serializable]
    public class IncidentCostCategory : ManagedListItemBase<IncidentCostCategory>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "IncidentCostCategory" }; }
        }

        protected IncidentCostCategory()
        {
        }

        public static IncidentCostCategory NewIncidentCostCategory()
        {
            return CreateChecked();
        }
    }

    /// <summary>A cost category (read only).</summary>
    [Serializable]
    public class ROIncidentCostCategory : ROReferenceItem
    {
        internal ROIncidentCostCategory(IncidentCostCategory category)
            : base(category.ID, category.Name, category.Description, -1)
        {
        }
    }

    /// <summary>The cost categories.</summary>
    [Serializable]
    public class IncidentCostCategoryLookupList : ReferenceLookupListBase<IncidentCostCategoryLookupList, ROIncidentCostCategory>
    {
        private IncidentCostCategoryLookupList()
        {
        }

        public static IncidentCostCategoryLookupList GetIncidentCostCategoryLookupList()
        {
            IncidentCostCategoryLookupList list = new IncidentCostCategoryLookupList();
            list.FillFrom(IncidentCostCategory.FetchAllFromStore(), null, c => new ROIncidentCostCategory(c));
            return list;
        }
    }

    /// <summary>A category of fields.</summary>
    [Serializable]
    public class FieldCategory : ManagedListItemBase<FieldCategory>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "FieldCategory" }; }
        }

        protected FieldCategory()
        {
        }

        public static FieldCategory NewFieldCategory()
        {
            return CreateChecked();
        }
    }

    /// <summary>The field categories.</summary>
    [Serializable]
    public class FieldCategoryLookupList : NamedLookupList<FieldCategoryLookupList, FieldCategory>
    {
        private FieldCategoryLookupList()
        {
        }

        public static FieldCategoryLookupList GetFieldCategoryLookupList()
        {
            return new FieldCategoryLookupList().FillNames();
        }
    }

    /// <summary>A default action a risk result suggests.</summary>
    [Serializable]
    public class DefaultAction : ManagedListItemBase<DefaultAction>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "DefaultAction" }; }
        }

        protected DefaultAction()
        {
        }

        public static DefaultAction NewDefaultAction()
        {
            return CreateChecked();
        }
    }

    /// <summary>The default actions.</summary>
    [Serializable]
    public class DefaultActionsLookupList : NamedLookupList<DefaultActionsLookupList, DefaultAction>
    {
        protected DefaultActionsLookupList()
        {
        }

        public static DefaultActionsLookupList GetDefaultActionsLookupList()
        {
            return new DefaultActionsLookupList().FillNames();
        }
    }

    /// <summary>A field shown in lists (a summary or matching field).</summary>
    [Serializable]
    public class ROSummaryUIElement
    {
        internal ROSummaryUIElement(UIElement element)
        {
            ID = element.ID;
            ElementName = element.ElementName;
            FieldName = element.FieldName;
            DataType = element.DataType;
            ListID = element.ListID;
            IsConfidential = element.IsConfidential;
            DefaultLabel = element.DefaultLabel;
        }

        public int ID { get; private set; }
        public string ElementName { get; private set; }
        public string FieldName { get; private set; }
        public string DataType { get; private set; }
        public int ListID { get; private set; }
        public bool IsConfidential { get; private set; }
        public string DefaultLabel { get; private set; }

        public string Name
        {
            get { return ElementName; }
        }

        public override string ToString()
        {
            return ElementName;
        }
    }

    /// <summary>The summary fields (shown as list columns).</summary>
    [Serializable]
    public class SummaryUIElementLookupList : UIElementLookupListBase<SummaryUIElementLookupList>
    {
        private SummaryUIElementLookupList()
        {
        }

        public static SummaryUIElementLookupList GetSummaryUIElementLookupList()
        {
            return new SummaryUIElementLookupList().FillWith(e => e.IsSummaryField);
        }
    }

    /// <summary>The matching fields (compared to find related occurrences).</summary>
    [Serializable]
    public class MatchingUIElementLookupList : UIElementLookupListBase<MatchingUIElementLookupList>
    {
        private MatchingUIElementLookupList()
        {
        }

        public static MatchingUIElementLookupList GetMatchingUIElementLookupList()
        {
            return new MatchingUIElementLookupList().FillWith(e => e.IsMatchingField);
        }
    }

    /// <summary>The default actions, under the name the lookup cache asks for ("DefaultAction").</summary>
    [Serializable]
    public class DefaultActionLookupList : DefaultActionsLookupList
    {
        public static DefaultActionLookupList GetDefaultActionLookupList()
        {
            DefaultActionLookupList list = new DefaultActionLookupList();
            list.FillNames();
            return list;
        }
    }

    /// <summary>An incident priority.</summary>
    [Serializable]
    public class OccurrenceIncidentPriority : ManagedListItemBase<OccurrenceIncidentPriority>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "OccurrenceIncidentPriority" }; }
        }

        protected OccurrenceIncidentPriority()
        {
        }

        public static OccurrenceIncidentPriority NewOccurrenceIncidentPriority()
        {
            return CreateChecked();
        }
    }

    /// <summary>The incident priorities.</summary>
    [Serializable]
    public class OccurrenceIncidentPriorityLookupList : NamedLookupList<OccurrenceIncidentPriorityLookupList, OccurrenceIncidentPriority>
    {
        private OccurrenceIncidentPriorityLookupList()
        {
        }

        public static OccurrenceIncidentPriorityLookupList GetOccurrenceIncidentPriorityLookupList()
        {
            return new OccurrenceIncidentPriorityLookupList().FillNames();
        }
    }

    /// <summary>A currency incident costs are kept in.</summary>
    [Serializable]
    public class Currency : ManagedListItemBase<Currency>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "Currency" }; }
        }

        protected Currency()
        {
        }

        public static Currency NewCurrency()
        {
            return CreateChecked();
        }
    }

    /// <summary>The currencies.</summary>
    [Serializable]
    public class CurrencyLookupList : NamedLookupList<CurrencyLookupList, Currency>
    {
        private CurrencyLookupList()
        {
        }

        public static CurrencyLookupList GetCurrencyLookupList()
        {
            return new CurrencyLookupList().FillNames();
        }
    }

    /// <summary>The statuses of incidents (1 open, 2 closed).</summary>
    [Serializable]
    public class OccurrenceIncidentStatusLookupList : ReferenceLookupListBase<OccurrenceIncidentStatusLookupList, ROReferenceItem>
    {
        private OccurrenceIncidentStatusLookupList()
        {
        }

        public static OccurrenceIncidentStatusLookupList GetOccurrenceIncidentStatusLookupList()
        {
            OccurrenceIncidentStatusLookupList list = new OccurrenceIncidentStatusLookupList();
            list.Fill(new[]
            {
                new ROReferenceItem(OccurrenceIncident.StatusOpen, "Open", String.Empty, -1),
                new ROReferenceItem(OccurrenceIncident.StatusClosed, "Closed", String.Empty, -1)
            });
            return list;
        }
    }

    /// <summary>The units of the reaction time (1 days, 2 hours).</summary>
    [Serializable]
    public class DurationUnitLookupList : ReferenceLookupListBase<DurationUnitLookupList, ROReferenceItem>
    {
        private DurationUnitLookupList()
        {
        }

        public static DurationUnitLookupList GetDurationUnitLookupList()
        {
            DurationUnitLookupList list = new DurationUnitLookupList();
            list.Fill(new[] { new ROReferenceItem(1, "Days", String.Empty, -1), new ROReferenceItem(2, "Hours", String.Empty, -1) });
            return list;
        }
    }

    /// <summary>The statuses of occurrences.</summary>
    public enum OccurrenceStatus
    {
        New = 0,
        Accepted = 1,
        Rejected = 2,
        Closed = 3
    }

    /// <summary>A non-conformance finding of a stage, as a report of it needs it.</summary>
    [Serializable]
    public class OccurrenceStagedNonConformance
    {
        public OccurrenceStagedNonConformance(OccurrenceIncidentNonConformance finding)
        {
            FindingID = finding.ID;
            NonConformanceID = finding.NonConformanceID;
            Number = finding.NonConformanceNumber;
            StageID = finding.StageID;
            IncidentID = finding.IncidentID;
        }

        public int FindingID { get; private set; }
        public int NonConformanceID { get; private set; }
        public string Number { get; private set; }
        public int StageID { get; private set; }
        public int IncidentID { get; private set; }
    }
}

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>Statuses of incidents (as occurrences see them).</summary>
    public enum IncidentStatus
    {
        Open = 1,
        Closed = 2
    }

    /// <summary>Statuses of incidents.</summary>
    public enum IncidentStatuses
    {
        Open = 1,
        Closed = 2
    }

    /// <summary>Statuses of incidents; a closed incident makes its records void (read only).</summary>
    public enum eIncidentStatus
    {
        Open = 1,
        Closed = 2,
        Void = Closed
    }

    /// <summary>Which part of an incident an attachment belongs to.</summary>
    public enum ListItemLocation
    {
        Incident = 0,
        Stage = 1,
        Occurrence = 2
    }
}
