/*
 * Tests that starting the host with the occurrence and incident modules registers their windows,
 * tiles, list editors and command logics, and that exiting the program disposes the windows and
 * controls those modules keep alive. The first tests read the shared ModuleHost.Host and look up
 * its registrations through singleton factories and stores. The exit tests close a host main form
 * and then check IsDisposed on controls captured before the close. The last exit test runs a whole
 * program in its own AppDomain through a MarshalByRefObject, so its host, settings and unloading
 * stay apart from the shared host the other tests use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.ManagedLists;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Common.Windows.WindowRegistration;
using OblaVo.Bacchus.HostStandIn;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates;
using OblaVo.Bacchus.Windows.Occurrences.ManagedLists;
using OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>L1: the host loads both modules; they register their windows, tiles, editors and command logics.</summary>
    public class ModuleStartTests
    {
        [Theory]
        [InlineData(OccurrencesModule.OccurencesListFormName, typeof(OccurrenceListForm))]
        [InlineData(OccurrencesModule.OccurrenceDetailsFormName, typeof(OccurrenceDetailsForm))]
        [InlineData(OccurrenceIncidentsModule.OccurrenceIncidentListFormName, typeof(OccurrenceIncidentListForm))]
        [InlineData(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, typeof(OccurrenceIncidentDetailsForm))]
        [InlineData(OccurrenceIncidentsModule.OccurrenceIncidentTemplatesListFormName, typeof(OccurrenceIncidentTemplatesListForm))]
        [InlineData(OccurrenceIncidentsModule.RiskAssessmentMatrixListFormName, typeof(RiskAssessmentMatrixListForm))]
        [InlineData(OccurrenceIncidentsModule.StandardEventsListFormName, typeof(StandardEventTemplatesListForm))]
        public void EachRegisteredKeyOpensItsForm(string key, Type formType)
        {
            // The host is checked first because the window keys asked about next are the ones its
            // modules register.
            Assert.NotNull(ModuleHost.Host);
            Assert.True(WindowFactory.Instance.WindowExists(key));
            // "as Form" yields null for a window that is not a Form, so IsType fails with a type
            // message instead of a cast exception; the finally block disposes each created window,
            // and "?." covers the null case.
            Form window = WindowManager.Instance.GetWindow(key) as Form;
            try
            {
                Assert.IsType(formType, window);
            }
            finally
            {
                window?.Dispose();
            }
        }

        [Fact]
        public void InitialiseRegistersTilesEditorsAndCommandLogics()
        {
            var host = ModuleHost.Host;
            // Tiles are looked up by "Module.TileName" keys.
            Assert.NotNull(host.Tiles["Occurrences.OccurrencesTile"]);
            Assert.NotNull(host.Tiles["Occurrences.OccurrenceIncidentsTile"]);
            // Each managed-list key must map to the dialog type that edits its items.
            Assert.Equal(typeof(EditOccurrenceTypeDialog), ManagedListEditorFactory.Instance.GetEditorType("ReportType"));
            Assert.Equal(typeof(EditClassificationItemDialog), ManagedListEditorFactory.Instance.GetEditorType("ClassificationItem"));
            Assert.Equal(typeof(EditIncidentStageTypeDialog), ManagedListEditorFactory.Instance.GetEditorType("OccurrenceIncidentStageType"));
            Assert.Equal(typeof(UserDefinedManagedListItemDialog), ManagedListEditorFactory.Instance.GetEditorType("ReferenceListItem"));
            Assert.True(CommandLogicStore.Instance.Contains(CommandLogicID.CloseIncidentCommandLogic));
            Assert.True(CommandLogicStore.Instance.Contains(CommandLogicID.AcceptOccurrenceCommandLogic));
        }

        /// <summary>
        /// File > Exit closes the open windows first; the editors their menus host are disposed then, on this
        /// thread, not left to the finalizer thread (where disposing them fails and ends the program).
        /// </summary>
        [Fact]
        public void ExitClosesOpenWindowsWithTheEditorsOfTheirMenus()
        {
            Host moduleHost = ModuleHost.Host;
            moduleHost.MainForm.Show(); // as other tests leave it: open, hidden
            moduleHost.MainForm.Hide();
            // DoEvents lets the shown list form finish loading and laying out, so its tool strips
            // and the controls they host exist before they are collected.
            Form list = (Form)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            list.Show();
            Application.DoEvents();
            // Every descendant of the list form is walked, the ToolStrips are kept, and the
            // controls hosted in their items are gathered, including those in drop-down menus;
            // NotEmpty makes sure the final check has something to test.
            List<Control> hosted = list.Controls.OfType<Control>().SelectMany(Descendants).OfType<ToolStrip>()
                .SelectMany(s => HostedControls(s.Items)).ToList();
            Assert.NotEmpty(hosted);
            FormClosingEventHandler keep = (s, e) => e.Cancel = true; // the tests' shared host window stays open
            // The cancelling handler is attached only while the extra host window closes, and it
            // is removed afterwards so later closes of the shared main form are not refused.
            moduleHost.MainForm.FormClosing += keep;
            // A second HostMainForm over the same host stands in for File > Exit; "using" disposes
            // it after Close has run.
            using (HostMainForm host = new HostMainForm(moduleHost))
            {
                host.Show();
                host.Close();
            }
            moduleHost.MainForm.FormClosing -= keep;
            // The list form must be disposed while the shared main form survives; each hosted
            // editor's type name is the failure message, so a failure names the control that was
            // left.
            Assert.True(list.IsDisposed);
            Assert.False(moduleHost.MainForm.IsDisposed);
            Assert.All(hosted, c => Assert.True(c.IsDisposed, c.GetType().Name));
        }

        /// <summary>
        /// File > Exit after a managed list and a module's launchpad settings were used, as the example ends: the
        /// host ends the modules, saves their settings and then disposes the managed-list window the controller
        /// keeps for reuse and the settings panel the module keeps, so neither is left to the finalizer thread.
        /// </summary>
        [Fact]
        public void ExitDisposesTheManagedListWindowAndSettingsPanelLeftAlive()
        {
            // The new domain takes the current domain's setup so it resolves the same assemblies;
            // the finally block unloads it even when Run throws.
            AppDomain domain = AppDomain.CreateDomain("exit program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CreateInstanceAndUnwrap builds the runner inside the other domain and returns a
                // proxy; Run executes there, and only its string array crosses back.
                var run = (ExitProgramRun)domain.CreateInstanceAndUnwrap(typeof(ExitProgramRun).Assembly.FullName, typeof(ExitProgramRun).FullName);
                // The expected order is the order the controls are captured in Run: the managed
                // list's window first, then the settings panel.
                Assert.Equal(new[] { "ManagedListForm disposed", "OccurrenceIncidentLaunchPadSettingsPanel disposed" }, run.Run());
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Deriving from MarshalByRefObject is what lets the test call Run across the AppDomain
        /// boundary through a proxy.
        /// </summary>
        public class ExitProgramRun : MarshalByRefObject
        {
            public string[] Run()
            {
                var occurrences = new OccurrencesModule();
                var incidents = new OccurrenceIncidentsModule();
                Host host = new Host();
                host.LoadPlugins(occurrences, incidents);
                host.MainForm.Show();
                // While attached, this Idle handler closes whichever visible modal form is open,
                // so the dialogs shown by the two administration calls return without a person; it
                // is detached before the exit steps.
                EventHandler closeDialog = (s, e) => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Modal)?.Close();
                Application.Idle += closeDialog;
                ManagedListController lists = host.MainForm.Administration.ManageList(ListFactory.Instance.GetManagedListDescriptorByKey("ReportType"));
                host.MainForm.Administration.ShowLaunchPadSettings(incidents);
                Application.Idle -= closeDialog;
                // The controller's private mView and the module's settings panel are captured
                // before exit, so their IsDisposed can still be read afterwards.
                var left = new[] { IncUi.Field<Control>(lists, "mView"), (Control)((IPlugin2)incidents).GetLaunchPadSettingsPanel() };
                host.MainForm.Close(); // File > Exit, then what the program does after its main window closed
                host.UnloadPlugins();
                ((IPlugin2)occurrences).SaveSettings();
                ((IPlugin2)incidents).SaveSettings();
                host.DisposeWindows();
                // Each captured control becomes "TypeName disposed" or "TypeName left", so a
                // failed equality shows which one survived.
                return left.Select(c => c.GetType().Name + (c.IsDisposed ? " disposed" : " left")).ToArray();
            }
        }

        /// <summary>
        /// Yields the control and then all of its descendants, depth first, with each parent before
        /// its children.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control)
        {
            return new[] { control }.Concat(control.Controls.OfType<Control>().SelectMany(Descendants));
        }

        /// <summary>
        /// A ToolStripControlHost contributes its hosted Control; a drop-down item with sub-items
        /// is searched recursively; any other item contributes nothing.
        /// </summary>
        private static IEnumerable<Control> HostedControls(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripControlHost host = item as ToolStripControlHost;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                IEnumerable<Control> found = host != null ? new[] { host.Control }
                    : dropDown != null && dropDown.HasDropDownItems ? HostedControls(dropDown.DropDownItems) : Enumerable.Empty<Control>();
                foreach (Control control in found)
                {
                    yield return control;
                }
            }
        }
    }
}
