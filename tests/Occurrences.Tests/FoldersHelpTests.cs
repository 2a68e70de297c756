/*
 * Drives occurrence list windows and their folder presenters the way a user would. Each test
 * creates occurrences, opens the list through the window manager, files selected rows into
 * personal or search folders, opens those folders again, and checks the grid rows and the location
 * caption. It also runs the help, About, window-arrangement and mind-map commands. The constructor
 * requires a running module host and turns off ApplicationHelp.ShowHelp and
 * MindGeniusHelper.ShowStartWindow, so the tests read ApplicationHelp.LastTopic and
 * MindGeniusHelper.StartRequests instead. Dispose closes every window except the host's main form.
 * Helpers reach non-public fields by reflection and pump the message loop after UI actions so that
 * grids and menus settle before assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Folders;
using OblaVo.Filters.Conditions;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>FS1 folders and H1 help/About/window menu/MindGenius, through the list forms and their folder presenters.</summary>
    public class FshFoldersHelpTests : IDisposable
    {
        public FshFoldersHelpTests()
        {
            // Every test opens windows through the host, so an absent host fails here, before any
            // window lookup.
            Assert.NotNull(ModuleHost.Host);
            ApplicationHelp.ShowHelp = false;
            MindGeniusHelper.ShowStartWindow = false;
        }

        public void Dispose()
        {
            // ToList takes a snapshot first, because disposing a form removes it from
            // Application.OpenForms while the loop would still be walking it.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != ModuleHost.Host.MainForm).ToList())
            {
                form.Dispose();
            }
            // The main form survives between tests because it carries the launchpad tiles; it is
            // only hidden again after the search-folder test shows it.
            ModuleHost.Host.MainForm.Hide();
        }

        [Fact]
        public void Fsh_MyFolderFilesRecordsAndOpensOnlyThemFromTaskPaneThenPublishAndDelete()
        {
            // Three occurrences exist so that occ[2] stays outside the folder and opening the
            // folder visibly narrows the list.
            Occurrence[] occ = Occurrences(3);
            OccurrenceListForm list = OpenList();
            var controller = (OccurrenceListFormController)list.FormController;
            VirtualFolderPresenter presenter = controller.VirtualFolderPresenter;
            IFolder folder = presenter.NewVirtualFolder(Unique());
            // The new folder is stored at once: reloading it by ID returns the same name.
            Assert.Equal(folder.Name, OccurrenceFolder.GetOccurrenceFolder(folder.ID).Name);

            // This command setup belongs to the list's folder context; its AddItem becomes enabled
            // once rows are selected.
            var setup = list.AddRemoveFolderCommandsDict[list.FolderContext];
            Select(list, occ[0].ID, occ[1].ID);
            Assert.True(setup.AddItem.Enabled);
            Assert.True(presenter.AddRecords(setup, folder));
            FoldersView view = (FoldersView)list.VirtualFoldersView;
            // Selecting and opening the folder in the folders view narrows the list to the filed
            // records and sets CurrentLocation to the folder's name.
            view.SelectedFolder = folder;
            view.OpenSelected();
            // Both sides are sorted because the grid's row order need not match the order in which
            // records were filed.
            Assert.Equal(new[] { occ[0].ID, occ[1].ID }.OrderBy(i => i), Rows(list).OrderBy(i => i));
            Assert.Equal(folder.Name, list.CurrentLocation);

            // Removal acts on the current selection only. With just occ[1] selected, only occ[0]
            // remains in the open folder.
            Select(list, occ[1].ID);
            Assert.True(presenter.RemoveRecords(setup, folder));
            Assert.Equal(new[] { occ[0].ID }, Rows(list));

            list.PublishVirtualFolderItem.PerformClick();
            Assert.True(OccurrenceFolder.GetOccurrenceFolder(folder.ID).IsPublished);
            // The handler is registered before the click because the delete confirmation is modal
            // and PerformClick does not return until it is answered.
            OccJobsTests.WhenModal<ConfirmDeletePrompt>(d => d.DialogResult = DialogResult.OK);
            list.DeleteVirtualFolderItem.PerformClick();
            // Looking up a deleted folder yields an object whose ID is zero or below, which this
            // test takes to mean it is gone from the store.
            Assert.True(OccurrenceFolder.GetOccurrenceFolder(folder.ID).ID <= 0, "deleted from the store");
            Assert.DoesNotContain(folder, view.Folders.Cast<IFolder>());
        }

        [Fact]
        public void Fsh_SearchFolderSavesTheSearchAndReappliesItAlsoFromTheTile()
        {
            Occurrence[] occ = Occurrences(2);
            OccurrenceListForm list = OpenList();
            var controller = (OccurrenceListFormController)list.FormController;
            // The condition leaves only occ[1]. NewSearchFolder then stores that current search
            // under the new name.
            controller.Search(new SimpleCondition("Occurrence.ID", Operator.Is, occ[1].ID));
            IFolder search = controller.SearchFolderPresenter.NewSearchFolder(Unique());
            Assert.Equal(FolderType.Search, OccurrenceFoldersList.GetOccurrenceFoldersList(FolderType.Search).ItemByID(search.ID).Type);

            // Clearing the search brings occ[0] back, so the next step proves that opening the
            // search folder reapplies the saved condition.
            controller.Search(null);
            Assert.Contains(occ[0].ID, Rows(list));
            ((FoldersView)list.SearchFoldersView).SelectedFolder = search;
            ((FoldersView)list.SearchFoldersView).OpenSelected();
            Assert.Equal(new[] { occ[1].ID }, Rows(list));

            // The tile's folder menu lists the folders ticked in the launchpad settings and opens the list on one.
            IFolder mine = controller.VirtualFolderPresenter.NewVirtualFolder(Unique());
            // The folder gets occ[0] directly, bypassing the list selection. The list is then
            // disposed, so the window the tile opens is the last OccurrenceListForm in OpenForms.
            mine.AddRecords(new[] { occ[0].ID });
            list.Dispose();
            // The folder is ticked in the launchpad settings, and the cache is refreshed so that
            // the tile's folder menu includes it.
            OccurrencesModule.OccurrencesModuleListCache.Settings.MyFoldersIDList.Add(mine.ID);
            OccurrencesModule.OccurrencesModuleListCache.RefreshFolders();
            var tile = (OblaVo.Bacchus.Common.Windows.Launchpad.BaseTile)ModuleHost.Host.MainForm.TileControls["Occurrences.OccurrencesTile"];
            ModuleHost.Host.MainForm.Show();
            // The tile's host and its folder list item are read by reflection only after the
            // module button is expanded.
            tile.ModuleButton.Expanded = true;
            object host = Member(tile, "mHost");
            BarListItem item = (BarListItem)Member(host, "mMyFoldersListItem");
            int index = item.Strings.IndexOf(mine.Name);
            Assert.True(index >= 0, "the folder is on the tile");
            // OnListItemClick is non-public, so it is invoked by reflection with the entry's
            // index, standing for a click on that menu entry.
            item.GetType().GetMethod("OnListItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, index });
            Assert.Equal(new[] { occ[0].ID }, Rows(Application.OpenForms.OfType<OccurrenceListForm>().Last()));
            Assert.Equal(mine.Name, Application.OpenForms.OfType<OccurrenceListForm>().Last().CurrentLocation);
        }

        [Fact]
        public void Fsh_StageFolderOfTheIncidentListSelectsOnlyItsStages()
        {
            // Each incident gets exactly one stage. Filing only the stage of incidents[1]
            // therefore shows that the other stage is left out.
            OccurrenceIncident[] incidents = Enumerable.Range(0, 2).Select(i =>
            {
                OccurrenceIncident incident = OccurrenceIncident.NewOccurrenceIncident();
                incident.Title = Unique();
                incident.Stages.AddNewOccurrenceIncidentStage();
                return incident.Save();
            }).ToArray();
            var form = (OccurrenceIncidentListForm)WindowManager.Instance.GetWindow(OccurrenceIncidentsModule.OccurrenceIncidentListFormName);
            form.Show();
            Application.DoEvents();
            var controller = (IncidentListFormController)form.FormController;
            // With the Stages view active, NewVirtualFolder returns a stage folder rather than an
            // incident folder, which the next assertion checks.
            controller.ActivateViewType(RegisterGridViewTag.Stages);
            IFolder folder = controller.VirtualFolderPresenter.NewVirtualFolder(Unique());
            Assert.IsType<OccurrenceIncidentStageFolder>(folder);

            int stageID = incidents[1].Stages[0].ID;
            folder.AddRecords(new[] { stageID });
            form.VirtualFolderProvider.OpenFolder(folder);
            // FolderReader.GetID maps each loaded row to its ID, so the check compares IDs rather
            // than row objects.
            Assert.Equal(new[] { stageID }, controller.Data.Cast<object>().Select(FolderReader.GetID));
        }

        [Theory]
        [InlineData(typeof(OccurrenceIncidentFolder), "OccurrenceIncident.OccurrenceIncidentFolderIncident.OccurrenceIncidentFolderID")]
        [InlineData(typeof(OccurrenceIncidentActionFolder), "OccurrenceIncidentAction.OccurrenceIncidentActionFolderAction.OccurrenceIncidentActionFolderID")]
        [InlineData(typeof(OccurrenceFolder), "")]
        public void Fsh_IncidentProviderPathByFolderKindAndNoneForOthers(Type kind, string path)
        {
            // The true argument lets Activator use a non-public parameterless constructor.
            IFolder folder = (IFolder)Activator.CreateInstance(kind, true);
            // The provider is built with null because the path and the condition are expected to
            // depend on the folder's type alone.
            var provider = new IncidentVirtualFolderProvider(null);
            Assert.Equal(path, provider.GetVirtualFolderIDPath(folder));
            // An empty expected path also means a null condition; OccurrenceFolder is the kind
            // this provider has no path for.
            Assert.Equal(path.Length == 0, provider.GetFolderCondition(folder) == null);
        }

        [Fact]
        public void Fsh_HelpAboutWindowMenuAndMindGeniusFromTheOccurrenceList()
        {
            OccurrenceListForm list = OpenList();
            Click(list, "mHelpItem");
            // With help display turned off, clicking the item only records the topic in LastTopic.
            Assert.Equal("Help_File/Occurrences module/OCCURRENCE LIFECYCLE.htm", ApplicationHelp.LastTopic);
            Click(list, "mHelpContentsItem");
            Assert.Equal(ApplicationHelp.ContentsTopic, ApplicationHelp.LastTopic);

            string about = null;
            // The About box is modal, so the handler reads its caption and closes it from inside
            // the modal loop before the click returns.
            OccJobsTests.WhenModal<Form>(d => { about = d.Text; d.Close(); });
            Click(list, "mAboutItem");
            Assert.Equal("About", about);

            // The counter is taken before the command runs, so the check counts exactly one start
            // request from MINDMAP.
            int started = MindGeniusHelper.StartRequests;
            Assert.True(Command(list, (CommandLogicID)OccurrenceCommandLogicID.MINDMAP).ExecuteCommand());
            Assert.Equal(started + 1, MindGeniusHelper.StartRequests);

            // A second module window, an occurrence details form, gives tile and cascade something
            // to arrange against the list.
            var details = (Form)WindowManager.Instance.GetWindow(OccurrencesModule.OccurrenceDetailsFormName, Occurrences(1)[0].ID);
            details.Show();
            Click(list, "mTileItem");
            // Tiled windows sit side by side without overlapping, while cascaded windows overlap;
            // the bounds checks tell the two layouts apart.
            Assert.False(list.Bounds.IntersectsWith(details.Bounds), "tiled side by side");
            Click(list, "mCascadeItem");
            Assert.True(list.Bounds.IntersectsWith(details.Bounds), "cascaded");
            // Closing all module windows disposes both the list and the details form.
            Click(list, "mCloseAllModuleWindows");
            Assert.True(list.IsDisposed && details.IsDisposed, "the module's windows closed");
        }

        #region Helpers

        private static string Unique()
        {
            // Eight hex characters of a new GUID keep folder and record names distinct across runs
            // against the same store.
            return "fsh " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static Occurrence[] Occurrences(int count)
        {
            // An occurrence needs a report type, and the type needs a number sequence, so both are
            // created fresh on every call.
            OccurrenceNumberSequence sequence = OccurrenceNumberSequence.NewOccurrenceNumberSequence();
            sequence.Name = Unique();
            sequence.Prefix = "FS-";
            ReportType type = ReportType.NewReportType();
            type.Name = Unique();
            // The sequence is saved first because the type stores the saved sequence's ID.
            type.OccurrenceNumberSequenceID = sequence.Save().ID;
            int typeID = type.Save().ID;
            return Enumerable.Range(0, count).Select(i =>
            {
                Occurrence occurrence = Occurrence.NewOccurrence(typeID);
                occurrence.Title = Unique();
                return occurrence.Save();
            }).ToArray();
        }

        private static OccurrenceListForm OpenList()
        {
            // Showing the form and pumping messages lets the controller load the grid before
            // callers read rows.
            var list = (OccurrenceListForm)WindowManager.Instance.GetWindow(OccurrencesModule.OccurencesListFormName);
            list.Show();
            Application.DoEvents();
            return list;
        }

        private static IList<int> Rows(OccurrenceListForm list)
        {
            // Rows reads the data rows in the grid's current display order, through each row's
            // OccurrenceProxy.
            var view = ((BaseListView)((OccurrenceListFormController)list.FormController).ListViewController.View).MainView;
            return Enumerable.Range(0, view.DataRowCount).Select(h => ((OccurrenceProxy)view.GetRow(h)).Occurrence.ID).ToList();
        }

        private static void Select(OccurrenceListForm list, params int[] ids)
        {
            var view = ((BaseListView)((OccurrenceListFormController)list.FormController).ListViewController.View).MainView;
            view.ClearSelection();
            // handles[0] throws when no shown row matches, so callers may only pass IDs that the
            // list currently displays.
            List<int> handles = Enumerable.Range(0, view.DataRowCount).Where(h => ids.Contains(((OccurrenceProxy)view.GetRow(h)).Occurrence.ID)).ToList();
            // The first match is focused before every match is selected, so the focused row is one
            // of the selected rows.
            view.FocusedRowHandle = handles[0];
            handles.ForEach(view.SelectRow);
            Application.DoEvents();
        }

        private static void Click(Form form, string item)
        {
            ((BarItem)Member(form, item)).PerformClick();
            Application.DoEvents();
        }

        private static Command Command(Form form, CommandLogicID id)
        {
            var manager = (CommandManager)Member(form, "mCommandManager");
            return manager.Commands.Cast<Command>().First(c => c.ID == id);
        }

        /// <summary>
        /// Member walks the base-type chain because GetField with NonPublic does not return private
        /// fields declared on base types. It searches fields only.
        /// </summary>
        private static object Member(object owner, string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, all);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }
            throw new InvalidOperationException("No member " + name);
        }


        #endregion
    }
}
