// Stand-in for the application's business objects: an incident's classifications, risk assessments and costs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A classification item applied to an incident (optionally through a finding).</summary>
    [Serializable]
    public class OccurrenceIncidentClassification : AppliedClassificationBase<OccurrenceIncidentClassification>
    {
        private int mFindingID = -1;
        private int mStageID = -1;
        private int mNCID = -1;
        private string mFindingDescription = String.Empty;
        // A link to the finding (held by its stage), not a child: its state is not this object's state.
        [ReferenceField, Csla.NotUndoable]
        private OccurrenceIncidentFinding mFinding;

        internal void Init(ClassificationItem item, OccurrenceIncidentFinding finding)
        {
            Init(item);
            LinkFinding(finding);
        }

        internal void LinkFinding(OccurrenceIncidentFinding finding)
        {
            mFinding = finding;
            if (finding == null)
            {
                return;
            }
            mFindingID = finding.ID;
            mStageID = finding.StageID;
            mFindingDescription = finding.Description;
            OccurrenceIncidentNonConformance nc = finding as OccurrenceIncidentNonConformance;
            mNCID = nc == null ? -1 : nc.NonConformanceID;
        }

        public string ListTypeName
        {
            get
            {
                ClassificationListType type = ClassificationListType.FindStored(ListTypeID);
                return type == null ? String.Empty : type.Name;
            }
        }

        /// <summary>The finding it was raised from, -1 when none.</summary>
        public int FindingID
        {
            get { return mFinding != null && mFinding.ID > 0 ? mFinding.ID : mFindingID; }
        }

        public int StageID
        {
            get { return mFinding != null && mFinding.StageID > 0 ? mFinding.StageID : mStageID; }
        }

        /// <summary>The non-conformance it was raised from, -1 when none.</summary>
        public int NCID
        {
            get { return mNCID; }
        }

        public bool RaisedFromFinding
        {
            get { return FindingID > 0 || mFinding != null || mNCID > 0; }
        }

        public string FindingDescription
        {
            get { return mFinding != null ? mFinding.Description : mFindingDescription; }
        }

        public string GetCode()
        {
            return Code;
        }

        public OccurrenceIncident GetParentIncident()
        {
            return FindOwner<OccurrenceIncident>();
        }

        protected override void OnSaving()
        {
            if (mFinding != null)
            {
                mFindingDescription = mFinding.Description;
            }
        }

        public override void AcceptSaved()
        {
            if (mFinding != null)
            {
                mFindingID = mFinding.ID;
                mStageID = mFinding.StageID;
                mFindingDescription = mFinding.Description;
            }
            base.AcceptSaved();
        }
    }

    /// <summary>The classifications of an incident.</summary>
    [Serializable]
    public class OccurrenceIncidentClassificationsCollection : ChildListBase<OccurrenceIncidentClassificationsCollection, OccurrenceIncidentClassification>
    {
        /// <summary>Adds a classification item (raised from the finding when given).</summary>
        public OccurrenceIncidentClassification AddNewOccurrenceIncidentClassification(ClassificationItem item, OccurrenceIncidentFinding finding)
        {
            OccurrenceIncidentClassification classification = new OccurrenceIncidentClassification();
            classification.Init(item, finding);
            Add(classification);
            return classification;
        }

        internal bool ContainsItem(int classificationItemID)
        {
            foreach (OccurrenceIncidentClassification classification in this)
            {
                if (classification.ClassificationItemID == classificationItemID)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>What the risk assessment dialog needs of an assessment.</summary>
    public interface IRiskAssessment : IBacchusGenericBusinessBase
    {
        string MatrixUsed { get; set; }
        string MatrixXValue { get; set; }
        string MatrixYValue { get; set; }
        string RiskValue { get; set; }
        int DefaultActionID { get; set; }
        bool HasPerformedDate { get; }
        void ClearMatrixValues();
    }

    /// <summary>A risk assessment: a matrix, its X/Y values and the resulting risk.</summary>
    [Serializable]
    public abstract class RiskAssessmentBase<T> : BacchusBusinessBase<T>, IRiskAssessment where T : RiskAssessmentBase<T>
    {
        private string mTitle = String.Empty;
        private string mComment = String.Empty;
        private string mMatrixUsed = String.Empty;
        private string mMatrixXValue = String.Empty;
        private string mMatrixYValue = String.Empty;
        private string mRiskValue = String.Empty;
        private int mDefaultActionID = -1;
        private int mOwnerPersonID = SeedData.CurrentUserID;

        protected RiskAssessmentBase()
        {
            MarkAsChild();
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Title", "A risk assessment needs a title.");
        }

        public override string FriendlyName
        {
            get { return mTitle; }
        }

        public string Title
        {
            get { return mTitle; }
            set { SetField(ref mTitle, value); }
        }

        public string Comment
        {
            get { return mComment; }
            set { SetField(ref mComment, value); }
        }

        /// <summary>The name of the matrix used.</summary>
        public string MatrixUsed
        {
            get { return mMatrixUsed; }
            set { SetField(ref mMatrixUsed, value); }
        }

        public string MatrixXValue
        {
            get { return mMatrixXValue; }
            set { SetField(ref mMatrixXValue, value); }
        }

        public string MatrixYValue
        {
            get { return mMatrixYValue; }
            set { SetField(ref mMatrixYValue, value); }
        }

        /// <summary>The matrix result for the X and Y values.</summary>
        public string RiskValue
        {
            get { return mRiskValue; }
            set { SetField(ref mRiskValue, value); }
        }

        public int DefaultActionID
        {
            get { return mDefaultActionID; }
            set { SetField(ref mDefaultActionID, value); }
        }

        public string DefaultAction
        {
            get { return DefaultActionsLookupList.NameOf(mDefaultActionID); }
        }

        /// <summary>The suggested action's name (the grids' Suggested Action column).</summary>
        public string DefaultActionName
        {
            get { return DefaultAction; }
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

        public virtual bool HasPerformedDate
        {
            get { return false; }
        }

        public void ClearMatrixValues()
        {
            MatrixUsed = String.Empty;
            MatrixXValue = String.Empty;
            MatrixYValue = String.Empty;
            RiskValue = String.Empty;
            DefaultActionID = -1;
        }

        /// <summary>Copies the assessment values of another assessment (template to incident).</summary>
        internal void CopyFrom<X>(RiskAssessmentBase<X> source) where X : RiskAssessmentBase<X>
        {
            mTitle = source.Title;
            mComment = source.Comment;
            mMatrixUsed = source.MatrixUsed;
            mMatrixXValue = source.MatrixXValue;
            mMatrixYValue = source.MatrixYValue;
            mRiskValue = source.RiskValue;
            mDefaultActionID = source.DefaultActionID;
            mOwnerPersonID = source.OwnerPersonID;
            ValidationRules.CheckRules();
            MarkDirty();
        }
    }

    /// <summary>A risk assessment of an incident (optionally of a finding).</summary>
    [Serializable]
    public class OccurrenceIncidentRiskAssessment : RiskAssessmentBase<OccurrenceIncidentRiskAssessment>
    {
        private string mPerformedDate = String.Empty;
        private int mFindingID = -1;
        private int mFindingStageID = -1;
        private int mNCID = -1;
        private string mFindingDescription = String.Empty;
        // A link to the finding (held by its stage), not a child: its state is not this object's state.
        [ReferenceField, Csla.NotUndoable]
        private OccurrenceIncidentFinding mFinding;

        public OccurrenceIncidentRiskAssessment()
        {
        }

        internal void LinkFinding(OccurrenceIncidentFinding finding)
        {
            mFinding = finding;
            if (finding == null)
            {
                return;
            }
            mFindingID = finding.ID;
            mFindingStageID = finding.StageID;
            mFindingDescription = finding.Description;
            OccurrenceIncidentNonConformance nc = finding as OccurrenceIncidentNonConformance;
            mNCID = nc == null ? -1 : nc.NonConformanceID;
        }

        public string PerformedDate
        {
            get { return mPerformedDate; }
            set { SetField(ref mPerformedDate, value); }
        }

        /// <summary>The performed date as a DateTime, for the grids (MinValue when not yet performed).</summary>
        public DateTime PerformedDateTime { get { return AsDateTime(mPerformedDate); } }

        public override bool HasPerformedDate
        {
            get { return true; }
        }

        /// <summary>Assessed: it has a performed date.</summary>
        public bool Outstanding
        {
            get { return mPerformedDate.Length == 0; }
        }

        public int FindingID
        {
            get { return mFinding != null && mFinding.ID > 0 ? mFinding.ID : mFindingID; }
        }

        public int FindingStageID
        {
            get { return mFinding != null && mFinding.StageID > 0 ? mFinding.StageID : mFindingStageID; }
        }

        public int NCID
        {
            get { return mNCID; }
        }

        public bool RaisedFromFinding
        {
            get { return FindingID > 0 || mFinding != null || mNCID > 0; }
        }

        public string FindingDescription
        {
            get { return mFinding != null ? mFinding.Description : mFindingDescription; }
        }

        public override int ParentID
        {
            get
            {
                OccurrenceIncident incident = GetParentIncident();
                return incident == null ? -1 : incident.ID;
            }
        }

        public OccurrenceIncident GetParentIncident()
        {
            return FindOwner<OccurrenceIncident>();
        }

        public override void AcceptSaved()
        {
            if (mFinding != null)
            {
                mFindingID = mFinding.ID;
                mFindingStageID = mFinding.StageID;
                mFindingDescription = mFinding.Description;
            }
            base.AcceptSaved();
        }
    }

    /// <summary>The risk assessments of an incident.</summary>
    [Serializable]
    public class OccurrenceIncidentRiskAssessmentsCollection : ChildListBase<OccurrenceIncidentRiskAssessmentsCollection, OccurrenceIncidentRiskAssessment>
    {
        public OccurrenceIncidentRiskAssessment AddNewOccurrenceIncidentRiskAssessment()
        {
            return AddNewOccurrenceIncidentRiskAssessment(null);
        }

        /// <summary>Adds an assessment of the finding (none when null).</summary>
        public OccurrenceIncidentRiskAssessment AddNewOccurrenceIncidentRiskAssessment(OccurrenceIncidentFinding finding)
        {
            OccurrenceIncidentRiskAssessment assessment = new OccurrenceIncidentRiskAssessment();
            assessment.LinkFinding(finding);
            Add(assessment);
            assessment.CheckAllRules();
            return assessment;
        }

        public int IndexOfID(int id)
        {
            return IndexOf(FindByID(id));
        }

        /// <summary>Assessments not yet performed.</summary>
        public int OutstandingCount
        {
            get
            {
                int count = 0;
                foreach (OccurrenceIncidentRiskAssessment assessment in this)
                {
                    if (assessment.Outstanding)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
    }

    /// <summary>A cost line of an incident.</summary>
    [Serializable]
    public class OccurrenceIncidentCost : BacchusBusinessBase<OccurrenceIncidentCost>
    {
        private int mCostCategoryID = -1;
        private decimal mCost;
        private string mDescription = String.Empty;

        public OccurrenceIncidentCost()
        {
            MarkAsChild();
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("CostCategoryID", "A cost needs a category.");
            AddRule("Cost", () => mCost >= 0, "A cost can not be negative.");
        }

        public int CostCategoryID
        {
            get { return mCostCategoryID; }
            set { SetField(ref mCostCategoryID, value); }
        }

        private string mCostCategoryName;

        /// <summary>The category's name (as shown; read from the category unless set).</summary>
        public string CostCategoryName
        {
            get
            {
                if (!String.IsNullOrEmpty(mCostCategoryName))
                {
                    return mCostCategoryName;
                }
                ROIncidentCostCategory category = IncidentCostCategoryLookupList.GetIncidentCostCategoryLookupList().ItemByID(mCostCategoryID);
                return category == null ? String.Empty : category.Name;
            }
            set { mCostCategoryName = value; }
        }

        public decimal Cost
        {
            get { return mCost; }
            set { SetField(ref mCost, value); }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }
    }

    /// <summary>The cost lines of an incident.</summary>
    [Serializable]
    public class OccurrenceIncidentCostsCollection : BacchusBusinessListBase<OccurrenceIncidentCostsCollection, OccurrenceIncidentCost>
    {
        public OccurrenceIncidentCostsCollection()
        {
            MarkAsChild();
        }

        public OccurrenceIncidentCost AddNewOccurrenceIncidentCost()
        {
            OccurrenceIncidentCost cost = new OccurrenceIncidentCost();
            Add(cost);
            cost.CheckAllRules();
            return cost;
        }

        /// <summary>The sum of the cost lines.</summary>
        public decimal Total
        {
            get
            {
                decimal total = 0;
                foreach (OccurrenceIncidentCost cost in this)
                {
                    total += cost.Cost;
                }
                return total;
            }
        }
    }

    /// <summary>What deleting non-conformance records would remove: their managed attachment files, by finding.</summary>
    [Serializable]
    public class NonConformanceDeleteStatusCheck
    {
        private readonly System.Collections.Hashtable mPaths = new System.Collections.Hashtable();

        private NonConformanceDeleteStatusCheck()
        {
        }

        /// <summary>
        /// Checks the non-conformance records with the IDs; their attachments belong to the
        /// non-conformance module, so files are listed only for records whose attachments it stored.
        /// </summary>
        public static NonConformanceDeleteStatusCheck GetNonConformanceDeleteStatusCheck(int[] nonConformanceIDs)
        {
            NonConformanceDeleteStatusCheck check = new NonConformanceDeleteStatusCheck();
            foreach (int id in nonConformanceIDs ?? new int[0])
            {
                AttachmentsCollection attachments = ObjectStore.Get<AttachmentsCollection>("NonConformanceAttachments", id);
                if (attachments == null)
                {
                    continue;
                }
                System.Collections.ArrayList paths = new DeleteStatusCheckResult(attachments).DeletableManagedAttachments;
                if (paths.Count > 0)
                {
                    check.mPaths[id] = paths;
                }
            }
            return check;
        }

        /// <summary>Files to delete, by ID.</summary>
        public System.Collections.Hashtable ManagedAttachmentsToDelete
        {
            get { return mPaths; }
        }

        /// <summary>How many records have files to delete.</summary>
        public int PathsCount
        {
            get { return mPaths.Count; }
        }
    }
}
