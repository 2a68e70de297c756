// Stand-in for the host application's host window: the main window with the launchpad tiles and the Administration menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.NewCommonClient.TileFactory;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.HostStandIn
{
    /// <summary>
    /// The host's main window: a launchpad showing the modules' tiles, and an Administration menu that opens
    /// what the administration console opens (form, field, classification-list and number-sequence
    /// management, the managed lists, the module and launchpad settings).
    /// </summary>
    public class HostMainForm : Form
    {
        private readonly Host mHost;
        private readonly AdministrationConsole mAdministration;
        private readonly FlowLayoutPanel mLaunchpad;
        private readonly MenuStrip mMenu;
        private readonly ToolStripMenuItem mAdministrationMenu;
        private readonly ToolStripMenuItem mManagedListsMenu;
        private readonly ToolStripMenuItem mModuleSettingsMenu;
        private readonly ToolStripMenuItem mLaunchpadSettingsMenu;
        private readonly Dictionary<string, Control> mTiles = new Dictionary<string, Control>();

        public HostMainForm(Host host)
        {
            mHost = host;
            mAdministration = new AdministrationConsole(host, this);
            Text = "Launchpad";
            Size = new Size(900, 640);
            StartPosition = FormStartPosition.CenterScreen;
            IsMdiContainer = false;

            mLaunchpad = new FlowLayoutPanel();
            mLaunchpad.Name = "mLaunchpad";
            mLaunchpad.Dock = DockStyle.Fill;
            mLaunchpad.AutoScroll = true;
            mLaunchpad.Padding = new Padding(8);

            mMenu = new MenuStrip();
            ToolStripMenuItem fileMenu = new ToolStripMenuItem("&File");
            fileMenu.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));

            mAdministrationMenu = new ToolStripMenuItem("&Administration");
            mAdministrationMenu.DropDownItems.Add(new ToolStripMenuItem(AdministrationConsole.FormManagement, null, (s, e) => mAdministration.Open(AdministrationConsole.FormManagement)));
            mAdministrationMenu.DropDownItems.Add(new ToolStripMenuItem(AdministrationConsole.FieldManagement, null, (s, e) => mAdministration.Open(AdministrationConsole.FieldManagement)));
            mAdministrationMenu.DropDownItems.Add(new ToolStripMenuItem(AdministrationConsole.ClassificationLists, null, (s, e) => mAdministration.Open(AdministrationConsole.ClassificationLists)));
            mAdministrationMenu.DropDownItems.Add(new ToolStripMenuItem(AdministrationConsole.NumberSequences, null, (s, e) => mAdministration.Open(AdministrationConsole.NumberSequences)));
            mAdministrationMenu.DropDownItems.Add(new ToolStripSeparator());
            mManagedListsMenu = new ToolStripMenuItem("Managed &lists");
            mManagedListsMenu.DropDownOpening += (s, e) => FillManagedListsMenu();
            mManagedListsMenu.DropDownItems.Add(new ToolStripMenuItem("(none)") { Enabled = false });
            mAdministrationMenu.DropDownItems.Add(mManagedListsMenu);
            mAdministrationMenu.DropDownItems.Add(new ToolStripSeparator());
            mModuleSettingsMenu = new ToolStripMenuItem("&Module settings");
            mLaunchpadSettingsMenu = new ToolStripMenuItem("Launch&pad settings");
            mAdministrationMenu.DropDownItems.Add(mModuleSettingsMenu);
            mAdministrationMenu.DropDownItems.Add(mLaunchpadSettingsMenu);

            mMenu.Items.Add(fileMenu);
            mMenu.Items.Add(mAdministrationMenu);
            MainMenuStrip = mMenu;

            Controls.Add(mLaunchpad);
            Controls.Add(mMenu);
            RefreshAdministration();
        }

        /// <summary>The administration console behind the menu.</summary>
        public AdministrationConsole Administration
        {
            get { return mAdministration; }
        }

        /// <summary>The Administration menu.</summary>
        public ToolStripMenuItem AdministrationMenu
        {
            get { return mAdministrationMenu; }
        }

        /// <summary>The tile controls by key.</summary>
        public IDictionary<string, Control> TileControls
        {
            get { return mTiles; }
        }

        /// <summary>Creates a tile and puts it on the launchpad.</summary>
        public Control AddTile(string key, TileMapItem item)
        {
            Control old;
            if (mTiles.TryGetValue(key, out old))
            {
                mLaunchpad.Controls.Remove(old);
                old.Dispose();
            }
            Control tile = item.CreateTile();
            tile.Name = key;
            tile.Margin = new Padding(6);
            mTiles[key] = tile;
            mLaunchpad.Controls.Add(tile);
            return tile;
        }

        /// <summary>Tells every tile that the launchpad settings changed.</summary>
        public void PreferencesChanged()
        {
            foreach (Control tile in mTiles.Values)
            {
                TileServices.PreferencesChanged(tile);
            }
        }

        /// <summary>
        /// Closing the host window (File > Exit) first closes the other open windows, newest first, as the host
        /// does on exit; one that stays open (its user cancelled) keeps the host open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            List<Form> open = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                if (form != this)
                {
                    open.Add(form);
                }
            }
            for (int i = open.Count - 1; i >= 0 && !e.Cancel; i--)
            {
                open[i].Close();
                e.Cancel = !open[i].IsDisposed;
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeDropDowns(mMenu.Items); // the menus' drop-downs are windows that disposing their items leaves
            }
            base.Dispose(disposing);
        }

        private static void DisposeDropDowns(ToolStripItemCollection items)
        {
            foreach (ToolStripDropDownItem item in items.OfType<ToolStripDropDownItem>().ToList())
            {
                if (item.HasDropDownItems)
                {
                    DisposeDropDowns(item.DropDownItems);
                    item.DropDown.Dispose();
                }
            }
        }

        /// <summary>Rebuilds the per-module settings menus.</summary>
        public void RefreshAdministration()
        {
            mModuleSettingsMenu.DropDownItems.Clear();
            mLaunchpadSettingsMenu.DropDownItems.Clear();
            if (mHost == null)
            {
                return;
            }
            foreach (IPlugin plugin in mHost.Plugins)
            {
                IPlugin2 plugin2 = plugin as IPlugin2;
                if (plugin2 == null)
                {
                    continue;
                }
                string name = plugin.GetDisplayName();
                mModuleSettingsMenu.DropDownItems.Add(new ToolStripMenuItem(name, null, (s, e) => mAdministration.ShowModuleSettings(plugin2)));
                mLaunchpadSettingsMenu.DropDownItems.Add(new ToolStripMenuItem(name, null, (s, e) => mAdministration.ShowLaunchPadSettings(plugin2)));
            }
            mModuleSettingsMenu.Enabled = mModuleSettingsMenu.DropDownItems.Count > 0;
            mLaunchpadSettingsMenu.Enabled = mLaunchpadSettingsMenu.DropDownItems.Count > 0;
        }

        private void FillManagedListsMenu()
        {
            mManagedListsMenu.DropDownItems.Clear();
            foreach (KeyValuePair<string, ManagedListDescriptor> pair in ListFactory.Instance.GetDescriptors())
            {
                ManagedListDescriptor descriptor = pair.Value;
                ToolStripMenuItem item = new ToolStripMenuItem(descriptor.DisplayName, null, (s, e) => mAdministration.ManageList(descriptor));
                item.Name = pair.Key;
                mManagedListsMenu.DropDownItems.Add(item);
            }
            if (mManagedListsMenu.DropDownItems.Count == 0)
            {
                mManagedListsMenu.DropDownItems.Add(new ToolStripMenuItem("(none)") { Enabled = false });
            }
        }
    }
}
