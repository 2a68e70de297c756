// Plain stand-in of the non-conformance module (another module of the host program, not rebuilt here): its
// records (non-conformances, "Incident" to the host's type factory), its templates and the lists the findings use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Incidents
{
    /// <summary>
    /// A non-conformance record: a number, a title, and the incident stage it was raised from
    /// ("incidentID:stageID"). Made from the parameters a raising module hands the type factory.
    /// </summary>
    [Serializable]
    public class NonConformance : BacchusBusinessBase
    {
        private const string CTable = "NonConformance";
        private int mID = -1;
        private string mTitle = String.Empty;
        private string mStageKey = String.Empty;
        private string mStageText = String.Empty;
        private string mSource = String.Empty;

        private NonConformance()
        {
        }

        /// <summary>
        /// A new record from the raising module's parameters: OccurrenceIncidentStageID (a pair of
        /// "incidentID:stageID" and its text), TemplateID (the title comes from the template) and
        /// ExistingIncidentID (the title comes from that record).
        /// </summary>
        public static NonConformance NewNonConformance(IDictionary parameters)
        {
            NonConformance record = new NonConformance();
            object stage = parameters == null ? null : parameters["OccurrenceIncidentStageID"];
            if (stage is KeyValuePair<string, string>)
            {
                record.mStageKey = ((KeyValuePair<string, string>)stage).Key;
                record.mStageText = ((KeyValuePair<string, string>)stage).Value;
            }
            IncidentTemplate template = parameters != null && parameters["TemplateID"] is int ? IncidentTemplate.GetIncidentTemplate((int)parameters["TemplateID"]) : null;
            NonConformance existing = parameters != null && parameters["ExistingIncidentID"] is int ? GetNonConformance((int)parameters["ExistingIncidentID"]) : null;
            if (template != null)
            {
                record.mTitle = template.Details;
                record.mSource = "Template: " + template.Name;
            }
            else if (existing != null)
            {
                record.mTitle = existing.Title;
                record.mSource = "Based on: " + existing.Number;
            }
            return record;
        }

        /// <summary>The stored record, or null.</summary>
        public static NonConformance GetNonConformance(int id)
        {
            return id > 0 ? ObjectStore.Get<NonConformance>(CTable, id) : null;
        }

        /// <summary>The stored records, in ID order.</summary>
        public static List<NonConformance> GetNonConformances()
        {
            return ObjectStore.All<NonConformance>(CTable);
        }

        /// <summary>Removes the stored record.</summary>
        public static void DeleteNonConformance(int id)
        {
            ObjectStore.Remove(CTable, id);
        }

        public override int ID
        {
            get { return mID; }
        }

        /// <summary>True until first saved.</summary>
        public bool IsNew
        {
            get { return mID <= 0; }
        }

        /// <summary>The record's number (NC0001 ...), empty until saved.</summary>
        public string Number
        {
            get { return IsNew ? String.Empty : "NC" + mID.ToString("0000"); }
        }

        public string Title
        {
            get { return mTitle; }
            set { mTitle = (value ?? String.Empty).Trim(); }
        }

        /// <summary>"incidentID:stageID" of the stage it was raised from; empty when none.</summary>
        public string OccurrenceIncidentStageID
        {
            get { return mStageKey; }
        }

        /// <summary>The text of that stage as the raising module gave it.</summary>
        public string OccurrenceIncidentStageText
        {
            get { return mStageText; }
        }

        /// <summary>The template or record it was made from, as text; empty when neither.</summary>
        public string Source
        {
            get { return mSource; }
        }

        public override string FriendlyName
        {
            get { return "Non-Conformance " + Number; }
        }

        /// <summary>Why it cannot be saved, or null.</summary>
        public string BrokenRule
        {
            get { return mTitle.Length == 0 ? "A non-conformance needs a title." : null; }
        }

        /// <summary>Writes the record to the store (an ID on first save); refused while BrokenRule is set.</summary>
        public void Save()
        {
            if (BrokenRule != null)
            {
                throw new InvalidOperationException(BrokenRule);
            }
            if (IsNew)
            {
                mID = ObjectStore.NextId(CTable);
            }
            ObjectStore.Put(CTable, mID, this);
        }

        /// <summary>The record as the raising modules list and link it.</summary>
        public ROIncident ToReadOnly()
        {
            return new ROIncident(mID, Number, mTitle, -1);
        }
    }

    /// <summary>The stored non-conformances as ROIncident items (for picking one).</summary>
    public class IncidentsList : List<ROIncident>
    {
        public static IncidentsList GetIncidentsList()
        {
            IncidentsList list = new IncidentsList();
            list.AddRange(NonConformance.GetNonConformances().ConvertAll(n => n.ToReadOnly()));
            return list;
        }
    }

    /// <summary>A non-conformance template: a name and the title the new record starts with.</summary>
    [Serializable]
    public class IncidentTemplate
    {
        private const string CTable = "IncidentTemplate";

        private IncidentTemplate(int id, string name, string details)
        {
            ID = id;
            Name = name;
            Details = details;
        }

        /// <summary>Stores a new template.</summary>
        public static IncidentTemplate NewIncidentTemplate(string name, string details)
        {
            IncidentTemplate template = new IncidentTemplate(ObjectStore.NextId(CTable), name, details);
            ObjectStore.Put(CTable, template.ID, template);
            return template;
        }

        /// <summary>The stored template, or null.</summary>
        public static IncidentTemplate GetIncidentTemplate(int id)
        {
            return ObjectStore.Get<IncidentTemplate>(CTable, id);
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Details { get; private set; }
    }

    /// <summary>The rows of a store table, refilled when the table changes.</summary>
    public class StoreTableList<T> : BindingList<object>
    {
        private readonly string mTable;

        public StoreTableList(string table)
        {
            mTable = table;
            Fill();
            ObjectStore.Changed += (sender, e) =>
            {
                if (e.Table == mTable)
                {
                    Fill();
                }
            };
        }

        private void Fill()
        {
            RaiseListChangedEvents = false;
            Clear();
            foreach (T row in ObjectStore.All<T>(mTable))
            {
                Add(row);
            }
            RaiseListChangedEvents = true;
            ResetBindings();
        }
    }

    /// <summary>The stored non-conformance templates (the lookup list of that name).</summary>
    public class IncidentTemplateLookupList : StoreTableList<IncidentTemplate>
    {
        public IncidentTemplateLookupList()
            : base("IncidentTemplate")
        {
        }
    }

    /// <summary>The stored wizards that make non-conformances.</summary>
    public class IncidentWizardsList : StoreTableList<WizardTemplate>
    {
        public IncidentWizardsList()
            : base("WizardTemplate")
        {
        }

        /// <summary>Stores a new wizard for non-conformances.</summary>
        public static WizardTemplate NewWizard(string name, string definition)
        {
            WizardTemplate wizard = new WizardTemplate(ObjectStore.NextId("WizardTemplate"), name, "Incident", definition);
            ObjectStore.Put("WizardTemplate", wizard.ID, wizard);
            return wizard;
        }
    }
}
