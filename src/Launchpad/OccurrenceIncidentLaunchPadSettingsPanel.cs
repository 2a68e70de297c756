/*
 * Settings page for the incidents launch pad: five check boxes map one-to-one to flags on the
 * shared OccurrenceIncidentSettings. Two checked lists choose which search folders and "My"
 * folders appear, and those choices are stored as lists of folder IDs. Initialize must run first:
 * it fetches the settings and both folder lists from the module's list cache, fills each list box,
 * and subscribes to ListChanged so the boxes are rebuilt whenever the folders change.
 * LoadFromSettings pushes stored values into the controls, while SaveToSettings copies them back
 * and unsubscribes; Dispose also unsubscribes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
	public class OccurrenceIncidentLaunchPadSettingsPanel : DevExpress.XtraEditors.XtraUserControl , ISettingsPanel
	{
		/// <summary>
		/// Shared settings object from the module cache; it is null until Initialize runs, and the
		/// Load, Save and folder-loading methods all dereference it.
		/// </summary>
		private OccurrenceIncidentSettings mIncidentSettings;
		/// <summary>
		/// Live folder list from the module cache; while subscribed, its ListChanged event drives
		/// LoadSearchFolders.
		/// </summary>
		private IBindingList mSearchFolders;
		private IBindingList mMyFolders;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.CheckEdit ShowNewIncidentCheckBox;
		private DevExpress.XtraEditors.CheckedListBoxControl MyFoldersCheckedListBox;
		private DevExpress.XtraEditors.CheckEdit ShowMyFoldersCheckBox;
		private DevExpress.XtraEditors.CheckedListBoxControl SearchFoldersCheckedListBox;
		private DevExpress.XtraEditors.CheckEdit ShowSearchFoldersCheckBox;
		private DevExpress.XtraEditors.CheckEdit ShowMRUListCheckBox;
		private DevExpress.XtraEditors.CheckEdit KeywordSearchCheckBox;

		private TokenCustomiser mTextTokenCustomiser;

		public OccurrenceIncidentLaunchPadSettingsPanel()
		{			
			InitializeComponent();

			// Runs after InitializeComponent because that is where each control's token format is
			// registered with the customiser.
			mTextTokenCustomiser.ProcessControls();
		}

		public void Initialize(ModuleSettingsList moduleSettingsList)
		{
			// This is set before the folder loads below because LoadCheckBox reads this object's
			// ID lists. The as cast gives null if the cached settings object is of another type.
			this.mIncidentSettings = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.Settings as OccurrenceIncidentSettings; 
			this.mSearchFolders = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.SearchFoldersList; 

			// The panel follows live changes to the shared folder list; the handler is removed
			// in SaveToSettings or when the panel is disposed.
			this.mSearchFolders.ListChanged += new ListChangedEventHandler(SearchFoldersListChanged);
			this.LoadSearchFolders();

			this.mMyFolders = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.VirtualFoldersList; 

			this.mMyFolders.ListChanged += new ListChangedEventHandler(MyFoldersListChanged);
			this.LoadMyFolders();
		}

		#region SearchFoldersControl ListChanged

		private void SearchFoldersListChanged(object sender, ListChangedEventArgs e)
		{
			this.LoadSearchFolders();
		}

		private void LoadSearchFolders()
		{
			this.SearchFoldersCheckedListBox.Items.Clear();

			// The box is rebuilt from scratch on every list change, so afterwards its checks come
			// only from the saved SearchFoldersIDList.
			foreach(OccurrenceIncidentFolder folder in this.mSearchFolders)
			{
				this.SearchFoldersCheckedListBox.Items.Add(new FolderDisplayItem(folder.Name, folder.ID));
			}

			this.LoadCheckBox(this.mIncidentSettings.SearchFoldersIDList, this.SearchFoldersCheckedListBox);
		}

		#endregion
		
		#region MyFoldersControl ListChanged

		private void MyFoldersListChanged(object sender, ListChangedEventArgs e)
		{
			this.LoadMyFolders();
		}

		private void LoadMyFolders()
		{
			this.MyFoldersCheckedListBox.Items.Clear();

			// The "My" folders list holds incident, stage and action folders (as the tile shows them).
			foreach(OblaVo.Bacchus.BusinessObjects.Core.Folders.IFolder folder in this.mMyFolders)
			{
				this.MyFoldersCheckedListBox.Items.Add(new FolderDisplayItem(folder.Name, folder.ID));
			}

			this.LoadCheckBox(this.mIncidentSettings.MyFoldersIDList, this.MyFoldersCheckedListBox);
		}

		#endregion
				
		#region ISettingsPanel Members

		public void SaveToSettings()
		{
			this.mIncidentSettings.KeywordSearch = this.KeywordSearchCheckBox.Checked;

			this.mIncidentSettings.ShowMRU = this.ShowMRUListCheckBox.Checked;
			this.mIncidentSettings.ShowNew = this.ShowNewIncidentCheckBox.Checked;

			this.mIncidentSettings.ShowMyFolders = this.ShowMyFoldersCheckBox.Checked;
			this.mIncidentSettings.ShowSearchFolders = this.ShowSearchFoldersCheckBox.Checked;

			// An empty folder list leaves the saved ID list as it was. Otherwise the saved list is
			// replaced by exactly the IDs of the checked items, in box order.
			if (this.mSearchFolders.Count > 0)
			{
				this.mIncidentSettings.SearchFoldersIDList.Clear();

				for (int i = 0; i < this.SearchFoldersCheckedListBox.CheckedItems.Count; i++)
				{
					// Each entry was added as a FolderDisplayItem, and the list box holds it as
					// the Value of the checked item.
					FolderDisplayItem item = (FolderDisplayItem)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)this.SearchFoldersCheckedListBox.CheckedItems[i]).Value;
					this.mIncidentSettings.SearchFoldersIDList.Add(item.ID);
				}
			}

			if (this.mMyFolders.Count > 0)
			{
				this.mIncidentSettings.MyFoldersIDList.Clear();

				for (int i = 0; i < this.MyFoldersCheckedListBox.CheckedItems.Count; i++)
				{
					FolderDisplayItem item = (FolderDisplayItem)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)this.MyFoldersCheckedListBox.CheckedItems[i]).Value;
					this.mIncidentSettings.MyFoldersIDList.Add(item.ID);
				}
			}

			// After saving, the panel stops following folder changes.
			this.mSearchFolders.ListChanged -= new ListChangedEventHandler(SearchFoldersListChanged);
			this.mMyFolders.ListChanged -= new ListChangedEventHandler(MyFoldersListChanged);
		}

		/// <summary>
		/// This only adds checks: LoadCheckBox never clears one, so items already ticked stay
		/// ticked.
		/// </summary>
		public void LoadFromSettings()
		{
			this.KeywordSearchCheckBox.Checked = this.mIncidentSettings.KeywordSearch;

			this.ShowMRUListCheckBox.Checked = this.mIncidentSettings.ShowMRU;
			this.ShowNewIncidentCheckBox.Checked = this.mIncidentSettings.ShowNew;

			this.ShowSearchFoldersCheckBox.Checked = this.mIncidentSettings.ShowSearchFolders;
			this.LoadCheckBox(this.mIncidentSettings.SearchFoldersIDList, this.SearchFoldersCheckedListBox);

			this.ShowMyFoldersCheckBox.Checked = this.mIncidentSettings.ShowMyFolders;
			this.LoadCheckBox(this.mIncidentSettings.MyFoldersIDList, this.MyFoldersCheckedListBox);
		}

		#endregion

		/// <summary>
		/// Ticks each item whose ID appears in list. For example, if list holds 4 and 9 and the box
		/// holds folders 2, 4 and 7, index 1 is checked and 9, having no match, is skipped. A
		/// duplicated ID just checks the same item again.
		/// </summary>
		private void LoadCheckBox(ArrayList list, DevExpress.XtraEditors.CheckedListBoxControl box)
		{
			int index;

			foreach(int id in list)
			{
				index = this.GetIndexOfSearchFolder(id, box);
				if(index > -1)
				{
					box.SetItemChecked(index, true);
				}
			}
		}

		/// <summary>
		/// Scans the box's items in order for the first FolderDisplayItem with this ID and returns
		/// its index, or -1 if there is none. Both list boxes use it.
		/// </summary>
		private int GetIndexOfSearchFolder(int id, DevExpress.XtraEditors.CheckedListBoxControl control)
		{
			for(int i = 0; i < control.Items.Count; i++)
			{
				FolderDisplayItem current = control.Items[i].Value as FolderDisplayItem;

				if(current.ID == id)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Fixed caption this panel gives when converted to a string.
		/// </summary>
		public override string ToString()
		{
            return "Incidents";
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The list fields are null when Initialize never ran, so there is nothing to
				// detach.
				if (this.mSearchFolders != null)
				{
					this.mSearchFolders.ListChanged -= new ListChangedEventHandler(SearchFoldersListChanged);
				}
				if (this.mMyFolders != null)
				{
					this.mMyFolders.ListChanged -= new ListChangedEventHandler(MyFoldersListChanged);
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ShowNewIncidentCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.MyFoldersCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.ShowMyFoldersCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.SearchFoldersCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.ShowSearchFoldersCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.ShowMRUListCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.KeywordSearchCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
			this.SuspendLayout();
			this.ShowNewIncidentCheckBox.Location = new System.Drawing.Point(12, 227);
			this.ShowNewIncidentCheckBox.Name = "ShowNewIncidentCheckBox";
			this.ShowNewIncidentCheckBox.Size = new System.Drawing.Size(264, 24);
			this.ShowNewIncidentCheckBox.TabIndex = 13;
			this.ShowNewIncidentCheckBox.Text = "Show &New Incident";
			this.mTextTokenCustomiser.SetTokenFormat(this.ShowNewIncidentCheckBox, "Show &New {OccurrenceIncident}");
			this.MyFoldersCheckedListBox.CheckOnClick = true;
			this.MyFoldersCheckedListBox.Location = new System.Drawing.Point(36, 163);
			this.MyFoldersCheckedListBox.Name = "MyFoldersCheckedListBox";
			this.MyFoldersCheckedListBox.Size = new System.Drawing.Size(240, 64);
			this.MyFoldersCheckedListBox.TabIndex = 12;
			this.mTextTokenCustomiser.SetTokenFormat(this.MyFoldersCheckedListBox, null);
			this.ShowMyFoldersCheckBox.Location = new System.Drawing.Point(12, 139);
			this.ShowMyFoldersCheckBox.Name = "ShowMyFoldersCheckBox";
			this.ShowMyFoldersCheckBox.Size = new System.Drawing.Size(104, 24);
			this.ShowMyFoldersCheckBox.TabIndex = 11;
			this.ShowMyFoldersCheckBox.Text = "My Folders:";
			this.mTextTokenCustomiser.SetTokenFormat(this.ShowMyFoldersCheckBox, null);
			this.SearchFoldersCheckedListBox.CheckOnClick = true;
			this.SearchFoldersCheckedListBox.Location = new System.Drawing.Point(36, 75);
			this.SearchFoldersCheckedListBox.Name = "SearchFoldersCheckedListBox";
			this.SearchFoldersCheckedListBox.Size = new System.Drawing.Size(240, 64);
			this.SearchFoldersCheckedListBox.TabIndex = 10;
			this.mTextTokenCustomiser.SetTokenFormat(this.SearchFoldersCheckedListBox, null);
			this.ShowSearchFoldersCheckBox.Location = new System.Drawing.Point(12, 51);
			this.ShowSearchFoldersCheckBox.Name = "ShowSearchFoldersCheckBox";
			this.ShowSearchFoldersCheckBox.Size = new System.Drawing.Size(176, 24);
			this.ShowSearchFoldersCheckBox.TabIndex = 9;
			this.ShowSearchFoldersCheckBox.Text = "Search &Folders:";
			this.mTextTokenCustomiser.SetTokenFormat(this.ShowSearchFoldersCheckBox, null);
			this.ShowMRUListCheckBox.Location = new System.Drawing.Point(12, 27);
			this.ShowMRUListCheckBox.Name = "ShowMRUListCheckBox";
			this.ShowMRUListCheckBox.Size = new System.Drawing.Size(256, 24);
			this.ShowMRUListCheckBox.TabIndex = 8;
			this.ShowMRUListCheckBox.Text = "Show &Most Recently Used (MRU) list";
			this.mTextTokenCustomiser.SetTokenFormat(this.ShowMRUListCheckBox, null);
			this.KeywordSearchCheckBox.Location = new System.Drawing.Point(12, 3);
			this.KeywordSearchCheckBox.Name = "KeywordSearchCheckBox";
			this.KeywordSearchCheckBox.Size = new System.Drawing.Size(200, 24);
			this.KeywordSearchCheckBox.TabIndex = 7;
			this.KeywordSearchCheckBox.Text = "&Keyword Search";
			this.mTextTokenCustomiser.SetTokenFormat(this.KeywordSearchCheckBox, null);
			this.mTextTokenCustomiser.PropertyName = "Text";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ShowNewIncidentCheckBox);
			this.Controls.Add(this.MyFoldersCheckedListBox);
			this.Controls.Add(this.ShowMyFoldersCheckBox);
			this.Controls.Add(this.SearchFoldersCheckedListBox);
			this.Controls.Add(this.ShowSearchFoldersCheckBox);
			this.Controls.Add(this.ShowMRUListCheckBox);
			this.Controls.Add(this.KeywordSearchCheckBox);
			this.Name = "OccurrenceIncidentLaunchPadSettingsPanel";
			this.Size = new System.Drawing.Size(293, 252);
			this.mTextTokenCustomiser.SetTokenFormat(this, null);
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// List-box entry: ToString supplies the folder name the box displays, and ID lets
	/// SaveToSettings and GetIndexOfSearchFolder map entries back to folders.
	/// </summary>
	public class FolderDisplayItem
	{
		#region Fields

		private string mDescription = String.Empty;
		private int mID = -1;

		#endregion

		public FolderDisplayItem(string description, int id)
		{
			mDescription = description;
			mID = id;
		}

		public int ID
		{
			get {return this.mID;}
		}

		public override string ToString()
		{
			return this.mDescription;
		}
	}
}
