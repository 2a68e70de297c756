/*
 * Backs the occurrence incident launchpad panel: buttons for a new incident, recently viewed
 * incidents and folders, plus a keyword search box. The designer binds each button and menu item
 * to a command; the two incident commands go through CommandExecute and CommandUpdate to the
 * controller, and the Show commands' Update handlers set visibility from the module's incident
 * settings. Initialize binds the cached folder lists and the recently viewed list to the menu list
 * items through adapters. When the cached lists or the preferences change, the filters are applied
 * again, so the menus follow the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Controls;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Launchpad;
using OblaVo.Bacchus.Common.Windows.MRU;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.Security.Common;
using Csla;
using OblaVo.Filters.Conditions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
    public partial class OccurrenceIncidentsCommandButtonHost : CommandButtonHost
    {
        /// <summary>
        /// Holds the logic for the commands that have a real ID. Both incident commands reach it
        /// with a null context.
        /// </summary>
        private OccurrenceIncidentsCommandButtonController mController;
        /// <summary>
        /// Filtered views over the module's cached folder lists, narrowed by the folder ID lists in
        /// mSettings. Both are null until Initialize runs.
        /// </summary>
        private FilteredBindingList<IFolder> mDisplayMyFolders;
        private FilteredBindingList<OccurrenceIncidentFolder> mDisplaySearchFolders;
        private BarListItemAdapter mMyFoldersAdapter;
        private BarListItemAdapter mSearchFoldersAdapter;
        private BarListItemAdapter mRecentlyViewedAdapter;
        /// <summary>
        /// Set at the end of Initialize so that later calls return at once.
        /// </summary>
        private bool mDataInitialized;
        /// <summary>
        /// Loaded lazily from the module cache by InitializeSettings; the Update handlers and the
        /// filter calls all read it.
        /// </summary>
        private OccurrenceIncidentSettings mSettings;

        public OccurrenceIncidentsCommandButtonHost()
        {
            InitializeComponent();
            mController = new OccurrenceIncidentsCommandButtonController(this);
        }

        /// <summary>
        /// Initializes the launchpad host.
        /// </summary>
        public void Initialize()
        {
            // A second pass would subscribe ListChanged again and rebuild the adapters over the
            // same menu items.
            if (mDataInitialized)
                return;

            // Must come first, because ApplyFilter below reads the folder ID lists from the
            // settings.
            InitializeSettings();

            // prepare the folder lists for content

            // my folders
            BindingList<IFolder> myFolders = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.VirtualFoldersList as BindingList<IFolder>;

            // Keeps the displayed view in step when folders are added to or removed from the
            // shared cache.
            myFolders.ListChanged += new ListChangedEventHandler(IncidentVirtualFolderList_ListChanged);

            mDisplayMyFolders = new FilteredBindingList<IFolder>(myFolders, FilterHelpers.IncidentFoldersFilter);
            mDisplayMyFolders.ApplyFilter("", mSettings.MyFoldersIDList);

            // HideMenuIfEmpty is false, so an empty list still shows the "None specified"
            // placeholder item instead of hiding the submenu.
            mMyFoldersAdapter = new BarListItemAdapter(null, mMyFoldersListItem);
            mMyFoldersAdapter.HideMenuIfEmpty = false;
            mMyFoldersAdapter.DisplayMember = "Name";
            mMyFoldersAdapter.ValueMember = "ID";
            mMyFoldersAdapter.EmptyPlaceHolderText = "None specified";
            // Assigned after the display and value members are set, so the adapter binds to the
            // Name and ID properties.
            mMyFoldersAdapter.DataSource = mDisplayMyFolders;

            // search folders
            BindingList<OccurrenceIncidentFolder> searchFolders = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.SearchFoldersList as BindingList<OccurrenceIncidentFolder>;

            searchFolders.ListChanged += new ListChangedEventHandler(IncidentSearchFoldersList_ListChanged);

            mDisplaySearchFolders = new FilteredBindingList<OccurrenceIncidentFolder>(searchFolders, FilterHelpers.IncidentFoldersFilter);
            mDisplaySearchFolders.ApplyFilter("", mSettings.SearchFoldersIDList);

            mSearchFoldersAdapter = new BarListItemAdapter(null, mSearchFoldersListItem);
            mSearchFoldersAdapter.HideMenuIfEmpty = false;
            mSearchFoldersAdapter.DisplayMember = "Name";
            mSearchFoldersAdapter.ValueMember = "ID";
            mSearchFoldersAdapter.EmptyPlaceHolderText = "None specified";
            mSearchFoldersAdapter.DataSource = mDisplaySearchFolders;

            // recently viewed list
            mRecentlyViewedAdapter = new BarListItemAdapter(null, mRecentlyViewedListItem);
            mRecentlyViewedAdapter.HideMenuIfEmpty = false;
            mRecentlyViewedAdapter.DisplayMember = "DisplayName";
            mRecentlyViewedAdapter.ValueMember = "Key";
            mRecentlyViewedAdapter.EmptyPlaceHolderText = "None";
            // The recently viewed menu lists only the entries recorded for OccurrenceIncident
            // windows, showing DisplayName and keyed by Key.
            mRecentlyViewedAdapter.DataSource = WindowManager.Instance.GetMRUList(typeof(OccurrenceIncident));

            mDataInitialized = true;
            // Hides the search filter's NOT panel, which the designer leaves visible.
            mSearchFilter.NotPanelVisible = false;
        }

        /// <summary>
        /// Changes to the incident search folders list are reflected in the launchpad here.
        /// </summary>
        private void IncidentSearchFoldersList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Rebuilds the view from the current SearchFoldersIDList whenever the cached list
            // changes.
            mDisplaySearchFolders.ApplyFilter("", mSettings.SearchFoldersIDList);
        }

        /// <summary>
        /// Changes to the incident personal folders list are reflected in the launchpad here.
        /// </summary>
        private void IncidentVirtualFolderList_ListChanged(object sender, ListChangedEventArgs e)
        {
            mDisplayMyFolders.ApplyFilter("", mSettings.MyFoldersIDList);
        }

        /// <summary>
        /// Settings are loaded before UpdateAllCommands because every Show command's Update handler
        /// reads mSettings.
        /// </summary>
        private void OccurrenceIncidentsCommandButtonHost_Load(object sender, EventArgs e)
        {
            InitializeSettings();
            mCommandManager.UpdateAllCommands();
        }

        /// <summary>
        /// The null checks cover a call that arrives before Initialize has built the views. Command
        /// visibility is refreshed either way.
        /// </summary>
        public void PreferencesChanged()
        {
            if (mDisplayMyFolders != null)
                mDisplayMyFolders.ApplyFilter("", mSettings.MyFoldersIDList);

            if (mDisplaySearchFolders != null)
                mDisplaySearchFolders.ApplyFilter("", mSettings.SearchFoldersIDList);

            mCommandManager.UpdateAllCommands();
        }

        private void InitializeSettings()
        {
            // Only the first call fetches the settings; later calls keep that same object.
            if (mSettings == null)
                mSettings = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.Settings as OccurrenceIncidentSettings;
        }

        private void mSearchFilter_SearchClicked(object sender, EventArgs e)
        {
            // Enabled is set by the controller through CommandUpdate, so clicking Search while the
            // command is disabled does nothing.
            if (SearchForIncidentsCommand.Enabled)
                SearchForIncidentsCommand.ExecuteCommand();
        }

        /// <summary>
        /// Returns the condition built by the search box: a Contains match on incident Number and
        /// Title, as set up in the designer.
        /// </summary>
        internal Condition GetKeywordsCondition()
        {
            return mSearchFilter.Condition;
        }

        /// <summary>
        /// Shared by the search and new-incident commands; the controller chooses the action from
        /// e.Command.
        /// </summary>
        void CommandExecute(object sender, CommandEventArgs e)
        {
            mController.ExecuteCommand(e.Command, null);
        }

        void CommandUpdate(object sender, CommandEventArgs e)
        {
            mController.UpdateCommand(e.Command, null);
        }

        void mRecentlyViewedButton_Click(object sender, EventArgs e)
        {
            // Opens the menu beside the button's top-right corner. With a Width of 294, client
            // point (294, 0) is converted to screen coordinates.
            mRecentlyViewedPopupMenu.ShowPopup(mRecentlyViewedButton.PointToScreen(new Point(mRecentlyViewedButton.Width, 0)));
        }

        private void mFoldersButton_Click(object sender, EventArgs e)
        {
            mFoldersPopupMenu.ShowPopup(mFoldersButton.PointToScreen(new Point(mFoldersButton.Width, 0)));
        }

        private void OpenMRUItemCommand_Execute(object sender, CommandEventArgs e)
        {
            // When the list is empty, the only item is the "None" placeholder, so a click does
            // nothing.
            if (mRecentlyViewedAdapter.DataSourceEmpty) return;

            MRUCollection oMRU = WindowManager.Instance.GetMRUList(typeof(OccurrenceIncident));

            this.Cursor = Cursors.WaitCursor;

            BarListItem oMenuItem = sender as BarListItem;

            // The clicked item's ItemIndex picks its caption, and the first MRU entry with that
            // DisplayName is used.
            if (oMenuItem != null)
            {
                // get the incident ID
                string oMenuItemText = mRecentlyViewedListItem.Strings[oMenuItem.ItemIndex];

                foreach (MRUEntry oEntry in oMRU)
                {
                    if (oEntry.DisplayName == oMenuItemText)
                    {
                        OccurrenceIncident oIncident = OccurrenceIncident.GetOccurrenceIncident(oEntry.Key);
                        // An ID of -1 means the key no longer matches an incident. That entry is
                        // removed and a warning is shown instead.
                        if (oIncident.ID != -1)
                        {
                            // Without view permission, the loop still ends, and no form or message
                            // is shown.
                            if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ViewOccurrenceDetailsCommand, oIncident))
                            {
                                BaseForm oBaseForm = WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm", oIncident) as BaseForm;

                                if (oBaseForm != null)
                                    oBaseForm.Show();
                            }

                            break;
                        }
                        else
                        {
                            oMRU.Remove(oEntry);
                            this.Cursor = Cursors.Default;
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, OccurrenceModuleResources.NoMatchingMRUIncident, OccurrenceModuleResources.NoMatchingIncidents, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        private void ShowFoldersCommand_Update(object sender, CommandEventArgs e)
        {
            // The Folders button is shown when at least one of its two submenus is enabled.
            e.Command.Visible = mSettings.ShowMyFolders || mSettings.ShowSearchFolders;
        }

        private void ShowKeywordSearchCommand_Update(object sender, CommandEventArgs e)
        {
            e.Command.Visible = mSettings.KeywordSearch;
        }

        private void ShowMyFoldersCommand_Update(object sender, CommandEventArgs e)
        {
            e.Command.Visible = mSettings.ShowMyFolders;
        }

        private void ShowRecentlyViewedCommand_Update(object sender, CommandEventArgs e)
        {
            e.Command.Visible = mSettings.ShowMRU;
        }

        private void ShowSearchFoldersCommand_Update(object sender, CommandEventArgs e)
        {
            e.Command.Visible = mSettings.ShowSearchFolders;
        }

        private void OpenFolderCommand_Execute(object sender, CommandEventArgs e)
        {
            // Guards against a click on the "None specified" placeholder.
            if (mMyFoldersAdapter.DataSourceEmpty) return;

            // Passes the clicked item together with the filtered view that supplied its entries.
            OpenFolder(mDisplayMyFolders, sender as BarListItem);
        }

        private void OpenSearchFolderCommand_Execute(object sender, CommandEventArgs e)
        {
            if (mSearchFoldersAdapter.DataSourceEmpty) return;

            OpenFolder(mDisplaySearchFolders, sender as BarListItem);
        }

        protected override string GetListFormName()
        {
            return "Occurrences.OccurrenceIncidentListForm";
        }

        /// <summary>
        /// Returns the same filter path whatever folder is passed in.
        /// </summary>
        protected override string GetVirtualFolderIDPath(IFolder folder)
        {
            return "OccurrenceIncident.OccurrenceIncidentFolderIncident.OccurrenceIncidentFolderID";
        }
    }
}
