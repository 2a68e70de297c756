/*
 * Runs the occurrence jobs end to end through the live forms of the shared host. Each test builds
 * its own data through the business objects (MakeType, NewSaved), then opens windows through the
 * WindowManager, the tile or a list command. It reaches commands and private members by reflection
 * and answers modal dialogs with a timer that WhenModal arms before the command that shows them.
 * Tests share the one host, its main form and the application's open forms. They also share the
 * stored data, so most checks look for their own IDs rather than assume what else is listed.
 * Dispose clears the forms between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Launchpad;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>O1-O9: the occurrence jobs, run as the program joins them (tile, list and details forms, command helpers).</summary>
    public class OccJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; the first call
        /// makes the Lazy host create itself and load both modules before any window is touched.
        /// </summary>
        public OccJobsTests()
        {
            Assert.NotNull(ModuleHost.Host);
        }

        /// <summary>
        /// xUnit calls this after each test so the next one starts with only the main form open,
        /// and Open&lt;T&gt; and WhenModal see only forms that test made.
        /// </summary>
        public void Dispose()
        {
            // The forms are copied with ToList first, so the loop does not enumerate OpenForms
            // while the disposals change it.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != ModuleHost.Host.MainForm).ToList())
            {
                form.Dispose();
            }
            // The main form belongs to the shared host and is kept for later tests, so it is only
            // hidden; tests that need the tile show it again.
            ModuleHost.Host.MainForm.Hide();
        }

        /// <summary>
        /// Picking the new type from the tile's report types list opens a details form for an
        /// unsaved occurrence. Saving it then takes the first number of the type's sequence and
        /// renames the window, and the typed text is stored.
        /// </summary>
        [Fact]
        public void O1_NewFromTileShowsTheTypesFormAndSaveNumbersIt()
        {
            ReportType type = MakeType("TA");
            BaseTile tile = (BaseTile)ModuleHost.Host.MainForm.TileControls["Occurrences.OccurrencesTile"];
            ModuleHost.Host.MainForm.Show();
            tile.ModuleButton.Expanded = true;
            // The tile keeps its list items on a private mHost object. The type is picked by the
            // index of its name among the item's strings.
            BarListItem types = (BarListItem)Member(Member(tile, "mHost"), "ReportTypesItem");
            ClickListItem(types, types.Strings.IndexOf(type.Name));

            OccurrenceDetailsForm details = Open<OccurrenceDetailsForm>();
            string field = FirstField(type);
            // Editors on the canvas are named element name plus "control", the same names Layout
            // gives them; Single also checks that there is exactly one.
            Control editor = details.Controls.Find(field + "control", true).Single();
            // A new, unsaved occurrence has a caption that starts with "(", since it has no number
            // yet.
            Assert.StartsWith("(", details.Text);
            editor.Text = "Slipped on a wet floor";
            Assert.True(Command(details, CommandLogicID.Save).ExecuteCommand());

            Occurrence saved = (Occurrence)((BaseDetailsFormController)details.FormController).BusinessObject;
            // The sequence has prefix "TA-" and 3 digits, and MakeType makes a fresh sequence per
            // type, so the first save gives 1 padded to "001", i.e. "TA-001".
            Assert.Equal("TA-001", saved.Number);
            Assert.StartsWith("TA-001 - " + type.Name, details.Text);
            // The occurrence is read back by ID, so the check covers the stored value and not the
            // form's object in memory.
            Assert.Equal("Slipped on a wet floor", Occurrence.GetOccurrence(saved.ID).DataFieldList.GetDataFieldByName(field).Value);
        }

        /// <summary>
        /// ModuleOpen on a plain occurrence opens its details form, and navigation swaps the shown
        /// occurrence in place. ModuleOpen on an occurrence that belongs to an incident opens the
        /// incident's form instead.
        /// </summary>
        [Fact]
        public void O2_OpenFromListShowsTheOccurrenceAndOneInAnIncidentOpensInsideIt()
        {
            ReportType type = MakeType("TB");
            Occurrence plain = NewSaved(type, "plain");
            Occurrence inIncident = NewSaved(MakeType("TBI"), "in incident");
            // Creating and saving an incident from the occurrence makes that occurrence a member
            // of the incident.
            OccurrenceIncident incident = OccurrenceIncident.NewOccurrenceIncident(inIncident).Save();

            OccurrenceListForm list = OpenList();
            Select(list, plain.ID);
            Assert.True(Command(list, CommandLogicID.ModuleOpen).ExecuteCommand());
            OccurrenceDetailsForm details = Open<OccurrenceDetailsForm>();
            BaseDetailsFormController controller = (BaseDetailsFormController)details.FormController;
            Assert.Equal(plain.ID, ((Occurrence)controller.BusinessObject).ID);
            // The plain occurrence can sit at either end of the list order, so whichever direction
            // is available is used; the test only needs a different occurrence to be shown.
            Command(details, controller.CanNavigateBack() ? CommandLogicID.NavigateBack : CommandLogicID.NavigateForward).ExecuteCommand();
            Occurrence shown = (Occurrence)controller.BusinessObject;
            Assert.NotEqual(plain.ID, shown.ID);
            // The canvas is rebuilt for the other occurrence's form.
            var canvas = IncUi.All(details).OfType<OblaVo.Bacchus.Windows.Occurrences.Views.CanvasView>().Single();
            // The lookup uses the shown occurrence's own form and the "control" suffix Layout
            // gives each editor.
            Assert.NotNull(canvas.GetControl(ReportForm.GetReportForm(shown.ReportFormID).ElementCollection[0].ElementName + "control"));

            // The same open command on the occurrence held by the incident must yield an incident
            // details form bound to that incident.
            Select(list, inIncident.ID);
            Assert.True(Command(list, CommandLogicID.ModuleOpen).ExecuteCommand());
            OccurrenceIncidentDetailsForm incidentForm = Open<OccurrenceIncidentDetailsForm>();
            Assert.Equal(incident.ID, ((OccurrenceIncident)((BaseDetailsFormController)incidentForm.FormController).BusinessObject).ID);
        }

        /// <summary>
        /// Saving with the required text field empty is refused and shows a dialog naming the rule.
        /// Filling the field then lets the save through with the next number.
        /// </summary>
        [Fact]
        public void O3_RequiredFieldIsRefusedWithItsRuleThenSaved()
        {
            ReportType type = MakeType("TC", required: true);
            Occurrence first = NewSaved(type, "first");
            // The details form is taken straight from the WindowManager with a new occurrence of
            // the type, bypassing the tile.
            OccurrenceDetailsForm details = (OccurrenceDetailsForm)WindowManager.Instance.GetWindow(OccurrencesModule.OccurrenceDetailsFormName, Occurrence.NewOccurrence(type.ID));
            details.Show();
            BaseDetailsFormController controller = (BaseDetailsFormController)details.FormController;
            Occurrence occurrence = (Occurrence)controller.BusinessObject;

            string shown = null;
            // Armed before Save because the refusal shows a modal dialog that blocks the command;
            // the timer records all its text and presses OK.
            WhenModal<Form>(d => { shown = AllText(d); Ok(d); });
            // The command itself still reports true; the refusal is seen only in the occurrence
            // staying new.
            Assert.True(Command(details, CommandLogicID.Save).ExecuteCommand(), "save ran");
            Assert.True(occurrence.IsNew, "not saved " + shown);
            Assert.NotNull(shown);
            // The broken rule carries the message MakeType gave the Required validator.
            Assert.Contains(occurrence.BrokenRulesCollection.Cast<object>(), r => r is DataFieldBrokenRule && ((DataFieldBrokenRule)r).Description == "Say what happened.");

            details.Controls.Find(FirstField(type) + "control", true).Single().Text = "now filled";
            Command(details, CommandLogicID.Save).ExecuteCommand();
            // "first" took TC-001, so TC-002 here also shows that the refused attempt did not use
            // up a number.
            Assert.Equal("TC-002", ((Occurrence)controller.BusinessObject).Number);
            Assert.Equal(first.Number, "TC-001");
        }

        /// <summary>
        /// A keyword search from the tile, with the keyword set to one occurrence's number, lists
        /// only that occurrence.
        /// </summary>
        [Fact]
        public void O4_TileKeywordSearchListsOnlyMatchingOccurrences()
        {
            ReportType type = MakeType("TD");
            Occurrence hit = NewSaved(type, "zebra crossing");
            NewSaved(type, "other");
            BaseTile tile = (BaseTile)ModuleHost.Host.MainForm.TileControls["Occurrences.OccurrencesTile"];
            ModuleHost.Host.MainForm.Show();
            tile.ModuleButton.Expanded = true;
            // The keyword filter and the search command live on the tile's private host object, so
            // Command and Member search that object's fields.
            object host = Member(tile, "mHost");
            var search = (OblaVo.Bacchus.Common.Windows.Controls.SearchFilter)Member(host, "KeywordSearchFilter");
            search.Keywords = hit.Number;
            Command(host, CommandLogicID.SearchForOccurrences).ExecuteCommand();
            OccurrenceListForm list = Open<OccurrenceListForm>();
            IList<int> ids = Rows(list);
            // An exact one-element match, so the other occurrence of the type, with its own
            // number, must be left out.
            Assert.Equal(new[] { hit.ID }, ids);
        }

        /// <summary>
        /// Searching from the filter pane by report type gives the list a caption that names the
        /// filter by its title ("Type: " plus the type name) and not by a field key starting
        /// "Occurrence.".
        /// </summary>
        [Fact]
        public void O4_ListCaptionTellsTheSearchAsTheFiltersTitleIt()
        {
            ReportType type = MakeType("TE");
            OccurrenceListForm list = OpenList();
            var pane = IncUi.All(list).OfType<OblaVo.Bacchus.Windows.Occurrences.Views.OccurrenceListFilterPane>().Single();
            // The private report type lookup filter is set straight to the type's ID;
            // PerformSearch then runs the pane's search as its button would.
            IncUi.Field<OblaVo.Filters.Controls.FlatLookupComboFilter>(pane, "mReportTypeLookupListFilter").Value = type.ID;
            pane.PerformSearch();
            Assert.Contains("Type: " + type.Name, list.CurrentLocation);
            Assert.DoesNotContain("Occurrence.", list.CurrentLocation);
        }

        /// <summary>
        /// A keyword that is only in a summary field's value still finds the occurrence, and the
        /// list caption is the keyword alone.
        /// </summary>
        [Fact]
        public void O4_TileKeywordFindsTheWordInASummaryField()
        {
            ReportType type = MakeType("TQ");
            // The type's first form element is made a summary field and saved before any
            // occurrence of the type exists.
            UIElement field = UIElement.GetUIElement(ReportForm.GetReportForm(type.ReportFormID).ElementCollection[0].ID);
            field.IsSummaryField = true;
            field.Save();
            // Lets queued window messages be handled before the occurrence is created.
            Application.DoEvents();
            Occurrence hit = NewSaved(type, "Oil spill");
            BaseTile tile = (BaseTile)ModuleHost.Host.MainForm.TileControls["Occurrences.OccurrencesTile"];
            ModuleHost.Host.MainForm.Show();
            tile.ModuleButton.Expanded = true;
            object host = Member(tile, "mHost");
            ((OblaVo.Bacchus.Common.Windows.Controls.SearchFilter)Member(host, "KeywordSearchFilter")).Keywords = "Oil";
            Command(host, CommandLogicID.SearchForOccurrences).ExecuteCommand();
            Assert.Contains(hit.ID, Rows(Open<OccurrenceListForm>()));
            Assert.Equal("Oil", Open<OccurrenceListForm>().CurrentLocation);
        }

        /// <summary>A summary field's column is added once, however often the list is activated.</summary>
        [Fact]
        public void O4_SummaryFieldColumnIsNotAddedAgainOnActivation()
        {
            // The Title descriptor comes from client metadata that the whole run shares, so the
            // flag is set here and reset in finally, keeping other tests free of the extra column.
            var title = OblaVo.Bacchus.Common.Windows.Core.BacchusClientMetadata.GetObjectDescriptor("Occurrence").FieldDescriptors.First(f => f.Name == "Title");
            title.IsSummaryField = true;
            try
            {
                OccurrenceListForm list = OpenList();
                // Deactivating and then activating the list is the path that must not add the
                // Title column a second time; Assert.Single checks that exactly one column has
                // that name.
                list.FormController.Activate(false);
                list.FormController.Activate(true);
                Assert.Single(ListView(list).Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>(), c => c.Name == "Title");
            }
            finally
            {
                title.IsSummaryField = false;
            }
        }

        /// <summary>
        /// An advanced search is saved as a named view that keeps both its filter and its column
        /// layout. The view is then loaded into a cleared list, renamed and deleted.
        /// </summary>
        [Fact]
        public void O4_AdvancedSearchIsSavedAsAViewThatLoadsRenamesAndDeletes()
        {
            ReportType type = MakeType("TK");
            Occurrence hit = NewSaved(type, "kilo");
            NewSaved(type, "lima");
            OccurrenceListForm list = OpenList();
            var controller = (OccurrenceListFormController)list.FormController;
            // The filter form is answered by adding one row on the occurrence number field,
            // filling it with the hit's number and pressing OK.
            WhenModal<OblaVo.Filters.Controls.FilterForm>(f =>
            {
                var fields = OblaVo.Bacchus.Windows.Occurrences.OccurrenceFields.Get();
                ((DevExpress.XtraEditors.BaseEdit)f.AddFilter(fields["Occurrence.Number"]).Editor).EditValue = hit.Number;
                Ok(f);
            });
            Assert.True(Command(list, CommandLogicID.ModuleLaunchAdvancedSearch).ExecuteCommand());
            Assert.Equal(new[] { hit.ID }, Rows(list));
            // The caption spells out the condition as group / field, the operator and the value.
            Assert.Equal("Details / Number contains " + hit.Number, list.CurrentLocation);
            var status = ListView(list).Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.Caption == "Status");
            // Status is hidden before saving, so reloading the view must hide it again; this shows
            // the layout is stored with the view.
            status.Visible = false;

            string name = "View " + Guid.NewGuid().ToString("N");
            // The name dialog's only text box gets a GUID-based name, so the view found below by
            // that name is this test's one.
            WhenModal<Form>(d => { d.Controls.OfType<TextBox>().Single().Text = name; Ok(d); });
            Assert.True(Command(list, CommandLogicID.Views_Save).ExecuteCommand());
            UserViewInfo view = controller.GetUserViewsList().Cast<UserViewInfo>().Single(v => v.ViewName == name);

            // Search(null) clears the filter and Status is shown again, so the list shows more
            // than the hit before the view is loaded.
            controller.Search(null);
            status.Visible = true;
            Assert.Contains(hit.ID, Rows(list));
            Assert.True(Rows(list).Count > 1);
            // The view list item takes the view's ID as its edit value; Views_Load then applies
            // that saved view.
            list.LoadViewItem.EditValue = view.ID;
            Assert.True(Command(list, CommandLogicID.Views_Load).ExecuteCommand());
            Assert.Equal(new[] { hit.ID }, Rows(list));
            Assert.False(ListView(list).Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.Caption == "Status").Visible);

            WhenModal<Form>(d => { d.Controls.OfType<TextBox>().Single().Text = name + " renamed"; Ok(d); });
            Assert.True(Command(list, CommandLogicID.Views_Rename).ExecuteCommand());
            // The new name is read back from the store, not from the controller's list.
            Assert.Equal(name + " renamed", UserViewInfo.GetUserViewInfo(view.ID).ViewName);
            Assert.True(Command(list, CommandLogicID.Views_Delete).ExecuteCommand());
            Assert.DoesNotContain(controller.GetUserViewsList().Cast<UserViewInfo>(), v => v.ID == view.ID);
        }

        /// <summary>O4: the advanced search offers the statuses by name; Status New finds the new occurrences and reads New when reopened.</summary>
        [Fact]
        public void O4_AdvancedSearchOnStatusNewFindsNewOccurrencesAndShowsNewAgain()
        {
            Occurrence[] occurrences = NewAndRejected("TZ");
            OccurrenceListForm list = OpenList();
            WhenModal<OblaVo.Filters.Controls.FilterForm>(f =>
            {
                var status = (DevExpress.XtraEditors.LookUpEdit)f.AddFilter(OblaVo.Bacchus.Windows.Occurrences.OccurrenceFields.Get()["Occurrence.Status"]).Editor;
                // The key is looked up from the display text "New", so the test does not depend on
                // how statuses are keyed.
                status.EditValue = status.Properties.GetKeyValueByDisplayValue("New");
                Ok(f);
            });
            Assert.True(Command(list, CommandLogicID.ModuleLaunchAdvancedSearch).ExecuteCommand());
            Assert.Contains(occurrences[0].ID, Rows(list));
            Assert.DoesNotContain(occurrences[1].ID, Rows(list));
            string shown = null;
            WhenModal<OblaVo.Filters.Controls.FilterForm>(f =>
            {
                // On the second opening, the one condition row in the form's private mRows panel
                // shows the kept value. Cancel leaves the search as it was.
                shown = ((Control)Member(f, "mRows")).Controls.OfType<OblaVo.Filters.Controls.SimpleFilter>().Single().Editor.Text;
                f.DialogResult = DialogResult.Cancel;
            });
            Command(list, CommandLogicID.ModuleLaunchAdvancedSearch).ExecuteCommand();
            Assert.Equal("New", shown);
        }

        /// <summary>O4: the task pane's Status "Any" is no choice, so a new and a rejected occurrence are both listed.</summary>
        [Fact]
        public void O4_TaskPaneStatusAnyListsEveryStatus()
        {
            // NewAndRejected returns the new occurrence first and the rejected one second.
            Occurrence[] occurrences = NewAndRejected("TY");
            OccurrenceListForm list = OpenList();
            var pane = IncUi.All(list).OfType<OblaVo.Bacchus.Windows.Occurrences.Views.OccurrenceListFilterPane>().Single();
            var status = IncUi.Field<OblaVo.Filters.Controls.NameValueComboFilter>(pane, "mOccurrenceStatusFilter");
            // The pane's status filter keeps its choice in Editor2; "Any" is picked by display
            // text and the pane's search is run.
            status.Editor2.EditValue = status.Editor2.Properties.GetKeyValueByDisplayValue("Any");
            pane.PerformSearch();
            Assert.Contains(occurrences[0].ID, Rows(list));
            Assert.Contains(occurrences[1].ID, Rows(list));
        }

        /// <summary>O4: "contains" on a form field finds the occurrence holding the text; "does not contain" finds the other.</summary>
        [Fact]
        public void O4_AdvancedSearchContainsAndDoesNotContainOnAFormField()
        {
            // The same form-field condition is tried with Contains and then with DoesNotContain,
            // each time against the two occurrences of one type.
            ReportType type = MakeType("TW");
            Occurrence hangar = NewSaved(type, "Hangar 2");
            Occurrence office = NewSaved(type, "Office");
            OccurrenceListForm list = OpenList();
            WhenModal<OblaVo.Filters.Controls.FilterForm>(f =>
            {
                // Filter fields for a form field are keyed "Occurrence." plus the element name;
                // the operator is set through the row's Code.
                var row = f.AddFilter(OblaVo.Bacchus.Windows.Occurrences.OccurrenceFields.Get()["Occurrence." + FirstField(type)]);
                row.Code = OblaVo.Filters.Conditions.Operator.Contains;
                ((DevExpress.XtraEditors.BaseEdit)row.Editor).EditValue = "Hangar";
                Ok(f);
            });
            Assert.True(Command(list, CommandLogicID.ModuleLaunchAdvancedSearch).ExecuteCommand());
            Assert.Equal(new[] { hangar.ID }, Rows(list));
            // Reopening the filter form shows the previous condition, so only its operator is
            // switched.
            WhenModal<OblaVo.Filters.Controls.FilterForm>(f =>
            {
                ((Control)Member(f, "mRows")).Controls.OfType<OblaVo.Filters.Controls.SimpleFilter>().Single().Code = OblaVo.Filters.Conditions.Operator.DoesNotContain;
                Ok(f);
            });
            Assert.True(Command(list, CommandLogicID.ModuleLaunchAdvancedSearch).ExecuteCommand());
            // Other stored occurrences can also lack the text, so this check uses Contains and
            // DoesNotContain and not an exact list.
            Assert.Contains(office.ID, Rows(list));
            Assert.DoesNotContain(hangar.ID, Rows(list));
        }

        /// <summary>
        /// Opening an occurrence puts it first in the recent list, and clicking that first entry on
        /// the tile opens it again.
        /// </summary>
        [Fact]
        public void O2_RecentListsHoldTheOpenedOccurrenceAndTheTileEntryOpensIt()
        {
            Occurrence occurrence = NewSaved(MakeType("TL"), "recent");
            OccurrenceListForm list = OpenList();
            Select(list, occurrence.ID);
            Command(list, CommandLogicID.ModuleOpen).ExecuteCommand();
            // Only the opening matters here; the details form is disposed at once, and the recent
            // list still holds the occurrence's ID at position 0.
            Open<OccurrenceDetailsForm>().Dispose();
            Assert.Equal(occurrence.ID, WindowManager.Instance.GetMRUList(typeof(Occurrence))[0].Key);

            BaseTile tile = (BaseTile)ModuleHost.Host.MainForm.TileControls["Occurrences.OccurrencesTile"];
            tile.ModuleButton.Expanded = true;
            BarListItem recent = (BarListItem)Member(Member(tile, "mHost"), "mMRUListItem");
            // The tile's recent list shows occurrences by number, newest first.
            Assert.Equal(occurrence.Number, recent.Strings[0]);
            ClickListItem(recent, 0);
            OccurrenceDetailsForm details = Open<OccurrenceDetailsForm>();
            Assert.Equal(occurrence.ID, ((Occurrence)((BaseDetailsFormController)details.FormController).BusinessObject).ID);
        }

        /// <summary>
        /// Accepting into a new incident and saving that incident gives the occurrence a parent and
        /// leaves it not rejected.
        /// </summary>
        [Fact]
        public void O5_AcceptIntoNewIncidentLinksWhenTheIncidentIsSaved()
        {
            ReportType type = MakeType("TE");
            Occurrence occurrence = NewSaved(type, "accept me");
            AcceptIntoANewSavedIncident(OpenList(), occurrence);
            Occurrence stored = Occurrence.GetOccurrence(occurrence.ID);
            Assert.True(stored.ParentID > 0);
            Assert.False(stored.IsRejected);
        }

        /// <summary>O5: a main occurrence reported the same day shows under the "Exact match" header of the matching grid.</summary>
        [Fact]
        public void O5_AcceptShowsASameDayMatchUnderExactMatch()
        {
            ReportType type = MakeType("TX");
            OccurrenceListForm list = OpenList();
            AcceptIntoANewSavedIncident(list, NewSaved(type, "matched first"));
            Select(list, NewSaved(type, "matched second").ID);
            var headers = new HashSet<string>();
            WhenModal<AcceptOccurrenceDialog>(d =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Member(d, "mMatchingOccurrencesGridView");
                // Group captions are only known when the rows are drawn, so each drawn group row's
                // text is collected.
                view.CustomDrawGroupRow += (s, e) => headers.Add(((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo)e.Info).GroupText);
                // Repaints and pumps messages at most 100 times with a 20 ms sleep each, about two
                // seconds of sleeping, and stops as soon as any group row has been drawn.
                for (int i = 0; i < 100 && headers.Count == 0; i++)
                {
                    view.GridControl.Refresh();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                // Cancel, so this test accepts nothing.
                d.DialogResult = DialogResult.Cancel;
            });
            Command(list, CommandLogicID.Occurrence_Accept).ExecuteCommand();
            Assert.Contains("Exact match", headers);
        }

        /// <summary>O5: an occurrence accepted under an incident whose window is open shows there at once and is kept on save.</summary>
        [Fact]
        public void O5_AcceptUnderAnOpenIncidentShowsInItsWindowAndIsSaved()
        {
            // Accepting a second occurrence into an incident whose window is open adds a page to
            // that window. The link is stored when that window is saved.
            ReportType type = MakeType("TY");
            OccurrenceListForm list = OpenList();
            OccurrenceIncidentDetailsForm incidentForm = AcceptIntoANewSavedIncident(list, NewSaved(type, "first in"));
            var controller = (BaseDetailsFormController)incidentForm.FormController;
            int incidentID = controller.BusinessObject.ID;
            // Page count before the accept, to compare against afterwards.
            var tabs = (DevExpress.XtraTab.XtraTabControl)Member(incidentForm, "mIncidentDetailsTabControl");
            int pages = tabs.TabPages.Count;
            Occurrence second = NewSaved(type, "second in");
            Select(list, second.ID);
            // The dialog is switched to an existing incident, and its search edit is given a
            // selected item holding the incident's ID.
            WhenModal<AcceptOccurrenceDialog>(d =>
            {
                ((RadioButton)Member(d, "mSpecifyExistingRadio")).Checked = true;
                ((DevExpress.XtraEditors.BaseEdit)Member(d, "mIncidentSearchEdit")).EditValue = new OblaVo.Bacchus.Common.Windows.Selection.SelectedItem(incidentID, "", null);
                Ok(d);
            });
            Assert.True(Command(list, CommandLogicID.Occurrence_Accept).ExecuteCommand());
            // The newest incident details form is the same window, so no second one was opened.
            Assert.Same(incidentForm, Open<OccurrenceIncidentDetailsForm>());
            Assert.Equal(pages + 1, tabs.TabPages.Count);
            Command(incidentForm, CommandLogicID.Save).ExecuteCommand();
            // The stored parent is read after the incident window's Save, the step that keeps the
            // link.
            Assert.Equal(incidentID, Occurrence.GetOccurrence(second.ID).ParentID);
        }

        /// <summary>
        /// Rejecting from the list stores the rejection, as read back by ID.
        /// </summary>
        [Fact]
        public void O6_RejectFromListSavesTheRejection()
        {
            Occurrence occurrence = NewSaved(MakeType("TF"), "reject me");
            OccurrenceListForm list = OpenList();
            Select(list, occurrence.ID);
            Assert.True(Command(list, CommandLogicID.Occurrence_Reject).ExecuteCommand());
            Assert.True(Occurrence.GetOccurrence(occurrence.ID).IsRejected);
        }

        /// <summary>
        /// Closing an occurrence with a standard event through the command helper creates a closed
        /// incident. The confirmation dialog's text includes the incident's number.
        /// </summary>
        [Fact]
        public void O7_CloseWithStandardEventCreatesAClosedIncident()
        {
            Occurrence occurrence = NewSaved(MakeType("TG"), "close me");
            StandardEventTemplate template = StandardEventTemplate.NewStandardEventTemplate();
            template.Name = "Event " + occurrence.ID;
            template = template.Save();
            string shown = null;
            WhenModal<IncidentCreatedConfirmationDialog>(d => { shown = AllText(d); Ok(d); });
            var helper = new OccurrenceCloseCommandHelper();
            var form = OpenList();
            // The helper is called directly with a one-item selection and the template's ID; the
            // confirmation is given the list form to show over.
            bool closed = helper.CloseOccurrence(new BusinessObjectSelection { occurrence }, template.ID,
                new OblaVo.Bacchus.Common.Windows.Core.BusinessObjectSaveHelper(), new IncidentCreationConfirmation(form));
            Assert.True(closed);
            Occurrence stored = Occurrence.GetOccurrence(occurrence.ID);
            OccurrenceIncident incident = OccurrenceIncident.GetOccurrenceIncident(stored.ParentID);
            Assert.True(incident.Closed);
            Assert.Contains(incident.Number, shown);
        }

        /// <summary>O7: the incident of an occurrence closed with a standard event takes the event's owner, priority and department.</summary>
        [Fact]
        public void O7_CloseWithStandardEventGivesTheEventsOwnerPriorityAndDepartment()
        {
            Occurrence occurrence = NewSaved(MakeType("TR"), "close me as owned");
            OccurrenceIncidentPriority priority = OccurrenceIncidentPriority.NewOccurrenceIncidentPriority();
            priority.Name = "Priority " + occurrence.ID;
            priority = priority.Save();
            StandardEventTemplate template = StandardEventTemplate.NewStandardEventTemplate();
            template.Name = "Owned event " + occurrence.ID;
            template.OwnerPersonID = 3;
            template.PriorityID = priority.ID;
            template.DepartmentID = 3;
            template = template.Save();
            WhenModal<IncidentCreatedConfirmationDialog>(Ok);
            Assert.True(new OccurrenceCloseCommandHelper().CloseOccurrence(new BusinessObjectSelection { occurrence }, template.ID,
                new OblaVo.Bacchus.Common.Windows.Core.BusinessObjectSaveHelper(), new IncidentCreationConfirmation(OpenList())));
            OccurrenceIncident incident = OccurrenceIncident.GetOccurrenceIncident(Occurrence.GetOccurrence(occurrence.ID).ParentID);
            // The three IDs are compared as one array, so a failure shows all three at once.
            Assert.Equal(new[] { 3, priority.ID, 3 }, new[] { incident.OwnerPersonID, incident.PriorityID, incident.DepartmentID });
        }

        /// <summary>
        /// A standard event and an incident template saved while windows are open appear in those
        /// windows' list items without reopening them.
        /// </summary>
        [Fact]
        public void O7_I7_EventsAndTemplatesMadeWhileWindowsAreOpenAreOfferedThere()
        {
            OccurrenceListForm list = OpenList();
            // The incident details window is taken by name with no business object and shown
            // before anything is saved.
            var incidentForm = (OccurrenceIncidentDetailsForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName);
            incidentForm.Show();
            StandardEventTemplate standardEvent = StandardEventTemplate.NewStandardEventTemplate();
            standardEvent.Name = "Event " + Guid.NewGuid().ToString("N");
            standardEvent.Save();
            var template = OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplate.NewOccurrenceIncidentTemplate();
            template.Name = "Template " + Guid.NewGuid().ToString("N");
            template.Save();
            // Lets queued messages be handled before the open windows' list items are read.
            Application.DoEvents();
            Assert.Contains(standardEvent.Name, ((BarListItem)Member(list, "StandardEventsListItem")).Strings.Cast<string>());
            Assert.Contains(template.Name, ((BarListItem)Member(incidentForm, "TemplatesListItem")).Strings.Cast<string>());
        }

        /// <summary>
        /// Deleting a free and an incident-held occurrence together removes the free one, and the
        /// prompt about the held one appears and keeps it.
        /// </summary>
        [Fact]
        public void O8_DeleteFromListRemovesAFreeOccurrenceAndKeepsOneInAnIncident()
        {
            ReportType type = MakeType("TH");
            Occurrence free = NewSaved(type, "delete me");
            Occurrence held = NewSaved(type, "held");
            OccurrenceIncident.NewOccurrenceIncident(held).Save();
            OccurrenceListForm list = OpenList();
            Select(list, free.ID, held.ID);
            // Two timers run side by side, one per dialog type, and each stops after answering the
            // first match.
            WhenModal<ConfirmDeleteOccurrencePrompt>(d => Ok(d));
            bool toldHeld = false;
            WhenModal<DeleteOccurrenceWithIncidentPrompt>(d => { toldHeld = true; Ok(d); });
            Assert.True(Command(list, CommandLogicID.ModuleDelete).ExecuteCommand());
            Assert.True(toldHeld);
            // A deleted occurrence read by ID comes back with an ID of 0 or less.
            Assert.True(Occurrence.GetOccurrence(free.ID).ID <= 0);
            Assert.Equal(held.ID, Occurrence.GetOccurrence(held.ID).ID);
        }

        /// <summary>
        /// A note typed in the Add Note dialog is stored with the occurrence.
        /// </summary>
        [Fact]
        public void O9_AddNoteFromListSavesTheNote()
        {
            Occurrence occurrence = NewSaved(MakeType("TI"), "note me");
            OccurrenceListForm list = OpenList();
            Select(list, occurrence.ID);
            WhenModal<OblaVo.Bacchus.Common.Windows.Notes.EditNoteDialog>(d => { d.Response = "Called the site manager"; Ok(d); });
            Assert.True(Command(list, CommandLogicID.Occurrence_AddNote).ExecuteCommand());
            Occurrence stored = Occurrence.GetOccurrence(occurrence.ID);
            // Notes are loaded separately from the occurrence, so LoadNotes is needed before Notes
            // is read.
            stored.LoadNotes();
            Assert.Contains(stored.Notes.Cast<OccurrenceNote>(), n => n.NoteText == "Called the site manager");
        }

        /// <summary>The note box lies inside the Add Note dialog, above its buttons.</summary>
        [Fact]
        public void O9_AddNoteDialogHoldsItsNoteBox()
        {
            // The bounds are captured while the dialog is open and it is closed without saving.
            // The failure message prints all three values.
            Occurrence occurrence = NewSaved(MakeType("TF"), "note fits");
            OccurrenceListForm list = OpenList();
            Select(list, occurrence.ID);
            System.Drawing.Rectangle box = System.Drawing.Rectangle.Empty, buttons = System.Drawing.Rectangle.Empty;
            System.Drawing.Size client = System.Drawing.Size.Empty;
            WhenModal<OblaVo.Bacchus.Common.Windows.Notes.EditNoteDialog>(d =>
            {
                box = d.Controls.Find("mNoteTextBox", true).Single().Bounds;
                buttons = d.Controls.Find("mButtonPanel", true).Single().Bounds;
                client = d.ClientSize;
                d.Close();
            });
            Command(list, CommandLogicID.Occurrence_AddNote).ExecuteCommand();
            Assert.True(box.Right <= client.Width && box.Bottom <= buttons.Top, box + " in " + client + " above " + buttons);
        }

        /// <summary>
        /// A note added from the list appears in the notes grid of the occurrence's properties
        /// dialog.
        /// </summary>
        [Fact]
        public void O9_NoteAddedFromListShowsOnTheNotesPage()
        {
            Occurrence occurrence = NewSaved(MakeType("TN"), "note page");
            OccurrenceListForm list = OpenList();
            Select(list, occurrence.ID);
            WhenModal<OblaVo.Bacchus.Common.Windows.Notes.EditNoteDialog>(d => { d.Response = "Cable taped down by ramp crew"; Ok(d); });
            Command(list, CommandLogicID.Occurrence_AddNote).ExecuteCommand();
            IList<string> shown = null;
            WhenModal<OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties.OccurrencePropertiesDialog>(d =>
            {
                var grid = (DevExpress.XtraGrid.GridControl)d.Controls.Find("mNotesGrid", true).Single();
                // The grid is bound straight to the notes, so their texts are read from the
                // DataSource.
                shown = ((IEnumerable<OccurrenceNote>)grid.DataSource).Select(n => n.NoteText).ToList();
                d.Close();
            });
            Command(list, CommandLogicID.Occurrence_ViewProperties).ExecuteCommand();
            Assert.Equal(new[] { "Cable taped down by ramp crew" }, shown);
        }

        /// <summary>
        /// Both the accept and the reject command logics allow a free occurrence and refuse one
        /// that belongs to an incident.
        /// </summary>
        [Theory]
        [InlineData(CommandLogicID.AcceptOccurrenceCommandLogic)]
        [InlineData(CommandLogicID.RejectOccurrenceCommandLogic)]
        public void CommandLogicsRefuseAnOccurrenceInAnIncident(CommandLogicID logic)
        {
            // The logic's numeric value is added to the tag, so the two cases get different number
            // prefixes.
            ReportType type = MakeType("TJ" + (int)logic);
            Occurrence free = NewSaved(type, "free");
            Occurrence held = NewSaved(type, "held");
            OccurrenceIncident.NewOccurrenceIncident(held).Save();
            ICommandLogic commandLogic = CommandLogicStore.Instance.GetCommandLogic(logic);
            // Both occurrences are read back fresh, so the held one carries the parent set when
            // its incident was saved.
            Assert.True(commandLogic.CanExecuteCommand(Occurrence.GetOccurrence(free.ID)));
            Assert.False(commandLogic.CanExecuteCommand(Occurrence.GetOccurrence(held.ID)));
        }

        #region Helpers

        /// <summary>An occurrence type with its number sequence ("TAG-001"...) and a designed form (a text and a yes/no field).</summary>
        internal static ReportType MakeType(string tag, bool required = false)
        {
            // A fresh sequence per type, so each type numbers from 1: with prefix tag + "-" and 3
            // digits, the first is, e.g., "TA-001".
            OccurrenceNumberSequence sequence = OccurrenceNumberSequence.NewOccurrenceNumberSequence();
            // The GUID keeps names distinct even when a tag is used twice, as TE, TF and TY are.
            sequence.Name = "Sequence " + tag + Guid.NewGuid().ToString("N");
            sequence.Prefix = tag + "-";
            sequence.NumberOfDigits = 3;
            sequence = sequence.Save();
            UIElement text = UIElement.NewUIElement("string");
            text.FieldName = "What " + Guid.NewGuid().ToString("N");
            text.DefaultLabel = "What happened";
            // The Required validator is attached before the text element is saved, so it is saved
            // with it; its message is what O3 looks for.
            if (required)
            {
                Validator validator = Validator.NewValidator();
                validator.ElementName = text.ElementName;
                validator.ValidatorName = "Required";
                validator.Message = "Say what happened.";
                text.ValidatorCollection.Add(validator);
            }
            text = text.Save();
            UIElement yesNo = UIElement.NewUIElement("boolean");
            yesNo.FieldName = "Injury " + Guid.NewGuid().ToString("N");
            yesNo.DefaultLabel = "Injury";
            yesNo = yesNo.Save();
            ReportForm form = ReportForm.NewReportForm();
            form.FormName = "Form " + tag + Guid.NewGuid().ToString("N");
            // The text field is listed first; FirstField takes element 0, and NewSaved writes a
            // string to it.
            form.FormElementList = text.ElementName + "," + yesNo.ElementName;
            form.FormLayoutXml = Layout(text, yesNo);
            form = form.Save();
            ReportType type = ReportType.NewReportType();
            // Only six GUID characters are kept, to keep the type name short where it shows in
            // captions and lists.
            type.Name = "Type " + tag + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
            type.ReportFormID = form.ID;
            type.OccurrenceNumberSequenceID = sequence.ID;
            return type.Save();
        }

        /// <summary>A new and a rejected occurrence of a new type.</summary>
        private static Occurrence[] NewAndRejected(string tag)
        {
            ReportType type = MakeType(tag);
            Occurrence rejected = NewSaved(type, "turned down");
            rejected.IsRejected = true;
            // The array initializer runs left to right, so "still new" is saved before the
            // rejection is saved; the result is [new, rejected].
            return new[] { NewSaved(type, "still new"), rejected.Save() };
        }

        /// <summary>The canvas layout the form designer saves: each field's item placed on the form.</summary>
        private static string Layout(params UIElement[] fields)
        {
            // One layout item per field, named with the "LayoutControlItem" and "control" suffixes
            // that the tests use to find editors. The layout is saved to a memory stream and
            // returned as UTF-8 text for the form to store.
            using (LayoutControl layout = new LayoutControl())
            {
                foreach (UIElement field in fields)
                {
                    layout.AddItem(new LayoutControlItem { Name = field.ElementName + "LayoutControlItem", Text = field.DefaultLabel, Control = new TextBox { Name = field.ElementName + "control" } });
                }
                MemoryStream stream = new MemoryStream();
                layout.SaveLayoutToStream(stream);
                return new UTF8Encoding().GetString(stream.ToArray());
            }
        }

        internal static string FirstField(ReportType type)
        {
            // The first element of the type's form, read back from the store by the form's ID.
            return ReportForm.GetReportForm(type.ReportFormID).ElementCollection[0].ElementName;
        }

        private static Occurrence NewSaved(ReportType type, string title)
        {
            // The title is also written into the first form field, so the keyword, summary and
            // form-field searches can match it. Save returns the saved object, and callers use its
            // ID and Number.
            Occurrence occurrence = Occurrence.NewOccurrence(type.ID);
            occurrence.Title = title;
            occurrence.DataFieldList.GetDataFieldByName(FirstField(type)).Value = title;
            return occurrence.Save();
        }

        /// <summary>Accepts the occurrence from the list as a new incident and saves that incident; its form stays open.</summary>
        private static OccurrenceIncidentDetailsForm AcceptIntoANewSavedIncident(OccurrenceListForm list, Occurrence occurrence)
        {
            // The accept dialog is answered with OK as it comes, which the tests use to make a new
            // incident; the incident is then saved and its window stays open.
            Select(list, occurrence.ID);
            WhenModal<AcceptOccurrenceDialog>(d => Ok(d));
            Assert.True(Command(list, CommandLogicID.Occurrence_Accept).ExecuteCommand());
            OccurrenceIncidentDetailsForm incidentForm = Open<OccurrenceIncidentDetailsForm>();
            Command(incidentForm, CommandLogicID.Save).ExecuteCommand();
            return incidentForm;
        }

        private static OccurrenceListForm OpenList()
        {
            // The list window is fetched by name, shown, and messages are pumped so it is loaded
            // before the test reads its grid.
            OccurrenceListForm list = (OccurrenceListForm)WindowManager.Instance.GetWindow(OccurrencesModule.OccurencesListFormName);
            list.Show();
            Application.DoEvents();
            return list;
        }

        private static T Open<T>() where T : Form
        {
            // Pumps messages first so a window the last command opened is created, then takes the
            // last match in OpenForms as that window.
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        private static DevExpress.XtraGrid.Views.Grid.GridView ListView(OccurrenceListForm list)
        {
            // The list controller's view is a BaseListView whose MainView is the grid view the
            // helpers read and select on.
            return ((BaseListView)((OccurrenceListFormController)list.FormController).ListViewController.View).MainView;
        }

        private static IList<int> Rows(OccurrenceListForm list)
        {
            var view = ListView(list);
            // Row handles 0 to DataRowCount - 1 are mapped through each row's OccurrenceProxy to
            // occurrence IDs, in grid order.
            return Enumerable.Range(0, view.DataRowCount).Select(h => ((OccurrenceProxy)view.GetRow(h)).Occurrence.ID).ToList();
        }

        private static void Select(OccurrenceListForm list, params int[] ids)
        {
            // Refreshes first so occurrences saved since the list opened are in the grid. If none
            // of the IDs is shown, handles[0] throws.
            Command(list, CommandLogicID.ModuleRefresh).ExecuteCommand();
            var view = ListView(list);
            view.ClearSelection();
            List<int> handles = Enumerable.Range(0, view.DataRowCount).Where(h => ids.Contains(((OccurrenceProxy)view.GetRow(h)).Occurrence.ID)).ToList();
            view.FocusedRowHandle = handles[0];
            handles.ForEach(view.SelectRow);
            // The controller's selection must count as many items as IDs were passed; a duplicate
            // ID is selected once, so passing 5,5 fails with 2 against 1.
            Assert.Equal(ids.Length, ((OccurrenceListFormController)list.FormController).ListViewController.Selection.Count);
        }

        /// <summary>The form's (or control's) command with the ID, from its command managers.</summary>
        private static Command Command(object owner, CommandLogicID id)
        {
            // Walks from the owner's type up through its base types, reading only fields declared
            // at each level, so each field is read once. The first CommandManager field holding a
            // command with the ID wins.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    CommandManager manager = typeof(CommandManager).IsAssignableFrom(field.FieldType) ? field.GetValue(owner) as CommandManager : null;
                    Command command = manager == null ? null : manager.Commands.Cast<Command>().FirstOrDefault(c => c.ID == id);
                    if (command != null)
                    {
                        return command;
                    }
                }
            }
            throw new InvalidOperationException("No command " + id + " on " + owner.GetType().Name);
        }

        private static object Member(object owner, string name)
        {
            // At each level a field is tried before a property, starting from the most derived
            // type; the first match is returned and nothing found throws.
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, all);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
                PropertyInfo property = t.GetProperty(name, all);
                if (property != null)
                {
                    return property.GetValue(owner, null);
                }
            }
            throw new InvalidOperationException("No member " + name);
        }

        /// <summary>Clicks one string of a bar list item, as its menu entry does.</summary>
        private static void ClickListItem(BarListItem item, int index)
        {
            // The non-public click handler is called with a null sender and the index, as a click
            // on that entry would.
            item.GetType().GetMethod("OnListItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, index });
        }

        /// <summary>Acts on the next modal dialog of the type once it is shown (the person's part).</summary>
        internal static void WhenModal<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside a modal
            // dialog's message loop, so this must be armed before the command that shows the
            // dialog.
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                // After 200 ticks of 50 ms, about 10 seconds, it stops without acting.
                if (dialog != null || ++ticks > 200)
                {
                    // Stopped and disposed before act runs, so the action runs at most once, even
                    // if it shows other dialogs.
                    timer.Stop();
                    timer.Dispose();
                    if (dialog != null)
                    {
                        act(dialog);
                    }
                }
            };
            timer.Start();
        }

        private static void Ok(Form dialog)
        {
            // Presses the accept button if there is one. If the dialog is still visible after
            // that, setting DialogResult closes the modal dialog as OK.
            if (dialog.AcceptButton != null)
            {
                dialog.AcceptButton.PerformClick();
            }
            if (dialog.Visible)
            {
                dialog.DialogResult = DialogResult.OK;
            }
        }

        private static string AllText(Control control)
        {
            // Joins the control's text with that of every nested control, depth first, separated
            // by spaces, so tests can search a dialog's whole wording.
            return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(AllText));
        }

        #endregion
    }
}
