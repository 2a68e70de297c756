// An example incident plug-in: shows the signed-in user and the incident's main occurrence, and keeps a
// note per incident and a count of all saved notes in the plug-in data storage.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;

namespace SamplePlugin
{
    /// <summary>A panel in the incident form with a note per incident.</summary>
    public class SampleIncidentPlugin : IQPulsePlugin
    {
        private readonly UserControl mView = new UserControl { Height = 90 };
        private readonly Label mInfo = new Label { Location = new Point(8, 6), Size = new Size(700, 36) };
        private readonly TextBox mNote = new TextBox { Location = new Point(8, 50), Width = 400 };
        private readonly Button mSave = new Button { Text = "Save note", Location = new Point(420, 48) };
        private IQPulsePluginController mController;

        public SampleIncidentPlugin()
        {
            mView.Controls.AddRange(new Control[] { mInfo, mNote, mSave });
            mSave.Click += (s, e) => SaveNote();
        }

        public Guid IntegrationId { get { return new Guid("5a3c1f0e-2b7d-4c55-9e61-0c2f7a9d4b10"); } }
        public string Title { get { return "Sample plug-in: incident note"; } }
        public Image HeaderImage { get { return new Bitmap(16, 16); } }
        public UserControl PluginView { get { return mView; } }
        /// <summary>
        /// False until Initialise has supplied a controller, and afterwards true only while a
        /// "note" entry is stored for the current incident.
        /// </summary>
        public bool HasData { get { return mController != null && mController.GetObjectData("note") != null; } }

        public void Initialise(IQPulsePluginController controller)
        {
            // Must run before DataChanged or a save, since both use mController without a null
            // check.
            mController = controller;
        }

        public void DataChanging()
        {
            // Clears the old incident's note so it is not shown against the next incident before
            // DataChanged reloads it.
            mNote.Text = string.Empty;
        }

        /// <summary>Shows the user, the main occurrence and the stored note of the new incident.</summary>
        public void DataChanged()
        {
            IQPulsePluginUserIdentity user = mController.GetCurrentUserAuthentication();
            IQPulseQueryableDto occurrence = mController.GetCurrentDto();
            IQPulsePluginDataStorageEntry note = mController.GetObjectData("note");
            // Decodes as UTF-8, matching how SaveNote encodes the text.
            mNote.Text = note != null ? Encoding.UTF8.GetString(note.Value) : string.Empty;
            // The note box and the save button both follow the same edit permission.
            mNote.Enabled = mSave.Enabled = mController.IsAllowedToEdit();
            mInfo.Text = string.Format("User: {0} ({1}); main occurrence: {2}; notes saved in all incidents: {3}",
                user.FullName, user.UserName, occurrence != null ? occurrence.GetValue("Title") : "(none)", SavedCount());
            mController.PluginDataChanged();
        }

        private int SavedCount()
        {
            // Reads only the first "saved" entry, taking an Int32 from its first four bytes; with
            // no entries the count is 0.
            foreach (IQPulsePluginDataStorageEntry entry in mController.GetAllData("saved"))
            {
                return BitConverter.ToInt32(entry.Value, 0);
            }
            return 0;
        }

        private void SaveNote()
        {
            try
            {
                // The note is written before the counter, so if this write throws, the count stays
                // unchanged.
                mController.SetObjectData("note", Encoding.UTF8.GetBytes(mNote.Text));
                // Increments the shared counter, for example a stored 2 becomes 3, written back as
                // four bytes.
                mController.SetData("saved", BitConverter.GetBytes(SavedCount() + 1));
                // Reloads the view so the label shows the new total.
                DataChanged();
            }
            catch (Exception ex)
            {
                // Failures from storage or the refresh go to the host rather than out of the Click
                // handler.
                mController.HandlePluginException(ex);
            }
        }
    }
}
