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
            var queue = new Queue<Action<Form>>(steps);
            var handled = new HashSet<Form>();
            Exception failure = null;
            var stuck = System.Diagnostics.Stopwatch.StartNew();
            EventHandler idle = delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && (queue.Count == 0 || !handled.Contains(f)));
                if (top == null)
                {
                    stuck.Restart();
                    return;
                }
                if (queue.Count == 0 || handled.Contains(top))
                {
                    // A dialog left open (refused OK, or not expected): give up on it after a while.
                    if (stuck.ElapsedMilliseconds > 3000)
                    {
                        failure = failure ?? new InvalidOperationException(top.GetType().Name + " left open");
                        top.DialogResult = DialogResult.Cancel;
                    }
                    return;
                }
                handled.Add(top);
                stuck.Restart();
                Shot(top.GetType().Name);
                try
                {
                    queue.Dequeue()(top);
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    top.DialogResult = DialogResult.Cancel;
                }
            };
            var timer = new Timer { Interval = 100 };
            timer.Tick += idle;
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Null(failure);
            Assert.Empty(queue);
        }

        /// <summary>Saves a screenshot when STG_SHOTS names a folder.</summary>
        public static void Shot(string name)
        {
            string dir = Environment.GetEnvironmentVariable("STG_SHOTS");
            if (string.IsNullOrEmpty(dir))
            {
                return;
            }
            Application.DoEvents();
            using (var p = System.Diagnostics.Process.Start("import", "-window root " + System.IO.Path.Combine(dir, DateTime.Now.ToString("HHmmssfff") + "-" + name + ".png")))
            {
                p.WaitForExit();
            }
        }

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

        /// <summary>Presses a command as its button would (update, then execute when enabled); returns whether it ran.</summary>
        public static bool Press(object owner, string commandField)
        {
            bool ran = Field<Command>(owner, commandField).ExecuteCommand();
            Application.DoEvents();
            return ran;
        }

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

        public static void Button(Form form, DialogResult result)
        {
            All(form).OfType<Button>().First(b => b.DialogResult == result).PerformClick();
        }
    }

    /// <summary>S1-S4, A1-A2, T1: stages, actions and team members from an incident's stage panels and the registers.</summary>
    public class StageActionTeamTests : IDisposable
    {
        private readonly List<Form> mForms = new List<Form>();

        public StageActionTeamTests()
        {
            Assert.NotNull(ModuleHost.Host);
        }

        public void Dispose()
        {
            // A failed test may leave changes: any question on closing is answered No.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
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
                Application.DoEvents();
            }
        }

        private static string Unique(string what)
        {
            return "stg " + what + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A saved stage type showing the given tabs.</summary>
        private static OccurrenceIncidentStageType StageType(StageDisplayOptions options)
        {
            OccurrenceIncidentStageType type = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
            type.Name = Unique("type");
            type.StageDisplayOptions = options;
            return type.Save();
        }

        /// <summary>A saved incident made through the module's BO, with stages of the given type.</summary>
        private static OccurrenceIncident SavedIncident(OccurrenceIncidentStageType type, int stages, string action = null)
        {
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
            var form = (BaseDetailsForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, incident.ID);
            mForms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static OccurrenceIncident Edited(BaseDetailsForm form)
        {
            return (OccurrenceIncident)form.DetailsFormController.BusinessObject;
        }

        private static IncidentStageViewController StageController(BaseDetailsForm form, int index)
        {
            object incidents = StgUi.Field<object>(form.DetailsFormController, "mIncidentsController");
            return StgUi.Field<System.Collections.ObjectModel.Collection<IncidentStageViewController>>(incidents, "mStageControllers")[index];
        }

        [Fact]
        public void S1_AddStageFromTheDetailsFormIsSaved()
        {
            OccurrenceIncidentStageType type = StageType(StageDisplayOptions.Actions);
            OccurrenceIncident incident = SavedIncident(type, 0);
            BaseDetailsForm form = Open(incident);
            StgUi.Run(() => Assert.True(StgUi.Press(form, "AddStage")), dialog =>
            {
                StgUi.Field<OblaVo.XtraControls.TreeViewLookupEdit>(dialog, "mStageTypeEdit").EditValue = type.ID;
                dialog.ValidateChildren();
                StgUi.Shot("S1-picked");
                StgUi.Button(dialog, DialogResult.OK);
            });
            StgUi.Shot("S1-added");
            Assert.Single(Edited(form).Stages);
            Assert.True(StgUi.Press(form, "Save"));
            OccurrenceIncidentStage saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages.Cast<OccurrenceIncidentStage>().Single();
            Assert.Equal(type.ID, saved.StageTypeID);
        }

        /// <summary>The stage panel of the first stage of an opened incident, with its panel shown.</summary>
        private IncidentStageView StageView(BaseDetailsForm form, int index = 0)
        {
            var view = (IncidentStageView)StageController(form, index).View;
            Application.DoEvents();
            return view;
        }

        /// <summary>Screenshot with the first stage panel opened and the other sections closed, when STG_SHOTS names a folder.</summary>
        private void ShotStage(BaseDetailsForm form, string name)
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("STG_SHOTS")))
            {
                return;
            }
            form.Bounds = new System.Drawing.Rectangle(0, 0, 1280, 900);
            Control stage = StageView(form);
            while (!(stage is OblaVo.CustomControls.CollapsablePanel))
            {
                stage = stage.Parent;
            }
            foreach (var panel in stage.Parent.Controls.OfType<OblaVo.CustomControls.CollapsablePanel>())
            {
                panel.IsCollapsed = panel != stage;
            }
            StgUi.Shot(name);
        }

        private static T Tab<T>(BaseDetailsForm form, string controllerField) where T : class
        {
            object child = StgUi.Field<object>(StageController(form, 0), "mChildDataController");
            return StgUi.Field<T>(child, controllerField);
        }

        private static DevExpress.XtraTab.XtraTabControl Tabs(BaseDetailsForm form)
        {
            object child = StgUi.Field<object>(StageController(form, 0), "mChildDataController");
            return StgUi.Field<DevExpress.XtraTab.XtraTabControl>(StgUi.Field<object>(child, "mView"), "mChildDataTabControl");
        }

        /// <summary>Selects the grid row of the tab view (and only it), as a click would.</summary>
        private static void SelectRow(object view, string gridViewField, int row)
        {
            var grid = StgUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, gridViewField);
            grid.ClearSelection();
            grid.FocusedRowHandle = row;
            grid.SelectRow(row);
            Application.DoEvents();
        }

        private static OccurrenceIncidentStage SavedStage(OccurrenceIncident incident)
        {
            return OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages.Cast<OccurrenceIncidentStage>().First();
        }

        private static void Action(Form dialog, string details)
        {
            StgUi.Field<DevExpress.XtraEditors.MemoEdit>(dialog, "mActionDetailsMemoEdit").Text = details;
            dialog.ValidateChildren();
            StgUi.Button(dialog, DialogResult.OK);
        }

        /// <summary>S2: the stage panel's details are typed in; Edit Stage Type takes a type typed into the box, quick-added with its tabs.</summary>
        [Fact]
        public void S2_EditStageDetailsAndQuickAddedType()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1);
            BaseDetailsForm form = Open(incident);
            IncidentStageView view = StageView(form);
            StgUi.Field<DevExpress.XtraEditors.MemoEdit>(view, "mDescriptionEdit").EditValue = "stg details";
            view.ValidateChildren();
            string typeName = Unique("quick");
            // The new name typed into a stage-type box goes to the box's quick-add controller.
            using (var box = new OblaVo.XtraControls.TreeViewLookupEdit())
            {
                form.Controls.Add(box);
                var quickAdd = new OblaVo.Bacchus.Windows.Occurrences.QuickAdd.IncidentStageTypeLookupEditController(box);
                var typed = new DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs(typeName);
                StgUi.Run(() => Assert.True((bool)quickAdd.GetType().GetMethod("AddNewItem", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(quickAdd, new object[] { "OccurrenceIncidentStageType", typed })), dialog =>
                {
                    StgUi.Field<DevExpress.XtraEditors.CheckEdit>(dialog, "mFindingsCheck").Checked = false;
                    StgUi.Field<DevExpress.XtraEditors.CheckEdit>(dialog, "mAttachmentsCheck").Checked = false;
                    StgUi.Button(dialog, DialogResult.OK);
                });
                Assert.True(typed.Handled);
            }
            ROOccurrenceIncidentStageType added = OccurrenceIncidentStageTypeLookupList.GetOccurrenceIncidentStageTypeLookupList()
                .Cast<ROOccurrenceIncidentStageType>().Single(t => t.Name == typeName);
            Assert.Equal(StageDisplayOptions.Actions | StageDisplayOptions.TeamMembers, added.StageDisplayOptions);
            StgUi.Run(() => Assert.True(StgUi.Press(view, "EditStageCommand")), dialog =>
            {
                StgUi.Field<OblaVo.XtraControls.TreeViewLookupEdit>(dialog, "mStageTypeEdit").EditValue = added.ID;
                dialog.ValidateChildren();
                StgUi.Shot("S2-type-picked");
                StgUi.Button(dialog, DialogResult.OK);
            });
            Assert.True(StgUi.Press(form, "Save"));
            OccurrenceIncidentStage saved = SavedStage(incident);
            Assert.Equal(added.ID, saved.StageTypeID);
            Assert.Equal("stg details", saved.Description);
        }

        [Fact]
        public void S3_CompleteThenReopenKeepsTheReasonAsANote()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1);
            BaseDetailsForm form = Open(incident);
            Assert.True(StgUi.Press(StageView(form), "CloseStage"));
            ShotStage(form, "S3-completed");
            Assert.True(Edited(form).Stages[0].Closed);
            string reason = Unique("reason");
            StgUi.Run(() => Assert.True(StgUi.Press(StageView(form), "ReopenStage")), dialog =>
            {
                StgUi.Field<TextBox>(dialog, "mNoteTextBox").Text = reason;
                StgUi.Button(dialog, DialogResult.OK);
            });
            Assert.True(StgUi.Press(form, "Save"));
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            Assert.False(saved.Stages[0].Closed);
            saved.LoadNotes();
            Assert.Contains(saved.Notes.Cast<OccurrenceIncidentNote>(), n => n.NoteText == reason && n.NoteSubject == OblaVo.Bacchus.Windows.Occurrences.Strings.SReopenStageSubject);
        }

        [Fact]
        public void S4_DeleteStageFromThePanel()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 2);
            BaseDetailsForm form = Open(incident);
            int kept = Edited(form).Stages[1].ID;
            StgUi.Run(() => Assert.True(StgUi.Press(StageView(form), "DeleteStage")), dialog => StgUi.Button(dialog, DialogResult.OK));
            Assert.True(StgUi.Press(form, "Save"));
            Assert.Equal(new[] { kept }, OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages.Cast<OccurrenceIncidentStage>().Select(s => s.ID).ToArray());
        }

        private static AppViewBase TabView(BaseDetailsForm form, string controllerField)
        {
            return Tab<AppControllerBase>(form, controllerField).View;
        }

        [Fact]
        public void A1_AddEditDeleteActionFromThePanelAndTab()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1);
            BaseDetailsForm form = Open(incident);
            StgUi.Run(() => Assert.True(StgUi.Press(StageView(form), "AddAction")), d => Action(d, "stg first"));
            AppViewBase actions = TabView(form, "mActionsController");
            StgUi.Run(() => Assert.True(StgUi.Press(actions, "AddAction")), d => Action(d, "stg second"));
            SelectRow(actions, "mActionsView", 0);
            StgUi.Run(() => Assert.True(StgUi.Press(actions, "EditAction")), d => Action(d, "stg edited"));
            SelectRow(actions, "mActionsView", 1);
            ShotStage(form, "A1-actions");
            StgUi.Run(() => Assert.True(StgUi.Press(actions, "DeleteAction")), d => StgUi.Button(d, DialogResult.OK));
            Assert.True(StgUi.Press(form, "Save"));
            Assert.Equal(new[] { "stg edited" }, SavedStage(incident).Actions.Cast<OccurrenceIncidentAction>().Select(a => a.Description).ToArray());
        }

        [Fact]
        public void A2_CompleteActionStampsUserAndDate()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1, "stg open action");
            BaseDetailsForm form = Open(incident);
            AppViewBase actions = TabView(form, "mActionsController");
            SelectRow(actions, "mActionsView", 0);
            StgUi.Run(() => Assert.True(StgUi.Press(actions, "CompleteAction")), d => StgUi.Button(d, DialogResult.OK));
            ShotStage(form, "A2-completed");
            Assert.True(StgUi.Press(form, "Save"));
            OccurrenceIncidentAction saved = SavedStage(incident).Actions[0];
            Assert.Equal(OblaVo.Bacchus.IdentityUtils.GetCurrentUserID(), saved.ClosedByPersonID);
            Assert.False(string.IsNullOrEmpty(Convert.ToString(saved.ClosedDate)));
        }

        [Fact]
        public void StageCommandsRefusedWhileActionsOpenOrStageClosed()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1, "stg open action");
            BaseDetailsForm form = Open(incident);
            Assert.False(StgUi.Press(StageView(form), "CloseStage"));
            Assert.False(Edited(form).Stages[0].Closed);
            Edited(form).Stages[0].Actions.Clear();
            Assert.True(StgUi.Press(StageView(form), "CloseStage"));
            Assert.False(StgUi.Press(StageView(form), "AddAction"));
            Assert.Empty(Edited(form).Stages[0].Actions);
        }

        [Fact]
        public void T1_AddSeveralSkipDuplicateEditNoteRemove()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.TeamMembers), 1);
            BaseDetailsForm form = Open(incident);
            StgUi.Run(() => Assert.True(StgUi.Press(StageView(form), "AddTeamMember")), d => People(d, 0, 1));
            AppViewBase team = TabView(form, "mTeamMembersController");
            StgUi.Run(() => Assert.True(StgUi.Press(team, "mAddTeamMember")), d => People(d, 1, 2));
            Assert.Equal(3, Edited(form).Stages[0].TeamMembers.Count);
            SelectRow(team, "mTeamMembersView", 0);
            StgUi.Run(() => Assert.True(StgUi.Press(team, "mEditTeamMember")), d =>
            {
                StgUi.Field<TextBox>(d, "mNoteTextBox").Text = "stg note";
                StgUi.Button(d, DialogResult.OK);
            });
            SelectRow(team, "mTeamMembersView", 2);
            ShotStage(form, "T1-team");
            StgUi.Run(() => Assert.True(StgUi.Press(team, "mRemoveTeamMember")), d => StgUi.Button(d, DialogResult.OK));
            Assert.True(StgUi.Press(form, "Save"));
            TeamMember[] saved = SavedStage(incident).TeamMembers.Cast<TeamMember>().ToArray();
            Assert.Equal(2, saved.Length);
            Assert.Equal("stg note", saved[0].Note);
        }

        /// <summary>Picks the rows of the person picker and presses OK.</summary>
        private static void People(Form picker, params int[] rows)
        {
            ListView list = StgUi.Field<ListView>(picker, "mList");
            foreach (int row in rows)
            {
                list.Items[row].Selected = true;
            }
            StgUi.Button(picker, DialogResult.OK);
        }

        /// <summary>Each Add item of the stage panel shows and selects the tab it names, even one the stage type hides.</summary>
        [Theory]
        [InlineData("AddAction", "mActionsController")]
        [InlineData("AddTeamMember", "mTeamMembersController")]
        [InlineData("AddAttachmentCommand", "mAttachmentsController")]
        public void AddMenuItemReachesItsTab(string command, string tabController)
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Findings), 1);
            BaseDetailsForm form = Open(incident);
            AppViewBase view = TabView(form, tabController);
            Assert.False(Tabs(form).TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Controls.Contains(view)).PageVisible);
            DevExpress.XtraTab.XtraTabPage page = null;
            StgUi.Run(() => Assert.True(StgUi.Press(StageView(form), command)), d =>
            {
                page = Tabs(form).SelectedTabPage;
                StgUi.Button(d, DialogResult.Cancel);
            });
            Assert.Contains(view, page.Controls.Cast<Control>());
        }

        /// <summary>The stage register's Delete Action command deletes the action (it was tagged as Complete Action).</summary>
        [Fact]
        public void StageRegisterDeleteActionDeletesIt()
        {
            OccurrenceIncident incident = SavedIncident(StageType(StageDisplayOptions.Actions), 1, "stg register action");
            var list = (BaseListForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            mForms.Add(list);
            list.Show();
            list.ListController.ActivateViewType(RegisterGridViewTag.Stages);
            Application.DoEvents();
            ROIncidentStageInfo info = ROIncidentStageInfoList.GetROIncidentStageInfoList(null).Cast<ROIncidentStageInfo>().Single(i => i.ID == incident.Stages[0].ID);
            StgUi.Field<OblaVo.Bacchus.Common.UI.BusinessObjectSelection>(list, "mStageRegisterActionSelection").Add(info.IncidentStageChildActions[0]);
            StgUi.Run(() => Assert.True(StgUi.Press(list, "mStageRegisterDeleteActionCommand")), d => StgUi.Button(d, DialogResult.OK));
            Assert.Empty(SavedStage(incident).Actions);
        }
    }
}
