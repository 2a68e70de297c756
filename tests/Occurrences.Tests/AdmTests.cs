/*
 * Drives the Occurrences administration features through their own windows and controls, as a user
 * would, and then checks what the business objects hold once the windows close. Field reads
 * private fields by reflection to reach controls. WhenShown queues an action for the next modal
 * dialog, so it must be registered before the call that shows that dialog, because that call
 * blocks until the dialog closes. Most tests share ModuleHost.Host and put back any tile expansion
 * or main-form visibility they change. AdmProgramRun runs a whole start, use and shut-down cycle
 * in a separate application domain. Records get names made by Unique so that repeated runs do not
 * collide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.ManagedLists;
using OblaVo.Bacchus.Common.Windows.NumberSequences;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.HostStandIn;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Launchpad;
using OblaVo.Bacchus.Windows.Occurrences.ManagedLists;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>L1, L2, the tiles, N1-N3: managed lists, number sequences, settings and launchpad.</summary>
    public class AdmLaunchpadTests
    {
        /// <summary>The host with its main window's handle made (as when shown), so the tiles can marshal.</summary>
        private static Host ShownHost()
        {
            // The host is shared by every test in this class, so state left on it carries over to
            // later tests.
            Host host = ModuleHost.Host;
            // Reading Control.Handle creates the window handle if it does not exist yet, so this
            // line both forces the handle and checks that it was made.
            Assert.NotEqual(IntPtr.Zero, host.MainForm.Handle);
            return host;
        }

        /// <summary>Acts as the user on the next dialog of type T the program shows modally (fills it, presses a button).</summary>
        private static void WhenShown<T>(Action<T> user) where T : Form
        {
            // Declared as null first so that the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Application.Idle is also raised by the message loop that ShowDialog runs, so
                // this finds the dialog once it is up. Forms that are hidden or not modal are
                // ignored.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog != null)
                {
                    // The handler unsubscribes before calling user. That way one dialog is handled
                    // only once, and user can itself register a WhenShown for a nested dialog
                    // without this handler catching it.
                    Application.Idle -= idle;
                    user(dialog);
                }
            };
            Application.Idle += idle;
        }

        /// <summary>Clicks a check edit's box as the user does.</summary>
        private static void Tick(CheckEdit edit, bool value)
        {
            // Sets the check box hosted inside the edit rather than the edit's own property, so
            // the change goes through the same event path as a click. Single throws unless there
            // is exactly one CheckBox child.
            edit.Controls.OfType<CheckBox>().Single().Checked = value;
        }

        /// <summary>Types into a text edit as the user does.</summary>
        private static void Type(TextEdit edit, string text)
        {
            // Same approach as Tick: the inner TextBox is written so that the edit sees the change
            // the way it sees typing.
            edit.Controls.OfType<TextBox>().Single().Text = text;
        }

        /// <summary>Opens a lookup's drop-down and chooses the row with the value, as the user does.</summary>
        internal static void Pick(LookUpEdit edit, object value)
        {
            edit.ShowPopup();
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // The field is looked up on PopupBaseEdit rather than on edit.GetType(), because
            // Type.GetField with NonPublic does not return private fields declared on a base
            // class.
            var dropDown = (ToolStripDropDown)typeof(PopupBaseEdit).GetField("mDropDown", flags).GetValue(edit);
            // The drop-down's first item is expected to host the ListView of rows. The casts throw
            // if the layout differs.
            var rows = (ListView)((ToolStripControlHost)dropDown.Items[0]).Control;
            // Each row's key comes from GetRowKey on its Tag. object.Equals compares boxed values
            // by value, so an int ID matches. Single throws if no row, or more than one row, has
            // the value.
            rows.Items.Cast<ListViewItem>().Single(i => Equals(edit.Properties.GetRowKey(i.Tag), value)).Selected = true;
            // Invokes the protected OnItemActivate, as Enter or a double-click would, so the
            // lookup takes the selected row.
            typeof(ListView).GetMethod("OnItemActivate", flags).Invoke(rows, new object[] { EventArgs.Empty });
        }

        private static void PressOk(Form dialog)
        {
            // PerformClick runs the OK button's Click handler, which accepts and closes the
            // dialog.
            Field<Button>(dialog, "mOkButton").PerformClick();
        }

        /// <summary>
        /// The Administration menu's managed list (AdministrationConsole.ManageList): while its window is shown,
        /// the user adds an item by quick add and edits it in the list's editor (edit), then closes the window.
        /// </summary>
        private static T AddAndEditListItem<T>(string key, string name, Action<Form> edit) where T : class
        {
            // Both are written inside the idle callback and read after ManageList returns.
            T added = null;
            Exception failure = null;
            // Registered before ManageList because ManageList shows the window modally and only
            // returns once the window is closed. WhenShown only matches modal forms.
            WhenShown<ManagedListForm>(form =>
            {
                try
                {
                    var controller = Field<ManagedListController>(form, "mController");
                    // The cast throws InvalidCastException if the list's items are not of type T.
                    // The exception is then reported through failure.
                    added = (T)controller.QuickAdd(name, -1);
                    // Registered before EditItem, which shows the item editor modally. The edit
                    // action fills that editor and presses OK.
                    WhenShown<BaseManagedListItemDialog>(edit);
                    // EditItem returns true when the user accepted the editor, which here means
                    // the edit action pressed OK.
                    Assert.True(controller.EditItem((OblaVo.Bacchus.BusinessObjects.Core.IEditableReferenceItem)added));
                }
                catch (Exception ex)
                {
                    // An exception thrown inside the idle callback would escape into the modal
                    // message loop, so it is kept here and rethrown once the window is closed.
                    failure = ex;
                }
                finally
                {
                    // The window is always closed, so ManageList returns even when a step fails.
                    form.Close();
                }
            });
            ModuleHost.Host.MainForm.Administration.ManageList(ListFactory.Instance.GetManagedListDescriptorByKey(key));
            if (failure != null)
            {
                // The original exception is kept as the inner exception, so its stack trace is not
                // lost.
                throw new Exception("In the managed list: " + failure.Message, failure);
            }
            return added;
        }

        private static string Unique(string prefix)
        {
            // Format "N" gives 32 hex digits without hyphens. The first six are kept, so
            // Unique("adm type") gives something like "adm type 3f9a1c".
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>N3 by the number-sequence administration: New, the dialog filled and OK.</summary>
        private static OccurrenceNumberSequence NewSequence(string prefix, int next)
        {
            // The using block disposes the administration window when the sequence has been
            // created.
            using (Form window = ModuleHost.Host.MainForm.Administration.Open(AdministrationConsole.NumberSequences))
            {
                // LastController is read right after Open, so it belongs to the window just
                // opened.
                var controller = (OccurrenceNumberSequencesViewController)ModuleHost.Host.MainForm.Administration.LastController;
                // Registered before NewSequence, which shows the dialog modally and returns after
                // OK.
                WhenShown<NumberSequenceDialog>(d =>
                {
                    Field<TextBox>(d, "mNameTextBox").Text = Unique("adm seq");
                    Field<TextBox>(d, "mPrefixTextBox").Text = prefix;
                    Field<NumericUpDown>(d, "mNextNumberEdit").Value = next;
                    // Four digits with the prefix "ADM-" and next number 7 give the number
                    // "ADM-0007", as AdmTypeSequenceNumbersNewOccurrences expects.
                    Field<NumericUpDown>(d, "mDigitsEdit").Value = 4;
                    PressOk(d);
                });
                return (OccurrenceNumberSequence)controller.NewSequence();
            }
        }

        [Fact]
        public void AdmNumberSequencesArriveOnTheWindowsThread()
        {
            using (Form window = ModuleHost.Host.MainForm.Administration.Open(AdministrationConsole.NumberSequences))
            {
                var controller = (OccurrenceNumberSequencesViewController)ModuleHost.Host.MainForm.Administration.LastController;
                var threads = new List<int>();
                ((OccurrenceNumberSequencesList)controller.Data).DataLoaded += delegate { threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId); };
                // Pumps messages for up to 100 × 20 ms, about two seconds, so that a load
                // marshalled to this thread can run. The loop stops at the first DataLoaded.
                for (int i = 0; i < 100 && threads.Count == 0; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                // Expects exactly one DataLoaded, raised on this thread, which runs the windows.
                // If no event came, the list is empty and the assertion fails.
                Assert.Equal(new[] { System.Threading.Thread.CurrentThread.ManagedThreadId }, threads);
            }
        }

        /// <summary>N1: an occurrence type added to the managed list and edited in EditOccurrenceTypeDialog.</summary>
        private static ReportType NewOccurrenceType(int sequenceID, bool options)
        {
            var type = AddAndEditListItem<ReportType>("ReportType", Unique("adm type"), d =>
            {
                // The sequence ID is the lookup's row key, so Pick selects that sequence.
                Pick(Field<LookUpEdit>(d, "mOccurrenceNumberEdit"), sequenceID);
                Tick(Field<CheckEdit>(d, "mLocationMandatoryCheckEdit"), options);
                Tick(Field<CheckEdit>(d, "mConfidentialByDefaultCheckEdit"), options);
                PressOk(d);
            });
            // The type is reloaded by ID, so the caller sees what was saved rather than the
            // in-memory list item.
            return ReportType.GetReportType(type.ID);
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            // Only fields declared on the runtime type are found. If none is found, field is null
            // and GetValue throws NullReferenceException. If the value is not a T, the as cast
            // returns null.
            var field = owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field.GetValue(owner) as T;
        }

        [Fact]
        public void AdmOccurrenceTileNewButtonFollowsShowNew()
        {
            // The handle must exist because the tile marshals settings changes onto the main
            // window's thread.
            Host host = ShownHost();
            IPlugin2 module = host.Plugins.OfType<OccurrencesModule>().Single();
            var tile = (OccurrencesTile)host.MainForm.TileControls["Occurrences.OccurrencesTile"];
            // Only an expanded tile is told of settings changes, as noted in
            // AdmTileButtonsOpenTheirWindows.
            tile.ModuleButton.Expanded = true;
            var buttons = tile.Controls.Find("mHostPanel", false)[0].Controls.OfType<OccurrencesCommandButtonHost>().Single();
            var panel = (OccurrencesLaunchPadSettingsPanel)module.GetLaunchPadSettingsPanel();
            // Initialize must precede LoadFromSettings, which fills the panel from the settings
            // list.
            panel.Initialize(host.MainForm.Administration.GetModuleSettingsList());
            host.MainForm.Show();
            try
            {
                // Both values are tried so that the button is seen both hiding and showing.
                // LoadFromSettings resets the panel each round before the single box is changed.
                foreach (bool showNew in new[] { false, true })
                {
                    panel.LoadFromSettings();
                    Field<CheckEdit>(panel, "ShowNewOccurrenceCheckBox").Checked = showNew;
                    host.MainForm.Administration.ApplySettings(module, panel, true);
                    // Lets the marshalled settings update reach the button host before Visible is
                    // read.
                    Application.DoEvents();
                    Assert.Equal(showNew, Field<Control>(buttons, "mNewOccurrenceButton").Visible);
                }
            }
            finally
            {
                // Restores the shared host: hidden and with the tile collapsed, as the other tests
                // expect.
                host.MainForm.Hide();
                tile.ModuleButton.Expanded = false;
            }
        }

        [Fact]
        public void AdmIncidentLaunchpadSettingsSaveTickedFolders()
        {
            Host host = ModuleHost.Host;
            // A new search folder and a "My" stage folder give the panel known entries among
            // whatever folders already exist.
            OccurrenceIncidentFolder folder = OccurrenceIncidentFolder.NewOccurrenceIncidentFolder(FolderType.Search);
            folder.Name = "adm search " + Guid.NewGuid().ToString("N").Substring(0, 6);
            folder = folder.Save();
            OccurrenceIncidentStageFolder mine = OccurrenceIncidentStageFolder.NewOccurrenceIncidentStageFolder(FolderType.Virtual);
            mine.Name = Unique("adm my stages"); // "My" folders hold stage and action folders too
            mine = mine.Save();
            // Refreshing the cache lets the settings panel, loaded next, list the folders just
            // saved.
            OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.RefreshFolders();
            IPlugin2 module = host.Plugins.OfType<OccurrenceIncidentsModule>().Single();
            var tile = (OccurrenceIncidentsTile)host.MainForm.TileControls["Occurrences.OccurrenceIncidentsTile"];
            tile.ModuleButton.Expanded = true;
            var buttons = tile.Controls.Find("mHostPanel", false)[0].Controls.OfType<OccurrenceIncidentsCommandButtonHost>().Single();
            var panel = (OccurrenceIncidentLaunchPadSettingsPanel)module.GetLaunchPadSettingsPanel();
            panel.Initialize(host.MainForm.Administration.GetModuleSettingsList());
            panel.LoadFromSettings();
            Assert.Contains(mine.ID, Field<CheckedListBoxControl>(panel, "MyFoldersCheckedListBox").Items.Cast<CheckedListBoxItem>().Select(i => ((FolderDisplayItem)i.Value).ID));
            Field<CheckEdit>(panel, "KeywordSearchCheckBox").Checked = false;
            CheckedListBoxControl box = Field<CheckedListBoxControl>(panel, "SearchFoldersCheckedListBox");
            // Ticks only the new folder and clears every other one, so the saved list can be
            // compared exactly.
            foreach (CheckedListBoxItem item in box.Items)
            {
                item.CheckState = ((FolderDisplayItem)item.Value).ID == folder.ID ? CheckState.Checked : CheckState.Unchecked;
            }
            host.MainForm.Administration.ApplySettings(module, panel, true);
            // Reads the settings back from the store for the current user, not from the panel.
            var stored = OccurrenceIncidentSettings.GetOccurrenceIncidentSettings(OblaVo.Bacchus.IdentityUtils.GetCurrentUserID());
            Assert.False(stored.KeywordSearch);
            // The IDs are boxed to object on both sides, so the comparison does not depend on the
            // element type of SearchFoldersIDList.
            Assert.Equal(new object[] { folder.ID }, stored.SearchFoldersIDList.Cast<object>().ToArray());
            // Applying the settings also updates the expanded tile's button host: the keyword
            // search command is hidden and only the ticked folder is shown.
            Assert.False(Field<Command>(buttons, "ShowKeywordSearchCommand").Visible);
            var shown = Field<System.Collections.IList>(buttons, "mDisplaySearchFolders");
            Assert.Equal(new[] { folder.ID }, shown.Cast<OccurrenceIncidentFolder>().Select(f => f.ID).ToArray());
            // Reloads from the saved settings and turns keyword search back on, to check that the
            // command reappears.
            panel.LoadFromSettings();
            Field<CheckEdit>(panel, "KeywordSearchCheckBox").Checked = true;
            host.MainForm.Administration.ApplySettings(module, panel, true);
            Assert.True(Field<Command>(buttons, "ShowKeywordSearchCommand").Visible);
        }

        [Theory]
        [InlineData("Occurrences.OccurrencesTile", "SearchForOccurrencesCommand", typeof(OccurrenceListForm))]
        [InlineData("Occurrences.OccurrenceIncidentsTile", "NewIncidentCommand", typeof(OccurrenceIncidentDetailsForm))]
        [InlineData("Occurrences.OccurrenceIncidentsTile", "SearchForIncidentsCommand", typeof(OccurrenceIncidentListForm))]
        public void AdmTileButtonsOpenTheirWindows(string tileKey, string command, Type formType)
        {
            var tile = (OblaVo.Bacchus.Common.Windows.Launchpad.BaseTile)ModuleHost.Host.MainForm.TileControls[tileKey];
            tile.ModuleButton.Expanded = true;
            // The first child of mHostPanel is the tile's button host.
            Control buttons = tile.Controls.Find("mHostPanel", false)[0].Controls[0];
            buttons.CreateControl(); // as when the launchpad shows it: its Load activates the controller
            // Snapshot of the open forms, so that the window the command opens can be told apart
            // from those already open.
            var before = Application.OpenForms.Cast<Form>().ToList();
            Field<Command>(buttons, command).ExecuteCommand();
            // SingleOrDefault gives null if no new form of that exact type appeared, and throws if
            // two did.
            Form opened = Application.OpenForms.Cast<Form>().Except(before).SingleOrDefault(f => f.GetType() == formType);
            try
            {
                Assert.NotNull(opened);
            }
            finally
            {
                // The null-conditional call skips Dispose when no window opened, so the
                // assertion's failure is the one reported.
                opened?.Dispose();
                tile.ModuleButton.Expanded = false; // a collapsed tile is not told of settings (no handle here to marshal to)
            }
        }

        [Fact]
        public void AdmModuleSettingsSaveLookAhead()
        {
            Host host = ModuleHost.Host;
            IPlugin2 module = host.Plugins.OfType<OccurrencesModule>().Single();
            // This panel is not placed on any form, so the test disposes it itself once the
            // settings are applied.
            var panel = (Control)module.GetModuleSettingsPanel();
            ((ISettingsPanel)panel).Initialize(host.MainForm.Administration.GetModuleSettingsList());
            ((ISettingsPanel)panel).LoadFromSettings();
            // The value typed into MyActionsSpinEdit is the one saved as MetricLookAhead.
            Field<SpinEdit>(panel, "MyActionsSpinEdit").Value = 30;
            host.MainForm.Administration.ApplySettings(module, (ISettingsPanel)panel, true);
            panel.Dispose();
            Assert.Equal(30, OccurrenceSettings.GetOccurrenceModuleSettings(OblaVo.Bacchus.IdentityUtils.GetCurrentUserID()).MetricLookAhead);
        }

        /// <summary>The 40 px look-ahead box shows a saved whole number of days without decimals.</summary>
        [Fact]
        public void AdmModuleSettingsShowTheLookAheadAsAWholeNumber()
        {
            Host host = ModuleHost.Host;
            IPlugin2 module = host.Plugins.OfType<OccurrencesModule>().Single();
            // A three-digit and a one-digit value are both saved and read back in a fresh panel.
            foreach (int days in new[] { 365, 7 })
            {
                var panel = (Control)module.GetModuleSettingsPanel();
                ((ISettingsPanel)panel).Initialize(host.MainForm.Administration.GetModuleSettingsList());
                ((ISettingsPanel)panel).LoadFromSettings();
                Field<SpinEdit>(panel, "MyActionsSpinEdit").Value = days;
                host.MainForm.Administration.ApplySettings(module, (ISettingsPanel)panel, true);
                panel.Dispose();
                // A new panel is made so that the shown text comes from the saved settings and not
                // from what was just typed.
                panel = (Control)module.GetModuleSettingsPanel();
                ((ISettingsPanel)panel).Initialize(host.MainForm.Administration.GetModuleSettingsList());
                ((ISettingsPanel)panel).LoadFromSettings();
                // The text of the inner NumericUpDown must equal the plain number, for example
                // "365" and no decimal part.
                Assert.Equal(days.ToString(), Field<SpinEdit>(panel, "MyActionsSpinEdit").Controls.OfType<NumericUpDown>().Single().Text);
                panel.Dispose();
            }
        }

        [Fact]
        public void AdmOccurrenceTypeEditorSavesItsOptions()
        {
            // A new sequence starting at 1 is used so that the type's lookup has a known row to
            // pick. Both options are ticked.
            ReportType type = NewOccurrenceType(NewSequence("T-", 1).ID, true);
            Assert.True(type.LocationIsMandatory);
            Assert.True(type.ConfidentialByDefault);
        }

        [Fact]
        public void AdmTypeSequenceNumbersNewOccurrences()
        {
            // Prefix "ADM-", next number 7 and four digits (set in NewSequence).
            OccurrenceNumberSequence sequence = NewSequence("ADM-", 7);
            ReportType type = NewOccurrenceType(sequence.ID, false);
            Assert.Equal(sequence.ID, type.OccurrenceNumberSequenceID);
            Occurrence first = Occurrence.NewOccurrence(type.ID);
            first.Title = "adm numbered";
            first = first.Save();
            // The first occurrence of the type takes number 7, padded to four digits, and the
            // sequence moves on to 8.
            Assert.Equal("ADM-0007", first.Number);
            Assert.Equal(8, OccurrenceNumberSequence.GetOccurrenceNumberSequence(sequence.ID).NextNumber);
        }

        /// <summary>N3: a sequence edited in a window kept open while occurrences took numbers keeps the numbers taken.</summary>
        [Fact]
        public void AdmSequenceEditedInAnOpenWindowKeepsTheNumbersTaken()
        {
            // Starts at 1, so the two occurrences below take numbers 1 and 2 and the stored next
            // number becomes 3.
            OccurrenceNumberSequence sequence = NewSequence("ADO-", 1);
            ReportType type = NewOccurrenceType(sequence.ID, false);
            using (Form window = ModuleHost.Host.MainForm.Administration.Open(AdministrationConsole.NumberSequences))
            {
                var controller = (OccurrenceNumberSequencesViewController)ModuleHost.Host.MainForm.Administration.LastController;
                // Looks up the sequence's row in the window's data each time it is called. It
                // stays null until the data has loaded.
                Func<OccurrenceNumberSequence> row = () => controller.Data.Cast<OccurrenceNumberSequence>().SingleOrDefault(s => s.ID == sequence.ID);
                // Waits up to about two seconds, pumping messages, for the row to load before any
                // number is taken.
                for (int i = 0; i < 100 && row() == null; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                // These saves take numbers after the window's data was loaded.
                foreach (string title in new[] { "adm first", "adm second" })
                {
                    Occurrence occurrence = Occurrence.NewOccurrence(type.ID);
                    occurrence.Title = title;
                    occurrence.Save();
                }
                // Only the name is changed, so the check below shows whether the edit keeps the
                // number the saves moved on to.
                WhenShown<NumberSequenceDialog>(d =>
                {
                    Field<TextBox>(d, "mNameTextBox").Text = Unique("adm renamed");
                    PressOk(d);
                });
                // EditSequence shows the dialog modally. It returns true once the WhenShown action
                // has pressed OK.
                Assert.True(controller.EditSequence(row()));
            }
            // 3 means the edit kept the two numbers taken (1 and 2) while the window was open.
            Assert.Equal(3, OccurrenceNumberSequence.GetOccurrenceNumberSequence(sequence.ID).NextNumber);
        }

        [Fact]
        public void AdmClassificationListRegistersAndItemEdited()
        {
            ClassificationListType list = ClassificationListType.NewClassificationListType();
            list.Name = Unique("adm class");
            list = list.Save();
            // A classification list's managed list is keyed by "ClassificationItem-" and its ID,
            // and is registered once the list is saved.
            string key = "ClassificationItem-" + list.ID;
            Assert.NotNull(ListFactory.Instance.GetManagedListDescriptorByKey(key));
            var item = AddAndEditListItem<ClassificationItem>(key, "Slip", d =>
            {
                Type(Field<TextEdit>(d, "mDescriptionEdit"), "wet floor");
                PressOk(d);
            });
            // Reloaded by ID, so the description comes from the store.
            Assert.Equal("wet floor", ClassificationItem.GetClassificationItem(item.ID).Description);
        }

        [Fact]
        public void AdmStageTypeDisplayOptionsSaved()
        {
            var type = AddAndEditListItem<OccurrenceIncidentStageType>("OccurrenceIncidentStageType", Unique("adm stage"), d =>
            {
                // Actions and team members are ticked, findings and attachments cleared. The
                // expected flags below are exactly the ticked two.
                Tick(Field<CheckEdit>(d, "mActionsCheckEdit"), true);
                Tick(Field<CheckEdit>(d, "mFindingsCheckEdit"), false);
                Tick(Field<CheckEdit>(d, "mTeamMembersEdit"), true);
                Tick(Field<CheckEdit>(d, "mAttachmentsCheckEdit"), false);
                PressOk(d);
            });
            Assert.Equal(StageDisplayOptions.Actions | StageDisplayOptions.TeamMembers,
                OccurrenceIncidentStageType.GetOccurrenceIncidentStageType(type.ID).StageDisplayOptions);
        }

        [Fact]
        public void AdmUserListItemSavedWithExtraColumn()
        {
            ListDefinition list = ListDefinition.NewTableDefinition();
            list.DisplayName = Unique("adm list");
            // The extra column "Code" is what gives the item editor a control of that name.
            list.AddColumn("Code");
            list = list.Save();
            var item = AddAndEditListItem<ReferenceListItem>("ReferenceListItem-" + list.ID, "Forklift", d =>
            {
                // The editor keeps one control per extra column in mControls, keyed by column
                // name. Here the control for "Code" is a TextEdit.
                Type((TextEdit)Field<Dictionary<string, Control>>(d, "mControls")["Code"], "FL-7");
                PressOk(d);
            });
            ReferenceListItem saved = ReferenceListItem.GetReferenceListItem(item.ID);
            Assert.Equal("Forklift", saved.Name);
            // Single throws unless exactly one extra value is stored for "Code".
            Assert.Equal("FL-7", saved.AdditionalData.Single(c => c.ColumnName == "Code").ColumnValue);
        }

        [Fact]
        public void AdmTileNewMenuOffersTypeAddedAfterLoad()
        {
            var tile = (OblaVo.Bacchus.Common.Windows.Launchpad.BaseTile)ModuleHost.Host.MainForm.TileControls["Occurrences.OccurrencesTile"];
            // The form is shown before the tile is expanded, so the tile's panel gets a handle and
            // loads its menu.
            ModuleHost.Host.MainForm.Show();
            tile.ModuleButton.Expanded = true;
            Control buttons = tile.Controls.Find("mHostPanel", false)[0].Controls[0];
            try
            {
                Application.DoEvents(); // shown: the panel's menu of types is filled now
                // The type is created after the menu was filled, so the test shows whether the
                // menu picks up later types.
                ReportType type = NewOccurrenceType(1, false);
                // Clicking the New button opens the popup menu of occurrence types.
                Field<SimpleButton>(buttons, "mNewOccurrenceButton").PerformClick();
                var menu = Field<ContextMenuStrip>(Field<DevExpress.XtraBars.PopupMenu>(buttons, "mReportTypesPopupMenu"), "mMenu");
                var before = Application.OpenForms.Cast<Form>().ToList();
                // Single throws unless exactly one menu item carries the new type's name. Clicking
                // it opens the details window.
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == type.Name).PerformClick();
                menu.Close();
                // The using block disposes the details window after the check.
                using (var details = Application.OpenForms.Cast<Form>().Except(before).OfType<OccurrenceDetailsForm>().Single())
                {
                    var occurrence = (Occurrence)((OblaVo.Bacchus.Common.Windows.ListDetails.BaseDetailsFormController)details.FormController).BusinessObject;
                    Assert.Equal(type.ID, occurrence.ReportTypeID);
                }
            }
            finally
            {
                tile.ModuleButton.Expanded = false;
                ModuleHost.Host.MainForm.Hide();
            }
        }

        /// <summary>
        /// L1 in a fresh program (its own application domain, so the shared host stays as it is), as the
        /// example runs it: start, the user opens an occurrence, shut down; start again. Returns the recent
        /// items saved in the settings and those the Occurrences tile then lists.
        /// </summary>
        public class AdmProgramRun : MarshalByRefObject
        {
            /// <summary>
            /// Returns three arrays. The first holds the recent items saved in settings, as key and
            /// description. The second holds the strings the tile's recent list shows. The third
            /// holds the opened occurrences as ID and number, newest first.
            /// </summary>
            public string[][] Run()
            {
                // The module instances are kept because SaveSettings is called on them after the
                // host unloads them.
                var modules = new OblaVo.Bacchus.NewCommonInterfaces.IPlugin[] { new OccurrencesModule(), new OccurrenceIncidentsModule() };
                Host host = new Host();
                host.LoadPlugins(modules);
                ReportType type = ReportType.NewReportType();
                type.Name = "adm mru type";
                type = type.Save();
                var opened = new List<Occurrence>();
                foreach (string title in new[] { "adm first", "adm second" })
                {
                    Occurrence occurrence = Occurrence.NewOccurrence(type.ID);
                    occurrence.Title = title;
                    // Insert at 0 keeps opened in newest-first order, the order the recent list is
                    // expected to have.
                    opened.Insert(0, occurrence = occurrence.Save());
                    // Showing and closing the details window is what records the occurrence as
                    // recently opened.
                    using (var details = (Form)OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetWindow(OccurrencesModule.OccurrenceDetailsFormName, occurrence.ID))
                    {
                        details.Show();
                        details.Close();
                    }
                }
                // Plugins are unloaded before settings are saved, as at shut-down.
                host.UnloadPlugins();
                foreach (IPlugin2 module in modules)
                {
                    module.SaveSettings();
                }
                var stored = OccurrenceSettings.GetOccurrenceModuleSettings(OblaVo.Bacchus.IdentityUtils.GetCurrentUserID());
                // Clears the in-memory list, so the second host can only show what it restores
                // from the saved settings.
                OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetMRUList(typeof(Occurrence)).Clear(); // a new process starts with none
                host = new Host();
                host.LoadPlugins(new OccurrencesModule(), new OccurrenceIncidentsModule());
                host.MainForm.Show();
                var tile = (OblaVo.Bacchus.Common.Windows.Launchpad.BaseTile)host.MainForm.TileControls["Occurrences.OccurrencesTile"];
                tile.ModuleButton.Expanded = true;
                // mMRUListItem is the tile's list of recent items, read once the tile is expanded
                // in the shown main form.
                var recent = Field<DevExpress.XtraBars.BarListItem>(tile.Controls.Find("mHostPanel", false)[0].Controls[0], "mMRUListItem");
                return new[] { stored.MRUList.Select(m => m.Key + " " + m.Description).ToArray(), recent.Strings.Cast<string>().ToArray(), opened.Select(o => o.ID + " " + o.Number).ToArray() };
            }
        }

        [Fact]
        public void AdmShutdownSavesRecentOccurrences()
        {
            // The new domain reuses this domain's setup information, so it resolves the same
            // assemblies.
            AppDomain domain = AppDomain.CreateDomain("adm program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // AdmProgramRun derives from MarshalByRefObject, so this returns a proxy and Run
                // executes in the new domain. Its string arrays are copied back.
                var run = (AdmProgramRun)domain.CreateInstanceAndUnwrap(typeof(AdmProgramRun).Assembly.FullName, typeof(AdmProgramRun).FullName);
                string[][] result = run.Run();
                // The saved recent list must match the opened occurrences in newest-first order,
                // and each saved key and description must equal the occurrence's ID and number.
                Assert.Equal(result[2], result[0]); // newest first
                // The tile lists only the number: the second space-separated part of each opened
                // entry.
                Assert.Equal(result[2].Select(o => o.Split(' ')[1]), result[1]);
            }
            finally
            {
                // Unloading in finally drops the second program's state even when an assertion
                // fails.
                AppDomain.Unload(domain);
            }
        }
    }
}
