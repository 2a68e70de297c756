// Stand-in for the application's business objects: the occurrence and incident module settings of a user, and the reaction time.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A user's settings of the Occurrences module.</summary>
    [Serializable]
    public class OccurrenceSettings : ModuleSettingsBase<OccurrenceSettings>
    {
        protected OccurrenceSettings()
        {
        }

        /// <summary>The stored settings of the person (ID -1 when there are none).</summary>
        public static OccurrenceSettings GetOccurrenceModuleSettings(int personID)
        {
            return ForPerson(personID);
        }

        public static OccurrenceSettings NewOccurrenceModuleSettings(int personID)
        {
            return NewForPerson(personID);
        }
    }

    /// <summary>A user's settings of the Incidents module.</summary>
    [Serializable]
    public class OccurrenceIncidentSettings : ModuleSettingsBase<OccurrenceIncidentSettings>
    {
        protected OccurrenceIncidentSettings()
        {
        }

        /// <summary>The stored settings of the person (ID -1 when there are none).</summary>
        public static OccurrenceIncidentSettings GetOccurrenceIncidentSettings(int personID)
        {
            return ForPerson(personID);
        }

        public static OccurrenceIncidentSettings NewOccurrenceIncidentSettings(int personID)
        {
            return NewForPerson(personID);
        }
    }

    /// <summary>The time within which incidents should be responded to (one setting for the module).</summary>
    [Serializable]
    public class IncidentReactionTime : BacchusBusinessBase<IncidentReactionTime>
    {
        private int mReactionTime = 1;
        private int mReactionTimeUnitID = 1;

        protected IncidentReactionTime()
        {
        }

        /// <summary>The stored reaction time (a new one of 1 day when none was saved).</summary>
        public static IncidentReactionTime GetIncidentReactionTime()
        {
            List<IncidentReactionTime> stored = FetchAllFromStore();
            if (stored.Count > 0)
            {
                return FetchByID(stored[0].ID);
            }
            return CreateChecked();
        }

        protected override void AddBusinessRules()
        {
            AddRule("ReactionTime", () => mReactionTime > 0, "The reaction time must be positive.");
            AddRule("ReactionTimeUnitID", () => mReactionTimeUnitID == 1 || mReactionTimeUnitID == 2, "The unit must be days or hours.");
        }

        public int ReactionTime
        {
            get { return mReactionTime; }
            set { SetField(ref mReactionTime, value); }
        }

        /// <summary>1 days, 2 hours.</summary>
        public int ReactionTimeUnitID
        {
            get { return mReactionTimeUnitID; }
            set { SetField(ref mReactionTimeUnitID, value); }
        }

        public string ReactionTimeUnitName
        {
            get { return mReactionTimeUnitID == 2 ? "Hours" : "Days"; }
        }

        /// <summary>When an incident created at the time should have been responded to.</summary>
        public DateTime DueFrom(DateTime created)
        {
            return mReactionTimeUnitID == 2 ? created.AddHours(mReactionTime) : created.AddDays(mReactionTime);
        }
    }
}
