// Stand-in for the application's business objects: a template's owners per location (routing).
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.Ownership
{
    /// <summary>Owners of an incident built from the template for occurrences at one location.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateOwnership : BacchusBusinessBase<OccurrenceIncidentTemplateOwnership>
    {
        private int mLocationID = -1;
        private string mLocationName = String.Empty;
        private int mOwnerPersonID = -1;
        private OccurrenceIncidentTemplateStageLocationOwnersCollection mStages = new OccurrenceIncidentTemplateStageLocationOwnersCollection();
        private OccurrenceIncidentTemplateRiskAssessmentOwnersCollection mRiskAssessments = new OccurrenceIncidentTemplateRiskAssessmentOwnersCollection();

        public OccurrenceIncidentTemplateOwnership()
        {
            MarkAsChild();
            AdoptChild(mStages);
            AdoptChild(mRiskAssessments);
        }

        internal void Init(int locationID, string locationName, OccurrenceIncidentTemplate template)
        {
            mLocationID = locationID;
            mLocationName = locationName ?? String.Empty;
            if (template == null)
            {
                return;
            }
            mOwnerPersonID = template.OwnerPersonID;
            foreach (OccurrenceIncidentTemplateStage stage in template.Stages)
            {
                AddStage(stage);
            }
            foreach (OccurrenceIncidentTemplateRiskAssessment assessment in template.RiskAssessments)
            {
                mRiskAssessments.AddFor(assessment);
            }
        }

        internal void AddStage(OccurrenceIncidentTemplateStage stage)
        {
            OccurrenceIncidentTemplateStageLocationOwner owner = mStages.AddFor(stage);
            foreach (OccurrenceIncidentTemplateAction action in stage.Actions)
            {
                owner.ActionOwners.AddFor(action);
            }
        }

        public int LocationID
        {
            get { return mLocationID; }
        }

        public string LocationName
        {
            get { return mLocationName; }
        }

        /// <summary>The incident's owner for this location.</summary>
        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        public OccurrenceIncidentTemplateStageLocationOwnersCollection Stages
        {
            get { return mStages; }
        }

        public OccurrenceIncidentTemplateRiskAssessmentOwnersCollection RiskAssessments
        {
            get { return mRiskAssessments; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mStages.IsDirty || mRiskAssessments.IsDirty; }
        }

        /// <summary>The owner set for the template stage, -1 when none.</summary>
        internal int StageOwner(int stageID)
        {
            foreach (OccurrenceIncidentTemplateStageLocationOwner owner in mStages)
            {
                if (owner.StageID == stageID)
                {
                    return owner.OwnerPersonID;
                }
            }
            return -1;
        }

        /// <summary>The owner set for the template action, -1 when none.</summary>
        internal int ActionOwner(int actionID)
        {
            foreach (OccurrenceIncidentTemplateStageLocationOwner stage in mStages)
            {
                foreach (OccurrenceIncidentTemplateStageLocationActionOwner owner in stage.ActionOwners)
                {
                    if (owner.ActionID == actionID)
                    {
                        return owner.OwnerPersonID;
                    }
                }
            }
            return -1;
        }

        /// <summary>The owner set for the template risk assessment, -1 when none.</summary>
        internal int RiskAssessmentOwner(int assessmentID)
        {
            foreach (OccurrenceIncidentTemplateRiskAssessmentOwner owner in mRiskAssessments)
            {
                if (owner.RiskAssessmentID == assessmentID)
                {
                    return owner.OwnerPersonID;
                }
            }
            return -1;
        }
    }

    /// <summary>The owners per location of a template.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateOwnershipCollection : BacchusBusinessListBase<OccurrenceIncidentTemplateOwnershipCollection, OccurrenceIncidentTemplateOwnership>
    {
        public OccurrenceIncidentTemplateOwnershipCollection()
        {
            MarkAsChild();
        }

        private OccurrenceIncidentTemplate Template
        {
            get { return Parent as OccurrenceIncidentTemplate; }
        }

        /// <summary>Adds owners for the location, prefilled from the template.</summary>
        public OccurrenceIncidentTemplateOwnership AddNewOwnership(int locationID, string locationName)
        {
            OccurrenceIncidentTemplateOwnership ownership = new OccurrenceIncidentTemplateOwnership();
            ownership.Init(locationID, locationName, Template);
            Add(ownership);
            return ownership;
        }

        /// <summary>The owners for the location, or null.</summary>
        public OccurrenceIncidentTemplateOwnership ForLocation(int locationID)
        {
            foreach (OccurrenceIncidentTemplateOwnership ownership in this)
            {
                if (ownership.LocationID == locationID)
                {
                    return ownership;
                }
            }
            return null;
        }

        internal void StageAdded(OccurrenceIncidentTemplateStage stage)
        {
            foreach (OccurrenceIncidentTemplateOwnership ownership in this)
            {
                ownership.AddStage(stage);
            }
        }

        internal void StageRemoved(OccurrenceIncidentTemplateStage stage)
        {
            foreach (OccurrenceIncidentTemplateOwnership ownership in this)
            {
                ownership.Stages.RemoveFor(stage);
            }
        }

        internal void ActionAdded(OccurrenceIncidentTemplateStage stage, OccurrenceIncidentTemplateAction action)
        {
            foreach (OccurrenceIncidentTemplateOwnership ownership in this)
            {
                OccurrenceIncidentTemplateStageLocationOwner owner = ownership.Stages.ItemFor(stage);
                if (owner != null)
                {
                    owner.ActionOwners.AddFor(action);
                }
            }
        }

        internal void RiskAssessmentAdded(OccurrenceIncidentTemplateRiskAssessment assessment)
        {
            foreach (OccurrenceIncidentTemplateOwnership ownership in this)
            {
                ownership.RiskAssessments.AddFor(assessment);
            }
        }
    }

    /// <summary>The owner of a template stage at a location.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStageLocationOwner : BacchusBusinessBase<OccurrenceIncidentTemplateStageLocationOwner>
    {
        [ReferenceField]
        private OccurrenceIncidentTemplateStage mStage;
        private int mOwnerPersonID = -1;
        private OccurrenceIncidentTemplateStageLocationActionOwnersCollection mActionOwners = new OccurrenceIncidentTemplateStageLocationActionOwnersCollection();

        public OccurrenceIncidentTemplateStageLocationOwner()
        {
            MarkAsChild();
            AdoptChild(mActionOwners);
        }

        internal void Init(OccurrenceIncidentTemplateStage stage)
        {
            mStage = stage;
            mOwnerPersonID = stage.OwnerPersonID;
        }

        internal OccurrenceIncidentTemplateStage Stage
        {
            get { return mStage; }
        }

        public int StageID
        {
            get { return mStage == null ? -1 : mStage.ID; }
        }

        public string StageName
        {
            get { return mStage == null ? String.Empty : mStage.StageTypeName; }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        public OccurrenceIncidentTemplateStageLocationActionOwnersCollection ActionOwners
        {
            get { return mActionOwners; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mActionOwners.IsDirty; }
        }
    }

    /// <summary>The stage owners of a location.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStageLocationOwnersCollection : BacchusBusinessListBase<OccurrenceIncidentTemplateStageLocationOwnersCollection, OccurrenceIncidentTemplateStageLocationOwner>
    {
        public OccurrenceIncidentTemplateStageLocationOwnersCollection()
        {
            MarkAsChild();
        }

        internal OccurrenceIncidentTemplateStageLocationOwner AddFor(OccurrenceIncidentTemplateStage stage)
        {
            OccurrenceIncidentTemplateStageLocationOwner owner = ItemFor(stage);
            if (owner == null)
            {
                owner = new OccurrenceIncidentTemplateStageLocationOwner();
                owner.Init(stage);
                Add(owner);
            }
            return owner;
        }

        internal OccurrenceIncidentTemplateStageLocationOwner ItemFor(OccurrenceIncidentTemplateStage stage)
        {
            foreach (OccurrenceIncidentTemplateStageLocationOwner owner in this)
            {
                if (ReferenceEquals(owner.Stage, stage))
                {
                    return owner;
                }
            }
            return null;
        }

        internal void RemoveFor(OccurrenceIncidentTemplateStage stage)
        {
            OccurrenceIncidentTemplateStageLocationOwner owner = ItemFor(stage);
            if (owner != null)
            {
                Remove(owner);
            }
        }
    }

    /// <summary>The owner of a template action at a location.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStageLocationActionOwner : BacchusBusinessBase<OccurrenceIncidentTemplateStageLocationActionOwner>
    {
        [ReferenceField]
        private OccurrenceIncidentTemplateAction mAction;
        private int mOwnerPersonID = -1;

        public OccurrenceIncidentTemplateStageLocationActionOwner()
        {
            MarkAsChild();
        }

        internal void Init(OccurrenceIncidentTemplateAction action)
        {
            mAction = action;
            mOwnerPersonID = action.OwnerPersonID;
        }

        internal OccurrenceIncidentTemplateAction Action
        {
            get { return mAction; }
        }

        public int ActionID
        {
            get { return mAction == null ? -1 : mAction.ID; }
        }

        public string Description
        {
            get { return mAction == null ? String.Empty : mAction.Description; }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }
    }

    /// <summary>The action owners of a stage at a location.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateStageLocationActionOwnersCollection : BacchusBusinessListBase<OccurrenceIncidentTemplateStageLocationActionOwnersCollection, OccurrenceIncidentTemplateStageLocationActionOwner>
    {
        public OccurrenceIncidentTemplateStageLocationActionOwnersCollection()
        {
            MarkAsChild();
        }

        internal void AddFor(OccurrenceIncidentTemplateAction action)
        {
            foreach (OccurrenceIncidentTemplateStageLocationActionOwner existing in this)
            {
                if (ReferenceEquals(existing.Action, action))
                {
                    return;
                }
            }
            OccurrenceIncidentTemplateStageLocationActionOwner owner = new OccurrenceIncidentTemplateStageLocationActionOwner();
            owner.Init(action);
            Add(owner);
        }
    }

    /// <summary>The owner of a template risk assessment at a location.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateRiskAssessmentOwner : BacchusBusinessBase<OccurrenceIncidentTemplateRiskAssessmentOwner>
    {
        [ReferenceField]
        private OccurrenceIncidentTemplateRiskAssessment mAssessment;
        private int mOwnerPersonID = -1;

        public OccurrenceIncidentTemplateRiskAssessmentOwner()
        {
            MarkAsChild();
        }

        internal void Init(OccurrenceIncidentTemplateRiskAssessment assessment)
        {
            mAssessment = assessment;
            mOwnerPersonID = assessment.OwnerPersonID;
        }

        internal OccurrenceIncidentTemplateRiskAssessment Assessment
        {
            get { return mAssessment; }
        }

        public int RiskAssessmentID
        {
            get { return mAssessment == null ? -1 : mAssessment.ID; }
        }

        public string Title
        {
            get { return mAssessment == null ? String.Empty : mAssessment.Title; }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }
    }

    /// <summary>The risk assessment owners of a location.</summary>
    [Serializable]
    public class OccurrenceIncidentTemplateRiskAssessmentOwnersCollection : BacchusBusinessListBase<OccurrenceIncidentTemplateRiskAssessmentOwnersCollection, OccurrenceIncidentTemplateRiskAssessmentOwner>
    {
        public OccurrenceIncidentTemplateRiskAssessmentOwnersCollection()
        {
            MarkAsChild();
        }

        internal void AddFor(OccurrenceIncidentTemplateRiskAssessment assessment)
        {
            foreach (OccurrenceIncidentTemplateRiskAssessmentOwner existing in this)
            {
                if (ReferenceEquals(existing.Assessment, assessment))
                {
                    return;
                }
            }
            OccurrenceIncidentTemplateRiskAssessmentOwner owner = new OccurrenceIncidentTemplateRiskAssessmentOwner();
            owner.Init(assessment);
            Add(owner);
        }
    }
}
