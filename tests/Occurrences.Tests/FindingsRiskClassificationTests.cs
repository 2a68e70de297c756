/*
 * Drives the incident details form, the stage register and the classification-list administration
 * window through their own controls to check findings, risk assessments and classifications.
 * FrcModal hooks Application.Idle while an action runs, so each modal dialog the action opens is
 * handed to the next queued step, including dialogs that open inside a step's click. Its Type,
 * Select, Click and Ok helpers reach controls by field name through IncUi. Each test saves its
 * records through the business objects and opens windows through WindowManager, keeping them in
 * mForms so Dispose closes them. It then acts on those windows, saves through the details
 * controller and reloads from the store to assert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Incidents;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>
    /// Answers the modal dialogs a job opens, in the order they open: each step gets the newest shown
    /// modal form once the message loop is idle (nested dialogs open inside a step's click).
    /// </summary>
    internal static class FrcModal
    {
        /// <summary>
        /// The action runs on the calling thread; a modal dialog runs its own message loop, so the
        /// idle handler fires inside that loop while the action is still blocked. When the action
        /// returns, a dialog left open, a failed step or a step never used fails the test.
        /// </summary>
        public static void Run(Action action, params Action<Form>[] steps)
        {
            // Steps are taken strictly in order, one per dialog; a dialog that opens out of order
            // gets the wrong step.
            var queue = new Queue<Action<Form>>(steps);
            // Dialogs that already got their step; a later idle on the same dialog must not take
            // another step.
            var handled = new HashSet<Form>();
            // Dialogs whose step is running now; the step's own DoEvents raises Idle again while
            // that dialog is still the top one.
            var running = new HashSet<Form>();
            // Holds only the first failure, since each write uses ??, so later cancels cannot hide
            // the original cause.
            string stuck = null;
            EventHandler idle = delegate
            {
                // Application.OpenForms grows as forms open, so the last visible modal form is the
                // innermost dialog, e.g. the risk dialog while the finding dialog waits under it.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // No dialog shown yet, or the top dialog is still inside its step: wait for a
                // later idle.
                if (top == null || running.Contains(top))
                {
                    return;
                }
                // Either the dialog's step is done and it is still open, or no step is left for
                // it.
                if (handled.Contains(top) || queue.Count == 0)
                {
                    // A Cancel already set means its close is pending; returning keeps the dialog
                    // from being reported as stuck, which also lets a step close its dialog by
                    // setting Cancel.
                    if (top.DialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    // A dialog its step did not close (or one no step expects): note it and cancel it.
                    stuck = stuck ?? top.GetType().Name + " stayed open";
                    // Setting DialogResult on a modal form ends its loop, so the action can return
                    // and the asserts below report the problem.
                    top.DialogResult = DialogResult.Cancel;
                    return;
                }
                // Both marks go on before the step runs, because the step's DoEvents calls and
                // nested dialogs raise Idle again before it returns.
                handled.Add(top);
                running.Add(top);
                try
                {
                    // Processes pending messages so the dialog has finished showing before it is
                    // pictured and handed to the step.
                    Application.DoEvents();
                    IncUi.Shot(top.GetType().Name);
                    // A step that clicks a button opening another dialog blocks here until that
                    // nested dialog closes; meanwhile this same handler serves the nested dialog
                    // with the next step.
                    queue.Dequeue()(top);
                }
                catch (Exception ex)
                {
                    // The exception text is kept with the dialog's type name and the dialog is
                    // cancelled, so the failure surfaces through Assert.Null(stuck) instead of
                    // hanging the modal loop.
                    stuck = stuck ?? top.GetType().Name + ": " + ex;
                    top.DialogResult = DialogResult.Cancel;
                }
                finally
                {
                    // Cleared even after a failure, so a later idle can see a dialog its step left
                    // open and cancel it.
                    running.Remove(top);
                }
            };
            // Subscribed before the action, since the action itself opens the first dialog and
            // blocks until it closes.
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                // Removed in finally so the handler cannot answer dialogs of a later test, even
                // when the action throws.
                Application.Idle -= idle;
            }
            // Checked after unhooking, in this order: first a dialog that stayed open or a step
            // that threw, then steps whose dialog never opened.
            Assert.Null(stuck);
            Assert.Empty(queue);
        }

        /// <summary>Types text into an editor and leaves it, as a person does (a lookup takes the row shown by that text).</summary>
        public static void Type(object owner, string name, string text)
        {
            // The DevExpress editor hosts an inner text box; the first TextBoxBase found under it
            // receives the text as typing would.
            var edit = IncUi.Field<DevExpress.XtraEditors.BaseEdit>(owner, name);
            IncUi.All(edit).OfType<TextBoxBase>().First().Text = text;
            // Then leaves the field, which commits the typed text (a lookup takes it on leaving its box).
            if (edit is DevExpress.XtraEditors.LookUpEdit)
            {
                edit.Text = text;
            }
            // DoValidate runs the editor's validation, which is where the typed text becomes its
            // value.
            edit.DoValidate();
        }

        /// <summary>Selects the grid rows (held in the named field) whose objects match, as clicks on them do.</summary>
        public static void Select(object owner, string name, Func<object, bool> match)
        {
            // Clearing first means only the matched rows end up selected; when nothing matches, no
            // row is selected.
            var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(owner, name);
            grid.ClearSelection();
            // Row handles 0 to RowCount-1 are the rows the grid shows; each matching row is
            // focused and selected, so the last match ends focused.
            for (int row = 0; row < grid.RowCount; row++)
            {
                if (match(grid.GetRow(row)))
                {
                    grid.FocusedRowHandle = row;
                    grid.SelectRow(row);
                }
            }
        }

        /// <summary>
        /// The named field is either a DevExpress bar item or a WinForms Button; any other type
        /// fails the cast.
        /// </summary>
        public static void Click(object owner, string name)
        {
            object item = IncUi.Field<object>(owner, name);
            if (item is DevExpress.XtraBars.BarItem)
            {
                ((DevExpress.XtraBars.BarItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }

        /// <summary>Closes a dialog through its OK path (or the message box's OK/Yes).</summary>
        public static void Ok(Form form)
        {
            // The dialog is enabled again once a nested dialog's close is processed.
            Application.DoEvents();
            // The picture is named after the dialog type with an "ok-" prefix, apart from the one
            // Run takes on opening.
            IncUi.Shot("ok-" + form.GetType().Name);
            // Takes the first visible button whose DialogResult is OK or Yes; with none, First
            // throws, which Run records as the dialog's failure.
            Button ok = IncUi.All(form).OfType<Button>().First(b => b.Visible && (b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes));
            // What a click on a button with a DialogResult does (PerformClick needs the button focusable).
            form.DialogResult = ok.DialogResult;
        }
    }

    /// <summary>Jobs F1-F4, R1, C1-C3: findings, risk assessments and classifications.</summary>
    public class FrcFindingsTests : IDisposable
    {
        /// <summary>
        /// Forms the test opened outside FrcModal.Run; xUnit builds one instance per test and calls
        /// Dispose after it, so each test's windows are disposed.
        /// </summary>
        private readonly List<Form> mForms = new List<Form>();

        /// <summary>
        /// Every test needs the module host, so a missing host fails here before any form is built.
        /// </summary>
        public FrcFindingsTests()
        {
            Assert.NotNull(ModuleHost.Host);
        }

        public void Dispose()
        {
            foreach (Form form in mForms)
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Adds the first 8 of the 32 hex digits of a new Guid, e.g. "frc list 1a2b3c4d", so names
        /// from earlier runs in the same store do not collide with this run's lookups by name.
        /// </summary>
        private static string Unique(string what)
        {
            return "frc " + what + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A saved incident with one open stage of a saved stage type.</summary>
        private static OccurrenceIncident NewIncident()
        {
            // The stage type is saved first so the stage can take its ID; each Save's returned
            // object is the one used afterwards.
            OccurrenceIncidentStageType type = OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
            type.Name = Unique("stage type");
            type = type.Save();
            OccurrenceIncident incident = OccurrenceIncident.NewOccurrenceIncident();
            incident.Title = Unique("incident");
            OccurrenceIncidentStage stage = incident.Stages.AddNewOccurrenceIncidentStage();
            stage.StageTypeID = type.ID;
            return incident.Save();
        }

        /// <summary>Opens the incident's details form as the register does and returns it shown.</summary>
        private BaseDetailsForm OpenIncident(int id)
        {
            // Show then DoEvents lets the form load and build its child views, which View<T>
            // searches next.
            var form = (BaseDetailsForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, id);
            mForms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Returns the first control of type T anywhere in the form's control tree; First throws if
        /// the form has none.
        /// </summary>
        private static T View<T>(Control form) where T : Control
        {
            return IncUi.All(form).OfType<T>().First();
        }

        /// <summary>A saved risk matrix (the 3 x 3 default) with a unique name.</summary>
        private static RiskAssessmentMatrix NewMatrix()
        {
            // The default matrix is renamed and saved so each test gets its own matrix that the
            // risk dialog can find by name.
            RiskAssessmentMatrix matrix = RiskAssessmentMatrix.GetDefaultRiskAssessmentMatrix();
            matrix.Name = Unique("matrix");
            return matrix.Save();
        }

        /// <summary>A saved classification list with one saved item; returns the item.</summary>
        private static ClassificationItem NewClassification()
        {
            ClassificationListType list = ClassificationListType.NewClassificationListType();
            list.Name = Unique("list");
            list = list.Save();
            // The item is saved against the just-saved list's ID, so the list must be saved first.
            ClassificationItem item = ClassificationItem.NewClassificationItem(list.ID, false);
            item.Name = Unique("item");
            return item.Save();
        }

        /// <summary>Fills the risk assessment dialog: title, the matrix and its X/Y values, then OK.</summary>
        private static Action<Form> RiskDialog(string title, RiskAssessmentMatrix matrix, string x, string y)
        {
            // Fields are filled by typing their displayed text, so the matrix is chosen by its
            // unique name and the X and Y values by text such as "High".
            return dialog =>
            {
                FrcModal.Type(dialog, "mTitleEdit", title);
                FrcModal.Type(dialog, "mMatrixUsedEdit", matrix.Name);
                FrcModal.Type(dialog, "mXValueEdit", x);
                FrcModal.Type(dialog, "mYValueEdit", y);
                FrcModal.Ok(dialog);
            };
        }

        /// <summary>Browses the classification dialog to the item (its list, then the item), selects it, then OK.</summary>
        private static Action<Form> ClassificationDialog(ClassificationItem item)
        {
            return dialog =>
            {
                // The browse tree holds both lists and items: a list node carries the negated list
                // ID, e.g. list 5 as -5, and its item nodes carry item IDs.
                BrowseForClassificationView browse = IncUi.All(dialog).OfType<BrowseForClassificationView>().First();
                var tree = IncUi.Field<DevExpress.XtraTreeList.TreeList>(browse, "mBrowseTreeList");
                var listNode = tree.Nodes.First(n => (int)n.GetValue("ID") == -item.ListTypeID);
                // The list node is expanded before its child item nodes are searched.
                listNode.Expanded = true;
                tree.FocusedNode = listNode.Nodes.First(n => (int)n.GetValue("ID") == item.ID);
                // Select adds the focused item to the dialog's choice; OK then closes the dialog
                // with it.
                FrcModal.Click(dialog, "mSelectButton");
                FrcModal.Ok(dialog);
            };
        }

        [Fact]
        public void F1_AddObservationWithRiskAssessmentAndClassification()
        {
            OccurrenceIncident incident = NewIncident();
            RiskAssessmentMatrix matrix = NewMatrix();
            ClassificationItem item = NewClassification();
            BaseDetailsForm form = OpenIncident(incident.ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            // A first run is answered by cancelling, so the second run starts from a closed
            // dialog.
            FrcModal.Run(() => FrcModal.Click(findings, "mObservationFindingItem"), dialog => dialog.DialogResult = DialogResult.Cancel);
            // The three steps run nested: the finding step's risk click opens the risk dialog,
            // which gets the second step and closes before the classification click opens the
            // third; only then does OK close the finding dialog.
            FrcModal.Run(() => FrcModal.Click(findings, "mObservationFindingItem"),
                dialog =>
                {
                    FrcModal.Type(dialog, "mDescriptionEdit", "frc observed");
                    FrcModal.Click(dialog, "mRiskAssessmentButton");
                    FrcModal.Click(dialog, "mClassificationButton");
                    FrcModal.Ok(dialog);
                },
                RiskDialog("frc finding risk", matrix, "High", "High"),
                ClassificationDialog(item));
            // The dialogs change the unsaved incident; SaveBusinessObject stores it and the
            // asserts read a fresh copy by ID.
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            OccurrenceIncidentFinding finding = saved.Stages[0].Findings.Cast<OccurrenceIncidentFinding>().Single();
            Assert.Equal("frc observed", finding.Description);
            OccurrenceIncidentRiskAssessment risk = saved.RiskAssessments.Cast<OccurrenceIncidentRiskAssessment>().Single();
            // The matrix's High X and High Y give a High risk value, and the assessment is tied to
            // the new finding's ID.
            Assert.Equal(new object[] { finding.ID, matrix.Name, "High", "High", "High" }, new object[] { risk.FindingID, risk.MatrixUsed, risk.MatrixXValue, risk.MatrixYValue, risk.RiskValue });
            OccurrenceIncidentClassification classification = saved.Classifications.Cast<OccurrenceIncidentClassification>().Single();
            // The classification holds both the chosen item and the finding it was added from.
            Assert.Equal(new[] { item.ID, finding.ID }, new[] { classification.ClassificationItemID, classification.FindingID });
        }

        /// <summary>An incident with an observation finding that has a risk assessment and a classification.</summary>
        private static OccurrenceIncident NewIncidentWithFinding(out ClassificationItem item)
        {
            // The incident is saved once so the finding has a stored ID before the risk assessment
            // and classification point at it.
            OccurrenceIncident incident = NewIncident();
            item = NewClassification();
            OccurrenceIncidentObservationFinding finding = incident.Stages[0].Findings.AddNewOccurrenceIncidentObservationFinding();
            finding.Description = "frc before";
            incident = incident.Save();
            // The finding is read back from the saved incident so the links refer to the saved
            // instance, not the unsaved one.
            finding = (OccurrenceIncidentObservationFinding)incident.Stages[0].Findings[0];
            incident.RiskAssessments.AddNewOccurrenceIncidentRiskAssessment(finding).Title = "frc finding risk";
            incident.Classifications.AddNewOccurrenceIncidentClassification(item, finding);
            return incident.Save();
        }

        [Fact]
        public void F3_GoToFindingFromRiskAssessmentAndFromClassification()
        {
            ClassificationItem item;
            OccurrenceIncident incident = NewIncidentWithFinding(out item);
            BaseDetailsForm form = OpenIncident(incident.ID);
            IncidentRiskAssessmentsView risks = View<IncidentRiskAssessmentsView>(form);
            // The incident has one risk assessment, so selecting every row selects that one.
            FrcModal.Select(risks, "mAssessmentsView", row => true);
            // The risk tab's go-to-finding command opens the finding dialog of the linked finding.
            FrcModal.Run(() => FrcModal.Click(risks, "mEditAssociatedFindingEdit"), dialog =>
            {
                FrcModal.Type(dialog, "mDescriptionEdit", "frc from risk");
                FrcModal.Ok(dialog);
            });
            IncidentClassificationView classifications = View<IncidentClassificationView>(form);
            FrcModal.Select(classifications, "mClassificationGridView", row => true);
            FrcModal.Run(() => FrcModal.Click(classifications, "mEditOpenFindingItem"), dialog =>
            {
                // The classification path opens the same unsaved finding, so it already shows the
                // text typed through the risk path.
                Assert.Equal("frc from risk", IncUi.Field<Control>(dialog, "mDescriptionEdit").Text);
                FrcModal.Type(dialog, "mDescriptionEdit", "frc from classification");
                FrcModal.Ok(dialog);
            });
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            // Only the last edit is stored, so both paths changed one finding and nothing was
            // saved in between.
            Assert.Equal("frc from classification", OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages[0].Findings[0].Description);
        }

        [Fact]
        public void F4_DeleteObservationTakesItsRiskAssessmentsAndClassifications()
        {
            ClassificationItem item;
            OccurrenceIncident incident = NewIncidentWithFinding(out item);
            BaseDetailsForm form = OpenIncident(incident.ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            FrcModal.Select(findings, "mFindingsView", row => true);
            // The delete command asks for confirmation, answered with OK.
            FrcModal.Run(() => FrcModal.Click(findings, "mDeleteFindingItem"), FrcModal.Ok);
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            // Deleting the observation also removes the risk assessment and classification that
            // pointed at it.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { saved.Stages[0].Findings.Count, saved.RiskAssessments.Count, saved.Classifications.Count });
        }

        [Fact]
        public void R1_AddEditDeleteIncidentRiskAssessment()
        {
            OccurrenceIncident incident = NewIncident();
            RiskAssessmentMatrix matrix = NewMatrix();
            BaseDetailsForm form = OpenIncident(incident.ID);
            IncidentRiskAssessmentsView risks = View<IncidentRiskAssessmentsView>(form);
            // OutstandingCount reads the unsaved incident, so the new assessment counts before any
            // save.
            FrcModal.Run(() => FrcModal.Click(risks, "mAddRiskAssessmentItem"), RiskDialog("frc risk", matrix, "Low", "Low"));
            Assert.Equal(1, ((OccurrenceIncident)form.DetailsFormController.BusinessObject).RiskAssessments.OutstandingCount);
            FrcModal.Select(risks, "mAssessmentsView", row => true);
            // The edit dialog opens on the selected assessment; X High with Y Medium yields a High
            // risk value below.
            FrcModal.Run(() => FrcModal.Click(risks, "mEditRiskAssessmentItem"), RiskDialog("frc risk edited", matrix, "High", "Medium"));
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            var saved = (OccurrenceIncidentRiskAssessment)OccurrenceIncident.GetOccurrenceIncident(incident.ID).RiskAssessments[0];
            Assert.Equal(new[] { "frc risk edited", "High", "Medium", "High" }, new[] { saved.Title, saved.MatrixXValue, saved.MatrixYValue, saved.RiskValue });
            // The single assessment is selected again before the delete command runs on it.
            FrcModal.Select(risks, "mAssessmentsView", row => true);
            FrcModal.Run(() => FrcModal.Click(risks, "mDeleteRiskAssessmentItem"), FrcModal.Ok);
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            Assert.Equal(0, OccurrenceIncident.GetOccurrenceIncident(incident.ID).RiskAssessments.Count);
        }

        [Fact]
        public void C1_AddAndRemoveIncidentClassification()
        {
            OccurrenceIncident incident = NewIncident();
            ClassificationItem item = NewClassification();
            BaseDetailsForm form = OpenIncident(incident.ID);
            IncidentClassificationView classifications = View<IncidentClassificationView>(form);
            // Adding from the incident's own classification tab links no finding, so the stored
            // FindingID is -1.
            FrcModal.Run(() => FrcModal.Click(classifications, "mAddClassifierItem"), ClassificationDialog(item));
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            var saved = (OccurrenceIncidentClassification)OccurrenceIncident.GetOccurrenceIncident(incident.ID).Classifications.Cast<OccurrenceIncidentClassification>().Single();
            Assert.Equal(new[] { item.ID, -1 }, new[] { saved.ClassificationItemID, saved.FindingID });
            FrcModal.Select(classifications, "mClassificationGridView", row => true);
            // The remove command asks for confirmation, answered with OK.
            FrcModal.Run(() => FrcModal.Click(classifications, "mRemoveClassificationItem"), FrcModal.Ok);
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            Assert.Equal(0, OccurrenceIncident.GetOccurrenceIncident(incident.ID).Classifications.Count);
        }

        /// <summary>A keyword typed in the panel opens Add Classifications on its Search tab, which finds the item.</summary>
        [Fact]
        public void C1_KeywordSearchFindsTheItem()
        {
            OccurrenceIncident incident = NewIncident();
            ClassificationItem item = NewClassification();
            BaseDetailsForm form = OpenIncident(incident.ID);
            IncidentClassificationView classifications = View<IncidentClassificationView>(form);
            // Substring(4) drops the "frc " prefix, so the keyword is the rest of the unique name,
            // e.g. "item 1a2b3c4d".
            IncUi.Field<DevExpress.XtraEditors.TextEdit>(classifications, "mKeywordTextEdit").EditValue = item.Name.Substring(4);
            FrcModal.Run(() => FrcModal.Click(classifications, "mAddClassifierItem"), dialog =>
            {
                SearchForClassificationView search = IncUi.All(dialog).OfType<SearchForClassificationView>().First();
                var grid = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "mClassificationItemsGridView");
                // The search fills its grid after the dialog opens; this polls up to 100 times at
                // 20 ms (about 2 seconds) and stops as soon as a row shows.
                for (int i = 0; i < 100 && grid.RowCount == 0; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                FrcModal.Select(search, "mClassificationItemsGridView", row => true);
                FrcModal.Click(dialog, "mSelectButton");
                FrcModal.Ok(dialog);
            });
            // Read from the unsaved incident, so adding through the dialog alone creates exactly
            // one classification.
            Assert.Equal(item.ID, ((OccurrenceIncident)form.DetailsFormController.BusinessObject).Classifications.Cast<OccurrenceIncidentClassification>().Single().ClassificationItemID);
        }

        [Fact]
        public void C1_ClassificationPanelShowsKeywordBoxAndToolbarBelowTheGrid()
        {
            BaseDetailsForm form = OpenIncident(NewIncident().ID);
            var panel = IncUi.Field<OblaVo.CustomControls.CollapsablePanel>(IncUi.Find<IncidentsView>(form), "mClassificationPanel");
            // The panel is expanded and laid out before any control bounds are read.
            panel.IsCollapsed = false;
            Application.DoEvents();
            IncidentClassificationView view = View<IncidentClassificationView>(form);
            Control grid = IncUi.Field<Control>(view, "mClassificationGrid");
            // Each strip must start at or below the grid's bottom edge and end inside the view's
            // client area; the message lists all three rectangles for diagnosis.
            foreach (string name in new[] { "mKeywordTextEdit", "mStandaloneBarDockControl" })
            {
                Control strip = IncUi.Field<Control>(view, name);
                Assert.True(strip.Top >= grid.Bottom && strip.Bottom <= view.ClientSize.Height, name + " " + strip.Bounds + " grid " + grid.Bounds + " view " + view.ClientSize);
            }
        }

        /// <summary>Adds a finding of a stored non-conformance (a record of the non-conformance module) to the incident's stage.</summary>
        private static OccurrenceIncident AddNonConformance(OccurrenceIncident incident, int auditID)
        {
            // The finding refers to the record by ID, number, title and the given audit ID; most
            // tests pass -1.
            NonConformance record = NewNonConformance(Unique("nc"));
            incident.Stages[0].Findings.AddNewOccurrenceIncidentNonConformance(new OblaVo.Bacchus.BusinessObjects.Common.ROIncident(record.ID, record.Number, record.Title, auditID));
            return incident.Save();
        }

        private static NonConformance NewNonConformance(string title)
        {
            // The created record is saved and then returned as the same instance.
            NonConformance record = NonConformance.NewNonConformance(null);
            record.Title = title;
            record.Save();
            return record;
        }

        /// <summary>Checks what the non-conformance window shows, types the title and saves.</summary>
        private static Action<Form> NcWindow(string shows, string title)
        {
            // The window's about label tells how the record was made, e.g. "Number: (new)" or
            // "Based on: " and a number; the typed title becomes the record's title.
            return dialog =>
            {
                Assert.Contains(shows, IncUi.Field<Label>(dialog, "mAboutLabel").Text);
                IncUi.Field<TextBox>(dialog, "mTitleEdit").Text = title;
                FrcModal.Ok(dialog);
            };
        }

        /// <summary>The non-conformance findings of the first stage of the incident the form edits.</summary>
        private static List<OccurrenceIncidentNonConformance> NcFindings(BaseDetailsForm form)
        {
            // Reads the incident the form holds, so results show before any save.
            return ((OccurrenceIncident)form.DetailsFormController.BusinessObject).Stages[0].Findings.OfType<OccurrenceIncidentNonConformance>().ToList();
        }

        private static bool Enabled(object view, string commandField)
        {
            IncUi.Field<OblaVo.Bacchus.CommandsCore.Command>(view, commandField).UpdateCommand();
            return IncUi.Field<OblaVo.Bacchus.CommandsCore.Command>(view, commandField).Enabled;
        }

        [Fact]
        public void F2_F3_RaiseNonConformanceOnStandardFormThenOneBasedOnItAndOpenIt()
        {
            BaseDetailsForm form = OpenIncident(NewIncident().ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            string title = Unique("seal worn");
            // Raising on the standard form opens the window for a new record and adds a finding
            // for it to the unsaved incident.
            FrcModal.Run(() => FrcModal.Click(findings, "mAddNCStandardItem"), NcWindow("Number: (new)", title));
            NonConformance first = NonConformance.GetNonConformance(NcFindings(form).Single().NonConformanceID);
            // The finding's description takes the record's title.
            Assert.Equal(new[] { title, title }, new[] { first.Title, NcFindings(form)[0].Description });
            FrcModal.Select(findings, "mFindingsView", row => true);
            // The based-on command works from the selected finding, and its window names the first
            // record's number.
            FrcModal.Run(() => FrcModal.Click(findings, "mNerwBasedOnItem"), NcWindow("Based on: " + first.Number, title + " again"));
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            var saved = OccurrenceIncident.GetOccurrenceIncident(form.DetailsFormController.BusinessObject.ID).Stages[0].Findings.OfType<OccurrenceIncidentNonConformance>();
            // Stored findings keep the order they were raised in, first then based-on.
            Assert.Equal(new[] { title, title + " again" }, saved.Select(f => NonConformance.GetNonConformance(f.NonConformanceID).Title));
            // Rows are matched by reference to the first non-conformance finding in the form's
            // incident.
            FrcModal.Select(findings, "mFindingsView", row => row == NcFindings(form)[0]);
            // Editing a non-conformance finding opens its record window without a modal loop, so
            // Click returns and the window is found among open forms.
            FrcModal.Click(findings, "mEditFindingItem");
            Form window = Application.OpenForms.OfType<OblaVo.Bacchus.Windows.Incidents.IncidentDetailsForm>().Single();
            mForms.Add(window);
            Assert.Contains("Number: " + first.Number, IncUi.Field<Label>(window, "mAboutLabel").Text);
        }

        [Fact]
        public void F2_NonConformanceRaisedOnStandardFormMarksTheIncidentModifiedAndShows()
        {
            BaseDetailsForm form = OpenIncident(NewIncident().ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            FrcModal.Run(() => FrcModal.Click(findings, "mAddNCStandardItem"), NcWindow("Number: (new)", Unique("nc")));
            Application.DoEvents();
            // Raising the record alone marks the incident as modified, shown by the bar item's
            // visibility.
            Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, IncUi.Field<DevExpress.XtraBars.BarItem>(form, "mBusinessObjectModifiedItem").Visibility);
            Assert.Equal(1, IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(findings, "mFindingsView").RowCount);
        }

        [Fact]
        public void F2_AssociateExistingNonConformance()
        {
            NonConformance record = NewNonConformance(Unique("existing nc"));
            BaseDetailsForm form = OpenIncident(NewIncident().ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            FrcModal.Run(() => FrcModal.Click(findings, "mAssociateExistingItem"), dialog =>
            {
                var pick = (OblaVo.Bacchus.Common.Windows.Selection.SelectItemForm)dialog;
                // The pick list holds ROIncident rows; only the row of the stored record is
                // selected before OK.
                pick.SelectItems(pick.Items.Where(item => ((OblaVo.Bacchus.BusinessObjects.Common.ROIncident)item).ID == record.ID).ToList());
                FrcModal.Ok(dialog);
            });
            // The finding takes the record's number and its title as description.
            Assert.Equal(new[] { record.Number, record.Title }, new[] { NcFindings(form).Single().NonConformanceNumber, NcFindings(form)[0].Description });
        }

        [Fact]
        public void F3_StageRegisterOpensNonConformanceFinding()
        {
            // The finding is added to a saved incident so the stage register can list it.
            OccurrenceIncident incident = AddNonConformance(NewIncident(), -1);
            BaseListForm list = StageRegisterWithFirstFindingSelected(incident);
            // IncUi.Press must report the command ran; the record window it opens is the visible
            // IncidentDetailsForm.
            Assert.True(IncUi.Press(list, "mStageRegisterOpenFindingCommand"));
            Form window = Application.OpenForms.OfType<OblaVo.Bacchus.Windows.Incidents.IncidentDetailsForm>().Single(f => f.Visible);
            mForms.Add(window);
            Assert.Contains("Number: " + ((OccurrenceIncidentNonConformance)incident.Stages[0].Findings[0]).NonConformanceNumber, IncUi.Field<Label>(window, "mAboutLabel").Text);
        }

        /// <summary>The stage register, showing stages, with the incident's first finding selected.</summary>
        private BaseListForm StageRegisterWithFirstFindingSelected(OccurrenceIncident incident)
        {
            // The register opens without an ID and is switched to its stage view.
            var list = (BaseListForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            mForms.Add(list);
            list.Show();
            list.ListController.ActivateViewType(RegisterGridViewTag.Stages);
            // Stage infos are fetched with a null filter and the one with this incident's stage ID
            // is taken.
            ROIncidentStageInfo info = ROIncidentStageInfoList.GetROIncidentStageInfoList(null).Cast<ROIncidentStageInfo>().Single(i => i.ID == incident.Stages[0].ID);
            // Adding the first child finding to the register's findings selection stands for the
            // user selecting that row.
            IncUi.Field<OblaVo.Bacchus.Common.UI.BusinessObjectSelection>(list, "mStageRegisterFindingsSelection").Add(info.IncidentStageChildFindings[0]);
            return list;
        }

        /// <summary>The stage register's delete-finding command deletes the observation (it threw).</summary>
        [Fact]
        public void F3_StageRegisterDeletesAnObservation()
        {
            ClassificationItem item;
            OccurrenceIncident incident = NewIncidentWithFinding(out item);
            BaseListForm list = StageRegisterWithFirstFindingSelected(incident);
            // A command tagged with the stage register's DeleteFinding ID is built and routed to
            // the list controller, then registered with the findings command manager so it runs
            // against that selection.
            var delete = new OblaVo.Bacchus.CommandsCore.Command { Tag = OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers.IncidentStageRegisterCommandID.DeleteFinding };
            delete.Execute += (sender, e) => list.ListController.ExecuteCommand(e.Command, null);
            IncUi.Field<OblaVo.Bacchus.CommandsCore.CommandManager>(list, "mStageRegisterFindingsCommandManager").Commands.Add(delete);
            // Executing runs the register's delete, whose confirmation is answered with OK; the
            // store then holds no finding.
            FrcModal.Run(() => Assert.True(delete.ExecuteCommand()), FrcModal.Ok);
            Assert.Empty(OccurrenceIncident.GetOccurrenceIncident(incident.ID).Stages[0].Findings);
        }

        /// <summary>The stage register's Findings tab shows each finding's Type as the stage panel does.</summary>
        [Fact]
        public void F3_StageRegisterFindingsShowTheStagePanelsType()
        {
            OccurrenceIncident incident = NewIncident();
            // The incident ends with an observation followed by a non-conformance finding, saved
            // by AddNonConformance.
            incident.Stages[0].Findings.AddNewOccurrenceIncidentObservationFinding().Description = "frc register type";
            incident = AddNonConformance(incident, -1);
            var list = (BaseListForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            mForms.Add(list);
            list.Show();
            list.ListController.ActivateViewType(RegisterGridViewTag.Stages);
            var pane = IncUi.All(list).OfType<IncidentStageListFilterPane>().Single();
            // The stage type is unique to this test, so filtering on it leaves only this
            // incident's stage.
            IncUi.Field<OblaVo.Filters.Controls.HierLookupComboFilter>(pane, "mTypeLookupCombo").Value = incident.Stages[0].StageTypeID;
            pane.PerformSearch();
            // Polls up to 300 times at 10 ms (about 3 seconds) while the active controller is
            // still fetching.
            for (int i = 0; i < 300 && list.ListController.GetActiveController().IsFetching; i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            Application.DoEvents();
            IncidentStageListView view = View<IncidentStageListView>(list);
            // Focusing the only stage row makes the findings grid show that stage's findings.
            IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "mStagesGridView").FocusedRowHandle = 0;
            var findings = IncUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "mFindingsGridView");
            // Each row's Type display text must match the finding's Type, in the stage's order.
            Assert.Equal(incident.Stages[0].Findings.Cast<OccurrenceIncidentFinding>().Select(f => f.Type),
                Enumerable.Range(0, findings.RowCount).Select(r => findings.GetRowCellDisplayText(r, "Type")));
        }

        [Fact]
        public void F2_RaiseNonConformanceFromStoredTemplateAndWizard()
        {
            IncidentTemplate template = IncidentTemplate.NewIncidentTemplate(Unique("template"), Unique("template title"));
            var wizard = IncidentWizardsList.NewWizard(Unique("wizard"), "describe, contain, close");
            BaseDetailsForm form = OpenIncident(NewIncident().ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            var templates = IncUi.Field<DevExpress.XtraBars.BarListItem>(findings, "mTemplateListItem");
            // Bar list items are chosen by index, found from the template's name in the item's
            // strings.
            templates.ItemIndex = templates.Strings.IndexOf(template.Name);
            // A template window shows the template's name and takes its details as title.
            FrcModal.Run(() => templates.PerformClick(), NcWindow("Template: " + template.Name, template.Details));
            var wizards = IncUi.Field<DevExpress.XtraBars.BarListItem>(findings, "mWizardListItem");
            wizards.ItemIndex = wizards.Strings.IndexOf(wizard.Name);
            // A wizard window lists the wizard's steps as given when it was created.
            FrcModal.Run(() => wizards.PerformClick(), NcWindow("Wizard steps: describe, contain, close", "from wizard"));
            Assert.Equal(new[] { template.Details, "from wizard" }, NcFindings(form).Select(f => f.Description));
            // The wizard's record is opened after it.
            Form window = Application.OpenForms.OfType<OblaVo.Bacchus.Windows.Incidents.IncidentDetailsForm>().Single(f => f.Visible);
            mForms.Add(window);
            // The window title carries the new record's number.
            Assert.Contains(NcFindings(form)[1].NonConformanceNumber, window.Text);
        }

        /// <summary>Answers OK to a prompt of the named type.</summary>
        private static Action<Form> OkTo(string promptType)
        {
            // Fails if the prompt shown is not of the expected type, then answers OK.
            return dialog =>
            {
                Assert.Equal(promptType, dialog.GetType().Name);
                FrcModal.Ok(dialog);
            };
        }

        /// <summary>
        /// Dissociating asks only one prompt; deleting the record asks a delete prompt, and a
        /// record tied to an audit (ID 7) adds an audit prompt.
        /// </summary>
        [Theory]
        [InlineData(false, -1, "DisassocciateNCFindingPrompt")]
        [InlineData(true, -1, "DeleteNCFindingPrompt")]
        [InlineData(true, 7, "DeleteNCFindingPrompt,AuditAssociatedNcPrompt")]
        public void F4_DeleteOrDissociateNonConformanceFinding(bool deleteRecord, int auditID, string prompts)
        {
            OccurrenceIncident incident = AddNonConformance(NewIncident(), auditID);
            incident.Classifications.AddNewOccurrenceIncidentClassification(NewClassification(), incident.Stages[0].Findings[0]);
            incident = incident.Save();
            BaseDetailsForm form = OpenIncident(incident.ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            FrcModal.Select(findings, "mFindingsView", row => true);
            Action<Form> choose = dialog =>
            {
                // The radio group's value true chooses deleting the record; false chooses
                // dissociating.
                IncUi.Field<DevExpress.XtraEditors.RadioGroup>(dialog, "mDeleteDisassociateRadioGroup").EditValue = deleteRecord;
                FrcModal.Ok(dialog);
            };
            // The choice dialog comes first, then one OkTo step per prompt name, in the order they
            // are listed.
            FrcModal.Run(() => FrcModal.Click(findings, "mDeleteFindingItem"), new[] { choose }.Concat(prompts.Split(',').Select(OkTo)).ToArray());
            // Before the save, the deleted finding keeps whether its record is to be deleted.
            Assert.Equal(deleteRecord, ((OccurrenceIncidentNonConformance)((OccurrenceIncident)form.DetailsFormController.BusinessObject).Stages.GetDeletedFindingList()[0]).DeleteNonConformanceRecord);
            Assert.True(form.DetailsFormController.SaveBusinessObject());
            OccurrenceIncident saved = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            // Both the finding and the classification linked to it are gone after the save.
            Assert.Equal(new[] { 0, 0 }, new[] { saved.Stages[0].Findings.Count, saved.Classifications.Count });
            Assert.Equal(deleteRecord, NonConformance.GetNonConformance(incident.Stages[0].Findings[0].ID) == null);
        }

        [Fact]
        public void F4_FindingsOfMixedTypesCannotBeDeletedTogether()
        {
            OccurrenceIncident incident = NewIncident();
            incident.Stages[0].Findings.AddNewOccurrenceIncidentObservationFinding().Description = "frc observation";
            BaseDetailsForm form = OpenIncident(AddNonConformance(incident, -1).ID);
            IncidentFindingsView findings = View<IncidentFindingsView>(form);
            // The view's delete command is read through its field so its enabled state can be
            // checked against any selection.
            var delete = IncUi.Field<OblaVo.Bacchus.CommandsCore.Command>(findings, "DeleteFindingCommand");
            var all = new OblaVo.Bacchus.Common.UI.BusinessObjectSelection();
            foreach (OccurrenceIncidentFinding finding in ((OccurrenceIncident)form.DetailsFormController.BusinessObject).Stages[0].Findings)
            {
                all.Add(finding);
            }
            // The tab's grid selects one row at a time; the register's nested findings pass several.
            findings.Controller.UpdateCommand(delete, all);
            // An observation and a non-conformance together disable delete; with only one left, it
            // is enabled again.
            Assert.False(delete.Enabled);
            all.RemoveAt(0);
            findings.Controller.UpdateCommand(delete, all);
            Assert.True(delete.Enabled);
        }

        [Fact]
        public void EditFindingClassificationsOnlyForAFinding()
        {
            ClassificationItem item;
            OccurrenceIncident incident = NewIncidentWithFinding(out item);
            // The edit-finding-classifications logic accepts a finding but neither a
            // classification nor a stage.
            var logic = OblaVo.Bacchus.CommandsCore.CommandLogicStore.Instance.GetCommandLogic(OblaVo.Bacchus.CommandsCore.CommandLogicID.EditFindingClassificationsLogic);
            Assert.True(logic.CanExecuteCommand(incident.Stages[0].Findings[0]));
            Assert.False(logic.CanExecuteCommand(incident.Classifications[0]));
            Assert.False(logic.CanExecuteCommand(incident.Stages[0]));
        }

        /// <summary>Opens classification-list management from the host's Administration menu.</summary>
        private ClassificationListManagementView OpenClassificationLists()
        {
            // The administration console is built on the test host and its main form, then opens
            // the classification-list window.
            var console = new OblaVo.Bacchus.HostStandIn.AdministrationConsole(ModuleHost.Host, ModuleHost.Host.MainForm);
            Form window = console.Open(OblaVo.Bacchus.HostStandIn.AdministrationConsole.ClassificationLists);
            mForms.Add(window);
            Application.DoEvents();
            return View<ClassificationListManagementView>(window);
        }

        private static void SelectList(ClassificationListManagementView view, string name)
        {
            ((OblaVo.Bacchus.Common.Windows.ListDetails.BaseListViewController)view.Controller).Search();
            FrcModal.Select(view, "mClassificationListView", row => ((ClassificationListType)row).Name == name);
        }

        [Fact]
        public void C2_NewArchiveReinstateDeleteClassificationList()
        {
            ClassificationListManagementView view = OpenClassificationLists();
            string name = Unique("admin list");
            // The new-list dialog is given the name and the code sort choice, then OK.
            FrcModal.Run(() => FrcModal.Click(view, "mNewButton"), dialog =>
            {
                FrcModal.Type(dialog, "mNameEdit", name);
                IncUi.Field<RadioButton>(dialog, "mCodeRadioButton").Checked = true;
                FrcModal.Ok(dialog);
            });
            ClassificationListType list = ClassificationListTypesList.GetClassificationListTypesList(null).Cast<ClassificationListType>().Single(l => l.Name == name);
            // A saved list registers a managed list descriptor under "ClassificationItem-" plus
            // its ID, e.g. "ClassificationItem-12".
            string key = "ClassificationItem-" + list.ID;
            Assert.NotNull(OblaVo.Bacchus.CommonTypes.ListFactory.Instance.GetManagedListDescriptorByKey(key));
            SelectList(view, name);
            // Opening edit and pressing OK without changes keeps the code sort type.
            FrcModal.Run(() => FrcModal.Click(view, "mEditButton"), FrcModal.Ok);
            Assert.Equal(ClassificationListSortType.Code, ClassificationListType.GetClassificationListType(list.ID).SortType);
            SelectList(view, name);
            // The archive button archives a list that is not archived, without a dialog.
            FrcModal.Click(view, "mArchiveButton");
            Assert.True(ClassificationListType.GetClassificationListType(list.ID).IsArchived);
            ((ClassificationManagementViewController)view.Controller).SetArchivedFilter(true);
            SelectList(view, name);
            FrcModal.Click(view, "mArchiveButton");
            Assert.False(ClassificationListType.GetClassificationListType(list.ID).IsArchived);
            SelectList(view, name);
            FrcModal.Run(() => FrcModal.Click(view, "mDeleteButton"), FrcModal.Ok);
            // After deletion the lookup returns an object without a positive ID, and the list's
            // descriptor is removed.
            Assert.True(ClassificationListType.GetClassificationListType(list.ID).ID <= 0);
            Assert.Null(OblaVo.Bacchus.CommonTypes.ListFactory.Instance.GetManagedListDescriptorByKey(key));
        }

        [Fact]
        public void C3_AssociateOccurrenceTypeWithClassificationItem()
        {
            ClassificationItem item = NewClassification();
            ReportType type = ReportType.NewReportType();
            type.Name = Unique("occurrence type");
            type = type.Save();
            ClassificationListManagementView view = OpenClassificationLists();
            SelectList(view, ClassificationListType.GetClassificationListType(item.ListTypeID).Name);
            FrcModal.Run(() => FrcModal.Click(view, "mAssocatedTypesButton"), dialog =>
            {
                // Processes pending messages so the dialog's item grid and type list are filled
                // before the item is selected.
                Application.DoEvents();
                FrcModal.Select(dialog, "mClassificationItemsView", row => ((ClassificationItem)row).ID == item.ID);
                var types = IncUi.Field<DevExpress.XtraEditors.CheckedListBoxControl>(dialog, "mReportTypesListControl");
                // The occurrence type is found by ID among the checked list's ROReportType items,
                // then ticked before OK.
                int index = Enumerable.Range(0, types.ItemCount).Single(i => ((ROReportType)types.GetItem(i)).ID == type.ID);
                types.SetItemChecked(index, true);
                FrcModal.Ok(dialog);
            });
            Assert.Equal(type.ID, ClassificationItem.GetClassificationItem(item.ID).ReportTypes.Cast<ClassificationItemReportType>().Single().ReportTypeID);
        }

        [Fact]
        public void C3_AssociateTypesTicksTheLinkedTypeOnReopening()
        {
            ClassificationItem item = NewClassification();
            ReportType[] types = new ReportType[2];
            for (int i = 0; i < 2; i++)
            {
                types[i] = ReportType.NewReportType();
                types[i].Name = Unique("occurrence type");
                types[i] = types[i].Save();
            }
            // Only the second type is linked to the item before the dialog opens.
            item.ReportTypes.AddNewClassificationItemReportType(ReportTypeLookupList.GetReportTypeLookupList().Cast<ROReportType>().Single(t => t.ID == types[1].ID));
            item = item.Save();
            ClassificationListManagementView view = OpenClassificationLists();
            SelectList(view, ClassificationListType.GetClassificationListType(item.ListTypeID).Name);
            CheckState[] ticks = null;
            FrcModal.Run(() => FrcModal.Click(view, "mAssocatedTypesButton"), dialog =>
            {
                Application.DoEvents();
                FrcModal.Select(dialog, "mClassificationItemsView", row => ((ClassificationItem)row).ID == item.ID);
                var list = IncUi.Field<DevExpress.XtraEditors.CheckedListBoxControl>(dialog, "mReportTypesListControl");
                // Check states are read in the order of the types array, so the first type should
                // be clear and the second ticked.
                ticks = types.Select(t => list.GetItemCheckState(Enumerable.Range(0, list.ItemCount).Single(i => ((ROReportType)list.GetItem(i)).ID == t.ID))).ToArray();
                // Setting Cancel closes the dialog without changes and without a stuck report.
                dialog.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal(new[] { CheckState.Unchecked, CheckState.Checked }, ticks);
        }
    }
}
