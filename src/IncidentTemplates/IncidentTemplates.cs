/*
 * Builds a bindable view over several selected incident template ownership records, so that one
 * owner value can be read and written for all of them at once. UpdateSelection replaces the
 * selection and rebuilds two child lists: stages, each with its actions, and risk assessments.
 * Each row groups the matching items from every selected record by ID, and the first record
 * supplies the row order and the names. Every level's OwnerPersonID gives the common owner when
 * all grouped items agree, int.MinValue when they differ, and -1 when there are none. Setting it
 * writes the value to every grouped item, except when the value is int.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.Ownership;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class OwnershipData
    {
        readonly BindingList<StageData> mStages = new BindingList<StageData>();
        readonly BindingList<RiskAssessmentData> mRiskAssessments = new BindingList<RiskAssessmentData>();
        /// <summary>
        /// The setter below and the child rows read and write the items reached through the records
        /// held here.
        /// </summary>
        readonly List<OccurrenceIncidentTemplateOwnership> mOwnershipSelection = new List<OccurrenceIncidentTemplateOwnership>();

        public int OwnerPersonID
        {
            get
            {
                if (mOwnershipSelection.Count > 0)
                {
                    // For example, owners 5, 5, 7 give int.MinValue, while 5, 5, 5 give 5; an
                    // empty selection gives -1.
                    if (!mOwnershipSelection.All(p => p.OwnerPersonID == mOwnershipSelection.First().OwnerPersonID))
                    {
                        return int.MinValue;
                    }

                    return mOwnershipSelection.First().OwnerPersonID;
                }
                return -1;
            }
            set
            {
                // If the mixed marker is written back, each record keeps its own owner; with an
                // empty selection nothing changes.
                if (mOwnershipSelection.Count > 0 && value != int.MinValue)
                {
                    mOwnershipSelection.ForEach(p => p.OwnerPersonID = value);
                }
            }
        }

        public BindingList<StageData> Stages
        {
            get
            {
                return mStages;
            }
        }

        public BindingList<RiskAssessmentData> RiskAssessments
        {
            get
            {
                return mRiskAssessments;
            }
        }

        /// <summary>
        /// Copies the given items into the held list, so later changes to the caller's list have no
        /// effect here. A null argument throws in AddRange after the old selection has already been
        /// cleared.
        /// </summary>
        public void UpdateSelection(List<OccurrenceIncidentTemplateOwnership> ownershipSelection)
        {
            mOwnershipSelection.Clear();
            mOwnershipSelection.AddRange(ownershipSelection);

            UpdateChildren();
        }

        void UpdateChildren()
        {
            // Old rows are removed first, so an empty selection leaves both lists empty;
            // BindingList raises ListChanged on Clear and Add, so bound views refresh.
            mStages.Clear();
            mRiskAssessments.Clear();

            PopulateStages();
            PopulateRiskAssessments();
        }

        void PopulateRiskAssessments()
        {
            if (mOwnershipSelection.Count <= 0)
            {
                return;
            }

            RiskAssessmentData currentData;
            // The first selected record decides which risk assessments get rows and what titles
            // they show. An ID that appears only in other records gets no row.
            OccurrenceIncidentTemplateOwnership ownership = mOwnershipSelection.First();
            foreach (OccurrenceIncidentTemplateRiskAssessmentOwner currentRiskAssessment in ownership.RiskAssessments)
            {
                // Collects the item with this ID from every selected record; with three records
                // that all hold ID 4, for example, the row wraps three items.
                currentData = new RiskAssessmentData(currentRiskAssessment.Title, mOwnershipSelection.SelectMany(p => p.RiskAssessments)
                    .Where(p => p.RiskAssessmentID == currentRiskAssessment.RiskAssessmentID));
                mRiskAssessments.Add(currentData);
            }
        }

        void PopulateStages()
        {
            if (mOwnershipSelection.Count <= 0)
            {
                return;
            }

            StageData currentData;
            OccurrenceIncidentTemplateOwnership ownership = mOwnershipSelection.First();
            foreach (OccurrenceIncidentTemplateStageLocationOwner currentStage in ownership.Stages)
            {
                // Stages are grouped the same way, by StageID; each StageData then groups its
                // stages' actions by ActionID.
                currentData = new StageData(currentStage.StageName, mOwnershipSelection.SelectMany(p => p.Stages)
                    .Where(p => p.StageID == currentStage.StageID));
                mStages.Add(currentData);
            }
        }
    }

    public class StageData
    {
        readonly string mStageName = string.Empty;
        readonly BindingList<ActionData> mActions = new BindingList<ActionData>();
        /// <summary>
        /// These are the same stage items that OwnershipData gathered for this stage ID across the
        /// selection.
        /// </summary>
        readonly List<OccurrenceIncidentTemplateStageLocationOwner> mStages = new List<OccurrenceIncidentTemplateStageLocationOwner>();

        public StageData(string stageName, IEnumerable<OccurrenceIncidentTemplateStageLocationOwner> stages)
        {
            mStageName = stageName;
            mStages.AddRange(stages);

            // With no grouped stages there is nothing to take actions from, so Actions stays
            // empty.
            OccurrenceIncidentTemplateStageLocationOwner ownership = mStages.FirstOrDefault();

            if (ownership == null)
            {
                return;
            }

            ActionData currentData;
            foreach (OccurrenceIncidentTemplateStageLocationActionOwner currentAction in ownership.ActionOwners)
            {
                // The first stage decides which actions get rows and what descriptions they show,
                // while each row gathers that ActionID from all grouped stages.
                IEnumerable<OccurrenceIncidentTemplateStageLocationActionOwner> actions = mStages.SelectMany(p => p.ActionOwners)
                    .Where(p => p.ActionID == currentAction.ActionID);

                currentData = new ActionData(currentAction.Description, actions);
                mActions.Add(currentData);
            }
        }

        public string StageName
        {
            get
            {
                return mStageName;
            }
        }

        public BindingList<ActionData> Actions
        {
            get
            {
                return mActions;
            }
        }

        public int OwnerPersonID
        {
            get
            {
                // Follows the same -1, int.MinValue and shared-value rules as
                // OwnershipData.OwnerPersonID, applied to the grouped stages.
                if (mStages.Count > 0)
                {
                    if (!mStages.All(p => p.OwnerPersonID == mStages.First().OwnerPersonID))
                    {
                        return int.MinValue;
                    }

                    return mStages.First().OwnerPersonID;
                }
                return -1;
            }
            set
            {
                // The mixed marker is ignored here too, so each stage keeps its own owner.
                if (mStages.Count > 0 && value != int.MinValue)
                {
                    mStages.ForEach(p => p.OwnerPersonID = value);
                }
            }
        }
    }

    /// <summary>
    /// One action ID across all grouped stages, carrying the description shown by the first stage.
    /// </summary>
    public class ActionData
    {
        readonly string mActionDescription = string.Empty;
        readonly List<OccurrenceIncidentTemplateStageLocationActionOwner> mActions = new List<OccurrenceIncidentTemplateStageLocationActionOwner>();

        public ActionData(string description, IEnumerable<OccurrenceIncidentTemplateStageLocationActionOwner> actions)
        {
            mActionDescription = description;
            // AddRange runs the deferred query passed in by StageData once, so the group is fixed
            // when the object is built.
            mActions.AddRange(actions);
        }

        public string Description
        {
            get
            {
                return mActionDescription;
            }
        }

        public int OwnerPersonID
        {
            get
            {
                // Returns -1 with no grouped actions, int.MinValue when their owners differ, and
                // otherwise the shared owner.
                if (mActions.Count > 0)
                {
                    if (!mActions.All(p => p.OwnerPersonID == mActions.First().OwnerPersonID))
                    {
                        return int.MinValue;
                    }

                    return mActions.First().OwnerPersonID;
                }
                return -1;
            }
            set
            {
                if (mActions.Count > 0 && value != int.MinValue)
                {
                    mActions.ForEach(p => p.OwnerPersonID = value);
                }
            }
        }
    }

    /// <summary>
    /// One risk assessment ID across the selected records, carrying the title shown by the first
    /// record.
    /// </summary>
    public class RiskAssessmentData
    {
        readonly string mRiskAssessmentTitle = string.Empty;
        readonly List<OccurrenceIncidentTemplateRiskAssessmentOwner> mRiskAssessments = new List<OccurrenceIncidentTemplateRiskAssessmentOwner>();

        public RiskAssessmentData(string title, IEnumerable<OccurrenceIncidentTemplateRiskAssessmentOwner> riskAssessments)
        {
            mRiskAssessmentTitle = title;
            mRiskAssessments.AddRange(riskAssessments);
        }

        public string Title
        {
            get
            {
                return mRiskAssessmentTitle;
            }
        }

        public int OwnerPersonID
        {
            get
            {
                // Follows the same -1, int.MinValue and shared-value rules as the other
                // OwnerPersonID properties.
                if (mRiskAssessments.Count > 0)
                {
                    if (!mRiskAssessments.All(p => p.OwnerPersonID == mRiskAssessments.First().OwnerPersonID))
                    {
                        return int.MinValue;
                    }

                    return mRiskAssessments.First().OwnerPersonID;
                }
                return -1;
            }
            set
            {
                // Writing int.MinValue leaves each item's owner unchanged; any other value goes to
                // every grouped item.
                if (mRiskAssessments.Count > 0 && value != int.MinValue)
                {
                    mRiskAssessments.ForEach(p => p.OwnerPersonID = value);
                }
            }
        }
        
    }
}
