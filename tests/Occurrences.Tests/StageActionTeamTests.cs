/*
 * Drives the incident details window and the incident list through their commands, and checks the
 * stages, actions and team members that get saved. Each test builds its data through the business
 * objects, opens a window through WindowManager, presses commands with IncUi, and answers the
 * modal dialogs they open through StgUi.Run. StgUi.Run uses a timer on the UI thread to hand each
 * dialog its queued step. Private controllers, views and editors are reached by field name, so
 * renaming one of them breaks these tests. Unsaved state is read from the form's edited object,
 * and saved state is reloaded by ID after Save is pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>Answers modal dialogs from a timer on the message loop, and reaches the forms' private parts.</summary>
    internal static class StgUi
    {
        /// <summary>Runs action; each step answers the next modal form that opens.</summary>
        public static void Run(Action action, params Action<Form>[] steps)
        {
            // Steps are used in order: the first modal form met gets the first step, the next new
            // one gets the second, and so on.
            var queue = new Queue<Action<Form>>(steps);
            // These forms have already been given a step. While steps remain they are skipped, so
            // a dialog that is still closing is never handed the next step.
            var handled = new HashSet<Form>();
            // Only the first exception is kept; later ones are ignored through the ?? below.
            Exception failure = null;
            // Measures how long a dialog has stood open with no step left for it. It restarts
            // whenever no modal form is up or a step is handed out.
            var stuck = System.Diagnostics.Stopwatch.StartNew();
            // A WinForms timer ticks on the UI thread, so this keeps running while ShowDialog's
            // modal loop inside action is waiting.
            EventHandler idle = delegate
            {
                // The last matching entry of OpenForms is taken as the topmost modal form. Once
                // the queue is empty, handled forms are no longer filtered out, so a dialog left
                // open after its step is still seen here.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && (queue.Count == 0 || !handled.Contains(f)));
                if (top == null)
                {
                    stuck.Restart();
                    return;
                }
                // While steps remain, the filter above already excludes handled forms, so this
                // branch is reached only with an empty queue.
                if (queue.Count == 0 || handled.Contains(top))
                {
                    // A dialog left open (refused OK, or not expected): give up on it after a while.
                    if (stuck.ElapsedMilliseconds > 3000)
                    {
                        // Cancelling lets ShowDialog return, so action can finish and the failure
                        // is reported instead of the test hanging.
                        failure = failure ?? new InvalidOperationException(top.GetType().Name + " left open");
                        top.DialogResult = DialogResult.Cancel;
                    }
                    return;
                }
                // The form is marked before its step runs, so a step that leaves the form open is
                // not given another step on the next tick.
                handled.Add(top);
                stuck.Restart();
                IncUi.Shot(top.GetType().Name);
                try
                {
                    queue.Dequeue()(top);
                }
                catch (Exception ex)
                {
                    // A throwing step cancels its dialog so that action returns; the exception
                    // then fails the Assert.Null below.
                    failure = failure ?? ex;
                    top.DialogResult = DialogResult.Cancel;
                }
            };
            // The timer ticks every 100 ms, so a dialog waits about that long for its step and a
            // stuck one is cancelled after about three seconds.
            var timer = new Timer { Interval = 100 };
            timer.Tick += idle;
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally so the ticks stop even when action throws.
                timer.Dispose();
            }
            // Example: with two steps but only one dialog opened, failure stays null, but one step
            // is left in the queue and Assert.Empty fails.
            Assert.Null(failure);
            Assert.Empty(queue);
        }
    }

    /// <summary>S1-S4, A1-A2, T1: stages, actions and team members from an incident's stage panels and the registers.</summary>
    public class StageActionTeamTests : IDisposable
    {
        /// <summary>
        /// Every window a test opens is added here, so Dispose closes it even after a failed
        /// assertion.
        /// </summary>
        private readonly List<Form> mForms = new List<Form>();

        public StageActionTeamTests()
        {
            // The tests need the module host already in place to open any window.
            Assert.NotNull(ModuleHost.Host);
        }

        public void Dispose()
        {
            // A failed test may leave changes: any question on closing is answered No.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // ToList takes a copy first, because setting DialogResult can close forms and
                    // change OpenForms during the loop.
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        modal.DialogResult = DialogResult.No;
                    }
                };
                timer.Start();
                foreach (Form form in mForms)
                {
                    form.Dispose();
                }
                // DoEvents gives the timer and the closing forms a turn before the using block
                // disposes the timer.
                Application.DoEvents();
            }
        }

        private static string Unique(string what)
        {
            // Gives "stg ", the given word and 8 hex digits of a new GUID, so names that are
            // looked up later don't clash with data from earlier runs.
            return "stg " + what + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A saved stage type showing the given tabs.</summary>
        private static OccurrenceIncidentStageType StageType(StageDisplayOptions options)
        {
            OccurrenceIncidentStageType type = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
            type.Name = Unique("type");
            type.StageDisplayOptions = options;
            // Returns the object Save gives back; its ID is what the incident's stages refer to.
            return type.Save();
        }

        /// <summary>A saved incident made through the module's BO, with stages of the given type.</summary>
        private static OccurrenceIncident SavedIncident(OccurrenceIncidentStageType type, int stages, string action = null)
        {
            // Example: SavedIncident(type, 2, "x") gives two stages of that type, each holding one
            // action described as "x". With action null the stages have no actions.
            OccurrenceIncident incident = OccurrenceIncident.NewOccurrenceIncident();
            incident.Title = Unique("incident");
            for (int i = 0; i < stages; i++)
            {
                OccurrenceIncidentStage stage = incident.Stages.AddNewOccurrenceIncidentStage();
                stage.StageTypeID = type.ID;
                if (action != null)
                {
                    stage.Actions.AddNewOccurrenceIncidentAction().Description = action;
                }
            }
            return incident.Save();
        }

        private BaseDetailsForm Open(OccurrenceIncident incident)
        {
            // The details window is keyed by its registered form name and the incident's ID.
            var form = (BaseDetailsForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, incident.ID);
            mForms.Add(form);
            form.Show();
            // DoEvents lets the shown form finish loading before its private controls are reached.
            Application.DoEvents();
            return form;
        }

        private static OccurrenceIncident Edited(BaseDetailsForm form)
        {
            // Returns the form's own business object, which carries edits not yet saved, unlike a
            // reload by ID.
            return (OccurrenceIncident)form.DetailsFormController.BusinessObject;
        }

        private static IncidentStageViewController StageController(BaseDetailsForm form, int index)
        {
            // Reaches the form controller's private mIncidentsController, then its private
            // mStageControllers collection; index picks an entry of that collection.
            object incidents = IncUi.Field<object>(form.DetailsFormController, "mIncidentsController");
            return IncUi.Field<System.Collections.ObjectModel.Collection<IncidentStageViewController>>(incidents, "mStageControllers")[index];
        }

        [Fact]
        public void S1_AddStageFromTheDetailsFormIsSaved()
        {
            OccurrenceIncidentStageType type = StageType(StageDisplayOptions.Actions);
            OccurrenceIncident incident = SavedIncident(type, 0);
            BaseDetailsForm form = Open(incident);
            // The press opens the stage type dialog that the single step fills. ValidateChildren
            // commits the lookup's value before OK.
            StgUi.Run(() => Assert.True(IncUi.Press(form, "AddStage")), dialog =>
            {
                IncUi.Field<OblaVo.XtraControls.TreeViewLookupEdit>(dialog, "mStageTypeEdit").EditValue = type.ID;
                dialog.ValidateChildren();
                IncUi.Shot("S1-picked");
                IncUi.Button(dialog, DialogResult.OK);
            });
            IncUi.Shot("S1-added");
            // Before Save the stage exists only in the edited object; after Save it must come back
            // from a fresh load.
            Assert.Single(Edited(form).Stages);
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncidentStage saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages.Cast<OccurrenceIncidentStage>().Single();
            Assert.Equal(type.ID, saved.StageTypeID);
        }

        /// <summary>The stage panel of the first stage of an opened incident, with its panel shown.</summary>
        private IncidentStageView StageView(BaseDetailsForm form, int index = 0)
        {
            // DoEvents lets the panel finish laying out before its fields are used.
            var view = (IncidentStageView)StageController(form, index).View;
            Application.DoEvents();
            return view;
        }

        /// <summary>Screenshot with the first stage panel opened and the other sections closed, when STG_SHOTS names a folder.</summary>
        private void ShotStage(BaseDetailsForm form, string name)
        {
            // This is a no-op unless the STG_SHOTS variable is set, so normal runs take no stage
            // screenshots.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("STG_SHOTS")))
            {
                return;
            }
            // A fixed window size keeps the screenshots the same size from run to run.
            form.Bounds = new System.Drawing.Rectangle(0, 0, 1280, 900);
            Control stage = StageView(form);
            // Walks up the parents from the stage view to the nearest CollapsablePanel that holds
            // it.
            while (!(stage is OblaVo.CustomControls.CollapsablePanel))
            {
                stage = stage.Parent;
            }
            foreach (var panel in stage.Parent.Controls.OfType<OblaVo.CustomControls.CollapsablePanel>())
            {
                // Only that panel stays open; every sibling CollapsablePanel is collapsed.
                panel.IsCollapsed = panel != stage;
            }
            IncUi.Shot(name);
        }

        private static T Tab<T>(BaseDetailsForm form, string controllerField) where T : class
        {
            // The first stage's private child data controller holds one controller per tab, named
            // by controllerField.
            object child = IncUi.Field<object>(StageController(form, 0), "mChildDataController");
            return IncUi.Field<T>(child, controllerField);
        }

        private static DevExpress.XtraTab.XtraTabControl Tabs(BaseDetailsForm form)
        {
            object child = IncUi.Field<object>(StageController(form, 0), "mChildDataController");
            // The tab control lives in the private view of that same child data controller.
            return IncUi.Field<DevExpress.XtraTab.XtraTabControl>(IncUi.Field<object>(child, "mView"), "mChildDataTabControl");
        }

        /// <summary>Selects the grid row of the tab view (and only it), as a click would.</summary>
        private static void SelectRow(object view, string gridViewField, int row)
        {
            var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, gridViewField);
            // The selection is cleared first, so the given row ends up the only selected one.
            grid.ClearSelection();
            grid.FocusedRowHandle = row;
            grid.SelectRow(row);
            Application.DoEvents();
        }

        private static OccurrenceIncidentStage SavedStage(OccurrenceIncident incident)
        {
            // Reloads the incident from the store and takes its first stage.
            return OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages.Cast<OccurrenceIncidentStage>().First();
        }

        private static void Action(Form dialog, string details)
        {
            IncUi.Field<DevExpress.XtraEditors.MemoEdit>(dialog, "mActionDetailsMemoEdit").Text = details;
            // ValidateChildren commits the memo text before OK is given.
            dialog.ValidateChildren();
            IncUi.Button(dialog, DialogResult.OK);
        }

        /// <summary>S2: the stage panel's details are typed in; Edit Stage Type takes a type typed into the box, quick-added with its tabs.</summary>
        [Fact]
        public void S2_EditStageDetailsAndQuickAddedType()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1);
            BaseDetailsForm form = Open(incident);
            IncidentStageView view = StageView(form);
            // The value is set directly on the editor; ValidateChildren below commits it to the
            // stage.
            IncUi.Field<DevExpress.XtraEditors.MemoEdit>(view, "mDescriptionEdit").EditValue = "stg details";
            view.ValidateChildren();
            string typeName = Unique("quick");
            // The new name typed into Edit Stage Type's box is quick-added with its tabs and chosen.
            StgUi.Run(() => Assert.True(IncUi.Press(view, "EditStageCommand")), dialog => dialog.BeginInvoke((Action)(() =>
            {
                // The step posts its work with BeginInvoke and returns, so typing the new name,
                // which opens the quick-add dialog, happens after the step. The next tick then
                // meets that dialog as the second step.
                IncUi.Field<OblaVo.XtraControls.TreeViewLookupEdit>(dialog, "mStageTypeEdit").Text = typeName;
                IncUi.Shot("S2-type-added");
                IncUi.Button(dialog, DialogResult.OK);
            })), quickAdd =>
            {
                // With these two checks cleared, the assertion below expects Actions and
                // TeamMembers to be the options left.
                IncUi.Field<DevExpress.XtraEditors.CheckEdit>(quickAdd, "mFindingsCheck").Checked = false;
                IncUi.Field<DevExpress.XtraEditors.CheckEdit>(quickAdd, "mAttachmentsCheck").Checked = false;
                IncUi.Button(quickAdd, DialogResult.OK);
            });
            // Single fails if the quick-added type is missing or appears twice; the unique name
            // means a match was added by this run.
            ROOccurrenceIncidentStageType added = OccurrenceIncidentStageTypeLookupList.GetOccurrenceIncidentStageTypeLookupList()
                .Cast<ROOccurrenceIncidentStageType>().Single(t => t.Name == typeName);
            Assert.Equal(StageDisplayOptions.Actions | StageDisplayOptions.TeamMembers, added.StageDisplayOptions);
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncidentStage saved = SavedStage(incident);
            Assert.Equal(added.ID, saved.StageTypeID);
            Assert.Equal("stg details", saved.Description);
        }

        [Fact]
        public void S3_CompleteThenReopenKeepsTheReasonAsANote()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1);
            BaseDetailsForm form = Open(incident);
            // CloseStage opens no dialog here, so it needs no StgUi.Run.
            Assert.True(IncUi.Press(StageView(form), "CloseStage"));
            ShotStage(form, "S3-completed");
            Assert.True(Edited(form).Stages[0].Closed);
            string reason = Unique("reason");
            // Reopening asks for a reason in a dialog, and the step types it as the note text.
            StgUi.Run(() => Assert.True(IncUi.Press(StageView(form), "ReopenStage")), dialog =>
            {
                IncUi.Field<TextBox>(dialog, "mNoteTextBox").Text = reason;
                IncUi.Button(dialog, DialogResult.OK);
            });
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            Assert.False(saved.Stages[0].Closed);
            // Notes are loaded explicitly before they are read.
            saved.LoadNotes();
            Assert.Contains(saved.Notes.Cast<OccurrenceIncidentNote>(), n => n.NoteText == reason && n.NoteSubject == OblaVo.Bacchus.Windows.Occurrences.Strings.SReopenStageSubject);
        }

        [Fact]
        public void S4_DeleteStageFromThePanel()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 2);
            BaseDetailsForm form = Open(incident);
            // This is the second stage's ID, the one expected to survive, because StageView
            // defaults to the first stage's panel.
            int kept = Edited(form).Stages[1].ID;
            StgUi.Run(() => Assert.True(IncUi.Press(StageView(form), "DeleteStage")), dialog => IncUi.Button(dialog, DialogResult.OK));
            Assert.True(IncUi.Press(form, "Save"));
            // After the delete and Save, only the kept ID is left.
            Assert.Equal(new[] { kept }, OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages.Cast<OccurrenceIncidentStage>().Select(s => s.ID).ToArray());
        }

        /// <summary>Issue 29 item 2: the stage panel's empty Target Date shows no date; clicking its box takes today and the focus (so typed keys reach it).</summary>
        [Fact]
        public void S5_EmptyTargetDateShowsNoDateAndItsBoxTakesToday()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1);
            BaseDetailsForm form = Open(incident);
            IncidentStageView view = StageView(form);
            // The date edit wraps exactly one DateTimePicker; Single fails otherwise.
            DateTimePicker picker = IncUi.Field<Control>(view, "mTargetDateEdit").Controls.OfType<DateTimePicker>().Single();
            Assert.Equal("", picker.Text.Trim());
            // Focus is moved away first, so the Focused assertion shows that the click itself took
            // the focus.
            IncUi.Field<Control>(view, "mDescriptionEdit").Focus();
            // OnMouseDown is protected, so it is invoked through reflection to act as a left click
            // 10 px in and halfway down the box.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, picker.Height / 2, 0) });
            Assert.True(picker.Focused);
            // TargetDate is held as a string, so it is parsed to compare with today.
            Assert.Equal(DateTime.Today, DateTime.Parse(Edited(form).Stages[0].TargetDate));
        }

        [Fact]
        public void S5_DigitsTypedIntoEmptyTargetDateStartFromToday()
        {
            BaseDetailsForm form = Open(SavedIncident(StageType(StageDisplayOptions.Actions), 1));
            DateTimePicker picker = IncUi.Field<Control>(StageView(form), "mTargetDateEdit").Controls.OfType<DateTimePicker>().Single();
            foreach (char digit in "03")
            {
                // OnKeyPress is protected and is invoked for '0' and then '3', as typed keys would
                // arrive.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { new KeyPressEventArgs(digit) });
            }
            // Typing "03" into the empty box sets month 3 and keeps today's year and day. March
            // has 31 days, so any current day gives a valid expected date.
            Assert.Equal(new DateTime(DateTime.Today.Year, 3, DateTime.Today.Day), DateTime.Parse(Edited(form).Stages[0].TargetDate));
        }

        private static AppViewBase TabView(BaseDetailsForm form, string controllerField)
        {
            // Returns the view of the tab controller held in the named field of the first stage's
            // child data controller.
            return Tab<AppControllerBase>(form, controllerField).View;
        }

        [Fact]
        public void A1_AddEditDeleteActionFromThePanelAndTab()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1);
            BaseDetailsForm form = Open(incident);
            // The first action is added from the stage panel's own command; the next ones are
            // added from the Actions tab.
            StgUi.Run(() => Assert.True(IncUi.Press(StageView(form), "AddAction")), d => Action(d, "stg first"));
            AppViewBase actions = TabView(form, "mActionsController");
            StgUi.Run(() => Assert.True(IncUi.Press(actions, "AddAction")), d => Action(d, "stg second"));
            // Cancelling the dialog must add nothing; the final check shows only one action
            // survives.
            StgUi.Run(() => Assert.True(IncUi.Press(actions, "AddAction")), d => IncUi.Button(d, DialogResult.Cancel));
            SelectRow(actions, "mActionsView", 0);
            StgUi.Run(() => Assert.True(IncUi.Press(actions, "EditAction")), d => Action(d, "stg edited"));
            SelectRow(actions, "mActionsView", 1);
            ShotStage(form, "A1-actions");
            StgUi.Run(() => Assert.True(IncUi.Press(actions, "DeleteAction")), d => IncUi.Button(d, DialogResult.OK));
            Assert.True(IncUi.Press(form, "Save"));
            // Trace: the panel adds "stg first", the tab adds "stg second", row 0 becomes "stg
            // edited" and row 1 is deleted, so only "stg edited" is saved.
            Assert.Equal(new[] { "stg edited" }, SavedStage(incident).Actions.Cast<OccurrenceIncidentAction>().Select(a => a.Description).ToArray());
        }

        [Fact]
        public void A2_CompleteActionStampsUserAndDate()
        {
            // The incident starts with one open action to complete.
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1, "stg open action");
            BaseDetailsForm form = Open(incident);
            AppViewBase actions = TabView(form, "mActionsController");
            SelectRow(actions, "mActionsView", 0);
            StgUi.Run(() => Assert.True(IncUi.Press(actions, "CompleteAction")), d => IncUi.Button(d, DialogResult.OK));
            ShotStage(form, "A2-completed");
            Assert.True(IncUi.Press(form, "Save"));
            OccurrenceIncidentAction saved = SavedStage(incident).Actions[0];
            // Completing the action stamps the current user's ID.
            Assert.Equal(OblaVo.Bacchus.IdentityUtils.GetCurrentUserID(), saved.ClosedByPersonID);
            // ClosedDate is converted to a string, so both null and empty count as not stamped.
            Assert.False(string.IsNullOrEmpty(Convert.ToString(saved.ClosedDate)));
        }

        [Fact]
        public void StageCommandsRefusedWhileActionsOpenOrStageClosed()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1, "stg open action");
            BaseDetailsForm form = Open(incident);
            // While the stage has an open action, Press gives false and the stage stays open.
            Assert.False(IncUi.Press(StageView(form), "CloseStage"));
            Assert.False(Edited(form).Stages[0].Closed);
            // Clearing the edited object's actions removes the action that blocked closing.
            Edited(form).Stages[0].Actions.Clear();
            Assert.True(IncUi.Press(StageView(form), "CloseStage"));
            // A closed stage refuses AddAction, so no dialog opens and no action is added.
            Assert.False(IncUi.Press(StageView(form), "AddAction"));
            Assert.Empty(Edited(form).Stages[0].Actions);
        }

        [Fact]
        public void T1_AddSeveralSkipDuplicateEditNoteRemove()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.TeamMembers), 1);
            BaseDetailsForm form = Open(incident);
            // Rows 0 and 1, then rows 1 and 2: row 1 is picked twice and counted once, which gives
            // 3 members rather than 4.
            StgUi.Run(() => Assert.True(IncUi.Press(StageView(form), "AddTeamMember")), d => People(d, 0, 1));
            AppViewBase team = TabView(form, "mTeamMembersController");
            StgUi.Run(() => Assert.True(IncUi.Press(team, "mAddTeamMember")), d => People(d, 1, 2));
            Assert.Equal(3, Edited(form).Stages[0].TeamMembers.Count);
            // Row 0 gets the note and row 2 is removed, so 2 members are saved and the first one
            // carries the note.
            SelectRow(team, "mTeamMembersView", 0);
            StgUi.Run(() => Assert.True(IncUi.Press(team, "mEditTeamMember")), d =>
            {
                IncUi.Field<TextBox>(d, "mNoteTextBox").Text = "stg note";
                IncUi.Button(d, DialogResult.OK);
            });
            SelectRow(team, "mTeamMembersView", 2);
            ShotStage(form, "T1-team");
            StgUi.Run(() => Assert.True(IncUi.Press(team, "mRemoveTeamMember")), d => IncUi.Button(d, DialogResult.OK));
            Assert.True(IncUi.Press(form, "Save"));
            TeamMember[] saved = SavedStage(incident).TeamMembers.Cast<TeamMember>().ToArray();
            Assert.Equal(2, saved.Length);
            Assert.Equal("stg note", saved[0].Note);
        }

        /// <summary>Picks the rows of the person picker and presses OK.</summary>
        private static void People(Form picker, params int[] rows)
        {
            ListView list = IncUi.Field<ListView>(picker, "mList");
            foreach (int row in rows)
            {
                // The rows are selected by index in the picker's private list, so OK takes all of
                // them.
                list.Items[row].Selected = true;
            }
            IncUi.Button(picker, DialogResult.OK);
        }

        /// <summary>Each Add item of the stage panel shows and selects the tab it names, even one the stage type hides.</summary>
        [Theory]
        [InlineData("AddAction", "mActionsController")]
        [InlineData("AddTeamMember", "mTeamMembersController")]
        [InlineData("AddAttachmentCommand", "mAttachmentsController")]
        public void AddMenuItemReachesItsTab(string command, string tabController)
        {
            // The stage type shows only Findings, so all three tabs under test start hidden.
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Findings), 1);
            BaseDetailsForm form = Open(incident);
            AppViewBase view = TabView(form, tabController);
            // Finds the tab page that hosts the tab's view and checks that it is hidden before the
            // command runs.
            Assert.False(Tabs(form).TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Controls.Contains(view)).PageVisible);
            DevExpress.XtraTab.XtraTabPage page = null;
            StgUi.Run(() => Assert.True(IncUi.Press(StageView(form), command)), d =>
            {
                // The selected page is read while the command's dialog is still open; then the
                // dialog is cancelled so nothing is added.
                page = Tabs(form).SelectedTabPage;
                IncUi.Button(d, DialogResult.Cancel);
            });
            Assert.Contains(view, page.Controls.Cast<Control>());
        }

        /// <summary>The stage register's Delete Action command deletes the action (it was tagged as Complete Action).</summary>
        [Fact]
        public void StageRegisterDeleteActionDeletesIt()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1, "stg register action");
            // The incident register window opens with no ID.
            var list = (BaseListForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            mForms.Add(list);
            list.Show();
            // Switches the register to its stages view before its commands are used.
            list.ListController.ActivateViewType(RegisterGridViewTag.Stages);
            Application.DoEvents();
            // Loads the stage info list with a null argument and picks the row for the incident's
            // first stage.
            ROIncidentStageInfo info = ROIncidentStageInfoList.GetROIncidentStageInfoList(null).Cast<ROIncidentStageInfo>().Single(i => i.ID == incident.Stages[0].ID);
            // Puts the stage's first child action straight into the register's private action
            // selection, in place of clicking it in the grid.
            IncUi.Field<OblaVo.Bacchus.Common.UI.BusinessObjectSelection>(list, "mStageRegisterActionSelection").Add(info.IncidentStageChildActions[0]);
            StgUi.Run(() => Assert.True(IncUi.Press(list, "mStageRegisterDeleteActionCommand")), d => IncUi.Button(d, DialogResult.OK));
            // The reloaded stage has no actions left.
            Assert.Empty(SavedStage(incident).Actions);
        }
    }
}
