/*
 * Drives the occurrence and incident windows end to end, as a user would. Each test creates saved
 * incidents and opens windows through the window manager. It reaches private controls and commands
 * by reflection, runs them, and then checks what ended up in the report history, the integration
 * data store, the export file or the reloaded incident. Application.DoEvents pumps the message
 * loop after each action so queued UI work finishes before anything is asserted. Every form a test
 * opens or finds is kept in mForms, and Dispose disposes them all and turns report display back
 * on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Reporting;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using Xunit;
using Grid = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Occurrences.Tests
{
    /// <summary>The test's plug-in: shows the user and main occurrence, stores a note per incident and the last title globally.</summary>
    public class PpeNotePlugin : IQPulsePlugin
    {
        /// <summary>
        /// Fixed integration id. The X1 test reads the stored entries back from the storage client
        /// under this same id, so the two must match.
        /// </summary>
        public static readonly Guid Id = new Guid("0d7e3b52-91c4-4f0a-8a36-5b2c1e9f6a77");
        private readonly UserControl mView = new UserControl { Name = "PpeView" };
        private IQPulsePluginController mController;

        public Guid IntegrationId { get { return Id; } }
        public string Title { get { return "Ppe plug-in"; } }
        public System.Drawing.Image HeaderImage { get { return new System.Drawing.Bitmap(16, 16); } }
        public UserControl PluginView { get { return mView; } }
        /// <summary>
        /// True once DataChanged has stored a note for the current object. The X1 test checks it
        /// through the panel controller's PluginHasData.
        /// </summary>
        public bool HasData { get { return mController.GetObjectData("note") != null; } }
        public void Initialise(IQPulsePluginController controller) { mController = controller; }
        public void DataChanging() { mView.Text = string.Empty; }

        public void DataChanged()
        {
            // Stores a note for the current object and a global entry, then reads the note back
            // into the view text as user|title|note. That is exactly the string the X1 test
            // compares, so a note that does not round-trip fails it.
            string user = mController.GetCurrentUserAuthentication().UserName;
            object title = mController.GetCurrentDto().GetValue("Title");
            mController.SetObjectData("note", Encoding.UTF8.GetBytes("seen by " + user));
            // SetData takes no object, so "last" is shared across all incidents, and the test
            // reads it with a null object key.
            mController.SetData("last", Encoding.UTF8.GetBytes(title.ToString()));
            mView.Text = user + "|" + title + "|" + Encoding.UTF8.GetString(mController.GetObjectData("note").Value);
        }
    }

    /// <summary>X1 plug-ins, P1 print/preview/design and NC finding print, P2 export: through the forms as a user runs them.</summary>
    public class PpePluginPrintExportTests : IDisposable
    {
        /// <summary>
        /// Holds every form opened by Open or found by a test, so Dispose can close them and no
        /// window lingers into the next test.
        /// </summary>
        private readonly List<Form> mForms = new List<Form>();

        public PpePluginPrintExportTests()
        {
            // Precondition for every test in the class: the module host must already be set up.
            Assert.NotNull(ModuleHost.Host);
            // Preview and print commands then run without showing reports while the tests read
            // Reports.History and Reports.LastRequest. Dispose turns display back on.
            Reports.ShowReports = false;
        }

        public void Dispose()
        {
            Reports.ShowReports = true;
            mForms.ForEach(f => f.Dispose());
            Application.DoEvents();
        }

        /// <summary>
        /// Eight hex characters of a fresh GUID keep names distinct across runs, for example
        /// ppe-type-3fa1c2d9.
        /// </summary>
        private static string Unique(string what) { return "ppe-" + what + "-" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>A saved incident with a main occurrence and, when asked, a stage (with a non-conformance finding).</summary>
        private static OccurrenceIncident NewIncident(bool confidential = false, bool stage = false, bool nc = false)
        {
            // The report type is saved inside the AddNewOccurrence call, because the occurrence is
            // added by the type's saved ID.
            ReportType type = ReportType.NewReportType();
            type.Name = Unique("type");
            var incident = OccurrenceIncident.NewOccurrenceIncident();
            incident.Title = Unique("incident");
            var occurrence = incident.Occurrences.AddNewOccurrence(type.Save().ID);
            occurrence.Title = Unique("occurrence");
            occurrence.IsConfidential = confidential;
            if (stage || nc)
            {
                var stageType = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
                stageType.Name = Unique("stage");
                incident.Stages.AddNewOccurrenceIncidentStage().StageTypeID = stageType.Save().ID;
            }
            // Saved before nominating so the occurrence has a real ID. The incident is saved again
            // at the end to keep the nomination and any finding.
            incident = incident.Save();
            incident.NominateMainOccurrence(incident.Occurrences[0].ID);
            if (nc)
            {
                // The random number is used both as the ID and in the NC number. The finding goes
                // on the first stage, which exists because nc also creates a stage.
                int id = new Random().Next(100000, 900000);
                incident.Stages[0].Findings.AddNewOccurrenceIncidentNonConformance(new OblaVo.Bacchus.BusinessObjects.Common.ROIncident(id, "NC" + id, "ppe nc", -1));
            }
            return incident.Save();
        }

        private Form Open(string key, object data = null)
        {
            // Windows that need an object are requested by key plus data (an incident or
            // occurrence ID), and the rest by key alone.
            var form = (Form)(data == null ? WindowManager.Instance.GetWindow(key) : WindowManager.Instance.GetWindow(key, data));
            mForms.Add(form);
            form.Show();
            // Lets the shown form finish its queued work before the caller reaches into it.
            Application.DoEvents();
            return form;
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            // Walks up from the runtime type until some class declares the field, because GetField
            // on a derived type does not return private fields declared in its base classes.
            Type t = owner.GetType();
            while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Depth-first list of every descendant control, each one followed by its own children. The
        /// root itself is not included.
        /// </summary>
        private static IEnumerable<Control> All(Control root) { return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))); }

        private static IListViewController Fetch(IListViewController list)
        {
            list.Search();
            // Pumps messages until the fetch ends, for at most 500 passes, so rows and counts are
            // filled before they are read. After 500 passes it returns whatever has arrived.
            for (int i = 0; i < 500 && list.IsFetching; i++) Application.DoEvents();
            return list;
        }

        /// <summary>The incident list on a register (1 incidents, 2 stages), fetched.</summary>
        private IListViewController OpenRegister(out Form form, int register = 1)
        {
            // Register 1 is incidents and 2 is stages. The value is put in the bar editor and then
            // applied by running the select-register command.
            form = Open(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            Field<DevExpress.XtraBars.BarEditItem>(form, "mRegisterEdit").EditValue = register;
            Assert.True(Field<Command>(form, "mSelectRegisterCommand").ExecuteCommand());
            // Only the active list controller is fetched, which is the one for the register just
            // chosen.
            return Fetch(Field<IncidentListFormController>(form, "mListFormController").GetActiveController());
        }

        [Fact]
        public void I5_RegisterSelectsTheFocusedRowOnArrivalAndADoubleClickOpensTheIncident()
        {
            OccurrenceIncident incident = NewIncident();
            Form form;
            Grid grid = ((BaseListView)((BaseListViewController)OpenRegister(out form)).View).MainView;
            // Right after the register opens, the focused row must be the only selected row.
            Assert.Equal(new[] { grid.FocusedRowHandle }, grid.GetSelectedRows());
            int handle = Enumerable.Range(0, grid.DataRowCount).Single(h => ((OccurrenceIncident)grid.GetRow(h)).ID == incident.ID);
            grid.FocusedRowHandle = handle;
            Cursor.Position = System.Drawing.Point.Empty; // above the grid: the focused row is the one double-clicked
            // RaiseDoubleClick is non-public on the grid's base view, so it is invoked by
            // reflection to simulate the double-click.
            typeof(DevExpress.XtraGrid.Views.Base.BaseView).GetMethod("RaiseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
            Application.DoEvents();
            // The details form is found among the open forms by a caption containing the incident
            // number. It is added to mForms so Dispose closes it.
            Form opened = Application.OpenForms.OfType<OccurrenceIncidentDetailsForm>().SingleOrDefault(f => f.Text.Contains(incident.Number));
            Assert.NotNull(opened);
            mForms.Add(opened);
        }

        [Fact]
        public void I5_RegisterCountsAnIncidentSavedWhileItIsOpen()
        {
            Form form;
            int before = OpenRegister(out form).RecordCount;
            NewIncident();
            // Lets the register react to the save before the status caption is read. For example,
            // 41 records before gives "42 record(s)".
            Application.DoEvents();
            Assert.Equal((before + 1) + " record(s)", Field<DevExpress.XtraBars.BarItem>(form, "mFetchStatusItem").Caption);
        }

        [Fact]
        public void X1_PluginInThePluginFolderIsShownInTheIncidentFormAndStoresItsData()
        {
            // The plug-in is this test assembly itself, copied into Plugins under the application
            // base directory.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins"), copy = Path.Combine(folder, "PpePlugin.dll");
            // Remembers whether the folder already existed, so finally removes only a folder this
            // test created.
            bool created = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            File.Copy(typeof(PpeNotePlugin).Assembly.Location, copy, true);
            try
            {
                OccurrenceIncident incident = NewIncident();
                Form form = Open(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, incident.ID);
                // Exactly one plug-in panel must be hosted in the incident form.
                var panel = All(form).OfType<PluginCollapsablePanel>().Single();
                string user = OblaVo.Bacchus.IdentityUtils.GetCurrentUserName(), title = incident.Occurrences[0].Title;
                Assert.Equal(user + "|" + title + "|seen by " + user, All(panel).Single(c => c.Name == "PpeView").Text);
                // A separate storage client reads the entries directly: the note under the key
                // OccurrenceIncident/<id>, and the global entry under a null object key.
                var store = new QPulseDataServices.ClientProxies.IntegrationDataStorageClient("BasicHttpBinding_IIntegrationDataStorageService");
                Assert.Equal("seen by " + user, Encoding.UTF8.GetString(store.GetEntry(PpeNotePlugin.Id, "OccurrenceIncident/" + incident.ID, "note").Value));
                Assert.Equal(title, Encoding.UTF8.GetString(store.GetEntry(PpeNotePlugin.Id, null, "last").Value));
                Assert.True(panel.Controller.PluginHasData());
            }
            finally
            {
                File.Delete(copy);
                if (created) Directory.Delete(folder);
            }
        }

        [Theory]
        [InlineData(OccurrencesModule.OccurencesListFormName, 2)]
        [InlineData(OccurrencesModule.OccurrenceDetailsFormName, 32)]
        [InlineData(OccurrenceIncidentsModule.OccurrenceIncidentListFormName, 1)]
        [InlineData("StageRegister", 2)]
        [InlineData(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, 1)]
        public void P1_PreviewHandsTheFormsDataContextAndRecordsToTheRenderer(string window, int context)
        {
            // A stage is needed only for the stage register, so that it has a row for this
            // incident.
            OccurrenceIncident incident = NewIncident(stage: window == "StageRegister");
            Occurrence occurrence = incident.Occurrences[0];
            // Occurrence windows take the occurrence ID and are searched for the occurrence
            // number. All other windows use the incident.
            bool ofOccurrence = window.StartsWith("Occurrences.Occurrence") && !window.Contains("Incident");
            Form form;
            if (window == OccurrencesModule.OccurencesListFormName)
            {
                form = Open(window);
                // The occurrence list is fetched through its own form controller, because
                // OpenRegister serves only the incident list.
                Fetch(((OccurrenceListFormController)((OblaVo.Bacchus.Common.Windows.Core.BaseForm)form).FormController).ListViewController);
            }
            else if (window.EndsWith("ListForm") || window == "StageRegister")
            {
                OpenRegister(out form, window == "StageRegister" ? 2 : 1);
            }
            else
            {
                form = Open(window, ofOccurrence ? occurrence.ID : incident.ID);
            }
            int before = Reports.History.Count;
            // Running the preview command must add exactly one report request.
            Assert.True(Field<Command>(form, "PreviewUI").ExecuteCommand() && Reports.History.Count == before + 1);
            // For the row whose context is 32, the expected context is the occurrence's
            // ReportFormID plus 32, so form 3 gives 35. Every other row expects its listed value
            // unchanged.
            Assert.Equal(context == 32 ? occurrence.ReportFormID + 32 : context, Reports.LastRequest.DataContext);
            Assert.Contains(Reports.LastRequest.Rows, row => row.Contains(ofOccurrence ? occurrence.Number : incident.Number));
        }

        [Fact]
        public void P1_NonConformanceFindingPrintHandsTheFindingToTheRenderer()
        {
            OccurrenceIncident incident = NewIncident(nc: true);
            Form form = Open(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, incident.ID);
            Control findings = All(form).OfType<OblaVo.Bacchus.Windows.Occurrences.Views.IncidentFindingsView>().First();
            // The first finding row is selected before clicking print so the request carries that
            // finding.
            Field<Grid>(findings, "mFindingsView").SelectRow(0);
            Field<DevExpress.XtraBars.BarItem>(findings, "mPrintFindingItem").PerformClick();
            var request = Reports.LastRequest;
            // The request's IDs hold the finding's NonConformanceID, not the finding's own ID.
            Assert.Equal(new[] { ((OccurrenceIncidentNonConformance)incident.Stages[0].Findings[0]).NonConformanceID }, request.IDs);
            // Action, title (the form caption), data context and object name are compared together
            // as one array.
            Assert.Equal(new object[] { ReportAction.PrintUI, form.Text, 1, "Incident" }, new object[] { request.Action, request.Title, request.DataContext, request.ObjectName });
        }

        /// <summary>Selects the incident in the register and presses File, Export: to file unasked, or (file null) through answer.</summary>
        private void Export(OccurrenceIncident incident, string file, Action<Form> answer = null, OccurrenceIncident other = null)
        {
            Form form;
            Grid grid = ((BaseListView)((BaseListViewController)OpenRegister(out form)).View).MainView;
            // Collects the rows of the incident and, if given, the other one. With other null,
            // other?.ID is null and only the incident matches.
            var handles = Enumerable.Range(0, grid.DataRowCount).Where(h => ((OccurrenceIncident)grid.GetRow(h)).ID == incident.ID || ((OccurrenceIncident)grid.GetRow(h)).ID == other?.ID).ToList();
            grid.FocusedRowHandle = handles[0];
            handles.ForEach(grid.SelectRow); // shift-click: the incident list takes several rows
            Exception failure = null;
            // Runs on every idle pass while the export command is busy, finds the visible modal
            // export dialog and lets answer fill it in. An exception is kept and the dialog
            // cancelled, so the modal loop ends and the failure is asserted afterwards.
            EventHandler idle = delegate
            {
                Form dialog = Application.OpenForms.OfType<ImportExportUI.ExportDialog>().FirstOrDefault(f => f.Visible && f.Modal);
                try { if (dialog != null) answer(dialog); }
                catch (Exception ex) { failure = ex; dialog.DialogResult = DialogResult.Cancel; }
            };
            // Cleared again in finally, so a later export in the same process goes back to asking.
            ImportExportUI.ExportDialog.AutomaticFileName = file;
            Application.Idle += idle;
            try
            {
                Assert.True(Field<Command>(form, "FileExportCommand").ExecuteCommand());
            }
            finally
            {
                // Unhooked in finally so a failing command does not leave the handler running into
                // later tests.
                Application.Idle -= idle;
                ImportExportUI.ExportDialog.AutomaticFileName = null;
            }
            Assert.Null(failure);
        }

        [Fact]
        public void P2_ExportWritesAValidFileAndStampsTheExportedDate()
        {
            OccurrenceIncident incident = NewIncident(), other = NewIncident();
            string file = Path.GetTempPath() + Unique("export") + ".xml";
            // Two incidents are exported together so the file must hold both selected rows.
            Export(incident, file, null, other);
            var schemas = new XmlSchemaSet();
            schemas.Add(XmlSchema.Read(OblaVo.Bacchus.Windows.Occurrences.Schema.Schemas.GetOccurrenceIncidentObjectSchema(), null));
            var document = XDocument.Load(file);
            // Any validation error or warning fails the test with its message.
            document.Validate(schemas, (s, e) => Assert.True(false, e.Message));
            // Numbers are sorted before comparing, so the order the rows were written in does not
            // matter.
            Assert.Equal(new[] { incident.Number, other.Number }, document.Root.Elements("OccurrenceIncident").Select(i => (string)i.Element("Number")).OrderBy(n => n));
            // The reloaded incident must have its ExportedDate stamped within the last two
            // minutes.
            Assert.InRange(DateTime.Parse(OccurrenceIncident.GetOccurrenceIncident(incident.ID).ExportedDate), DateTime.Now.AddMinutes(-2), DateTime.Now);
            File.Delete(file);
        }

        [Fact]
        public void H1_TheIncidentFormsMindGeniusButtonStartsMindGenius()
        {
            // Turned off so the button only counts a start request and no start window appears.
            OblaVo.Bacchus.Common.Windows.MindGeniusHelper.ShowStartWindow = false;
            Form form = Open(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, NewIncident().ID);
            int started = OblaVo.Bacchus.Common.Windows.MindGeniusHelper.StartRequests;
            Field<DevExpress.XtraBars.BarItem>(form, "mLargeMindGeniusItem").PerformClick();
            Assert.Equal(started + 1, OblaVo.Bacchus.Common.Windows.MindGeniusHelper.StartRequests);
        }

        [Fact]
        public void P2_FailedExportRestoresTheOldExportedDate()
        {
            OccurrenceIncident incident = OccurrenceIncident.GetOccurrenceIncident(NewIncident().ID);
            // A known past value in general date format, to compare against after the failed
            // export.
            string old = new DateTime(2020, 2, 1, 10, 0, 0).ToString("g");
            incident.ExportedDate = old;
            incident = incident.Save();
            // The disk is full: the file opens, but writing it fails after the incident was exported.
            Export(incident, "/dev/full");
            // Reloaded from the store, the date text must equal the old value exactly.
            Assert.Equal(old, OccurrenceIncident.GetOccurrenceIncident(incident.ID).ExportedDate);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void P2_ConfidentialReporterIsExportedOnlyWithExportEmployee(bool allowed)
        {
            OccurrenceIncident incident = NewIncident(confidential: true);
            string file = Path.GetTempPath() + Unique("confidential") + ".xml";
            // Starts opposite to the expected result, so the assertion fails if the dialog was
            // never answered.
            bool offered = !allowed;
            // Denied only in the false case. The Allow in finally restores the permission either
            // way.
            if (!allowed) AuthorisationManager.Instance.Deny(SecurableCommandID.ExportEmployee);
            try
            {
                Export(incident, null, dialog =>
                {
                    var confidential = All(dialog).OfType<CheckBox>().Single();
                    // Records whether the single check box is enabled, then ticks it anyway, so
                    // the file shows whether ticking alone is enough.
                    offered = confidential.Enabled;
                    confidential.Checked = true;
                    All(dialog).OfType<TextBox>().First().Text = file;
                    All(dialog).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                });
            }
            finally
            {
                AuthorisationManager.Instance.Allow(SecurableCommandID.ExportEmployee);
            }
            Assert.Equal(allowed, offered);
            // The single Occurrence element must carry ReportedByPersonName exactly when
            // export-employee was allowed.
            Assert.Equal(allowed, XDocument.Load(file).Descendants("Occurrence").Single().Element("ReportedByPersonName") != null);
            File.Delete(file);
        }
    }
}
