// Stand-in for the application's business objects: incident templates (stages, actions, team, classifications, risk assessments, types, ownership).
using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.Assignment;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.Ownership;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.Templates
{
    /// <summary>A template an incident is built from.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplate : BacchusBusinessBase<OccurrenceIncidentTemplate>, IAssignmentTarget
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "OccurrenceIncidentTemplateLookupList" }; }
        }

        private string mTitle = String.Empty;
        private string mDescription = String.Empty;
        private int mOwnerPersonID = -1;
        private int? mTargetDateDuration;
        private bool mIsDefault;
        private int mStatusID = 1;
        private OccurrenceIncidentTemplateStagesCollection mStages = new OccurrenceIncidentTemplateStagesCollection();
        private OccurrenceIncidentTemplateStageWorkflowsCollection mStageWorkflows = new OccurrenceIncidentTemplateStageWorkflowsCollection();
        private OccurrenceIncidentTemplateClassificationsCollection mClassifications = new OccurrenceIncidentTemplateClassificationsCollection();
        private OccurrenceIncidentTemplateRiskAssessmentsCollection mRiskAssessments = new OccurrenceIncidentTemplateRiskAssessmentsCollection();
        private OccurrenceIncidentTemplateAssignedTypesCollection mAssignedTypes = new OccurrenceIncidentTemplateAssignedTypesCollection();
        private OccurrenceIncidentTemplateOwnershipCollection mOwnership = new OccurrenceIncidentTemplateOwnershipCollection();

        protected OccurrenceIncidentTemplate()
        {
            AdoptChild(mStages);
            AdoptChild(mStageWorkflows);
            AdoptChild(mClassifications);
            AdoptChild(mRiskAssessments);
            AdoptChild(mAssignedTypes);
            AdoptChild(mOwnership);
        }

        #region Factory methods

        public static OccurrenceIncidentTemplate NewOccurrenceIncidentTemplate()
        {
            return CreateChecked();
        }

        /// <summary>A new template based on an existing one (a copy with no identity and no assigned types).</summary>
        public static OccurrenceIncidentTemplate NewOccurrenceIncidentTemplate(OccurrenceIncidentTemplate existing)
        {
            OccurrenceIncidentTemplate template = NewOccurrenceIncidentTemplate();
            if (existing == null)
            {
                return template;
            }
            template.mTitle = existing.Title;
            template.mDescription = existing.Description;
            template.mOwnerPersonID = existing.OwnerPersonID;
            template.mTargetDateDuration = existing.TargetDateDuration;
            foreach (OccurrenceIncidentTemplateStage source in existing.StagesInWorkflowOrder())
            {
                OccurrenceIncidentTemplateStage stage = template.mStages.AddNewOccurrenceIncidentTemplateStage();
                stage.CopyValues(source);
            }
            foreach (OccurrenceIncidentTemplateClassification source in existing.Classifications)
            {
                template.mClassifications.AddCopy(source);
            }
            foreach (OccurrenceIncidentTemplateRiskAssessment source in existing.RiskAssessments)
            {
                template.mRiskAssessments.AddNewOccurrenceIncidentTemplateRiskAssessment().CopyFrom(source);
            }
            template.ValidationRules.CheckRules();
            return template;
        }

        public static OccurrenceIncidentTemplate GetOccurrenceIncidentTemplate(int id)
        {
            return FetchByID(id);
        }

        /// <summary>The template for new incidents of the type: the type's template, one assigned to it, else the default.</summary>
        internal static OccurrenceIncidentTemplate TemplateForReportType(int reportTypeID)
        {
            List<OccurrenceIncidentTemplate> templates = FetchAllFromStore();
            ReportType type = ReportType.FindStored(reportTypeID);
            if (type != null && type.IncidentTemplateID > 0)
            {
                OccurrenceIncidentTemplate own = templates.Find(t => t.ID == type.IncidentTemplateID);
                if (own != null)
                {
                    return own;
                }
            }
            OccurrenceIncidentTemplate assigned = templates.Find(t => t.IsAssigned(reportTypeID));
            return assigned ?? templates.Find(t => t.IsDefault);
        }

        #endregion

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Title", "A template needs a title.");
            AddRule("TargetDateDuration", () => !mTargetDateDuration.HasValue || mTargetDateDuration.Value >= 0, "The target duration can not be negative.");
        }

        #region Properties

        public override string FriendlyName
        {
            get { return mTitle; }
        }

        public string Title
        {
            get { return mTitle; }
            set { SetField(ref mTitle, value); }
        }

        public string Name
        {
            get { return mTitle; }
            set { Title = value; }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        public string OwnerPersonName
        {
            get { return SeedData.FullName(mOwnerPersonID); }
        }

        /// <summary>Days from the incident's creation to its target date (null = no target date).</summary>
        public int? TargetDateDuration
        {
            get { return mTargetDateDuration; }
            set { SetField(ref mTargetDateDuration, value); }
        }

        /// <summary>The template used for types without one of their own (one template at most).</summary>
        public bool IsDefault
        {
            get { return mIsDefault; }
            set { SetField(ref mIsDefault, value); }
        }

        public int StatusID
        {
            get { return mStatusID; }
            set { SetField(ref mStatusID, value); }
        }

        public OccurrenceIncidentTemplateStagesCollection Stages
        {
            get { return mStages; }
        }

        public OccurrenceIncidentTemplateStageWorkflowsCollection StageWorkflows
        {
            get { return mStageWorkflows; }
        }

        public OccurrenceIncidentTemplateClassificationsCollection Classifications
        {
            get { return mClassifications; }
        }

        public OccurrenceIncidentTemplateRiskAssessmentsCollection RiskAssessments
        {
            get { return mRiskAssessments; }
        }

        public OccurrenceIncidentTemplateAssignedTypesCollection AssignedTypes
        {
            get { return mAssignedTypes; }
        }

        public int AssignedTypesCount
        {
            get { return mAssignedTypes.Count; }
        }

        /// <summary>Owners per location (routing).</summary>
        public OccurrenceIncidentTemplateOwnershipCollection Ownership
        {
            get { return mOwnership; }
        }

        public override bool IsDirty
        {
            get
            {
                return base.IsDirty || mStages.IsDirty || mStageWorkflows.IsDirty || mClassifications.IsDirty || mRiskAssessments.IsDirty
                    || mAssignedTypes.IsDirty || mOwnership.IsDirty;
            }
        }

        public override bool IsValid
        {
            get { return base.IsValid && mStages.IsValid && mClassifications.IsValid && mRiskAssessments.IsValid; }
        }

        #endregion

        #region Operations

        public void LoadAssignedTypes()
        {
        }

        /// <summary>The stages in workflow order.</summary>
        internal List<OccurrenceIncidentTemplateStage> StagesInWorkflowOrder()
        {
            List<OccurrenceIncidentTemplateStage> ordered = new List<OccurrenceIncidentTemplateStage>();
            foreach (OccurrenceIncidentTemplateStageWorkflow item in mStageWorkflows.InOrder())
            {
                if (item.Stage != null && mStages.Contains(item.Stage))
                {
                    ordered.Add(item.Stage);
                }
            }
            foreach (OccurrenceIncidentTemplateStage stage in mStages)
            {
                if (!ordered.Contains(stage))
                {
                    ordered.Add(stage);
                }
            }
            return ordered;
        }

        IList IAssignmentTarget.AssignedItems
        {
            get { return mAssignedTypes; }
        }

        public bool IsAssigned(int reportTypeID)
        {
            return mAssignedTypes.ItemByReportTypeID(reportTypeID) != null;
        }

        /// <summary>Assigns an occurrence type (ROReportType, ReportType or its ID).</summary>
        public void AssignItem(object referenceItem)
        {
            ROReportType ro = referenceItem as ROReportType;
            ReportType type = referenceItem as ReportType;
            int id = ro != null ? ro.ID : type != null ? type.ID : referenceItem is int ? (int)referenceItem : -1;
            string name = ro != null ? ro.Name : type != null ? type.Name : null;
            if (id > 0 && !IsAssigned(id))
            {
                if (name == null)
                {
                    ReportType stored = ReportType.FindStored(id);
                    name = stored == null ? String.Empty : stored.Name;
                }
                mAssignedTypes.AddNewAssignedType(id, name);
            }
        }

        public void UnassignItem(int reportTypeID)
        {
            OccurrenceIncidentTemplateAssignedType item = mAssignedTypes.ItemByReportTypeID(reportTypeID);
            if (item != null)
            {
                mAssignedTypes.Remove(item);
            }
        }

        #endregion

        #region Store

        protected override void OnSaved()
        {
            if (mIsDefault)
            {
                // Only one default template.
                foreach (OccurrenceIncidentTemplate other in FetchAllFromStore())
                {
                    if (other.ID != ID && other.IsDefault)
                    {
                        other.IsDefault = false;
                        other.Save();
                    }
                }
            }
            // An occurrence type is assigned to one template at most.
            foreach (OccurrenceIncidentTemplateAssignedType assigned in mAssignedTypes)
            {
                foreach (OccurrenceIncidentTemplate other in FetchAllFromStore())
                {
                    if (other.ID != ID && other.IsAssigned(assigned.ReportTypeID))
                    {
                        other.UnassignItem(assigned.ReportTypeID);
                        other.Save();
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>A stage of a template.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStage : BacchusBusinessBase<OccurrenceIncidentTemplateStage>
    {
        private int mStageTypeID = -1;
        private string mDescription = String.Empty;
        private int mOwnerPersonID = -1;
        private int? mTargetDateDuration;
        private OccurrenceIncidentTemplateActionsCollection mActions = new OccurrenceIncidentTemplateActionsCollection();
        private OccurrenceIncidentTemplateTeamMembersCollection mTeamMembers = new OccurrenceIncidentTemplateTeamMembersCollection();

        public OccurrenceIncidentTemplateStage()
        {
            MarkAsChild();
            AdoptChild(mActions);
            AdoptChild(mTeamMembers);
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("StageTypeID", "A stage needs a stage type.");
        }

        public override string FriendlyName
        {
            get { return StageTypeName; }
        }

        public int StageTypeID
        {
            get { return mStageTypeID; }
            set { SetField(ref mStageTypeID, value); }
        }

        public string StageTypeName
        {
            get
            {
                OccurrenceIncidentStageType type = OccurrenceIncidentStageType.FindStored(mStageTypeID);
                return type == null ? String.Empty : type.Name;
            }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        public string OwnerPersonName
        {
            get { return SeedData.FullName(mOwnerPersonID); }
        }

        public int? TargetDateDuration
        {
            get { return mTargetDateDuration; }
            set { SetField(ref mTargetDateDuration, value); }
        }

        public OccurrenceIncidentTemplateActionsCollection Actions
        {
            get { return mActions; }
        }

        public OccurrenceIncidentTemplateTeamMembersCollection TeamMembers
        {
            get { return mTeamMembers; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mActions.IsDirty || mTeamMembers.IsDirty; }
        }

        public override bool IsValid
        {
            get { return base.IsValid && mActions.IsValid && mTeamMembers.IsValid; }
        }

        public OccurrenceIncidentTemplate GetParentTemplate()
        {
            return FindOwner<OccurrenceIncidentTemplate>();
        }

        internal void CopyValues(OccurrenceIncidentTemplateStage source)
        {
            mStageTypeID = source.StageTypeID;
            mDescription = source.Description;
            mOwnerPersonID = source.OwnerPersonID;
            mTargetDateDuration = source.TargetDateDuration;
            foreach (OccurrenceIncidentTemplateAction action in source.Actions)
            {
                OccurrenceIncidentTemplateAction copy = mActions.AddNewOccurrenceIncidentTemplateAction();
                copy.Description = action.Description;
                copy.OwnerPersonID = action.OwnerPersonID;
                copy.TargetDateDuration = action.TargetDateDuration;
            }
            foreach (OccurrenceIncidentTemplateTeamMember member in source.TeamMembers)
            {
                mTeamMembers.AddNewOccurrenceIncidentTemplateTeamMember(member.PersonID).Note = member.Note;
            }
            ValidationRules.CheckRules();
        }
    }

    /// <summary>The stages of a template; keeps the template's workflow in step.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStagesCollection : ChildListBase<OccurrenceIncidentTemplateStagesCollection, OccurrenceIncidentTemplateStage>
    {
        private OccurrenceIncidentTemplate Template
        {
            get { return Parent as OccurrenceIncidentTemplate; }
        }

        public OccurrenceIncidentTemplateStage AddNewOccurrenceIncidentTemplateStage()
        {
            OccurrenceIncidentTemplateStage stage = new OccurrenceIncidentTemplateStage();
            Add(stage);
            return stage;
        }

        protected override void InsertItem(int index, OccurrenceIncidentTemplateStage item)
        {
            base.InsertItem(index, item);
            OccurrenceIncidentTemplate template = Template;
            if (template != null && template.StageWorkflows.ItemForStage(item) == null)
            {
                template.StageWorkflows.AddForStage(item);
            }
            if (template != null)
            {
                template.Ownership.StageAdded(item);
            }
        }

        protected override void RemoveItem(int index)
        {
            OccurrenceIncidentTemplateStage stage = this[index];
            base.RemoveItem(index);
            OccurrenceIncidentTemplate template = Template;
            if (template != null)
            {
                template.StageWorkflows.RemoveForStage(stage);
                template.Ownership.StageRemoved(stage);
            }
        }
    }

    /// <summary>The place of a template stage in the template's workflow.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStageWorkflow : Core.Workflow.StageWorkflowItem<OccurrenceIncidentTemplateStageWorkflow, OccurrenceIncidentTemplateStage>
    {
        public OccurrenceIncidentTemplateStageWorkflow()
        {
        }

        internal OccurrenceIncidentTemplateStageWorkflow(OccurrenceIncidentTemplateStage stage)
            : base(stage, 0)
        {
        }

        public override string DisplayText
        {
            get { return Stage == null ? String.Empty : Stage.StageTypeName; }
        }
    }

    /// <summary>The workflow order of a template's stages.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStageWorkflowsCollection : Core.Workflow.StageWorkflowCollection<OccurrenceIncidentTemplateStageWorkflowsCollection, OccurrenceIncidentTemplateStageWorkflow, OccurrenceIncidentTemplateStage>
    {
        internal void AddForStage(OccurrenceIncidentTemplateStage stage)
        {
            InsertAt(new OccurrenceIncidentTemplateStageWorkflow(stage), -1);
        }
    }

    /// <summary>An action of a template stage.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateAction : BacchusBusinessBase<OccurrenceIncidentTemplateAction>
    {
        private string mDescription = String.Empty;
        private int mOwnerPersonID = -1;
        private int? mTargetDateDuration;

        public OccurrenceIncidentTemplateAction()
        {
            MarkAsChild();
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Description", "An action needs a description.");
        }

        public override string FriendlyName
        {
            get { return mDescription; }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        public string OwnerPersonName
        {
            get { return SeedData.FullName(mOwnerPersonID); }
        }

        public int? TargetDateDuration
        {
            get { return mTargetDateDuration; }
            set { SetField(ref mTargetDateDuration, value); }
        }

        public OccurrenceIncidentTemplateStage GetParentStage()
        {
            return FindOwner<OccurrenceIncidentTemplateStage>();
        }
    }

    /// <summary>The actions of a template stage.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateActionsCollection : ChildListBase<OccurrenceIncidentTemplateActionsCollection, OccurrenceIncidentTemplateAction>
    {
        public OccurrenceIncidentTemplateAction AddNewOccurrenceIncidentTemplateAction()
        {
            OccurrenceIncidentTemplateAction action = new OccurrenceIncidentTemplateAction();
            Add(action);
            action.CheckAllRules();
            OccurrenceIncidentTemplateStage stage = Parent as OccurrenceIncidentTemplateStage;
            OccurrenceIncidentTemplate template = stage == null ? null : stage.GetParentTemplate();
            if (template != null)
            {
                template.Ownership.ActionAdded(stage, action);
            }
            return action;
        }
    }

    /// <summary>A team member of a template stage.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateTeamMember : BacchusBusinessBase<OccurrenceIncidentTemplateTeamMember>
    {
        private int mPersonID = -1;
        private string mNote = String.Empty;

        public OccurrenceIncidentTemplateTeamMember()
        {
            MarkAsChild();
        }

        internal void Init(int personID)
        {
            mPersonID = personID;
        }

        public int PersonID
        {
            get { return mPersonID; }
            set { SetField(ref mPersonID, value); }
        }

        public string PersonName
        {
            get { return SeedData.FullName(mPersonID); }
        }

        public string DepartmentDescription
        {
            get
            {
                SeedPerson person = SeedData.GetPerson(mPersonID);
                SeedDepartment department = person == null ? null : SeedData.GetDepartment(person.DepartmentID);
                return department == null ? String.Empty : department.Name;
            }
        }

        public string Note
        {
            get { return mNote; }
            set { SetField(ref mNote, value); }
        }

        public override string FriendlyName
        {
            get { return PersonName; }
        }
    }

    /// <summary>The team of a template stage.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateTeamMembersCollection : ChildListBase<OccurrenceIncidentTemplateTeamMembersCollection, OccurrenceIncidentTemplateTeamMember>
    {
        /// <summary>Adds the person (once).</summary>
        public OccurrenceIncidentTemplateTeamMember AddNewOccurrenceIncidentTemplateTeamMember(int personID)
        {
            foreach (OccurrenceIncidentTemplateTeamMember existing in this)
            {
                if (existing.PersonID == personID)
                {
                    return existing;
                }
            }
            OccurrenceIncidentTemplateTeamMember member = new OccurrenceIncidentTemplateTeamMember();
            member.Init(personID);
            Add(member);
            return member;
        }
    }

    /// <summary>A classification item a template applies.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateClassification : AppliedClassificationBase<OccurrenceIncidentTemplateClassification>
    {
    }

    /// <summary>The classifications of a template.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateClassificationsCollection : ChildListBase<OccurrenceIncidentTemplateClassificationsCollection, OccurrenceIncidentTemplateClassification>
    {
        public OccurrenceIncidentTemplateClassification AddNewOccurrenceIncidentTemplateClassification(ClassificationItem item)
        {
            OccurrenceIncidentTemplateClassification classification = new OccurrenceIncidentTemplateClassification();
            classification.Init(item.ID, item.Name, item.Code, item.CalculatedPath, item.ListTypeID);
            Add(classification);
            return classification;
        }

        internal void AddCopy(OccurrenceIncidentTemplateClassification source)
        {
            OccurrenceIncidentTemplateClassification classification = new OccurrenceIncidentTemplateClassification();
            classification.Init(source.ClassificationItemID, source.Name, source.Code, source.CalculatedPath, source.ListTypeID);
            Add(classification);
        }

        public int IndexOfID(int id)
        {
            return IndexOf(FindByID(id));
        }
    }

    /// <summary>A risk assessment a template adds.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateRiskAssessment : RiskAssessmentBase<OccurrenceIncidentTemplateRiskAssessment>
    {
        public OccurrenceIncidentTemplateRiskAssessment()
        {
        }
    }

    /// <summary>The risk assessments of a template.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateRiskAssessmentsCollection : ChildListBase<OccurrenceIncidentTemplateRiskAssessmentsCollection, OccurrenceIncidentTemplateRiskAssessment>
    {
        public OccurrenceIncidentTemplateRiskAssessment AddNewOccurrenceIncidentTemplateRiskAssessment()
        {
            OccurrenceIncidentTemplateRiskAssessment assessment = new OccurrenceIncidentTemplateRiskAssessment();
            Add(assessment);
            assessment.CheckAllRules();
            OccurrenceIncidentTemplate template = Parent as OccurrenceIncidentTemplate;
            if (template != null)
            {
                template.Ownership.RiskAssessmentAdded(assessment);
            }
            return assessment;
        }

        public int IndexOfID(int id)
        {
            return IndexOf(FindByID(id));
        }
    }

    /// <summary>An occurrence type assigned to a template.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateAssignedType : BacchusBusinessBase<OccurrenceIncidentTemplateAssignedType>
    {
        private int mReportTypeID = -1;
        private string mName = String.Empty;

        public OccurrenceIncidentTemplateAssignedType()
        {
            MarkAsChild();
        }

        internal void Init(int reportTypeID, string name)
        {
            mReportTypeID = reportTypeID;
            mName = name ?? String.Empty;
        }

        public int ReportTypeID
        {
            get { return mReportTypeID; }
        }

        public string Name
        {
            get { return mName; }
        }

        public string ReportTypeName
        {
            get { return mName; }
        }

        /// <summary>The occurrence type's name, as the type grids show it.</summary>
        public string Description
        {
            get { return mName; }
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        public OccurrenceIncidentTemplate GetParentTemplate()
        {
            return FindOwner<OccurrenceIncidentTemplate>();
        }
    }

    /// <summary>The occurrence types assigned to a template.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateAssignedTypesCollection : BacchusBusinessListBase<OccurrenceIncidentTemplateAssignedTypesCollection, OccurrenceIncidentTemplateAssignedType>
    {
        public OccurrenceIncidentTemplateAssignedTypesCollection()
        {
            MarkAsChild();
        }

        internal OccurrenceIncidentTemplateAssignedType AddNewAssignedType(int reportTypeID, string name)
        {
            OccurrenceIncidentTemplateAssignedType item = new OccurrenceIncidentTemplateAssignedType();
            item.Init(reportTypeID, name);
            Add(item);
            return item;
        }

        public OccurrenceIncidentTemplateAssignedType ItemByReportTypeID(int reportTypeID)
        {
            foreach (OccurrenceIncidentTemplateAssignedType item in this)
            {
                if (item.ReportTypeID == reportTypeID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>Removes the assignment (matched by occurrence type, so a copy from another fetch works too).</summary>
        public new bool Remove(OccurrenceIncidentTemplateAssignedType type)
        {
            OccurrenceIncidentTemplateAssignedType own = type == null ? null : ItemByReportTypeID(type.ReportTypeID);
            return own != null && base.Remove(own);
        }
    }

    /// <summary>A read-only template in lookup lists.</summary>
    [Serializable]
    public class ROOccurrenceIncidentTemplate
    {
        internal ROOccurrenceIncidentTemplate(OccurrenceIncidentTemplate template)
        {
            ID = template.ID;
            Name = template.Title;
            Description = template.Description;
            IsDefault = template.IsDefault;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public bool IsDefault { get; private set; }

        public string Title
        {
            get { return Name; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The templates (by title).</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateLookupList : BacchusReadOnlyListBase<OccurrenceIncidentTemplateLookupList, ROOccurrenceIncidentTemplate>
    {
        private OccurrenceIncidentTemplateLookupList()
        {
        }

        public static OccurrenceIncidentTemplateLookupList GetOccurrenceIncidentTemplateLookupList()
        {
            return GetOccurrenceIncidentTemplateLookupList(null);
        }

        public static OccurrenceIncidentTemplateLookupList GetOccurrenceIncidentTemplateLookupList(Condition condition)
        {
            List<OccurrenceIncidentTemplate> templates = OccurrenceIncidentTemplate.FetchAllFromStore();
            templates.Sort((a, b) => String.Compare(a.Title, b.Title, StringComparison.CurrentCultureIgnoreCase));
            OccurrenceIncidentTemplateLookupList list = new OccurrenceIncidentTemplateLookupList();
            List<ROOccurrenceIncidentTemplate> items = new List<ROOccurrenceIncidentTemplate>();
            foreach (OccurrenceIncidentTemplate template in Where(templates, condition))
            {
                items.Add(new ROOccurrenceIncidentTemplate(template));
            }
            list.Fill(items);
            return list;
        }

        public ROOccurrenceIncidentTemplate ItemByID(int id)
        {
            foreach (ROOccurrenceIncidentTemplate item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>The templates (the templates list form's rows).</summary>
    [Serializable]
    public class OccurrenceIncidentTemplatesList : BacchusBusinessListBase<OccurrenceIncidentTemplatesList, OccurrenceIncidentTemplate>, IBacchusRootListBase, ILiveList
    {
        [field: NonSerialized]
        public event EventHandler DataLoaded;
        [NonSerialized]
        private Condition mCondition;
        [NonSerialized]
        private bool mFollowing;

        private OccurrenceIncidentTemplatesList()
        {
        }

        public static OccurrenceIncidentTemplatesList NewOccurrenceIncidentTemplatesList()
        {
            return new OccurrenceIncidentTemplatesList();
        }

        public static OccurrenceIncidentTemplatesList GetOccurrenceIncidentTemplatesList(Condition condition)
        {
            OccurrenceIncidentTemplatesList list = new OccurrenceIncidentTemplatesList();
            list.mCondition = condition;
            List<OccurrenceIncidentTemplate> templates = OccurrenceIncidentTemplate.FetchAllFromStore().FindAll(t => condition == null || condition.Evaluate(t));
            templates.Sort((a, b) => String.Compare(a.Title, b.Title, StringComparison.CurrentCultureIgnoreCase));
            list.Load(templates);
            return list;
        }

        /// <summary>Replaces the content with the templates that meet the condition and raises DataLoaded.</summary>
        public void Fetch(Condition condition)
        {
            ApplyList(GetOccurrenceIncidentTemplatesList(condition));
        }

        /// <summary>
        /// Adds the rows of a fetched page (not those already there) and raises DataLoaded; the list then follows
        /// the store with the page's condition (an edited template, such as a new default, shows as saved).
        /// </summary>
        public void ApplyList(OccurrenceIncidentTemplatesList fetched)
        {
            Load(new List<OccurrenceIncidentTemplate>(fetched).FindAll(item => FindByID(item.ID) == null));
            mCondition = fetched.mCondition;
            if (!mFollowing)
            {
                mFollowing = true;
                LiveLists.Register(this);
            }
            EventHandler handler = DataLoaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        void ILiveList.StoreChanged(string table, int id)
        {
            if (table == "OccurrenceIncidentTemplate")
            {
                LiveLists.Follow(this, id, t => t.ID, OccurrenceIncidentTemplate.FetchAllFromStore().Find(t => t.ID == id), mCondition, ReplaceItemNoDelete, RemoveItemNoDelete);
            }
        }
    }
}
