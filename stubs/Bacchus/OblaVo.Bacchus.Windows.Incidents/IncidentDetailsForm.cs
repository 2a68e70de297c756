// Plain stand-in of the non-conformance module (another module of the host program, not rebuilt here): its
// details window and wizard, and what it gives the host (legacy-window and wizard lookups, type factory, wizards).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Incidents;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.Windows.Incidents
{
    /// <summary>
    /// The non-conformance module as the host loads it: the legacy window "Incidents.IncidentDetailsForm",
    /// the wizards and the "Incident" type of the type factory.
    /// </summary>
    public static class NonConformanceModule
    {
        /// <summary>The key of the module's details window.</summary>
        public const string DetailsFormName = "Incidents.IncidentDetailsForm";

        private static IncidentWizardsList sWizards;

        /// <summary>Gives the host the module's window and wizard lookups and its record type.</summary>
        public static void Load(IHost host)
        {
            host.GetLegacyWindowDelegate = GetWindow;
            host.GetWizardDelegate = GetWizard;
            OblaVo.CSLAUtils.TypeFactory.ObjectTypeFactory.Instance.Register("Incident", args => NonConformance.NewNonConformance(args.Length > 0 ? args[0] as IDictionary : null));
        }

        /// <summary>The stored wizards.</summary>
        public static IBindingList Wizards
        {
            get { return sWizards ?? (sWizards = new IncidentWizardsList()); }
        }

        /// <summary>
        /// The module's window of the key: whether it exists (data true/false), or the details window of a
        /// record (data a record or a record's ID); null for other keys and unknown IDs.
        /// </summary>
        public static ICommonDataForm GetWindow(string key, object data)
        {
            if (data is bool)
            {
                return new WindowExistsResult { WindowExists = key == DetailsFormName };
            }
            NonConformance record = data as NonConformance ?? (data is int ? NonConformance.GetNonConformance((int)data) : null);
            return key == DetailsFormName && record != null ? new IncidentDetailsForm(record, null, null) : null;
        }

        /// <summary>The wizard for the settings (WizardBusinessObject, WizardName, WizardDefinition); null when they name no record.</summary>
        public static IDynamicWizardForm GetWizard(System.Collections.Specialized.ListDictionary settings)
        {
            NonConformance record = settings["WizardBusinessObject"] as NonConformance;
            return record == null ? null : new IncidentDetailsForm(record, Convert.ToString(settings["WizardName"]), Convert.ToString(settings["WizardDefinition"]));
        }

        /// <summary>
        /// Adds a finding for the record to the stage it was raised from: in the incident an open window
        /// edits (saved with it), else in the stored incident.
        /// </summary>
        public static void LinkToStage(NonConformance record)
        {
            string[] key = record.OccurrenceIncidentStageID.Split(':');
            int incidentID, stageID;
            if (key.Length != 2 || !int.TryParse(key[0], out incidentID) || !int.TryParse(key[1], out stageID))
            {
                return;
            }
            OccurrenceIncident incident = null;
            foreach (BaseForm form in OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetOpenWindows())
            {
                BaseDetailsForm details = form as BaseDetailsForm;
                OccurrenceIncident open = details != null && details.DetailsFormController != null ? details.DetailsFormController.BusinessObject as OccurrenceIncident : null;
                incident = open != null && open.ID == incidentID ? open : incident;
            }
            bool stored = incident == null;
            incident = incident ?? OccurrenceIncident.GetOccurrenceIncident(incidentID);
            OccurrenceIncidentStage stage = incident.IsNew ? null : incident.Stages.ItemByID(stageID);
            if (stage != null)
            {
                stage.Findings.AddNewOccurrenceIncidentNonConformance(record.ToReadOnly());
                if (stored)
                {
                    incident.Save();
                }
            }
        }
    }

    /// <summary>
    /// The details window of a non-conformance: its number, the stage it was raised from and its title,
    /// saved with OK. Made for a wizard, it also shows the wizard and asks whether to open the record after.
    /// </summary>
    public class IncidentDetailsForm : BaseDialog, ICommonDataForm, IDynamicWizardForm
    {
        private readonly NonConformance mRecord;
        private readonly Label mAboutLabel;
        private readonly TextBox mTitleEdit;
        private readonly CheckBox mViewCheck;
        private readonly bool mIsWizard;
        private bool mSaved;

        public IncidentDetailsForm(NonConformance record, string wizardName, string wizardDefinition)
        {
            mRecord = record;
            bool wizard = mIsWizard = wizardName != null;
            Text = wizard ? "Wizard - " + wizardName : record.IsNew ? "New Non-Conformance" : record.FriendlyName;
            Size = new Size(480, 230);
            string about = "Number: " + (record.IsNew ? "(new)" : record.Number)
                + "\r\nRaised from stage: " + record.OccurrenceIncidentStageText + "\r\n" + record.Source
                + (wizard ? "\r\nWizard steps: " + wizardDefinition : String.Empty);
            mAboutLabel = new Label { Name = "mAboutLabel", Text = about, Bounds = new Rectangle(12, 12, 440, 64) };
            Label titleLabel = new Label { Text = "Title:", Bounds = new Rectangle(12, 86, 60, 20) };
            mTitleEdit = new TextBox { Name = "mTitleEdit", Text = record.Title, Bounds = new Rectangle(76, 84, 370, 22) };
            mViewCheck = new CheckBox { Name = "mViewCheck", Text = "Open the record when finished", Checked = true, Visible = wizard, Bounds = new Rectangle(76, 114, 300, 22) };
            Controls.AddRange(new Control[] { mAboutLabel, titleLabel, mTitleEdit, mViewCheck });
            mOkButton.Text = wizard ? "Finish" : "Save";
            // Shown without ShowDialog (opened from a finding), OK and Cancel close the window themselves.
            mOkButton.Click += delegate { CloseModeless(); };
            mCancelButton.Click += delegate { CloseModeless(); };
        }

        /// <summary>The window exists (it is this one).</summary>
        public bool WindowExists
        {
            get { return true; }
        }

        /// <summary>The record once saved, else null.</summary>
        public object SavedObject
        {
            get { return mSaved ? mRecord : null; }
        }

        /// <summary>True when the user asked to open the record after the wizard.</summary>
        public bool ViewFinishedObject
        {
            get { return mIsWizard && mViewCheck.Checked; }
        }

        private void CloseModeless()
        {
            if (!Modal && DialogResult != DialogResult.None && !IsDisposed)
            {
                Close();
            }
        }

        /// <summary>On OK: saves the title (kept open while it breaks a rule); a new record raised from a stage is linked to it.</summary>
        protected override void OnDialogClosing(DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                mRecord.Title = mTitleEdit.Text;
                mErrorProvider.SetError(mTitleEdit, mRecord.BrokenRule ?? String.Empty);
                if (mRecord.BrokenRule != null)
                {
                    e.Cancel = true;
                    return;
                }
                bool isNew = mRecord.IsNew;
                mRecord.Save();
                mSaved = true;
                if (isNew)
                {
                    NonConformanceModule.LinkToStage(mRecord);
                }
            }
            base.OnDialogClosing(e);
        }
    }
}
