/*
 * Implements an occurrences launchpad panel with buttons that pop up menus of report types,
 * recently viewed occurrences and folders, plus a keyword search box. Initialize builds filtered
 * views over the module's cached folder lists, keeping only the IDs saved in the occurrence
 * settings, and binds them and the occurrence MRU list to bar list items through adapters.
 * List-change events and PreferencesChanged reapply those filters. Each command's Update handler
 * sets its enabled or visible state from module settings and authorisation, while NewOccurrence
 * and SearchForOccurrences are handed to the controller. The open-folder and open-MRU handlers
 * read adapters created by Initialize, so Initialize has to have run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Controls;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.MRU;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Filters.Conditions;


namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
	public class OccurrencesCommandButtonHost : OblaVo.Bacchus.Common.Windows.Launchpad.CommandButtonHost
	{
		#region Member Variables
		/// <summary>
		/// Receives the NewOccurrence and SearchForOccurrences execute and update calls; its core
		/// is switched on at Load and off in Dispose.
		/// </summary>
		private OccurrencesCommandButtonController mController;
		
		/// <summary>
		/// Feeds the occurrence MRU entries into mMRUListItem; OpenMRUCommand_Execute checks its
		/// DataSourceEmpty before looking up an entry.
		/// </summary>
		private OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter mRecentlyViewedAdapter;
		/// <summary>
		/// View of the cached virtual folder list cut down to the IDs in mSettings.MyFoldersIDList;
		/// it is refiltered when that list changes and when preferences change.
		/// </summary>
		private Csla.FilteredBindingList<OblaVo.Bacchus.BusinessObjects.Occurrences.Folders.OccurrenceFolder> mDisplayMyFolders;
		private Csla.FilteredBindingList<OblaVo.Bacchus.BusinessObjects.Occurrences.Folders.OccurrenceFolder> mDisplaySearchFolders;
		private OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter mMyFoldersAdapter;
		private OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter mSearchFoldersAdapter;
		
		/// <summary>
		/// Makes later Initialize calls return at once; it is set only after all the binding work
		/// has finished.
		/// </summary>
		private bool mDataInitialized = false;
		/// <summary>
		/// Filled lazily by InitializeSettings, so it stays null until the first call that needs
		/// it.
		/// </summary>
		private OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings mSettings;
		#endregion

		#region Constructors
		public OccurrencesCommandButtonHost()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Created after InitializeComponent so the designer-built controls and commands
			// already exist when the controller receives this host.
			mController = new OccurrencesCommandButtonController(this);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Settings are loaded first because every ApplyFilter call below reads its ID list from
		/// mSettings.
		/// </summary>
		public void Initialize()
		{
			if (mDataInitialized)
			{
				return;
			}
			InitializeSettings();
            
            // Refiltering on every source change keeps the My Folders menu in step with the cached
            // list; otherwise folders added later would not appear.
            OccurrencesModule.OccurrencesModuleListCache.OccurrenceVirtualFolderList.ListChanged += new ListChangedEventHandler(OccurrenceVirtualFolderList_ListChanged);
			// The FilterProvider runs FilterHelpers.OccurrenceFoldersFilter for each folder
			// against the ID list passed to ApplyFilter.
			mDisplayMyFolders = new Csla.FilteredBindingList<OccurrenceFolder>(OccurrencesModule.OccurrencesModuleListCache.OccurrenceVirtualFolderList, new Csla.FilterProvider(FilterHelpers.OccurrenceFoldersFilter));
			mDisplayMyFolders.ApplyFilter("", mSettings.MyFoldersIDList);
			mMyFoldersAdapter = new BarListItemAdapter(null, mMyFoldersListItem);

			// With HideMenuIfEmpty off, the menu stays visible and shows "None specified" when no
			// folder passes the filter.
			mMyFoldersAdapter.HideMenuIfEmpty = false;
			mMyFoldersAdapter.DisplayMember = "Name";
			mMyFoldersAdapter.ValueMember = "ID";
			mMyFoldersAdapter.EmptyPlaceHolderText = "None specified";
			mMyFoldersAdapter.DataSource = mDisplayMyFolders;

			// Same wiring as My Folders, but over the cached search folder list and the
			// SearchFoldersIDList setting.
			OccurrencesModule.OccurrencesModuleListCache.OccurrenceSearchFoldersList.ListChanged += new ListChangedEventHandler(OccurrenceSearchFoldersList_ListChanged);
			mDisplaySearchFolders = new Csla.FilteredBindingList<OccurrenceFolder>(OccurrencesModule.OccurrencesModuleListCache.OccurrenceSearchFoldersList, new Csla.FilterProvider(FilterHelpers.OccurrenceFoldersFilter));
			mDisplaySearchFolders.ApplyFilter("", mSettings.SearchFoldersIDList);
			mSearchFoldersAdapter = new BarListItemAdapter(null, mSearchFoldersListItem);

			mSearchFoldersAdapter.HideMenuIfEmpty = false;
			mSearchFoldersAdapter.DisplayMember = "Name";
			mSearchFoldersAdapter.ValueMember = "ID";
			mSearchFoldersAdapter.EmptyPlaceHolderText = "None specified";
			mSearchFoldersAdapter.DataSource = mDisplaySearchFolders;
			
			mRecentlyViewedAdapter = new BarListItemAdapter(null, mMRUListItem);

			mRecentlyViewedAdapter = new BarListItemAdapter(null, mMRUListItem);
			// MRU rows show each entry's DisplayName and carry its Key, which is the value later
			// passed to Occurrence.GetOccurrence.
			mRecentlyViewedAdapter.HideMenuIfEmpty = false;
			mRecentlyViewedAdapter.DisplayMember = "DisplayName";
			mRecentlyViewedAdapter.ValueMember = "Key";
			mRecentlyViewedAdapter.EmptyPlaceHolderText = "None";
			mRecentlyViewedAdapter.DataSource = OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetMRUList(typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.Occurrence));
		
			// Recomputes every command's state now that the data sources exist, so the buttons and
			// menus reflect the loaded settings.
			mCommandManager.UpdateAllCommands();
			
			mDataInitialized = true;
			// The designer leaves the NOT panel visible; it is hidden here once setup is complete.
			mSearchFilter.NotPanelVisible = false;
		}

		private void OccurrenceSearchFoldersList_ListChanged(object sender, ListChangedEventArgs e)
		{
			mDisplaySearchFolders.ApplyFilter("", mSettings.SearchFoldersIDList);
		}

		private void OccurrenceVirtualFolderList_ListChanged(object sender, ListChangedEventArgs e)
		{
			mDisplayMyFolders.ApplyFilter("", mSettings.MyFoldersIDList);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The search runs only while its command is enabled, so whatever the controller's update
		/// decides also gates the search button.
		/// </summary>
		private void mSearchFilter_SearchClicked(object sender, System.EventArgs e)
		{
			if (SearchForOccurrencesCommand.Enabled)
			{
				SearchForOccurrencesCommand.ExecuteCommand();
			}
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Returns whatever condition the search filter currently holds; the designer starts it as
		/// null.
		/// </summary>
		internal Condition GetKeywordCondition()
		{
			return mSearchFilter.Condition;
		}
		#endregion

		#region Command Event Handlers
		/// <summary>
		/// For NewOccurrence the invoking sender rides along in the command's Tag; both shared
		/// commands then go to the controller with a null second argument.
		/// </summary>
		private void CommandExecute(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
		    if (e.Command.ID == CommandLogicID.NewOccurrence)
		    {
		       e.Command.Tag = sender; 
		    }
		    mController.ExecuteCommand(e.Command, null);
		}

		private void CommandUpdate(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			mController.UpdateCommand(e.Command, null);
		}
		#endregion

		#region Other Event Handlers
		private void mNewOccurrenceButton_Click(object sender, System.EventArgs e)
		{
			// The popup opens at the button's top-right corner, for example screen point (298, 0)
			// relative to a 298-pixel-wide button.
			mReportTypesPopupMenu.ShowPopup(mNewOccurrenceButton.PointToScreen(new Point(mNewOccurrenceButton.Width, 0)));
		}

		private void OccurrencesCommandButtonHost_Load(object sender, System.EventArgs e)
		{
			mController.ActivateCore(true);
		}
		#endregion

		#region Properties
		internal BarListItem ReportTypesItem
		{
			get
			{
				return mReportTypesItem;
			}
		}
			
		internal OblaVo.Bacchus.Common.Windows.Controls.SearchFilter KeywordSearchFilter
		{
			get {return mSearchFilter;}
		}
		#endregion

		#region Command Event Handlers
		private void ShowMRUCommand_Update(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			// Reads ShowMRU from the module cache on every update rather than from mSettings, so
			// it does not depend on InitializeSettings having run.
			e.Command.Enabled = ((OblaVo.Bacchus.BusinessObjects.Core.ModuleSettingsBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings>)(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings)OccurrencesModule.OccurrencesModuleListCache.Settings).ShowMRU;
		}

		private void ShowKeywordSearchCommand_Update(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			e.Command.Enabled = ((OblaVo.Bacchus.BusinessObjects.Core.ModuleSettingsBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings>)(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings)OccurrencesModule.OccurrencesModuleListCache.Settings).KeywordSearch;
		}

		private void mMostRecentlyUsed_Click(object sender, System.EventArgs e)
		{
			mRecentlyViewedPopupMenu.ShowPopup(mMostRecentlyUsed.PointToScreen(new Point(mMostRecentlyUsed.Width, 0)));
		}
		#endregion

		#region Override
		protected override string GetListFormName()
		{
		    return "Occurrences.OccurrencesListForm";
		}
		protected override string GetVirtualFolderIDPath(IFolder folder)
		{
		    return "Occurrence.OccurrenceFolderOccurrence.OccurrenceFolderID";
		}
		#endregion

		/// <summary>
		/// Matches the clicked row to an MRU entry by display text, so when display names repeat,
		/// the first matching entry in the collection is opened.
		/// </summary>
		private void OpenMRUCommand_Execute(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			if (mRecentlyViewedAdapter.DataSourceEmpty)
			{
				return;
			}
			OblaVo.Bacchus.Common.Windows.MRU.MRUCollection MRUList;

			MRUList = OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetMRUList(typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.Occurrence));
			// The wait cursor is reset at the end on every path that gets past the empty-list
			// return.
			Cursor = Cursors.WaitCursor;
			BarListItem barListItem;

			if ((barListItem = (sender as BarListItem)) != null)
			{
				string displayName;
				OblaVo.Bacchus.BusinessObjects.Occurrences.Occurrence Occurrence;
				BaseForm mdi;
				
				// ItemIndex of the clicked list item selects the displayed string from
				// mMRUListItem.Strings.
				displayName = mMRUListItem.Strings[barListItem.ItemIndex];
				foreach (MRUEntry entry in MRUList)
				{
					if (entry.DisplayName == displayName)
					{
						Occurrence = OblaVo.Bacchus.BusinessObjects.Occurrences.Occurrence.GetOccurrence(entry.Key);
						// An ID of -1 from GetOccurrence is treated as no matching occurrence, so
						// the stale entry is removed instead of a window being opened.
						if (Occurrence.ID != -1)
						{
							mdi = (BaseForm)WindowManager.Instance.GetWindow("Occurrences.OccurrenceDetailsForm", Occurrence);
							if (mdi != null)
							{
								mdi.Show();
							}
						}
						else
						{
							// The break that follows is required because the collection has just
							// been changed and the foreach must not advance over it. The cursor is
							// reset before the message box so the dialog is not shown with a wait
							// cursor.
							MRUList.Remove(entry);
							Cursor = Cursors.Default;
							XtraMessageBox.Show(this, OccurrenceModuleResources.NoMatchingMRUIncident, OccurrenceModuleResources.NoMatchingIncidents, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						break;
					}
				}
			}
			Cursor = Cursors.Default;

		}

		private void OpenMRUCommand_Update(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			// The MRU list is enabled purely on the main-launchpad permission, regardless of the
			// ShowMRU setting.
			e.Command.Enabled = AuthorisationManager.Instance.IsAllowed(OblaVo.Bacchus.Security.Common.SecurableCommandID.Occurrences_AccessMainLaunchPad);
		}

		private void ShowNewCommand_Update(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			// Both the ShowNew setting and the launchpad permission must hold; either being false
			// hides the New button.
			e.Command.Visible = ((OblaVo.Bacchus.BusinessObjects.Core.ModuleSettingsBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings>)(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings)OccurrencesModule.OccurrencesModuleListCache.Settings).ShowNew && AuthorisationManager.Instance.IsAllowed(OblaVo.Bacchus.Security.Common.SecurableCommandID.Occurrences_AccessMainLaunchPad);
		}

		/// <summary>
		/// The "as" cast leaves mSettings null when the cached settings are not OccurrenceSettings,
		/// and the next call tries again.
		/// </summary>
		private void InitializeSettings()
		{
            if (this.mSettings == null)
            {
                this.mSettings = OccurrencesModule.OccurrencesModuleListCache.Settings as OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings;
            }
		}

		public void PreferencesChanged()
		{
			// PreferencesChanged may be called from a thread other than the UI thread, so filters
			// and command state are refreshed through Invoke. Invoke needs the control's handle to
			// exist, so calling this before the host has a handle will fail.
			this.Invoke(new MethodInvoker(delegate()
			{
				if (mDisplayMyFolders != null)
					mDisplayMyFolders.ApplyFilter("", mSettings.MyFoldersIDList);

				if (mDisplaySearchFolders != null)
					mDisplaySearchFolders.ApplyFilter("", mSettings.SearchFoldersIDList);

				mCommandManager.UpdateAllCommands();
			}));

		}


		private void ShowFoldersCommand_Update(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			InitializeSettings();
			// Shows the Folders button when either submenu is enabled; for example, ShowMyFolders
			// false with ShowSearchFolders true still shows it.
			e.Command.Visible = ((OblaVo.Bacchus.BusinessObjects.Core.ModuleSettingsBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings>)mSettings).ShowMyFolders || ((OblaVo.Bacchus.BusinessObjects.Core.ModuleSettingsBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings>)mSettings).ShowSearchFolders;
		}

		private void ShowMyFoldersCommand_Update(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			InitializeSettings();
			e.Command.Visible = ((OblaVo.Bacchus.BusinessObjects.Core.ModuleSettingsBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings>)mSettings).ShowMyFolders;
		}

		/// <summary>
		/// When no folder passes the filter the row is only the placeholder, so nothing is opened;
		/// otherwise the filtered view and the clicked item go to OpenFolder.
		/// </summary>
		private void OpenMyFolderCommand_Execute(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			InitializeSettings();
			if (mMyFoldersAdapter.DataSourceEmpty)
				return;

			OpenFolder(mDisplayMyFolders, sender as BarListItem);
		}

		/// <summary>
		/// Mirrors OpenMyFolderCommand_Execute for the search folders view and adapter.
		/// </summary>
		private void OpenSearchFolderCommand_Execute(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			InitializeSettings();
			if (mSearchFoldersAdapter.DataSourceEmpty)
				return;

			OpenFolder(mDisplaySearchFolders, sender as BarListItem);
		}

		private void ShowSearchFoldersCommand_Update(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			InitializeSettings();
			e.Command.Visible = ((OblaVo.Bacchus.BusinessObjects.Core.ModuleSettingsBase<OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceSettings>)mSettings).ShowSearchFolders;
		}

		private void mFoldersButton_Click(object sender, System.EventArgs e)
		{
			mFoldersPopupMenu.ShowPopup(mFoldersButton.PointToScreen(new Point(mFoldersButton.Width, 0)));
		}

	    /// <summary>
	    /// The controller core is deactivated only on an explicit dispose with a components
	    /// container, paired with the activation done at Load.
	    /// </summary>
	    protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                mController.ActivateCore(false);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Lays out the controls and, through mCommandManager.SetCommand, attaches each button, bar
		/// item and the search filter to the command whose Update handler drives its state.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrencesCommandButtonHost));
			this.mSearchFilter = new OblaVo.Bacchus.Common.Windows.Controls.SearchFilter();
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.ShowKeywordSearchCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.NewOccurrenceCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.SearchForOccurrencesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.ShowMRUCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.OpenMRUCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.ShowNewCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.ShowFoldersCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.ShowMyFoldersCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.ShowSearchFoldersCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.OpenMyFolderCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.OpenSearchFolderCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mReportTypesItem = new DevExpress.XtraBars.BarListItem();
			this.mMostRecentlyUsed = new DevExpress.XtraEditors.SimpleButton();
			this.mImages = new System.Windows.Forms.ImageList(this.components);
			this.mMRUListItem = new DevExpress.XtraBars.BarListItem();
			this.mMyFoldersListItem = new DevExpress.XtraBars.BarListItem();
			this.mSearchFoldersListItem = new DevExpress.XtraBars.BarListItem();
			this.mMyFolders = new DevExpress.XtraBars.BarSubItem();
			this.mSearchFolders = new DevExpress.XtraBars.BarSubItem();
			this.mFoldersButton = new DevExpress.XtraEditors.SimpleButton();
			this.mNewOccurrenceButton = new DevExpress.XtraEditors.SimpleButton();
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.mReportTypesPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mRecentlyViewedPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mFoldersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mReportTypesPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mRecentlyViewedPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFoldersPopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// mSearchFilter
			// 
			this.mSearchFilter.Code = Operator.Contains;
			this.mCommandManager.SetCommand(this.mSearchFilter, this.ShowKeywordSearchCommand);
			this.mSearchFilter.Condition = null;
			this.mSearchFilter.DisplayFields = "Number";
			this.mSearchFilter.DisplayFieldsList = new string[] {
				"Number"};
			this.mSearchFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.mSearchFilter.FieldName = "Occurrence.Number";
			this.mSearchFilter.FieldNames = new string[] {
				"Occurrence.Number"};
			this.mSearchFilter.Location = new System.Drawing.Point(0, 76);
			this.mSearchFilter.Name = "mSearchFilter";
			this.mSearchFilter.NotPanelVisible = true;
			this.mSearchFilter.NotQuantifier = Quantifier.None;
			this.mSearchFilter.Padding = new System.Windows.Forms.Padding(2);
			this.mSearchFilter.Size = new System.Drawing.Size(298, 27);
			this.mSearchFilter.TabIndex = 0;
			this.mSearchFilter.Title = "";
			this.mSearchFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mSearchFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
			this.mSearchFilter.SearchClicked += new System.EventHandler(this.mSearchFilter_SearchClicked);
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
				this.NewOccurrenceCommand,
				this.SearchForOccurrencesCommand,
				this.ShowMRUCommand,
				this.ShowKeywordSearchCommand,
				this.OpenMRUCommand,
				this.ShowNewCommand,
				this.ShowFoldersCommand,
				this.ShowMyFoldersCommand,
				this.ShowSearchFoldersCommand,
				this.OpenMyFolderCommand,
				this.OpenSearchFolderCommand});
			// 
			// ShowKeywordSearchCommand
			// 
			this.ShowKeywordSearchCommand.ID = CommandLogicID.None;
			this.ShowKeywordSearchCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowKeywordSearchCommand_Update);
			// 
			// NewOccurrenceCommand
			// 
			this.NewOccurrenceCommand.ID = CommandLogicID.NewOccurrence;
			this.NewOccurrenceCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
			this.NewOccurrenceCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
			// 
			// SearchForOccurrencesCommand
			// 
			this.SearchForOccurrencesCommand.ID = CommandLogicID.SearchForOccurrences;
			this.SearchForOccurrencesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
			this.SearchForOccurrencesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
			// 
			// ShowMRUCommand
			// 
			this.ShowMRUCommand.ID = CommandLogicID.None;
			this.ShowMRUCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowMRUCommand_Update);
			// 
			// OpenMRUCommand
			// 
			this.OpenMRUCommand.ID = CommandLogicID.None;
			this.OpenMRUCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMRUCommand_Execute);
			this.OpenMRUCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMRUCommand_Update);
			// 
			// ShowNewCommand
			// 
			this.ShowNewCommand.ID = CommandLogicID.None;
			this.ShowNewCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowNewCommand_Update);
			// 
			// ShowFoldersCommand
			// 
			this.ShowFoldersCommand.ID = CommandLogicID.None;
			this.ShowFoldersCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowFoldersCommand_Update);
			// 
			// ShowMyFoldersCommand
			// 
			this.ShowMyFoldersCommand.ID = CommandLogicID.None;
			this.ShowMyFoldersCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowMyFoldersCommand_Update);
			// 
			// ShowSearchFoldersCommand
			// 
			this.ShowSearchFoldersCommand.ID = CommandLogicID.None;
			this.ShowSearchFoldersCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowSearchFoldersCommand_Update);
			// 
			// OpenMyFolderCommand
			// 
			this.OpenMyFolderCommand.ID = CommandLogicID.None;
			this.OpenMyFolderCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMyFolderCommand_Execute);
			// 
			// OpenSearchFolderCommand
			// 
			this.OpenSearchFolderCommand.ID = CommandLogicID.None;
			this.OpenSearchFolderCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenSearchFolderCommand_Execute);
			// 
			// mReportTypesItem
			// 
			this.mReportTypesItem.Caption = "Report Types";
			this.mCommandManager.SetCommand(this.mReportTypesItem, this.NewOccurrenceCommand);
			this.mReportTypesItem.Id = 0;
			this.mReportTypesItem.Name = "mReportTypesItem";
			// 
			// mMostRecentlyUsed
			// 
			this.mMostRecentlyUsed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mMostRecentlyUsed.Appearance.BorderColor = System.Drawing.Color.FromArgb(158, 137, 190);
			this.mMostRecentlyUsed.Appearance.Options.UseBorderColor = true;
			this.mMostRecentlyUsed.Appearance.Options.UseTextOptions = true;
			this.mMostRecentlyUsed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.mCommandManager.SetCommand(this.mMostRecentlyUsed, this.ShowMRUCommand);
			this.mMostRecentlyUsed.ImageIndex = 2;
			this.mMostRecentlyUsed.ImageList = this.mImages;
			this.mMostRecentlyUsed.Location = new System.Drawing.Point(0, 24);
			this.mMostRecentlyUsed.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.mMostRecentlyUsed.Name = "mMostRecentlyUsed";
			this.mMostRecentlyUsed.Size = new System.Drawing.Size(298, 23);
			this.mMostRecentlyUsed.TabIndex = 4;
			this.mMostRecentlyUsed.Text = "Recently Viewed";
			this.mMostRecentlyUsed.Click += new System.EventHandler(this.mMostRecentlyUsed_Click);
			// 
			// mImages
			// 
			this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
			this.mImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mImages.Images.SetKeyName(0, "ICS-C-001 New.bmp");
			this.mImages.Images.SetKeyName(1, "ICO-C-002.bmp");
			this.mImages.Images.SetKeyName(2, "ICS-C-013 Cascade Windows.bmp");
			this.mImages.Images.SetKeyName(3, "ICS-I-076 Public Virtual Folder.bmp");
			// 
			// mMRUListItem
			// 
			this.mMRUListItem.Caption = "Occurrences";
			this.mCommandManager.SetCommand(this.mMRUListItem, this.OpenMRUCommand);
			this.mMRUListItem.Id = 1;
			this.mMRUListItem.Name = "mMRUListItem";
			// 
			// mMyFoldersListItem
			// 
			this.mMyFoldersListItem.Caption = "MyFolders";
			this.mCommandManager.SetCommand(this.mMyFoldersListItem, this.OpenMyFolderCommand);
			this.mMyFoldersListItem.Id = 5;
			this.mMyFoldersListItem.Name = "mMyFoldersListItem";
			// 
			// mSearchFoldersListItem
			// 
			this.mSearchFoldersListItem.Caption = "SearchFolders";
			this.mCommandManager.SetCommand(this.mSearchFoldersListItem, this.OpenSearchFolderCommand);
			this.mSearchFoldersListItem.Id = 6;
			this.mSearchFoldersListItem.Name = "mSearchFoldersListItem";
			// 
			// mMyFolders
			// 
			this.mMyFolders.Caption = "My Folders";
			this.mCommandManager.SetCommand(this.mMyFolders, this.ShowMyFoldersCommand);
			this.mMyFolders.Id = 2;
			this.mMyFolders.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mMyFoldersListItem)});
			this.mMyFolders.Name = "mMyFolders";
			// 
			// mSearchFolders
			// 
			this.mSearchFolders.Caption = "Search Folders";
			this.mCommandManager.SetCommand(this.mSearchFolders, this.ShowSearchFoldersCommand);
			this.mSearchFolders.Id = 4;
			this.mSearchFolders.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mSearchFoldersListItem)});
			this.mSearchFolders.Name = "mSearchFolders";
			// 
			// mFoldersButton
			// 
			this.mFoldersButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mFoldersButton.Appearance.BorderColor = System.Drawing.Color.FromArgb(158, 137, 190);
			this.mFoldersButton.Appearance.Options.UseBorderColor = true;
			this.mFoldersButton.Appearance.Options.UseTextOptions = true;
			this.mFoldersButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.mCommandManager.SetCommand(this.mFoldersButton, this.ShowFoldersCommand);
			this.mFoldersButton.ImageIndex = 3;
			this.mFoldersButton.ImageList = this.mImages;
			this.mFoldersButton.Location = new System.Drawing.Point(0, 49);
			this.mFoldersButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.mFoldersButton.Name = "mFoldersButton";
			this.mFoldersButton.Size = new System.Drawing.Size(298, 23);
			this.mFoldersButton.TabIndex = 6;
			this.mFoldersButton.Text = "Folders";
			this.mFoldersButton.Click += new System.EventHandler(this.mFoldersButton_Click);
			// 
			// mNewOccurrenceButton
			// 
			this.mNewOccurrenceButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mNewOccurrenceButton.Appearance.BorderColor = System.Drawing.Color.FromArgb(158, 137, 190);
			this.mNewOccurrenceButton.Appearance.Options.UseBorderColor = true;
			this.mNewOccurrenceButton.Appearance.Options.UseTextOptions = true;
			this.mNewOccurrenceButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.mCommandManager.SetCommand(this.mNewOccurrenceButton, this.ShowNewCommand);
			this.mNewOccurrenceButton.ImageIndex = 1;
			this.mNewOccurrenceButton.ImageList = this.mImages;
			this.mNewOccurrenceButton.Location = new System.Drawing.Point(0, 0);
			this.mNewOccurrenceButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.mNewOccurrenceButton.Name = "mNewOccurrenceButton";
			this.mNewOccurrenceButton.Size = new System.Drawing.Size(298, 23);
			this.mNewOccurrenceButton.TabIndex = 1;
			this.mNewOccurrenceButton.Text = "New";
			this.mNewOccurrenceButton.Click += new System.EventHandler(this.mNewOccurrenceButton_Click);
			// 
			// mBarManager
			// 
			this.mBarManager.DockControls.Add(this.barDockControlTop);
			this.mBarManager.DockControls.Add(this.barDockControlBottom);
			this.mBarManager.DockControls.Add(this.barDockControlLeft);
			this.mBarManager.DockControls.Add(this.barDockControlRight);
			this.mBarManager.Form = this;
			this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.mReportTypesItem,
				this.mMRUListItem,
				this.mMyFolders,
				this.barButtonItem1,
				this.mSearchFolders,
				this.mMyFoldersListItem,
				this.mSearchFoldersListItem});
			this.mBarManager.MaxItemId = 7;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(298, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 103);
			this.barDockControlBottom.Size = new System.Drawing.Size(298, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 103);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(298, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 103);
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "Search Folders";
			this.barButtonItem1.Id = 3;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// mReportTypesPopupMenu
			// 
			this.mReportTypesPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mReportTypesItem)});
			this.mReportTypesPopupMenu.Manager = this.mBarManager;
			this.mReportTypesPopupMenu.Name = "mReportTypesPopupMenu";
			// 
			// mRecentlyViewedPopupMenu
			// 
			this.mRecentlyViewedPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mMRUListItem)});
			this.mRecentlyViewedPopupMenu.Manager = this.mBarManager;
			this.mRecentlyViewedPopupMenu.Name = "mRecentlyViewedPopupMenu";
			// 
			// mFoldersPopupMenu
			// 
			this.mFoldersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mMyFolders),
				new DevExpress.XtraBars.LinkPersistInfo(this.mSearchFolders)});
			this.mFoldersPopupMenu.Manager = this.mBarManager;
			this.mFoldersPopupMenu.Name = "mFoldersPopupMenu";
			// 
			// OccurrencesCommandButtonHost
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.mFoldersButton);
			this.Controls.Add(this.mMostRecentlyUsed);
			this.Controls.Add(this.mNewOccurrenceButton);
			this.Controls.Add(this.mSearchFilter);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "OccurrencesCommandButtonHost";
			this.Size = new System.Drawing.Size(298, 103);
			this.Load += new System.EventHandler(this.OccurrencesCommandButtonHost_Load);
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mReportTypesPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mRecentlyViewedPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFoldersPopupMenu)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private OblaVo.Bacchus.Common.Windows.Controls.SearchFilter mSearchFilter;
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command NewOccurrenceCommand;
		private OblaVo.Bacchus.CommandsCore.Command SearchForOccurrencesCommand;
		private DevExpress.XtraEditors.SimpleButton mNewOccurrenceButton;
		private System.Windows.Forms.ImageList mImages;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarListItem mReportTypesItem;
		private DevExpress.XtraBars.PopupMenu mReportTypesPopupMenu;
		private DevExpress.XtraEditors.SimpleButton mMostRecentlyUsed;
		private OblaVo.Bacchus.CommandsCore.Command ShowMRUCommand;
		private OblaVo.Bacchus.CommandsCore.Command ShowKeywordSearchCommand;
		private DevExpress.XtraBars.BarListItem mMRUListItem;
		private DevExpress.XtraBars.PopupMenu mRecentlyViewedPopupMenu;
		private OblaVo.Bacchus.CommandsCore.Command OpenMRUCommand;
		private OblaVo.Bacchus.CommandsCore.Command ShowNewCommand;
		private DevExpress.XtraEditors.SimpleButton mFoldersButton;
		private DevExpress.XtraBars.PopupMenu mFoldersPopupMenu;
		private DevExpress.XtraBars.BarSubItem mMyFolders;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarSubItem mSearchFolders;
		private DevExpress.XtraBars.BarListItem mMyFoldersListItem;
		private DevExpress.XtraBars.BarListItem mSearchFoldersListItem;
		private OblaVo.Bacchus.CommandsCore.Command ShowFoldersCommand;
		private OblaVo.Bacchus.CommandsCore.Command ShowMyFoldersCommand;
		private OblaVo.Bacchus.CommandsCore.Command ShowSearchFoldersCommand;
		private OblaVo.Bacchus.CommandsCore.Command OpenMyFolderCommand;
		private OblaVo.Bacchus.CommandsCore.Command OpenSearchFolderCommand;
		#endregion
	}
}
