// Stand-in for the application's business objects: standard events (used to close occurrences) with classifications and risk assessments.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents
{
    /// <summary>A standard event: what an incident that closes an occurrence is classified and assessed with.</summary>
    [Serializable]
    public class StandardEventTemplate : BacchusBusinessBase<StandardEventTemplate>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "StandardEventTemplatesLookupList" }; }
        }

        private string mName = String.Empty;
        private string mDescription = String.Empty;
        private int mOwnerPersonID = -1;
        private int mDepartmentID = -1;
        private int mPriorityID = -1;
        private StandardEventTemplateClassificationsCollection mClassifications = new StandardEventTemplateClassificationsCollection();
        private StandardEventTemplateRiskAssessmentsCollection mRiskAssessments = new StandardEventTemplateRiskAssessmentsCollection();

        protected StandardEventTemplate()
        {
            AdoptChild(mClassifications);
            AdoptChild(mRiskAssessments);
        }

        public static StandardEventTemplate NewStandardEventTemplate()
        {
            return CreateChecked();
        }

        public static StandardEventTemplate GetStandardEventTemplate(int id)
        {
            return FetchByID(id);
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Title", "A standard event needs a title.");
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        public string Name
        {
            get { return mName; }
            set { Title = value; }
        }

        /// <summary>The standard event's title (its name).</summary>
        public string Title
        {
            get { return mName; }
            set { SetField(ref mName, value); }
        }

        /// <summary>The owner an incident closed with the standard event gets (-1: none).</summary>
        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        /// <summary>The department of the incident (-1: none).</summary>
        public int DepartmentID
        {
            get { return mDepartmentID; }
            set { SetField(ref mDepartmentID, value); }
        }

        /// <summary>The priority of the incident (-1: none).</summary>
        public int PriorityID
        {
            get { return mPriorityID; }
            set { SetField(ref mPriorityID, value); }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public StandardEventTemplateClassificationsCollection Classifications
        {
            get { return mClassifications; }
        }

        public StandardEventTemplateRiskAssessmentsCollection RiskAssessments
        {
            get { return mRiskAssessments; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mClassifications.IsDirty || mRiskAssessments.IsDirty; }
        }

        public override bool IsValid
        {
            get { return base.IsValid && mClassifications.IsValid && mRiskAssessments.IsValid; }
        }
    }

    /// <summary>A classification item a standard event applies.</summary>
    [Serializable]
    public class StandardEventTemplateClassification : AppliedClassificationBase<StandardEventTemplateClassification>
    {
    }

    /// <summary>The classifications of a standard event.</summary>
    [Serializable]
    public class StandardEventTemplateClassificationsCollection : ChildListBase<StandardEventTemplateClassificationsCollection, StandardEventTemplateClassification>
    {
        public StandardEventTemplateClassification AddNewStandardEventTemplateClassification(ClassificationItem item)
        {
            StandardEventTemplateClassification classification = new StandardEventTemplateClassification();
            classification.Init(item);
            Add(classification);
            return classification;
        }

        public int IndexOfID(int id)
        {
            return IndexOf(FindByID(id));
        }
    }

    /// <summary>A risk assessment a standard event adds.</summary>
    [Serializable]
    public class StandardEventTemplateRiskAssessment : RiskAssessmentBase<StandardEventTemplateRiskAssessment>
    {
        public StandardEventTemplateRiskAssessment()
        {
        }
    }

    /// <summary>The risk assessments of a standard event.</summary>
    [Serializable]
    public class StandardEventTemplateRiskAssessmentsCollection : ChildListBase<StandardEventTemplateRiskAssessmentsCollection, StandardEventTemplateRiskAssessment>
    {
        public StandardEventTemplateRiskAssessment AddNewStandardEventTemplateRiskAssessment()
        {
            StandardEventTemplateRiskAssessment assessment = new StandardEventTemplateRiskAssessment();
            Add(assessment);
            assessment.CheckAllRules();
            return assessment;
        }

        public int IndexOfID(int id)
        {
            return IndexOf(FindByID(id));
        }
    }

    /// <summary>The standard events (the list form's rows).</summary>
    [Serializable]
    public class StandardEventTemplatesList : BacchusBusinessListBase<StandardEventTemplatesList, StandardEventTemplate>, IBacchusRootListBase
    {
        [field: NonSerialized]
        public event EventHandler DataLoaded;

        private StandardEventTemplatesList()
        {
        }

        public static StandardEventTemplatesList NewStandardEventTemplatesList()
        {
            return new StandardEventTemplatesList();
        }

        public static StandardEventTemplatesList GetStandardEventTemplatesList(Condition condition)
        {
            StandardEventTemplatesList list = new StandardEventTemplatesList();
            List<StandardEventTemplate> templates = StandardEventTemplate.FetchAllFromStore().FindAll(t => condition == null || condition.Evaluate(t));
            templates.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            list.Load(templates);
            return list;
        }

        /// <summary>Adds the rows of a fetched page (not those already there) and raises DataLoaded.</summary>
        public void ApplyList(StandardEventTemplatesList fetched)
        {
            Load(new List<StandardEventTemplate>(fetched).FindAll(item => FindByID(item.ID) == null));
            EventHandler handler = DataLoaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>A standard event (read only).</summary>
    [Serializable]
    public class ROStandardEventTemplate
    {
        internal ROStandardEventTemplate(StandardEventTemplate template)
        {
            ID = template.ID;
            Name = template.Name;
            Description = template.Description;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The standard events by name.</summary>
    [Serializable]
    public class StandardEventTemplatesLookupList : BacchusReadOnlyListBase<StandardEventTemplatesLookupList, ROStandardEventTemplate>
    {
        private StandardEventTemplatesLookupList()
        {
        }

        public static StandardEventTemplatesLookupList GetStandardEventTemplatesLookupList()
        {
            List<StandardEventTemplate> templates = StandardEventTemplate.FetchAllFromStore();
            templates.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            StandardEventTemplatesLookupList list = new StandardEventTemplatesLookupList();
            list.Fill(templates.ConvertAll(t => new ROStandardEventTemplate(t)));
            return list;
        }

        public ROStandardEventTemplate ItemByID(int id)
        {
            foreach (ROStandardEventTemplate item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
