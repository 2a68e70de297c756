/*
 * Drives the incident templates, standard events and risk matrix windows through their commands,
 * and checks what the business objects save. TplUi opens a registered window, selects grid rows by
 * their object and presses commands. It hands one step per modal dialog to IncUi.Run and pumps
 * messages after the action, so closing work finishes before the assertions. Steps run in the
 * order the dialogs open, including dialogs opened by presses inside an earlier step. Private
 * fields and properties are reached by name through base classes as well, and data is made with
 * unique names and found again by name once each window has closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common.Windows.Selection;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Windows.Occurrences;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>Drives the template, standard event and matrix windows: each step answers the next modal form that opens.</summary>
    internal static class TplUi
    {
        public static void Run(Action action, params Action<Form>[] steps)
        {
            // Pumps after the action, so messages posted while dialogs close run before Run
            // returns to the test's assertions.
            IncUi.Run(() => { action(); Pump(); }, steps);
        }

        /// <summary>OK as the user gives it (editors validated first); fails, cancelling, when the dialog stays open.</summary>
        public static void Ok(Form dialog)
        {
            // ValidateChildren commits the editors' values to their bound objects, as leaving an
            // editor would.
            dialog.ValidateChildren();
            dialog.DialogResult = DialogResult.OK;
            Pump();
            // A form that is not disposed and whose result is back to None refused to close.
            // Cancel closes it so the run can go on, and the exception reports the refusal.
            if (!dialog.IsDisposed && dialog.DialogResult == DialogResult.None)
            {
                dialog.DialogResult = DialogResult.Cancel;
                throw new InvalidOperationException(dialog.GetType().Name + " stayed open on OK");
            }
        }

        /// <summary>Answers a confirmation prompt with OK; the command goes on at once, as after a click.</summary>
        public static void Confirm(Form prompt)
        {
            // There is no Pump here: once the prompt's modal loop ends, the command that showed it
            // resumes by itself.
            prompt.DialogResult = DialogResult.OK;
        }

        public static void Pump()
        {
            // Runs 20 rounds of DoEvents with a 2 ms sleep each, at least about 40 ms in all, so
            // timers and posted calls get their turn.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(2);
            }
        }

        public static object Get(object target, string name)
        {
            // Each class in the chain is searched with DeclaredOnly, because a base class's
            // private members are not found when searching from a derived type.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                // At each level a field wins over a property of the same name, and a derived class
                // wins over its bases.
                FieldInfo field = type.GetField(name, flags);
                if (field != null)
                {
                    return field.GetValue(target);
                }
                PropertyInfo property = type.GetProperty(name, flags);
                if (property != null)
                {
                    return property.GetValue(target, null);
                }
            }
            // The exception names the runtime type and the member, once no level of the chain has
            // it.
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void Invoke(object target, string method, params object[] args)
        {
            // The method is looked up by name alone, public or not, on the runtime type. An
            // exception thrown by the method comes back wrapped in a TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Clicks the bar item of the command (through its command manager); false when it was disabled.</summary>
        public static bool Press(object owner, string command)
        {
            // The member must be a Command, or the cast throws.
            return ((Command)Get(owner, command)).ExecuteCommand();
        }

        public static void Type(object owner, string editor, object value)
        {
            object edit = Get(owner, editor);
            // Strings go through Control.Text, as typing would. Anything else, such as an ID, is
            // set as EditValue through reflection, so that editor needs an EditValue property.
            if (value is string)
            {
                ((Control)edit).Text = (string)value;
            }
            else
            {
                edit.GetType().GetProperty("EditValue").SetValue(edit, value, null);
            }
        }

        /// <summary>Opens a registered window and shows it.</summary>
        public static Form Open(string key)
        {
            Assert.NotNull(ModuleHost.Host);
            // No ID is passed, so this suits list windows keyed only by name.
            Form form = (Form)WindowManager.Instance.GetWindow(key);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Selects the grid row whose object the predicate picks, as a click on it would.</summary>
        public static void Select(Form list, string gridView, Func<object, bool> pick)
        {
            // Pumps first, so a list that reloads after a closed dialog has its rows in place.
            Pump();
            // The grid is found through private links: the form's FormController, its
            // ListViewController, that controller's View, and then the named GridView.
            object view = Get(Get(Get(list, "FormController"), "ListViewController"), "View");
            GridView grid = (GridView)Get(view, gridView);
            // Row handles 0 to RowCount - 1 are checked in order, and the first row the predicate
            // accepts is the one selected.
            for (int row = 0; row < grid.RowCount; row++)
            {
                if (pick(grid.GetRow(row)))
                {
                    grid.ClearSelection();
                    grid.FocusedRowHandle = row;
                    grid.SelectRow(row);
                    Pump();
                    return;
                }
            }
            throw new InvalidOperationException("No row matches");
        }

        public static string Unique(string text)
        {
            // Appends 6 hex digits of a new GUID, which keeps names from repeated runs apart.
            return text + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        public static ClassificationItem NewClassificationItem()
        {
            // Each item gets its own new list type, saved first, because the item is created with
            // that list's ID.
            ClassificationListType list = ClassificationListType.NewClassificationListType();
            list.Name = Unique("tpl causes");
            list = list.Save();
            ClassificationItem item = ClassificationItem.NewClassificationItem(list.ID, false);
            item.Name = Unique("tpl cause");
            return item.Save();
        }

        public static ReportType NewReportType()
        {
            ReportType type = ReportType.NewReportType();
            type.Name = Unique("tpl type");
            return type.Save();
        }

        /// <summary>The classification picker: the item is chosen, then OK.</summary>
        public static Action<Form> PickClassification(ClassificationItem item)
        {
            // The item is added straight to the private controller's SelectedItems list, in place
            // of a click in the picker.
            return dialog =>
            {
                ((IList)Get(Get(dialog, "mController"), "SelectedItems")).Add(item);
                Ok(dialog);
            };
        }

        /// <summary>The risk assessment dialog: a title, then OK.</summary>
        public static Action<Form> RiskAssessment(string title)
        {
            return dialog =>
            {
                // The title goes in as text, and Ok validates it before closing.
                Type(dialog, "mTitleEdit", title);
                Ok(dialog);
            };
        }
    }

    /// <summary>K1-K3: incident templates, from the templates window.</summary>
    public class TplTemplateTests
    {
        /// <summary>
        /// This is the registered name of the templates list window that every test here opens.
        /// </summary>
        private const string Key = OccurrenceIncidentsModule.OccurrenceIncidentTemplatesListFormName;

        private static OccurrenceIncidentTemplate Stored(string name)
        {
            // SingleOrDefault gives null once the template is deleted and throws if two share the
            // name, which Unique prevents. The match is then loaded in full by ID.
            OccurrenceIncidentTemplate row = OccurrenceIncidentTemplatesList.GetOccurrenceIncidentTemplatesList(null).Cast<OccurrenceIncidentTemplate>().SingleOrDefault(t => t.Name == name);
            return row == null ? null : OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(row.ID);
        }

        private static OccurrenceIncidentTemplate Saved(string name)
        {
            // The template is saved with only a name.
            OccurrenceIncidentTemplate template = OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate();
            template.Name = name;
            return template.Save();
        }

        [Fact]
        public void K1_NewTemplateSavesHeaderStagesWorkflowClassificationsRisksAndTypes()
        {
            OccurrenceIncidentStageType stageType = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
            stageType.Name = TplUi.Unique("tpl investigate");
            stageType.StageDisplayOptions = StageDisplayOptions.Actions | StageDisplayOptions.TeamMembers;
            // The stage type is saved first; its ID is typed into the stage dialog below.
            stageType = stageType.Save();
            ClassificationItem item = TplUi.NewClassificationItem();
            ReportType reportType = TplUi.NewReportType();
            string name = TplUi.Unique("tpl fire");
            using (Form list = TplUi.Open(Key))
            {
                // Steps meet dialogs in this order: template; first stage, cancelled; second
                // stage, filled; first action, cancelled; second action, filled; person picker;
                // workflow, given OK as it is; classification picker; first risk, cancelled;
                // second risk, filled; assign types. Every cancelled dialog must add nothing, so
                // each collection checked below holds exactly one entry.
                TplUi.Run(() => TplUi.Press(list, "NewTemplateCommand"),
                    dialog =>
                    {
                        TplUi.Type(dialog, "mTitleEdit", name);
                        // The controllers and their views are private fields. Each Press below
                        // returns after a later step has answered the dialog it opened.
                        object controller = TplUi.Get(dialog, "mDialogController");
                        TplUi.Press(TplUi.Get(TplUi.Get(controller, "mStageController"), "mView"), "AddStageCommand");
                        TplUi.Press(TplUi.Get(TplUi.Get(controller, "mStageController"), "mView"), "AddStageCommand");
                        TplUi.Press(TplUi.Get(TplUi.Get(controller, "mStageController"), "mView"), "EditWorkflowCommand");
                        TplUi.Press(TplUi.Get(TplUi.Get(controller, "mClassificationController"), "mView"), "AddClassificationCommand");
                        Assert.True(dialog.Enabled); // given back to the user when the picker closed
                        TplUi.Press(TplUi.Get(TplUi.Get(controller, "mRiskAssessmentController"), "mView"), "AddRiskAssessmentCommand");
                        TplUi.Press(TplUi.Get(TplUi.Get(controller, "mRiskAssessmentController"), "mView"), "AddRiskAssessmentCommand");
                        TplUi.Press(dialog, "AssignTypesCommand");
                        TplUi.Ok(dialog);
                    },
                    d => d.DialogResult = DialogResult.Cancel,
                    stage =>
                    {
                        // The ID is not a string, so Type sets it as the lookup's EditValue.
                        TplUi.Type(stage, "mStageTypeEdit", stageType.ID);
                        TplUi.Press(stage, "AddActionCommand");
                        TplUi.Press(stage, "AddActionCommand");
                        TplUi.Press(stage, "AddTeamMemberCommand");
                        TplUi.Ok(stage);
                    },
                    d => d.DialogResult = DialogResult.Cancel,
                    action =>
                    {
                        TplUi.Type(action, "mDetailsEdit", "check the extinguishers");
                        TplUi.Ok(action);
                    },
                    people =>
                    {
                        SelectItemForm select = (SelectItemForm)people;
                        // The person is picked by shown text; the PersonID checked below ties the
                        // pick to the same seed person.
                        select.SelectItems(select.Items.Where(p => p.ToString() == SeedData.FullName(2)).ToList());
                        // The result is set directly, without Ok's validation or refusal check.
                        people.DialogResult = DialogResult.OK;
                    },
                    TplUi.Ok,
                    TplUi.PickClassification(item),
                    d => d.DialogResult = DialogResult.Cancel,
                    TplUi.RiskAssessment("fire spread"),
                    assign =>
                    {
                        // SetChecked is reached by reflection on the dialog and ticks the report
                        // type with the given ID.
                        TplUi.Invoke(assign, "SetChecked", reportType.ID, true);
                        TplUi.Ok(assign);
                    });
            }

            // The template is looked up again by name after the using block has closed the window.
            OccurrenceIncidentTemplate saved = Stored(name);
            OccurrenceIncidentTemplateStage savedStage = saved.Stages.Cast<OccurrenceIncidentTemplateStage>().Single();
            Assert.Equal(stageType.ID, savedStage.StageTypeID);
            Assert.Equal("check the extinguishers", savedStage.Actions.Cast<OccurrenceIncidentTemplateAction>().Single().Description);
            Assert.Equal(2, savedStage.TeamMembers.Cast<OccurrenceIncidentTemplateTeamMember>().Single().PersonID);
            Assert.Single(saved.StageWorkflows);
            Assert.Equal(item.ID, saved.Classifications.Cast<OccurrenceIncidentTemplateClassification>().Single().ClassificationItemID);
            Assert.Equal("fire spread", saved.RiskAssessments.Cast<OccurrenceIncidentTemplateRiskAssessment>().Single().Title);
            Assert.Equal(reportType.ID, saved.AssignedTypes.Cast<OccurrenceIncidentTemplateAssignedType>().Single().ReportTypeID);
        }

        [Fact]
        public void K1_NewBasedOnCopiesTheStagesAndLeavesTheOriginal()
        {
            OccurrenceIncidentStageType stageType = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
            stageType.Name = TplUi.Unique("tpl look");
            stageType = stageType.Save();
            OccurrenceIncidentTemplate original = OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate();
            original.Name = TplUi.Unique("tpl original");
            OccurrenceIncidentTemplateStage stage = original.Stages.AddNewOccurrenceIncidentTemplateStage();
            stage.StageTypeID = stageType.ID;
            stage.Description = "first look";
            original = original.Save();
            string copyName = TplUi.Unique("tpl copy");
            using (Form list = TplUi.Open(Key))
            {
                // The original's row must be selected for the based-on command to know what to
                // copy.
                TplUi.Select(list, "mTemplatesView", row => ((OccurrenceIncidentTemplate)row).ID == original.ID);
                TplUi.Run(() => Assert.True(TplUi.Press(list, "NewTemplateBasedOnCommand")),
                    dialog =>
                    {
                        TplUi.Type(dialog, "mTitleEdit", copyName);
                        TplUi.Ok(dialog);
                    });
            }

            OccurrenceIncidentTemplate copy = Stored(copyName);
            // The copy has its own ID and the original's stage, and the original keeps its name.
            Assert.NotEqual(original.ID, copy.ID);
            Assert.Equal("first look", copy.Stages.Cast<OccurrenceIncidentTemplateStage>().Single().Description);
            Assert.Equal(original.Name, OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(original.ID).Name);
        }

        [Fact]
        public void K1_OkWithoutATitleKeepsTheDialogOpenAndSavesNothing()
        {
            int before = OccurrenceIncidentTemplatesList.GetOccurrenceIncidentTemplatesList(null).Count;
            bool stayedOpen = false;
            using (Form list = TplUi.Open(Key))
            {
                TplUi.Run(() => TplUi.Press(list, "NewTemplateCommand"),
                    dialog =>
                    {
                        // OK is set directly rather than through Ok, which would throw on the
                        // refusal the test expects.
                        dialog.DialogResult = DialogResult.OK;
                        TplUi.Pump();
                        stayedOpen = dialog.DialogResult == DialogResult.None;
                        dialog.DialogResult = DialogResult.Cancel;
                    });
            }

            Assert.True(stayedOpen);
            // The template count is unchanged, so the refused dialog saved nothing.
            Assert.Equal(before, OccurrenceIncidentTemplatesList.GetOccurrenceIncidentTemplatesList(null).Count);
        }

        [Fact]
        public void K3_RoutingDialogOpensOnTheScreen()
        {
            OccurrenceIncidentTemplate template = Saved(TplUi.Unique("tpl routing"));
            using (Form list = TplUi.Open(Key))
            {
                TplUi.Select(list, "mTemplatesView", r => ((OccurrenceIncidentTemplate)r).ID == template.ID);
                TplUi.Run(() => Assert.True(TplUi.Press(list, "ConfigureForRoutingCommand")),
                    dialog =>
                    {
                        // The dialog's whole bounds must lie in the working area of the screen it
                        // is on; the message shows the bounds.
                        Assert.True(Screen.FromControl(dialog).WorkingArea.Contains(dialog.Bounds), dialog.Bounds.ToString());
                        dialog.DialogResult = DialogResult.Cancel;
                    });
            }
        }

        [Fact]
        public void K2_AssignTypesSetDefaultRemoveTypeAndDelete()
        {
            OccurrenceIncidentTemplate template = Saved(TplUi.Unique("tpl k2"));
            ReportType first = TplUi.NewReportType();
            ReportType second = TplUi.NewReportType();
            using (Form list = TplUi.Open(Key))
            {
                Func<object, bool> row = r => ((OccurrenceIncidentTemplate)r).ID == template.ID;
                TplUi.Select(list, "mTemplatesView", row);
                TplUi.Run(() => TplUi.Press(list, "AssignOccurrenceTypesCommand"),
                    assign =>
                    {
                        // Both report types are ticked, so two assigned types are expected after
                        // OK.
                        TplUi.Invoke(assign, "SetChecked", first.ID, true);
                        TplUi.Invoke(assign, "SetChecked", second.ID, true);
                        TplUi.Ok(assign);
                    });
                Assert.Equal(2, OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(template.ID).AssignedTypes.Count);

                TplUi.Select(list, "mTemplatesView", row);
                Assert.True(TplUi.Press(list, "SetAsDefaultCommand"));
                Assert.True(OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(template.ID).IsDefault);
                // The window is closed and reopened, so the next check runs against a freshly
                // loaded list.
                list.Close();
            }
            using (Form list = TplUi.Open(Key))
            {
                Func<object, bool> row = r => ((OccurrenceIncidentTemplate)r).ID == template.ID;
                TplUi.Select(list, "mTemplatesView", row);
                // The template is already the default, so the command gives false.
                Assert.False(TplUi.Press(list, "SetAsDefaultCommand"));

                int removed = -1;
                TplUi.Select(list, "mTemplatesView", row);
                TplUi.Run(() => Assert.True(TplUi.Press(list, "OpenTemplateCommand")),
                    dialog =>
                    {
                        // The grid's row order is not fixed, so the type removed from row 0 is
                        // recorded and the other one is expected to remain.
                        GridView types = (GridView)TplUi.Get(dialog, "mOccurrenceTypesGridView");
                        removed = ((OccurrenceIncidentTemplateAssignedType)types.GetRow(0)).ReportTypeID;
                        types.ClearSelection();
                        types.FocusedRowHandle = 0;
                        types.SelectRow(0);
                        // RemoveTypesCommand opens a confirmation prompt, which the second step,
                        // TplUi.Confirm, answers.
                        TplUi.Press(dialog, "RemoveTypesCommand");
                        TplUi.Ok(dialog);
                    },
                    TplUi.Confirm);
                // Example: if row 0 held first, then second is the single assigned type left, and
                // the other way round.
                Assert.Equal(removed == first.ID ? second.ID : first.ID, OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(template.ID).AssignedTypes.Cast<OccurrenceIncidentTemplateAssignedType>().Single().ReportTypeID);

                TplUi.Select(list, "mTemplatesView", row);
                // The delete's confirmation prompt is the only dialog, answered by Confirm.
                TplUi.Run(() => TplUi.Press(list, "DeleteTemplateCommand"), TplUi.Confirm);
            }

            Assert.Null(Stored(template.Name));
        }

        [Fact]
        public void K2_TheTemplateOfAnOccurrenceTypeFillsTheIncidentAcceptedFromIt()
        {
            OccurrenceIncidentStageType stageType = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
            stageType.Name = TplUi.Unique("tpl clean");
            stageType = stageType.Save();
            ClassificationItem item = TplUi.NewClassificationItem();
            OccurrenceIncidentTemplate template = OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate();
            template.Name = TplUi.Unique("tpl spill");
            OccurrenceIncidentTemplateStage stage = template.Stages.AddNewOccurrenceIncidentTemplateStage();
            stage.StageTypeID = stageType.ID;
            stage.Actions.AddNewOccurrenceIncidentTemplateAction().Description = "fetch the mop";
            // The template stage's team member is person 2, checked later on the incident.
            stage.TeamMembers.AddNewOccurrenceIncidentTemplateTeamMember(2);
            template.Classifications.AddNewOccurrenceIncidentTemplateClassification(item);
            template.RiskAssessments.AddNewOccurrenceIncidentTemplateRiskAssessment().Title = "slip";
            template = template.Save();
            ReportType type = TplUi.NewReportType();
            // The occurrence is of the report type that the template is then assigned to.
            Occurrence occurrence = Occurrence.NewOccurrence(type.ID);
            occurrence.Title = TplUi.Unique("tpl oil on the floor");
            occurrence = occurrence.Save();
            using (Form templates = TplUi.Open(Key))
            {
                TplUi.Select(templates, "mTemplatesView", r => ((OccurrenceIncidentTemplate)r).ID == template.ID);
                TplUi.Run(() => TplUi.Press(templates, "AssignOccurrenceTypesCommand"),
                    assign =>
                    {
                        TplUi.Invoke(assign, "SetChecked", type.ID, true);
                        TplUi.Ok(assign);
                    });
            }

            using (Form list = TplUi.Open(OccurrencesModule.OccurencesListFormName))
            {
                // The occurrence list's rows are OccurrenceProxy objects wrapping each occurrence.
                TplUi.Select(list, "MainView", r => ((OccurrenceProxy)r).Occurrence.ID == occurrence.ID);
                // Accepting shows a dialog answered with OK, and then an incident details form
                // opens.
                TplUi.Run(() => Assert.True(TplUi.Press(list, "AcceptOccurrence")), accept => accept.DialogResult = DialogResult.OK);
                // The last open details form is taken as the one Accept opened; the using block
                // disposes it after Save.
                using (Form incidentForm = Application.OpenForms.OfType<OccurrenceIncidentDetailsForm>().Last())
                {
                    Assert.True(TplUi.Press(incidentForm, "Save"));
                }
            }

            // The new incident is reached through the reloaded occurrence's ParentID.
            OccurrenceIncident incident = OccurrenceIncident.GetOccurrenceIncident(Occurrence.GetOccurrence(occurrence.ID).ParentID);
            OccurrenceIncidentStage incidentStage = incident.Stages.Cast<OccurrenceIncidentStage>().Single();
            Assert.Equal(stageType.ID, incidentStage.StageTypeID);
            Assert.Equal("fetch the mop", incidentStage.Actions.Cast<OccurrenceIncidentAction>().Single().Description);
            Assert.Equal(2, incidentStage.TeamMembers.Cast<TeamMember>().Single().PersonID);
            Assert.Equal(item.ID, incident.Classifications.Cast<OccurrenceIncidentClassification>().Single().ClassificationItemID);
            Assert.Equal("slip", incident.RiskAssessments.Cast<OccurrenceIncidentRiskAssessment>().Single().Title);
        }

        [Fact]
        public void K3_RoutingSavesTheIncidentOwnerOfALocation()
        {
            OccurrenceIncidentTemplate template = Saved(TplUi.Unique("tpl k3"));
            Location location = Location.NewLocation();
            location.Name = TplUi.Unique("tpl site");
            location = location.Save();
            using (Form list = TplUi.Open(Key))
            {
                TplUi.Select(list, "mTemplatesView", r => ((OccurrenceIncidentTemplate)r).ID == template.ID);
                TplUi.Run(() => Assert.True(TplUi.Press(list, "ConfigureForRoutingCommand")),
                    dialog =>
                    {
                        // The location's ID is set as the tree lookup's EditValue, and the Add
                        // button then puts it in the dialog's list.
                        TplUi.Type(dialog, "mLocationTreeViewLookupEdit", location.ID);
                        ((Button)TplUi.Get(dialog, "mAddLocationButton")).PerformClick();
                        TplUi.Type(dialog, "mIncidentOwnerLookupEdit", 3);
                        ((Button)TplUi.Get(dialog, "mOKButton")).PerformClick();
                        // Pumps so the OK click's close can run; a result of OK means the dialog
                        // accepted the data.
                        TplUi.Pump();
                        Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    });
            }

            // Exactly one ownership row must be saved for the template.
            var owner = OccurrenceIncidentTemplate.GetOccurrenceIncidentTemplate(template.ID).Ownership
                .Cast<OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.Ownership.OccurrenceIncidentTemplateOwnership>().Single();
            Assert.Equal(location.ID, owner.LocationID);
            Assert.Equal(3, owner.OwnerPersonID);
        }

        [Fact]
        public void K3_RoutingIsOffWhenTheAccountDisablesIt()
        {
            OccurrenceIncidentTemplate template = Saved(TplUi.Unique("tpl k3 off"));
            AccountTemplate account = AccountTemplate.GetAccountTemplate();
            // Routing is turned off for the account, a setting shared by all tests.
            account.OccurrenceRoutingEnabled = false;
            account.Save();
            try
            {
                using (Form list = TplUi.Open(Key))
                {
                    TplUi.Select(list, "mTemplatesView", r => ((OccurrenceIncidentTemplate)r).ID == template.ID);
                    // With routing off, the routing command gives false.
                    Assert.False(TplUi.Press(list, "ConfigureForRoutingCommand"));
                }
            }
            finally
            {
                // A fresh copy is loaded and routing is turned back on in finally, so later tests
                // see it enabled even when this one fails.
                account = AccountTemplate.GetAccountTemplate();
                account.OccurrenceRoutingEnabled = true;
                account.Save();
            }
        }
    }

    /// <summary>E1: standard events, from their window.</summary>
    public class TplStandardEventTests
    {
        private static StandardEventTemplate Stored(string title)
        {
            // Finds the standard event by name in the lookup list and loads it in full; gives null
            // once it is deleted.
            ROStandardEventTemplate row = StandardEventTemplatesLookupList.GetStandardEventTemplatesLookupList().Cast<ROStandardEventTemplate>().SingleOrDefault(t => t.Name == title);
            return row == null ? null : StandardEventTemplate.GetStandardEventTemplate(row.ID);
        }

        [Fact]
        public void E1_CreateEditAndDeleteAStandardEvent()
        {
            ClassificationItem item = TplUi.NewClassificationItem();
            string title = TplUi.Unique("tpl spill");
            using (Form list = TplUi.Open(OccurrenceIncidentsModule.StandardEventsListFormName))
            {
                TplUi.Run(() => TplUi.Press(list, "mNewStandardEventCommand"),
                    dialog =>
                    {
                        TplUi.Type(dialog, "mTitleEdit", title);
                        // These two presses open the classification picker and the risk dialog,
                        // which the second and third steps answer.
                        TplUi.Press(TplUi.Get(dialog, "ClassificationsView"), "mAddClassificationCommand");
                        Assert.True(dialog.Enabled);
                        TplUi.Press(TplUi.Get(dialog, "RiskAssessmentsView"), "mAddRiskAssessmentCommand");
                        TplUi.Ok(dialog);
                    },
                    TplUi.PickClassification(item),
                    TplUi.RiskAssessment("slip"));

                // The list reloads when the dialog over it has closed: the new event is there to select.
                StandardEventTemplate saved = Stored(title);
                Assert.Equal(item.ID, saved.Classifications.Cast<StandardEventTemplateClassification>().Single().ClassificationItemID);
                Assert.Equal("slip", saved.RiskAssessments.Cast<StandardEventTemplateRiskAssessment>().Single().Title);

                Func<object, bool> row = r => ((StandardEventTemplate)r).ID == saved.ID;
                TplUi.Select(list, "mStandardEventsGridView", row);
                TplUi.Run(() => Assert.True(TplUi.Press(list, "mEditStandardEventCommand")),
                    dialog =>
                    {
                        TplUi.Type(dialog, "mDescriptionEdit", "mopped up");
                        TplUi.Ok(dialog);
                    });
                // A fresh load shows the edited description.
                Assert.Equal("mopped up", Stored(title).Description);

                TplUi.Select(list, "mStandardEventsGridView", row);
                TplUi.Run(() => Assert.True(TplUi.Press(list, "mDeleteStandardEventCommand")), TplUi.Confirm);
            }

            // After the confirmed delete, the title no longer resolves.
            Assert.Null(Stored(title));
        }

        /// <summary>E1: the owner, priority and department picked in the dialog are saved and shown again on edit.</summary>
        [Fact]
        public void E1_OwnerPriorityAndDepartmentArePickedSavedAndShownAgain()
        {
            OccurrenceIncidentPriority priority = OccurrenceIncidentPriority.NewOccurrenceIncidentPriority();
            priority.Name = TplUi.Unique("tpl priority");
            priority = priority.Save();
            string title = TplUi.Unique("tpl birds");
            // The two arrays run in parallel: editors[i] is chosen by the text in shown[i].
            string[] editors = { "mOwnerEdit", "mPriorityLookupEdit", "mDeptTreeViewLookupEdit" }, shown = { "Ben Carter", priority.Name, "Operations" };
            using (Form list = TplUi.Open(OccurrenceIncidentsModule.StandardEventsListFormName))
            {
                TplUi.Run(() => TplUi.Press(list, "mNewStandardEventCommand"), dialog =>
                {
                    TplUi.Type(dialog, "mTitleEdit", title);
                    for (int i = 0; i < editors.Length; i++)
                    {
                        // IncUi.Choose picks each lookup's entry by its shown text.
                        IncUi.Choose((DevExpress.XtraEditors.LookUpEditBase)TplUi.Get(dialog, editors[i]), shown[i]);
                    }
                    TplUi.Ok(dialog);
                });
                StandardEventTemplate saved = Stored(title);
                // The chosen texts must map to these IDs: the seed data's owner and department,
                // and the priority made above.
                Assert.Equal(new[] { 2, priority.ID, 2 }, new[] { saved.OwnerPersonID, saved.PriorityID, saved.DepartmentID });

                TplUi.Select(list, "mStandardEventsGridView", r => ((StandardEventTemplate)r).ID == saved.ID);
                TplUi.Run(() => Assert.True(TplUi.Press(list, "mEditStandardEventCommand")), dialog =>
                {
                    // On edit, each editor shows again the same text that was chosen.
                    Assert.Equal(shown, editors.Select(e => ((Control)TplUi.Get(dialog, e)).Text).ToArray());
                    dialog.DialogResult = DialogResult.Cancel;
                });
            }
        }

        [Fact]
        public void E2_RiskAssessmentGridLeavesRoomForItsButtons()
        {
            using (Form list = TplUi.Open(OccurrenceIncidentsModule.StandardEventsListFormName))
            {
                TplUi.Run(() => TplUi.Press(list, "mNewStandardEventCommand"),
                    dialog =>
                    {
                        Control view = (Control)TplUi.Get(dialog, "RiskAssessmentsView");
                        Control grid = (Control)TplUi.Get(view, "mRiskAssessmentsGrid");
                        Control buttons = (Control)TplUi.Get(view, "mBarDockControl");
                        // The grid's right edge must leave the button bar's width free at the
                        // right of the view.
                        Assert.True(grid.Right <= view.ClientSize.Width - buttons.Width, grid.Bounds + " under the buttons " + buttons.Bounds);
                        dialog.DialogResult = DialogResult.Cancel;
                    });
            }
        }
    }

    /// <summary>M1: risk assessment matrices, from their window.</summary>
    public class TplRiskMatrixTests
    {
        [Fact]
        public void M1_CreateAMatrixWithAnXValueAndACellResultThenDeleteIt()
        {
            string name = TplUi.Unique("tpl matrix");
            // The Func queries again on each call, so it can show the save and, later, the
            // deletion.
            Func<RiskAssessmentMatrix> stored = () => RiskAssessmentMatrixList.GetRiskAssessmentMatrixList().Cast<RiskAssessmentMatrix>().SingleOrDefault(m => m.Name == name);
            using (Form list = TplUi.Open(OccurrenceIncidentsModule.RiskAssessmentMatrixListFormName))
            {
                TplUi.Run(() => TplUi.Press(list, "NewRiskAssessmentMatrix"),
                    dialog =>
                    {
                        TplUi.Type(dialog, "mNameTextEdit", name);
                        dialog.ValidateChildren();
                        // The hint label must start to the right of the Edit Risk Values button,
                        // not over it.
                        Assert.True(((Control)TplUi.Get(dialog, "labelControl1")).Left >= ((Control)TplUi.Get(dialog, "mEditRiskValuesButton")).Right, "the hint runs over Edit Risk Values");
                        ((Button)TplUi.Get(dialog, "mEditXValuesButton")).PerformClick();
                        // The matrix being edited is read from the dialog's RiskAssessmentMatrix
                        // member.
                        RiskAssessmentMatrix edited = (RiskAssessmentMatrix)TplUi.Get(dialog, "RiskAssessmentMatrix");
                        DataTable cells = (DataTable)((DevExpress.XtraGrid.GridControl)TplUi.Get(dialog, "mRiskMatrixGrid")).DataSource;
                        // The grid's DataTable has a column named after each x value. Row 0's cell
                        // in the new column takes the TempID of the results entry at index 2.
                        cells.Rows[0]["very likely"] = edited.MatrixResultsCollection[2].TempID;
                        TplUi.Ok(dialog);
                    },
                    xValues =>
                    {
                        RiskAssessmentMatrix edited = (RiskAssessmentMatrix)TplUi.Get(xValues, "mMatrix");
                        // AddNew through IBindingList adds a value as a new grid row would. The
                        // asserted SortOrder and TempID are what the collection gives this new
                        // entry.
                        MatrixXValue added = (MatrixXValue)((System.ComponentModel.IBindingList)edited.MatrixXValuesCollection).AddNew();
                        added.Name = "very likely";
                        Assert.Equal(4, added.SortOrder);
                        Assert.Equal(-4, added.TempID);
                        TplUi.Ok(xValues);
                    });

                RiskAssessmentMatrix saved = RiskAssessmentMatrix.GetRiskAssessmentMatrix(stored().ID);
                MatrixXValue x = saved.MatrixXValuesCollection.ItemByName("very likely");
                MatrixYValue y = saved.MatrixYValuesCollection.InOrder().First();
                // The cell is found by the TempIDs of the new x value and of the first y value in
                // order.
                MatrixCell cell = saved.MatrixCellsCollection.ItemByPosition(x.TempID, y.TempID);
                Assert.Equal(saved.MatrixResultsCollection.InOrder()[2].TempID, cell.MatrixResultID);

                TplUi.Select(list, "mRiskAssessmentMatrixView", r => ((RiskAssessmentMatrix)r).ID == saved.ID);
                // The delete's confirmation prompt is the only step.
                TplUi.Run(() => Assert.True(TplUi.Press(list, "DeleteRiskAssessmentMatrix")), TplUi.Confirm);
            }

            // After the confirmed delete, no matrix has that name.
            Assert.Null(stored());
        }
    }
}
