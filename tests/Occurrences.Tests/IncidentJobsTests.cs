/*
 * UI tests drive the incident details form, the incident register and the Incidents tile against a
 * running ModuleHost.Host. IncUi acts as the user. It presses commands through the Command fields
 * it reads by reflection. It answers the modal dialogs those commands open through steps hooked on
 * Application.Idle. Each test saves its own data under unique names, opens windows through
 * WindowManager, acts on them, and then reloads the stored objects to check what was saved. Forms
 * a test opens are kept in mForms and disposed when xUnit disposes that test's instance, and
 * screenshots are written only when INC_SHOTS is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>Drives the incident forms as a user would: modal dialogs are answered when the message loop is idle.</summary>
    internal static class IncUi
    {
        /// <summary>Runs action; each step answers the next modal form that opens (newest first).</summary>
        public static void Run(Action action, params Action<Form>[] steps)
        {
            // Steps are used in the order given, one per dialog, so the number of steps must match
            // the number of modal forms the action opens, which Assert.Empty checks at the end.
            var queue = new Queue<Action<Form>>(steps);
            // Forms already answered stay here, so a dialog that is still closing, or the form
            // beneath a newer dialog, is never given a second step.
            var handled = new HashSet<Form>();
            Exception failure = null;
            // Idle fires in the nested message loops of modal dialogs too, which is how a step
            // runs while action is still blocked inside ShowDialog.
            EventHandler idle = delegate
            {
                // Taking the last matching form favours the most recently listed dialog, so a
                // message box opened over an answered dialog is picked ahead of it.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !handled.Contains(f));
                // With no dialog up yet, or every step used, the handler does nothing and waits
                // for the next idle call.
                if (top == null || queue.Count == 0)
                {
                    return;
                }
                // The form is marked before its step runs, so a nested modal loop started by the
                // step cannot hand this same form to the next step.
                handled.Add(top);
                Shot(top.GetType().Name);
                try
                {
                    queue.Dequeue()(top);
                }
                catch (Exception ex)
                {
                    // Only the first failure is kept, and the dialog is cancelled so its modal
                    // loop ends and action can return instead of waiting forever; the failure is
                    // rethrown after action.
                    failure = failure ?? ex;
                    top.DialogResult = DialogResult.Cancel;
                }
            };
            // The handler is attached only while action runs; the finally removes it even when
            // action throws, so later tests do not get a stale handler.
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= idle;
            }
            if (failure != null)
            {
                // The step's exception becomes InnerException, so the report shows where the step
                // failed.
                throw new InvalidOperationException("A dialog step failed", failure);
            }
            // This fails when action opened fewer dialogs than there were steps.
            Assert.Empty(queue);
        }

        /// <summary>Saves a screenshot when INC_SHOTS names a folder.</summary>
        public static void Shot(string name)
        {
            // With INC_SHOTS unset or empty this returns at once and nothing is written.
            string dir = Environment.GetEnvironmentVariable("INC_SHOTS");
            if (string.IsNullOrEmpty(dir))
            {
                return;
            }
            // Pending paint messages run first, so the capture shows the form's current state.
            Application.DoEvents();
            // Runs the external import command on the root window. The HHmmssfff prefix, as in
            // 143005120-I3-expanded.png, makes shots sort in the order taken, and WaitForExit
            // finishes each shot before the test goes on.
            using (var p = System.Diagnostics.Process.Start("import", "-window root " + System.IO.Path.Combine(dir, DateTime.Now.ToString("HHmmssfff") + "-" + name + ".png")))
            {
                p.WaitForExit();
            }
        }

        /// <summary>
        /// Reads a field by name, public or not, searching the owner's type and then each base
        /// type, because GetField does not return private fields declared on a base class. Returns
        /// null when the value is not a T, and throws MissingFieldException when no type in the
        /// chain declares the name.
        /// </summary>
        public static T Field<T>(object owner, string name) where T : class
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(owner) as T;
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Presses a form's command as its button would (update, then execute when enabled); returns whether it ran.</summary>
        public static bool Press(object owner, string commandField)
        {
            // The result is ExecuteCommand's bool, so a disabled or refused command gives false
            // without running. DoEvents then lets the form process what the command posted before
            // the caller asserts.
            bool ran = Field<Command>(owner, commandField).ExecuteCommand();
            Application.DoEvents();
            return ran;
        }

        /// <summary>
        /// Yields every descendant depth-first, each parent before its own children, by recursing
        /// into each child.
        /// </summary>
        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>
        /// First throws InvalidOperationException when no descendant has type T, so a missing
        /// control fails the test at the lookup.
        /// </summary>
        public static T Find<T>(Control root) where T : Control
        {
            return All(root).OfType<T>().First();
        }

        /// <summary>
        /// Clicks the first button whose DialogResult matches, as the user would; a dialog without
        /// one makes First throw.
        /// </summary>
        public static void Button(Form form, DialogResult result)
        {
            All(form).OfType<Button>().First(b => b.DialogResult == result).PerformClick();
        }

        /// <summary>Adds items by quick add in Administration > Managed lists (the list of the key), then closes its window.</summary>
        public static void Administer(string key, params string[] names)
        {
            // Declared before it is assigned, so the delegate can refer to itself and detach on
            // the first managed-list window it meets.
            EventHandler idle = null;
            idle = delegate
            {
                // The window is modal, so ManageList below blocks until this handler calls Close.
                var window = Application.OpenForms.OfType<OblaVo.Bacchus.Common.Windows.ManagedLists.ManagedListForm>().FirstOrDefault(f => f.Visible && f.Modal);
                if (window != null)
                {
                    // The handler detaches before adding, so idle calls raised while items are
                    // added cannot add the names a second time.
                    Application.Idle -= idle;
                    foreach (string name in names)
                    {
                        Field<OblaVo.Bacchus.Common.Windows.ManagedLists.ManagedListController>(window, "mController").QuickAdd(name, -1);
                    }
                    window.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                // Opens the managed list for the key and returns only once the handler has closed
                // its window.
                ModuleHost.Host.MainForm.Administration.ManageList(OblaVo.Bacchus.CommonTypes.ListFactory.Instance.GetManagedListDescriptorByKey(key));
            }
            finally
            {
                // Removes the handler when no window appeared and ManageList returned without one.
                Application.Idle -= idle;
            }
        }

        /// <summary>Chooses the row shown under the name in a lookup, as the user picks it from the drop-down.</summary>
        public static void Choose(DevExpress.XtraEditors.LookUpEditBase edit, string name)
        {
            // Opening the popup builds its drop-down, which is then read from the private
            // mDropDown field of PopupBaseEdit.
            edit.ShowPopup();
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            var dropDown = (ToolStripDropDown)typeof(DevExpress.XtraEditors.PopupBaseEdit).GetField("mDropDown", flags).GetValue(edit);
            // The drop-down's first item hosts the ListView that holds the rows.
            var rows = (ListView)((ToolStripControlHost)dropDown.Items[0]).Control;
            // Single fails unless exactly one row's display text equals name, so a duplicate
            // display name is caught instead of the first being taken.
            rows.Items.Cast<ListViewItem>().Single(i => edit.Properties.GetRowDisplayText(i.Tag) == name).Selected = true;
            // Raising OnItemActivate acts as the user's activation of the selected row, which
            // commits the choice to the edit.
            typeof(ListView).GetMethod("OnItemActivate", flags).Invoke(rows, new object[] { EventArgs.Empty });
        }

        /// <summary>Types text into the note dialog and presses OK.</summary>
        public static void Note(Form dialog, string text)
        {
            // Text is set directly rather than sent as keystrokes, then OK is pressed.
            Field<TextBox>(dialog, "mNoteTextBox").Text = text;
            Button(dialog, DialogResult.OK);
        }
    }

    /// <summary>Incident jobs I1-I11: from the Incidents tile, the incident register and the incident details form.</summary>
    public class IncidentJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so each test
        /// disposes only the forms it opened.
        /// </summary>
        private readonly List<Form> mForms = new List<Form>();

        public IncidentJobsTests()
        {
            // Every test fails at construction when ModuleHost.Host is null, before any form
            // opens.
            Assert.NotNull(ModuleHost.Host);
        }

        public void Dispose()
        {
            foreach (Form form in mForms)
            {
                form.Dispose();
            }
            // Messages posted by the disposed forms run before the next test starts.
            Application.DoEvents();
        }

        private static string Unique(string what)
        {
            // Appends the first 8 hex digits of a new GUID, as in "inc type 3f2a9c1b", so names
            // from different tests and runs do not collide in stored data.
            return "inc " + what + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// The type is made and saved once, on first use, and then shared by every test in the
        /// process that needs a report type.
        /// </summary>
        private static readonly Lazy<ReportType> sReportType = new Lazy<ReportType>(() =>
        {
            ReportType type = ReportType.NewReportType();
            type.Name = Unique("type");
            return type.Save();
        });

        /// <summary>
        /// As with sReportType, one saved cost category is made on first use and reused.
        /// </summary>
        private static readonly Lazy<IncidentCostCategory> sCostCategory = new Lazy<IncidentCostCategory>(() =>
        {
            IncidentCostCategory category = IncidentCostCategory.NewIncidentCostCategory();
            category.Name = Unique("cost");
            return category.Save();
        });

        /// <summary>A saved incident with the given number of occurrences (the first is main).</summary>
        private static OccurrenceIncident SavedIncident(int occurrences = 1)
        {
            OccurrenceIncident incident = OccurrenceIncident.NewOccurrenceIncident();
            incident.Title = Unique("incident");
            for (int i = 0; i < occurrences; i++)
            {
                // Each occurrence gets the shared report type. The order they are added is the
                // order of incident.Occurrences, which later tests index by position.
                Occurrence occurrence = incident.Occurrences.AddNewOccurrence(sReportType.Value.ID);
                occurrence.Title = Unique("occurrence");
            }
            // Save returns the stored incident, which replaces the local one so the IDs assigned
            // on save can be seen.
            incident = incident.Save();
            // When saving set no main occurrence, the first is nominated and saved again; with
            // zero occurrences this step is skipped.
            if (occurrences > 0 && !incident.HasMainOccurrence)
            {
                incident.NominateMainOccurrence(incident.Occurrences[0].ID);
                incident = incident.Save();
            }
            return incident;
        }

        private BaseDetailsForm Open(object data = null, object context = null)
        {
            // Without data the window opens a new incident. With data it opens that incident ID
            // and passes context along, as in I2, where a list of IDs lets the form step between
            // them.
            var form = (BaseDetailsForm)(data == null ? WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName)
                : WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, data, context));
            // The form is recorded before Show, so it is disposed even when showing fails.
            mForms.Add(form);
            form.Show();
            // The form finishes loading and laying out before the test reads its editors.
            Application.DoEvents();
            return form;
        }

        private static OccurrenceIncident Edited(BaseDetailsForm form)
        {
            // The object is read through the controller each time, because saving or navigating
            // replaces the business object the form edits.
            return (OccurrenceIncident)form.DetailsFormController.BusinessObject;
        }

        /// <summary>An editor of the incident header (IncidentsView), as the user types into it.</summary>
        private static DevExpress.XtraEditors.BaseEdit Editor(Form form, string name)
        {
            // Header editors live in the IncidentsView control inside the form, so the view is
            // found first and the named field is read from it.
            return IncUi.Field<DevExpress.XtraEditors.BaseEdit>(IncUi.Find<IncidentsView>(form), name);
        }

        [Fact]
        public void I1_NewIncidentFromTheDetailsFormIsSaved()
        {
            BaseDetailsForm form = Open();
            string title = Unique("new");
                        // EditValue is set directly, as if typed and committed.
                        Editor(form, "mTitleEdit").EditValue = title;
            IncUi.Shot("I1-new");
            Assert.True(IncUi.Press(form, "Save"));
            // The incident is reloaded from storage by the ID the form now holds, so the asserts
            // check what was saved rather than the form's copy.
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(Edited(form).ID);
            Assert.Equal(title, saved.Title);
            // Saving assigns the incident a number, so an empty one means it was not given.
            Assert.False(string.IsNullOrEmpty(saved.Number));
        }
        [Fact]
        public void I1_CaptionsAndTheDeletePromptUseTheHostsLabelForAnIncident()
        {
            BaseDetailsForm form = Open();
            // The ampersand marks the caption's access key.
            Assert.Equal("&New Incident", IncUi.Field<DevExpress.XtraBars.BarItem>(form, "mNewIncidentItem").Caption);
            using (var prompt = new DeleteIncidentPrompt())
            {
                // The radio group's first child holds one control per choice. Their texts are
                // joined with |, so one Contains check covers every choice.
                string choices = string.Join("|", IncUi.Field<Control>(prompt, "mDeleteOccurrenceRadioGroup").Controls[0].Controls.Cast<Control>().Select(c => c.Text));
                Assert.Contains("managed by an Incident.", choices);
            }
        }

            [Fact]
        public void I2_OpenFromRegisterSelectionThenStepForwardAndBack()
        {
            OccurrenceIncident first = SavedIncident(), second = SavedIncident();
            // The context list sets the order used by forward and back, so forward from first
            // leads to second.
            BaseDetailsForm form = Open(first.ID, new List<int> { first.ID, second.ID });
            Assert.Equal(first.Title, Editor(form, "mTitleEdit").EditValue);
            Assert.True(IncUi.Press(form, "NavigateForward"));
            Assert.Equal(second.ID, Edited(form).ID);
            Assert.Equal(second.Title, Editor(form, "mTitleEdit").EditValue);
            Assert.True(IncUi.Press(form, "NavigateBack"));
            Assert.Equal(first.ID, Edited(form).ID);
        }

        [Fact]
        public void I3_EditHeaderExpandSectionsAndSaveAndClose()
        {
            OccurrenceIncident incident = SavedIncident();
            BaseDetailsForm form = Open(incident.ID);
            string title = Unique("edited");
            Editor(form, "mTitleEdit").EditValue = title;
            Editor(form, "mRegulatorNumberTextEdit").Text = "REG-7";
            // Expanding and collapsing are checked on the classification panel as a sample of the
            // sections.
            Assert.True(IncUi.Press(form, "ExpandAllSectionsCommand"));
            var classification = IncUi.Field<OblaVo.CustomControls.CollapsablePanel>(IncUi.Find<IncidentsView>(form), "mClassificationPanel");
            Assert.False(classification.IsCollapsed);
            IncUi.Shot("I3-expanded");
            Assert.True(IncUi.Press(form, "CollapseAllSectionsCommand"));
            Assert.True(classification.IsCollapsed);
            Assert.True(IncUi.Press(form, "SaveAndClose"));
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            Assert.Equal(title, saved.Title);
            // The regulator number went in through Text, and this saved value shows it reached the
            // business object.
            Assert.Equal("REG-7", saved.RegulatorNumber);
        }

        /// <summary>I3: Type offers the active occurrence types and Priority the priorities kept in Administration > Managed lists.</summary>
        [Fact]
        public void I3_TypeAndPriorityArePickedFromTheListsTheAdministrationKeeps()
        {
            string priority = Unique("priority");
            // Adds a fresh priority through the managed-list window, as IncUi.Administer does, so
            // the priority lookup must list it when the form opens afterwards.
            EventHandler idle = null;
            idle = delegate
            {
                var window = Application.OpenForms.OfType<OblaVo.Bacchus.Common.Windows.ManagedLists.ManagedListForm>().FirstOrDefault(f => f.Visible && f.Modal);
                if (window != null)
                {
                    Application.Idle -= idle;
                    IncUi.Field<OblaVo.Bacchus.Common.Windows.ManagedLists.ManagedListController>(window, "mController").QuickAdd(priority, -1);
                    window.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                ModuleHost.Host.MainForm.Administration.ManageList(OblaVo.Bacchus.CommonTypes.ListFactory.Instance.GetManagedListDescriptorByKey("OccurrenceIncidentPriority"));
            }
            finally
            {
                Application.Idle -= idle;
            }
            int typeID = sReportType.Value.ID;
            // The form is opened after the priority is added, so its lookup fills from the updated
            // list.
            BaseDetailsForm form = Open();
            var priorityEdit = (DevExpress.XtraEditors.LookUpEdit)Editor(form, "mPriorityLookupEdit");
            // The row whose display text is the new priority is found and its key taken, giving
            // the ID the saved incident must hold.
            int priorityID = (int)priorityEdit.Properties.GetRowKey(priorityEdit.Properties.GetDataSourceRowByDisplayValue(priority));
            AdmLaunchpadTests.Pick((DevExpress.XtraEditors.LookUpEdit)Editor(form, "mTypeLookupEdit"), typeID);
            AdmLaunchpadTests.Pick(priorityEdit, priorityID);
            Editor(form, "mTitleEdit").EditValue = Unique("picked");
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(Edited(form).ID);
            Assert.Equal(typeID, saved.ReportTypeID);
            Assert.Equal(priorityID, saved.PriorityID);
        }

        [Fact]
        public void I4_CloseThenReopenWithReasonNote()
        {
            OccurrenceIncident incident = SavedIncident();
            BaseDetailsForm form = Open(incident.ID);
            // Closing changes only the form's status editor; the stored incident is closed only by
            // the Save that follows.
            Assert.True(IncUi.Press(form, "CloseIncident"));
            Assert.Equal(OccurrenceIncident.StatusClosed, Editor(form, "mStatusLookupEdit").EditValue);
            Assert.True(IncUi.Press(form, "Save"));
            Assert.True(OccurrenceIncident.GetOccurrenceIncident(incident.ID).Closed);
            // Reopen asks for a reason in a note dialog; the single step types it and presses OK.
            IncUi.Run(() => Assert.True(IncUi.Press(form, "ReopenIncident")), d => IncUi.Note(d, "inc reopened for review"));
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            Assert.False(saved.Closed);
            // The reason is stored as a note of the incident by the next save.
            Assert.Contains(saved.Notes.Cast<OccurrenceIncidentNote>(), n => n.NoteText == "inc reopened for review");
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void I5_DeleteWithOrWithoutItsOccurrences(bool deleteOccurrences)
        {
            // SavedIncident makes one occurrence, the main one, whose ID is checked after the
            // delete.
            OccurrenceIncident incident = SavedIncident();
            int occurrenceID = incident.Occurrences[0].ID;
            BaseDetailsForm form = Open(incident.ID);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "DeleteIncident")), d =>
            {
                // The prompt's radio group holds a bool; true deletes the occurrences along with
                // the incident.
                IncUi.Field<DevExpress.XtraEditors.RadioGroup>(d, "mDeleteOccurrenceRadioGroup").EditValue = deleteOccurrences;
                IncUi.Button(d, DialogResult.OK);
            });
            // The form finishes closing after the delete.
            Application.DoEvents();
            Assert.False(form.Visible);
            // Fetching the deleted ID returns an object with a different ID, and that is what
            // marks the incident as gone here.
            Assert.NotEqual(incident.ID, OccurrenceIncident.GetOccurrenceIncident(incident.ID).ID);
            // The occurrence still loads under its own ID only when it was kept, so
            // deleteOccurrences false expects true.
            Assert.Equal(!deleteOccurrences, Occurrence.GetOccurrence(occurrenceID).ID == occurrenceID);
        }

        [Fact]
        public void I6_NoteAndCostsThroughPropertiesDialog()
        {
            OccurrenceIncident incident = SavedIncident();
            BaseDetailsForm form = Open(incident.ID);
            // Two dialogs in turn, AddNote's note dialog and then the properties dialog, each
            // answered by its own Run.
            IncUi.Run(() => Assert.True(IncUi.Press(form, "AddNote")), d => IncUi.Note(d, "inc note text"));
            IncUi.Run(() => Assert.True(IncUi.Press(form, "ViewProperties")), d =>
            {
                var pages = IncUi.Field<OblaVo.Bacchus.Common.Windows.PropertyPages.PropertyPagesControl>(d, "mPropertiesPages");
                var costs = pages.Pages.OfType<OblaVo.Bacchus.Windows.Occurrences.IncidentProperties.IncidentCostsPage>().Single();
                // Selects the tab hosting the costs page so its grid shows; the current tab is
                // kept when the page has no parent.
                pages.SelectedTab = (TabPage)costs.Parent ?? pages.SelectedTab;
                var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(costs, "mCostsGridView");
                // Each press of Add appends a row, so the new row is at RowCount - 1 and its cells
                // are set there.
                foreach (decimal cost in new[] { 10m, 99m, 5.5m })
                {
                    IncUi.Field<Button>(costs, "mAddSimpleButton").PerformClick();
                    grid.SetRowCellValue(grid.RowCount - 1, "CostCategoryID", sCostCategory.Value.ID);
                    grid.SetRowCellValue(grid.RowCount - 1, "Cost", cost);
                }
                // Row 1 holds 99, so deleting it leaves 10 and 5.5, which add up to the 15.5
                // checked after saving.
                grid.FocusedRowHandle = 1;
                IncUi.Field<Button>(costs, "mDeleteSimpleButton").PerformClick();
                IncUi.Field<Button>(costs, "mRecalculateTotalCostButton").PerformClick();
                // The total box must stay editable, checked on the inner text box of the TextEdit.
                Assert.False(IncUi.All(IncUi.Field<DevExpress.XtraEditors.TextEdit>(costs, "mTotalCostTextEdit")).OfType<TextBoxBase>().Single().ReadOnly);
                IncUi.Shot("I6-costs");
                IncUi.Button(d, DialogResult.OK);
            });
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            Assert.Contains(saved.Notes.Cast<OccurrenceIncidentNote>(), n => n.NoteText == "inc note text");
            // The saved costs keep their order, without the deleted row.
            Assert.Equal(new[] { 10m, 5.5m }, saved.Costs.Select(c => c.Cost).ToArray());
            Assert.Equal(15.5m, saved.TotalCost);
        }
        /// <summary>I6: costs in two categories and a currency made in Administration are saved with OK and shown again with their total.</summary>
        [Fact]
        public void I6_CostsInCategoriesAndCurrencyMadeInAdministrationAreSavedAndShownAgain()
        {
            string labour = Unique("labour"), parts = Unique("parts"), currency = Unique("currency");
            // Two categories and a currency are made through the managed-list windows, so the
            // costs page must offer them when it opens.
            IncUi.Administer("IncidentCostCategory", labour, parts);
            IncUi.Administer("Currency", currency);
            int id = SavedIncident().ID;
            BaseDetailsForm form = Open(id);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "ViewProperties")), d =>
            {
                var costs = IncUi.All(d).OfType<OblaVo.Bacchus.Windows.Occurrences.IncidentProperties.IncidentCostsPage>().Single();
                ((TabControl)costs.Parent.Parent).SelectedTab = (TabPage)costs.Parent;
                var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(costs, "mCostsGridView");
                var categories = IncUi.Field<DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit>(costs, "mCostCategoryRepositoryLookUpEdit");
                // Each pair is a category name and an amount; 250 + 100 gives the 350 read back
                // after reopening.
                foreach (var cost in new[] { Tuple.Create(labour, 250m), Tuple.Create(parts, 100m) })
                {
                    IncUi.Field<Button>(costs, "mAddSimpleButton").PerformClick();
                    // The category is chosen by its display name, turned into its key through the
                    // repository lookup.
                    grid.SetRowCellValue(grid.RowCount - 1, "CostCategoryID", categories.GetRowKey(categories.GetDataSourceRowByDisplayValue(cost.Item1)));
                    grid.SetRowCellValue(grid.RowCount - 1, "Cost", cost.Item2);
                }
                // The currency is picked from the drop-down as a user would, rather than by
                // setting EditValue.
                IncUi.Choose(IncUi.Field<DevExpress.XtraEditors.LookUpEdit>(costs, "mCurrencyLookupEdit"), currency);
                IncUi.Field<Button>(costs, "mRecalculateTotalCostButton").PerformClick();
                IncUi.Button(d, DialogResult.OK);
                // Checks that OK was accepted and not refused by validation.
                Assert.Equal(DialogResult.OK, d.DialogResult);
            });
            Assert.True(IncUi.Press(form, "Save"));
            // The form is closed so the next Open builds a fresh form that reloads the incident
            // from storage.
            form.Close();
            // Reopens the incident, reads the saved total and currency on the costs page, then
            // cancels so nothing changes.
            IncUi.Run(() => Assert.True(IncUi.Press(Open(id), "ViewProperties")), d =>
            {
                var costs = IncUi.All(d).OfType<OblaVo.Bacchus.Windows.Occurrences.IncidentProperties.IncidentCostsPage>().Single();
                ((TabControl)costs.Parent.Parent).SelectedTab = (TabPage)costs.Parent;
                Assert.Equal(350m, Convert.ToDecimal(IncUi.Field<DevExpress.XtraEditors.TextEdit>(costs, "mTotalCostTextEdit").EditValue));
                Assert.Equal(currency, IncUi.Field<DevExpress.XtraEditors.LookUpEdit>(costs, "mCurrencyLookupEdit").Text);
                IncUi.Button(d, DialogResult.Cancel);
            });
        }

        [Fact]
        public void I6_PropertiesDialogShowsItsButtonsBesideThePages()
        {
            BaseDetailsForm form = Open(SavedIncident().ID);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "ViewProperties")), d =>
            {
                var pages = IncUi.Field<OblaVo.Bacchus.Common.Windows.PropertyPages.PropertyPagesControl>(d, "mPropertiesPages");
                // The pages must not overlap the panel that holds OK.
                Assert.False(pages.Bounds.IntersectsWith(IncUi.Field<Button>(d, "mOkButton").Parent.Bounds));
                var attachments = pages.Pages.OfType<OblaVo.Bacchus.Common.Windows.PropertyPages.AttachmentsPropertyPage>().Single();
                pages.SelectedTab = (TabPage)attachments.Parent;
                Application.DoEvents();
                // Add must lie inside the attachments page's client area, so it is not clipped.
                Assert.True(attachments.ClientRectangle.Contains(IncUi.Field<Button>(attachments, "mAddButton").Bounds));
                IncUi.Button(d, DialogResult.Cancel);
            });
        }

        /// <summary>I6: the properties panel's costs section grows to show a second cost added in the properties dialog.</summary>
        [Fact]
        public void I6_CostsSectionGrowsWithASecondCost()
        {
            BaseDetailsForm form = Open(SavedIncident().ID);
            // The costs section sits on the details form itself, outside the properties dialog.
            var section = IncUi.Find<OblaVo.Bacchus.Windows.Occurrences.IncidentProperties.IncidentCostsSection>(form);
            var heights = new List<int>();
            foreach (decimal cost in new[] { 250m, 75.5m })
            {
                // One dialog per cost: the first pass adds 250 and the second adds 75.5.
                IncUi.Run(() => Assert.True(IncUi.Press(form, "ViewProperties")), d =>
                {
                    var costs = IncUi.All(d).OfType<OblaVo.Bacchus.Windows.Occurrences.IncidentProperties.IncidentCostsPage>().Single();
                    ((TabControl)costs.Parent.Parent).SelectedTab = (TabPage)costs.Parent;
                    var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(costs, "mCostsGridView");
                    IncUi.Field<Button>(costs, "mAddSimpleButton").PerformClick();
                    grid.SetRowCellValue(grid.RowCount - 1, "CostCategoryID", sCostCategory.Value.ID);
                    grid.SetRowCellValue(grid.RowCount - 1, "Cost", cost);
                    IncUi.Button(d, DialogResult.OK);
                });
                Application.DoEvents();
                // Height is measured after the form has processed the change, so it reflects the
                // section after each cost.
                heights.Add(section.Height);
            }
            // The heights are joined into the message, as in "120 -> 120" when the section did not
            // grow.
            Assert.True(heights[1] > heights[0], string.Join(" -> ", heights));
        }

        [Fact]
        public void I6_CostsPageLabelsLeaveTheirEditorsClear()
        {
            BaseDetailsForm form = Open(SavedIncident().ID);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "ViewProperties")), d =>
            {
                var costs = IncUi.All(d).OfType<OblaVo.Bacchus.Windows.Occurrences.IncidentProperties.IncidentCostsPage>().Single();
                // A label's right edge must not pass its editor's left edge, so no label covers
                // its editor.
                Assert.True(IncUi.Field<Control>(costs, "labelControl2").Right <= IncUi.Field<Control>(costs, "mCurrencyLookupEdit").Left);
                Assert.True(IncUi.Field<Control>(costs, "mTotalCostLabel").Right <= IncUi.Field<Control>(costs, "mTotalCostTextEdit").Left);
                IncUi.Button(d, DialogResult.Cancel);
            });
        }

        [Fact]
        public void I6_CostTypedInTheCellIsKeptWhenFocusLeaves()
        {
            BaseDetailsForm form = Open(SavedIncident().ID);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "ViewProperties")), d =>
            {
                var costs = IncUi.All(d).OfType<OblaVo.Bacchus.Windows.Occurrences.IncidentProperties.IncidentCostsPage>().Single();
                ((TabControl)costs.Parent.Parent).SelectedTab = (TabPage)costs.Parent;
                var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(costs, "mCostsGridView");
                IncUi.Field<Button>(costs, "mAddSimpleButton").PerformClick();
                // Focuses the Cost column and opens its in-place editor, whose text box takes the
                // typed keys.
                grid.FocusedColumn = grid.Columns["Cost"];
                grid.ShowEditor();
                TextBox box = IncUi.Find<TextBox>(grid.ActiveEditor);
                box.SelectAll();
                // Setting SelectedText replaces the selection as a keypress does: the first key
                // replaces the selected text and the others append, giving "250".
                foreach (string key in new[] { "2", "5", "0" })
                {
                    box.SelectedText = key;
                }
                Button recalculate = IncUi.Field<Button>(costs, "mRecalculateTotalCostButton");
                // Focus moves to the button first so the cell editor loses focus, and the typed
                // value must still be kept.
                recalculate.Focus();
                recalculate.PerformClick();
                // The total is read from the page's data object, so 250 shows the value reached
                // the incident and not only the cell.
                Assert.Equal(250m, ((OccurrenceIncident)costs.Data).TotalCost);
                // Cancel leaves the stored incident as it was.
                IncUi.Button(d, DialogResult.Cancel);
            });
        }

            private static OccurrenceIncidentStageType SavedStageType()
        {
            OccurrenceIncidentStageType type = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
            type.Name = Unique("stage type");
            return type.Save();
        }

        private static OccurrenceIncident WithStages(OccurrenceIncident incident, params int[] stageTypeIDs)
        {
            foreach (int typeID in stageTypeIDs)
            {
                // Each ID adds one stage in the order given, which is the order WorkflowOrder then
                // reports.
                incident.Stages.AddNewOccurrenceIncidentStage().StageTypeID = typeID;
            }
            // Save returns the stored incident, which callers use instead of the one passed in.
            return incident.Save();
        }

        private static void SelectTab(BaseDetailsForm form, Occurrence occurrence)
        {
            ((OccurrenceIncidentDetailsForm)form).SelectedOccurrenceID = occurrence.ID;
            // The form switches to the occurrence's tab before the next command reads the
            // selection.
            Application.DoEvents();
        }

        [Fact]
        public void I7_ApplyTemplateAddsItsStagesActionsAndTeam()
        {
            OccurrenceIncidentStageType type = SavedStageType();
            var template = OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate();
            template.Name = Unique("template");
            var stage = template.Stages.AddNewOccurrenceIncidentTemplateStage();
            stage.StageTypeID = type.ID;
            stage.Actions.AddNewOccurrenceIncidentTemplateAction().Description = "inc template action";
            // The team member is the current user from seed data.
            stage.TeamMembers.AddNewOccurrenceIncidentTemplateTeamMember(OblaVo.Bacchus.BusinessObjects.Common.SeedData.CurrentUserID);
            template = template.Save();
            OccurrenceIncident incident = SavedIncident();
            BaseDetailsForm form = Open(incident.ID);
            var list = IncUi.Field<DevExpress.XtraBars.BarListItem>(form, "mTemplatesListItem");
            // IndexOf gives -1 when the template's name is not listed, which the next assert
            // catches.
            list.ItemIndex = list.Strings.IndexOf(template.Name);
            Assert.True(list.ItemIndex >= 0);
            // Clicking the list item asks for confirmation, and the step presses OK.
            IncUi.Run(() => list.PerformClick(), d => IncUi.Button(d, DialogResult.OK));
            IncUi.Shot("I7-applied");
            Assert.True(IncUi.Press(form, "Save"));
            // Single fails unless the template added exactly one stage.
            OccurrenceIncidentStage applied = OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages.Cast<OccurrenceIncidentStage>().Single();
            Assert.Equal(type.ID, applied.StageTypeID);
            Assert.Equal("inc template action", applied.Actions.Cast<OccurrenceIncidentAction>().Single().Description);
            Assert.Single(applied.TeamMembers.Cast<object>());
        }

        private static int[] WorkflowOrder(OccurrenceIncident incident)
        {
            // Returns stage type IDs ordered by WorkflowSortOrder, such as {a, b} for stages added
            // as a and then b.
            return incident.StageWorkflows.Cast<OccurrenceIncidentStageWorkflow>().OrderBy(w => w.WorkflowSortOrder).Select(w => w.Stage.StageTypeID).ToArray();
        }

        [Fact]
        public void I8_WorkflowOrderMovesSecondStageFirst()
        {
            // The incident is reloaded before stages are added, and each stage gets a newly saved,
            // distinct stage type.
            OccurrenceIncident incident = WithStages(OccurrenceIncident.GetOccurrenceIncident(SavedIncident().ID), SavedStageType().ID, SavedStageType().ID);
            int[] before = WorkflowOrder(incident);
            BaseDetailsForm form = Open(incident.ID);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "EditWorkflow")), d =>
            {
                // Selecting index 1 and pressing Up puts the second stage first. With two stages
                // the new order is the old one reversed, so {a, b} becomes {b, a}.
                IncUi.Field<ListBox>(d, "mItemsListBox").SelectedIndex = 1;
                IncUi.Field<Button>(d, "mUpButton").PerformClick();
                IncUi.Shot("I8-moved");
                IncUi.Button(d, DialogResult.OK);
            });
            Assert.True(IncUi.Press(form, "Save"));
            Assert.Equal(Enumerable.Reverse(before).ToArray(), WorkflowOrder(OccurrenceIncident.GetOccurrenceIncident(incident.ID)));
        }

        [Fact]
        public void I9_NominateTransferRemoveAndAddOccurrences()
        {
            // Three occurrences with the first as main, and a target incident that receives the
            // transferred one.
            OccurrenceIncident incident = SavedIncident(3), target = SavedIncident();
            Occurrence second = incident.Occurrences[1], third = incident.Occurrences[2];
            BaseDetailsForm form = Open(incident.ID);
            // Occurrences are found by ID in the form's copy, which holds different objects from
            // those saved above.
            SelectTab(form, Edited(form).Occurrences.ItemByID(second.ID));
            // Second becomes main, so the first is no longer main and can be transferred next.
            Assert.True(IncUi.Press(form, "NominateMainOccurrenceCommand"));
            SelectTab(form, Edited(form).Occurrences.ItemByID(incident.Occurrences[0].ID));
            IncUi.Run(() => Assert.True(IncUi.Press(form, "TransferOccurrence")), d =>
            {
                var select = (OblaVo.Bacchus.Common.Windows.Selection.SelectItemForm)d;
                // Selection items are matched on their ID property through reflection, so only the
                // target incident is selected.
                select.SelectItems(select.Items.Where(i => (int)i.GetType().GetProperty("ID").GetValue(i, null) == target.ID).ToList());
                IncUi.Button(d, DialogResult.OK);
            });
            SelectTab(form, Edited(form).Occurrences.ItemByID(third.ID));
            // The delete confirmation is answered with OK.
            IncUi.Run(() => Assert.True(IncUi.Press(form, "DeleteOccurrenceCommand")), d => IncUi.Button(d, DialogResult.OK));
            var types = IncUi.Field<DevExpress.XtraBars.BarListItem>(form, "mReportTypesListItem");
            types.ItemIndex = types.Strings.IndexOf(sReportType.Value.Name);
            // Choosing the shared report type from the list adds a new occurrence to the form's
            // incident.
            types.PerformClick();
            // The one new occurrence is the one just added, and it gets a title before saving.
            Edited(form).Occurrences.Cast<Occurrence>().Single(o => o.IsNew).Title = Unique("added");
            IncUi.Shot("I9-occurrences");
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            Assert.Equal(second.ID, saved.GetMainOccurrence().ID);
            // Of the three, the first was transferred and the third deleted, and one was added,
            // leaving second and the new one.
            Assert.Equal(2, saved.Occurrences.Count);
            Assert.Contains(OccurrenceIncident.GetOccurrenceIncident(target.ID).Occurrences.Cast<Occurrence>(), o => o.ID == incident.Occurrences[0].ID);
        }

        /// <summary>A template of two stages applied to an open incident: each stage panel shows its own stage and action before the save.</summary>
        [Fact]
        public void I7_TemplateOfTwoStagesShowsEachStageInItsOwnPanel()
        {
            var template = OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate();
            template.Name = Unique("template");
            var expected = new List<string>();
            foreach (string action in new[] { "first action", "second action" })
            {
                var stage = template.Stages.AddNewOccurrenceIncidentTemplateStage();
                stage.StageTypeID = SavedStageType().ID;
                stage.Actions.AddNewOccurrenceIncidentTemplateAction().Description = action;
                // Each expected entry pairs the stage type ID with the action, in template order,
                // as in "12:first action".
                expected.Add(stage.StageTypeID + ":" + action);
            }
            template = template.Save();
            BaseDetailsForm form = Open(SavedIncident().ID);
            var list = IncUi.Field<DevExpress.XtraBars.BarListItem>(form, "mTemplatesListItem");
            list.ItemIndex = list.Strings.IndexOf(template.Name);
            IncUi.Run(() => list.PerformClick(), d => IncUi.Button(d, DialogResult.OK));
            // The stage controllers, one per stage panel, are read from the incidents view
            // controller inside the form's controller.
            var panels = IncUi.Field<System.Collections.ObjectModel.Collection<IncidentStageViewController>>(IncUi.Field<IncidentsViewController>(form.DetailsFormController, "mIncidentsController"), "mStageControllers");
            // The comparison is in order, so each panel must show the stage at its template
            // position and that stage's one action.
            Assert.Equal(expected, panels.Select(c => c.Stage.StageTypeID + ":" + c.Stage.Actions.Cast<OccurrenceIncidentAction>().Single().Description));
        }

        /// <summary>Transfer from the register's nested occurrences: both incidents' nested grids show the move at once.</summary>
        [Fact]
        public void I9_TransferFromTheRegisterShowsInBothIncidentsNestedOccurrences()
        {
            OccurrenceIncident incident = SavedIncident(2), target = SavedIncident();
            var form = (Form)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            mForms.Add(form);
            form.Show();
            // Waits for the register's first fetch before its grid is read.
            Rows((IncidentListFormController)IncUi.Field<object>(form, "mListFormController"));
            var view = IncUi.Find<IncidentListView>(form);
            var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "mIncidentsGridView");
            var nested = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "mOccurrencesGridView");
            // Maps an incident ID to its row handle in the outer grid; First throws when the
            // incident is not listed.
            Func<int, int> rowOf = id => Enumerable.Range(0, grid.DataRowCount).First(h => ((OccurrenceIncident)grid.GetRow(h)).ID == id);
            grid.FocusedRowHandle = rowOf(incident.ID);
            // The nested grid shows the focused incident's occurrences. The first one that is not
            // main is chosen, as the refusal test shows the main one cannot be transferred.
            int moved = Enumerable.Range(0, nested.DataRowCount).First(h => !((OccurrenceProxy)nested.GetRow(h)).Occurrence.IsMain);
            nested.FocusedRowHandle = moved;
            nested.SelectRow(moved);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "TransferOccurrence")), d =>
            {
                var select = (OblaVo.Bacchus.Common.Windows.Selection.SelectItemForm)d;
                select.SelectItems(select.Items.Where(i => (int)i.GetType().GetProperty("ID").GetValue(i, null) == target.ID).ToList());
                IncUi.Button(d, DialogResult.OK);
            });
            // The source had two occurrences and now shows one, with no refresh between.
            Assert.Equal(1, nested.DataRowCount);
            grid.FocusedRowHandle = rowOf(target.ID);
            // Focusing the target shows its own occurrence plus the moved one.
            Assert.Equal(2, nested.DataRowCount);
        }

        [Fact]
        public void I11_ReactionTimeSaved()
        {
            BaseDetailsForm form = Open(SavedIncident().ID);
            // The value is between 2 and 89, so reruns mostly store a value that differs from the
            // last one.
            int hours = new Random().Next(2, 90);
            // Derived from the stored unit ID: 1 gives 2 and 2 gives 1, so the saved unit differs
            // from the one before.
            int hourUnit = 3 - IncidentReactionTime.GetIncidentReactionTime().ReactionTimeUnitID;
            IncUi.Run(() => Assert.True(IncUi.Press(form, "EditReactionTimeCommand")), d =>
            {
                var edit = IncUi.Field<DevExpress.XtraEditors.BaseEdit>(d, "mReactionTimeEdit");
                edit.EditValue = hours;
                // WriteValue pushes the value to the bound object at once, rather than when the
                // editor would lose focus.
                edit.DataBindings[0].WriteValue();
                // The unit is picked from its drop-down; Ctrl+Backspace in its box cannot take away the unit the time needs.
                var unit = IncUi.Field<DevExpress.XtraEditors.LookUpEdit>(d, "mDurationEdit");
                AdmLaunchpadTests.Pick(unit, hourUnit);
                // Raises Ctrl+Backspace in the unit's text box, after which the picked unit must
                // remain.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(unit.Controls.OfType<TextBox>().Single(), new object[] { new KeyEventArgs(Keys.Back | Keys.Control) });
                IncUi.Button(d, DialogResult.OK);
            });
            // Each value is read from a fresh fetch, so both come from storage.
            Assert.Equal(hours, IncidentReactionTime.GetIncidentReactionTime().ReactionTime);
            Assert.Equal(hourUnit, IncidentReactionTime.GetIncidentReactionTime().ReactionTimeUnitID);
            // The closed drop-down no longer holds the keyboard of Mono's message loop, which fails on it once disposed.
            var capture = typeof(Application).GetProperty("KeyboardCapture", BindingFlags.Static | BindingFlags.NonPublic);
            // When the platform has no KeyboardCapture property the check passes with null.
            Assert.Null(capture == null ? null : capture.GetValue(null, null));
        }

        [Fact]
        public void I11_ZeroReactionTimeIsRefusedWithItsRule()
        {
            BaseDetailsForm form = Open(SavedIncident().ID);
            // Kept from before the dialog, to show afterwards that the refused value was not
            // saved.
            int before = IncidentReactionTime.GetIncidentReactionTime().ReactionTime;
            string shown = null;
            IncUi.Run(() => Assert.True(IncUi.Press(form, "EditReactionTimeCommand")), d =>
            {
                var edit = IncUi.Field<DevExpress.XtraEditors.BaseEdit>(d, "mReactionTimeEdit");
                edit.EditValue = 0;
                edit.DataBindings[0].WriteValue();
                // Pressing OK shows a message box over the dialog, which the second step of Run
                // answers.
                IncUi.Button(d, DialogResult.OK);
            }, m => { /* Mono's message box draws its text from this field */ shown = (string)m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m); m.Close(); });
            // The rule's text must appear within what was shown.
            Assert.Contains("The reaction time must be positive.", shown);
            Assert.Equal(before, IncidentReactionTime.GetIncidentReactionTime().ReactionTime);
        }

        /// <summary>Refusals of the command logics as the details form's buttons meet them: the button does not run.</summary>
        [Theory]
        [InlineData("close with an open stage")]
        [InlineData("reopen an open incident")]
        [InlineData("transfer the main occurrence")]
        public void I4_I9_RefusedCommandsDoNotRun(string refusal)
        {
            // Every case has two occurrences, so the final assert shows none was transferred.
            OccurrenceIncident incident = SavedIncident(2);
            if (refusal.StartsWith("close"))
            {
                // An open stage is what makes closing refused.
                incident = WithStages(incident, SavedStageType().ID);
            }
            BaseDetailsForm form = Open(incident.ID);
            // The first word of the refusal picks the command.
            string command = refusal.StartsWith("close") ? "CloseIncident" : refusal.StartsWith("reopen") ? "ReopenIncident" : "TransferOccurrence";
            if (command == "TransferOccurrence")
            {
                // The main occurrence's tab is selected, so the transfer is tried on it.
                SelectTab(form, Edited(form).GetMainOccurrence());
            }
            // Press returns ExecuteCommand's result, which is false when the command does not run.
            Assert.False(IncUi.Press(form, command));
            Assert.False(Edited(form).Closed);
            Assert.Equal(2, Edited(form).Occurrences.Count);
        }
        /// <summary>Waits for the active register's fetch to end; returns the IDs of its rows.</summary>
        private static List<int> Rows(IncidentListFormController controller)
        {
            // Polls at most 300 times with a 10 ms sleep, about three seconds of sleeping, and
            // then reads whatever rows are there, finished or not.
            for (int i = 0; i < 300 && controller.GetActiveController().IsFetching; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
            // Rows differ in type from one register to another, so ID is read through reflection.
            return controller.GetActiveController().Data.Cast<object>().Select(r => (int)r.GetType().GetProperty("ID").GetValue(r, null)).ToList();
        }

        /// <summary>
        /// The register window as a user meets it: the tile's keyword search lists one incident; the register
        /// picked in the Register box shows its grid, the task pane search lists one stage and the advanced
        /// search one action; a saved view brings its search back.
        /// </summary>
        [Fact]
        public void I10_KeywordTaskPaneAndAdvancedSearchesAndSavedViewListTheRightRecords()
        {
            OccurrenceIncidentStageType type = SavedStageType();
            // A second incident with its own stage type gives the searches a record to leave out.
            WithStages(OccurrenceIncident.GetOccurrenceIncident(SavedIncident().ID), SavedStageType().ID);
            OccurrenceIncident incident = WithStages(OccurrenceIncident.GetOccurrenceIncident(SavedIncident().ID), type.ID);
            OccurrenceIncidentAction action = incident.Stages[0].Actions.AddNewOccurrenceIncidentAction();
            action.Description = Unique("action");
            incident = incident.Save();
            // The tile is found by its key among the main form's tile controls.
            var tile = (OblaVo.Bacchus.Common.Windows.Launchpad.BaseTile)ModuleHost.Host.MainForm.TileControls["Occurrences.OccurrenceIncidentsTile"];
            tile.ModuleButton.Expanded = true;
            // The host panel's first child holds the search box and buttons; CreateControl makes
            // its handle and children before use.
            Control buttons = tile.Controls.Find("mHostPanel", false)[0].Controls[0];
            buttons.CreateControl();
            IncUi.Field<OblaVo.Bacchus.Common.Windows.Controls.SearchFilter>(buttons, "mSearchFilter").Keywords = incident.Number;
            // A snapshot of the open forms lets the register window that the search opens be found
            // as the single new form.
            var before = Application.OpenForms.Cast<Form>().ToList();
            Assert.True(IncUi.Press(buttons, "SearchForIncidentsCommand"));
            // The tile is collapsed again, as it was found.
            tile.ModuleButton.Expanded = false;
            var form = Application.OpenForms.Cast<Form>().Except(before).OfType<OccurrenceIncidentListForm>().Single();
            mForms.Add(form);
            var controller = (IncidentListFormController)IncUi.Field<object>(form, "mListFormController");
            Assert.Equal(new[] { incident.ID }, Rows(controller));

            // The Register box is the lookup whose display member is RegisterName.
            var register = IncUi.All(form).OfType<DevExpress.XtraEditors.LookUpEdit>().Single(l => l.Properties.DisplayMember == "RegisterName");
            register.EditValue = (int)IncidentsViewType.Stages;
            Application.DoEvents();
            // Switching the register shows the stage list view and hides the incident list view.
            Assert.True(((Control)form.StageListView).Visible && !((Control)form.IncidentListView).Visible);
            Assert.Equal(controller.GetRegisterName((int)IncidentsViewType.Stages), IncUi.All(register).OfType<TextBox>().Single().Text);
            var stagePane = IncUi.All(form).OfType<IncidentStageListFilterPane>().Single();
            Assert.True(stagePane.Visible);
            // Filtering by the new stage type must list only the target incident's stage.
            IncUi.Field<OblaVo.Filters.Controls.HierLookupComboFilter>(stagePane, "mTypeLookupCombo").Value = type.ID;
            stagePane.PerformSearch();
            Assert.Equal(new[] { incident.Stages[0].ID }, Rows(controller));
            IncUi.Shot("I10-stages");

            register.EditValue = (int)IncidentsViewType.Actions;
            // The filter builder adds one condition on the action description, which is unique.
            IncUi.Run(() => Assert.True(IncUi.Press(form, "LaunchFilterBuilderCommand")), d =>
            {
                var fields = OccurrenceIncidentStageActionFields.Get();
                ((DevExpress.XtraEditors.BaseEdit)((OblaVo.Filters.Controls.FilterForm)d).AddFilter(fields["OccurrenceIncidentAction.Description"]).Editor).EditValue = action.Description;
                IncUi.Button(d, DialogResult.OK);
            });
            Assert.Equal(new[] { incident.Stages[0].Actions[0].ID }, Rows(controller));
            IncUi.Shot("I10-actions");

            register.EditValue = (int)IncidentsViewType.Incidents;
            string view = Unique("view");
            IncUi.Run(() => Assert.True(IncUi.Press(form, "SaveViewCommand")), d => { IncUi.All(d).OfType<TextBox>().Single().Text = view; IncUi.Button(d, DialogResult.OK); });
            // Searching with null drops the keyword filter, so more than the one incident is
            // listed.
            controller.Search(null);
            Assert.True(Rows(controller).Count > 1);
            // Loading the saved view by its ID brings the keyword search back, so only the target
            // incident is listed again.
            IncUi.Field<DevExpress.XtraBars.BarEditItem>(form, "mLoadViewItem").EditValue = controller.GetUserViewsList().Cast<OblaVo.Bacchus.BusinessObjects.Core.UserViewInfo>().Single(v => v.ViewName == view).ID;
            Assert.Equal(new[] { incident.ID }, Rows(controller));
        }

        /// <summary>I10: "is not" on an occurrence's form field lists the incidents whose occurrences do not hold the value.</summary>
        [Fact]
        public void I10_AdvancedSearchIsNotOnAnOccurrenceFormFieldLeavesOutTheIncidentHoldingIt()
        {
            // A report type and its first field come from OccJobsTests.
            ReportType type = OccJobsTests.MakeType("TV");
            string field = OccJobsTests.FirstField(type);
            // Two incidents, one for each value of the field: ids[0] holds "Hangar 2" and ids[1]
            // holds "Office".
            int[] ids = new[] { "Hangar 2", "Office" }.Select(area =>
            {
                OccurrenceIncident incident = OccurrenceIncident.NewOccurrenceIncident();
                incident.Title = Unique("incident");
                incident.Occurrences.AddNewOccurrence(type.ID).DataFieldList.GetDataFieldByName(field).Value = area;
                return incident.Save().ID;
            }).ToArray();
            var form = (Form)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            mForms.Add(form);
            form.Show();
            IncUi.Run(() => Assert.True(IncUi.Press(form, "LaunchFilterBuilderCommand")), d =>
            {
                var row = ((OblaVo.Filters.Controls.FilterForm)d).AddFilter(OccurrenceIncidentFields.Get()["Occurrence." + field]);
                // NotEqual on "Hangar 2" must list the Office incident and leave out the Hangar 2
                // one.
                row.Code = OblaVo.Filters.Conditions.Operator.NotEqual;
                ((DevExpress.XtraEditors.BaseEdit)row.Editor).EditValue = "Hangar 2";
                IncUi.Button(d, DialogResult.OK);
            });
            List<int> rows = Rows((IncidentListFormController)IncUi.Field<object>(form, "mListFormController"));
            Assert.Contains(ids[1], rows);
            Assert.DoesNotContain(ids[0], rows);
        }

        /// <summary>I8: a stage inserted from the workflow dialog before the second stage is saved in that place.</summary>
        [Fact]
        public void I8_InsertStageInWorkflowIsSavedInPlace()
        {
            OccurrenceIncidentStageType first = SavedStageType(), second = SavedStageType(), inserted = SavedStageType();
            OccurrenceIncident incident = WithStages(OccurrenceIncident.GetOccurrenceIncident(SavedIncident().ID), first.ID, second.ID);
            BaseDetailsForm form = Open(incident.ID);
            IncUi.Run(() => Assert.True(IncUi.Press(form, "EditWorkflow")), d =>
            {
                IncUi.Field<ListBox>(d, "mItemsListBox").SelectedIndex = 1;
                // Insert opens a stage dialog inside this click, and Run's second step answers it
                // before this step goes on to its shot and OK.
                IncUi.Field<Button>(d, "mInsertButton").PerformClick();
                IncUi.Shot("I8-inserted");
                IncUi.Button(d, DialogResult.OK);
            }, stage =>
            {
                IncUi.Field<OblaVo.XtraControls.TreeViewLookupEdit>(stage, "mStageTypeEdit").EditValue = inserted.ID;
                // ValidateChildren commits the stage type edit before OK.
                stage.ValidateChildren();
                IncUi.Button(stage, DialogResult.OK);
            });
            Assert.True(IncUi.Press(form, "Save"));
            // Inserting before index 1 places the new stage between first and second.
            Assert.Equal(new[] { first.ID, inserted.ID, second.ID }, WorkflowOrder(OccurrenceIncident.GetOccurrenceIncident(incident.ID)));
        }
    }
}
