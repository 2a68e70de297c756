/*
 * Lets the user choose which launch pad entries appear for occurrences. It offers three plain
 * toggles and two checked lists of folders, whose ticks map to folder IDs kept in a shared
 * OccurrenceSettings object from the module list cache. Initialize must run first, since it
 * fetches the settings and both folder lists, subscribes to their ListChanged events and fills the
 * lists. LoadFromSettings copies stored values into the controls. SaveToSettings writes them back
 * and drops the list subscriptions, which Dispose also removes.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
    public class OccurrencesLaunchPadSettingsPanel : XtraUserControl, ISettingsPanel
    {
        #region Fields

        /// <summary>
        /// Folder lists taken from the module list cache in Initialize; every change to either list
        /// rebuilds the matching checked list.
        /// </summary>
        private IBindingList mSearchFolders;
        private IBindingList mMyFolders;
        /// <summary>
        /// Settings object read and written in place by the load and save methods; it stays null
        /// until Initialize runs.
        /// </summary>
        private OccurrenceSettings mSettings;
        private System.ComponentModel.IContainer components;
        private CheckEdit ShowNewOccurrenceCheckBox;
        private CheckEdit ShowMRUListCheckBox;
        private CheckEdit KeywordSearchCheckBox;
        private TokenCustomiser mTextTokenCustomiser;
        private CheckedListBoxControl MyFoldersCheckedListBox;
        private CheckEdit ShowMyFoldersCheckBox;
        private CheckedListBoxControl SearchFoldersCheckedListBox;
        private CheckEdit ShowSearchFoldersCheckBox;

        #endregion

        #region Constructors

        public OccurrencesLaunchPadSettingsPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so every token format registered there is in place
            // before the controls are processed.
            mTextTokenCustomiser.ProcessControls();
        }

        #endregion

        #region ISettingsPanel Implementation

        public void Initialize(ModuleSettingsList moduleSettingsList)
        {
            mSettings = OccurrencesModule.OccurrencesModuleListCache.Settings as OccurrenceSettings;
            mSearchFolders = OccurrencesModule.OccurrencesModuleListCache.OccurrenceSearchFoldersList;
            // Subscribing before the first load keeps the box in step with later changes to the
            // cached list.
            mSearchFolders.ListChanged += SearchFoldersListChanged;
            LoadSearchFolders();

            mMyFolders = OccurrencesModule.OccurrencesModuleListCache.OccurrenceVirtualFolderList;
            mMyFolders.ListChanged += MyFoldersListChanged;
            LoadMyFolders();
        }

        private void SearchFoldersListChanged(object sender, ListChangedEventArgs e)
        {
            LoadSearchFolders();
        }

        private void LoadSearchFolders()
        {
            // Clearing first stops a reload triggered by ListChanged from appending duplicate
            // entries.
            SearchFoldersCheckedListBox.Items.Clear();

            foreach (OccurrenceFolder folder in mSearchFolders)
            {
                SearchFoldersCheckedListBox.Items.Add(new FolderDisplayItem(folder.Name, folder.ID));
            }

            // Ticks are reapplied from the stored ID list, so after a list change any ticks made
            // since the last save are replaced by the saved selection.
            LoadCheckBox(mSettings.SearchFoldersIDList, SearchFoldersCheckedListBox);
        }

        private void MyFoldersListChanged(object sender, ListChangedEventArgs e)
        {
            LoadMyFolders();
        }

        private void LoadMyFolders()
        {
            MyFoldersCheckedListBox.Items.Clear();

            foreach (OccurrenceFolder folder in mMyFolders)
            {
                MyFoldersCheckedListBox.Items.Add(new FolderDisplayItem(folder.Name, folder.ID));
            }

            LoadCheckBox(mSettings.MyFoldersIDList, MyFoldersCheckedListBox);
        }

        public void SaveToSettings()
        {
            mSettings.KeywordSearch = KeywordSearchCheckBox.Checked;
            mSettings.ShowMRU = ShowMRUListCheckBox.Checked;
            mSettings.ShowNew = ShowNewOccurrenceCheckBox.Checked;

            mSettings.ShowMyFolders = ShowMyFoldersCheckBox.Checked;
            mSettings.ShowSearchFolders = ShowSearchFoldersCheckBox.Checked;
            // The stored IDs are rebuilt only when folders exist, so with an empty folder list
            // stored IDs such as {4, 7} stay as they are. With folders 4 and 9 listed and only 9
            // ticked, the stored list becomes {9} and 7 is dropped.
            if (mSearchFolders.Count > 0)
            {
                mSettings.SearchFoldersIDList.Clear();
                foreach (CheckedListBoxItem theItem in SearchFoldersCheckedListBox.CheckedItems)
                {
                    mSettings.SearchFoldersIDList.Add(((FolderDisplayItem) theItem.Value).ID);
                }
            }

            if (mMyFolders.Count > 0)
            {
                mSettings.MyFoldersIDList.Clear();
                foreach (CheckedListBoxItem theItem in MyFoldersCheckedListBox.CheckedItems)
                {
                    mSettings.MyFoldersIDList.Add(((FolderDisplayItem) theItem.Value).ID);
                }
            }

            // Dispose unsubscribes again, which does no harm because removing a handler that is
            // not attached has no effect.
            mSearchFolders.ListChanged -= SearchFoldersListChanged;
            mMyFolders.ListChanged -= MyFoldersListChanged;
        }

        public void LoadFromSettings()
        {
            KeywordSearchCheckBox.Checked = mSettings.KeywordSearch;
            ShowMRUListCheckBox.Checked = mSettings.ShowMRU;
            ShowNewOccurrenceCheckBox.Checked = mSettings.ShowNew;

            ShowSearchFoldersCheckBox.Checked = mSettings.ShowSearchFolders;
            // LoadCheckBox only sets ticks and never clears them, so items already ticked in the
            // box stay ticked.
            LoadCheckBox(mSettings.SearchFoldersIDList, SearchFoldersCheckedListBox);

            ShowMyFoldersCheckBox.Checked = mSettings.ShowMyFolders;
            LoadCheckBox(mSettings.MyFoldersIDList, MyFoldersCheckedListBox);
        }

        #endregion

        /// <summary>
        /// Ticks each item whose folder ID is in the list; an ID with no matching item in the box
        /// is skipped.
        /// </summary>
        private void LoadCheckBox(ArrayList list, CheckedListBoxControl box)
        {
            int index;
            foreach (int id in list)
            {
                index = GetIndexOfSearchFolder(id, box);
                if (index > -1)
                {
                    box.SetItemChecked(index, true);
                }
            }
        }

        /// <summary>
        /// Linear search by folder ID, used for both folder boxes. It returns the first matching
        /// position or -1, so a duplicate ID matches only its first item.
        /// </summary>
        private int GetIndexOfSearchFolder(int id, CheckedListBoxControl control)
        {
            for (int i = 0; i < control.Items.Count; i++)
            {
                FolderDisplayItem item = (control.Items[i] as DevExpress.XtraEditors.Controls.ListBoxItem).Value as FolderDisplayItem;
                if (item.ID == id)
                {
                    return i;
                }
            }
            return -1;
        }

        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (mSearchFolders != null))
            {
                mSearchFolders.ListChanged -= SearchFoldersListChanged;
            }
            if (disposing && (mMyFolders != null))
            {
                mMyFolders.ListChanged -= MyFoldersListChanged;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ShowNewOccurrenceCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.ShowMRUListCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.KeywordSearchCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.MyFoldersCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.ShowMyFoldersCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.SearchFoldersCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.ShowSearchFoldersCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.SuspendLayout();
            // 
            // ShowNewOccurrenceCheckBox
            // 
            this.ShowNewOccurrenceCheckBox.Location = new System.Drawing.Point(3, 42);
            this.ShowNewOccurrenceCheckBox.Name = "ShowNewOccurrenceCheckBox";
            this.ShowNewOccurrenceCheckBox.Size = new System.Drawing.Size(264, 24);
            this.ShowNewOccurrenceCheckBox.TabIndex = 9;
            this.ShowNewOccurrenceCheckBox.Text = "Show &New Occurrence";
            this.mTextTokenCustomiser.SetTokenFormat(this.ShowNewOccurrenceCheckBox, "Show &New {Occurrence}");
            // 
            // ShowMRUListCheckBox
            // 
            this.ShowMRUListCheckBox.Location = new System.Drawing.Point(3, 21);
            this.ShowMRUListCheckBox.Name = "ShowMRUListCheckBox";
            this.ShowMRUListCheckBox.Size = new System.Drawing.Size(256, 24);
            this.ShowMRUListCheckBox.TabIndex = 8;
            this.ShowMRUListCheckBox.Text = "Show &Most Recently Used (MRU) list";
            this.mTextTokenCustomiser.SetTokenFormat(this.ShowMRUListCheckBox, null);
            // 
            // KeywordSearchCheckBox
            // 
            this.KeywordSearchCheckBox.Location = new System.Drawing.Point(3, 0);
            this.KeywordSearchCheckBox.Name = "KeywordSearchCheckBox";
            this.KeywordSearchCheckBox.Size = new System.Drawing.Size(200, 24);
            this.KeywordSearchCheckBox.TabIndex = 7;
            this.KeywordSearchCheckBox.Text = "&Keyword Search";
            this.mTextTokenCustomiser.SetTokenFormat(this.KeywordSearchCheckBox, null);
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // MyFoldersCheckedListBox
            // 
            this.MyFoldersCheckedListBox.CheckOnClick = true;
            this.MyFoldersCheckedListBox.Location = new System.Drawing.Point(27, 177);
            this.MyFoldersCheckedListBox.Name = "MyFoldersCheckedListBox";
            this.MyFoldersCheckedListBox.Size = new System.Drawing.Size(240, 52);
            this.MyFoldersCheckedListBox.TabIndex = 16;
            this.mTextTokenCustomiser.SetTokenFormat(this.MyFoldersCheckedListBox, null);
            // 
            // ShowMyFoldersCheckBox
            // 
            this.ShowMyFoldersCheckBox.Location = new System.Drawing.Point(3, 153);
            this.ShowMyFoldersCheckBox.Name = "ShowMyFoldersCheckBox";
            this.ShowMyFoldersCheckBox.Size = new System.Drawing.Size(104, 24);
            this.ShowMyFoldersCheckBox.TabIndex = 15;
            this.ShowMyFoldersCheckBox.Text = "My Folders:";
            this.mTextTokenCustomiser.SetTokenFormat(this.ShowMyFoldersCheckBox, null);
            // 
            // SearchFoldersCheckedListBox
            // 
            this.SearchFoldersCheckedListBox.CheckOnClick = true;
            this.SearchFoldersCheckedListBox.Location = new System.Drawing.Point(27, 89);
            this.SearchFoldersCheckedListBox.Name = "SearchFoldersCheckedListBox";
            this.SearchFoldersCheckedListBox.Size = new System.Drawing.Size(240, 52);
            this.SearchFoldersCheckedListBox.TabIndex = 14;
            this.mTextTokenCustomiser.SetTokenFormat(this.SearchFoldersCheckedListBox, null);
            // 
            // ShowSearchFoldersCheckBox
            // 
            this.ShowSearchFoldersCheckBox.Location = new System.Drawing.Point(3, 65);
            this.ShowSearchFoldersCheckBox.Name = "ShowSearchFoldersCheckBox";
            this.ShowSearchFoldersCheckBox.Size = new System.Drawing.Size(176, 24);
            this.ShowSearchFoldersCheckBox.TabIndex = 13;
            this.ShowSearchFoldersCheckBox.Text = "Search &Folders:";
            this.mTextTokenCustomiser.SetTokenFormat(this.ShowSearchFoldersCheckBox, null);
            // 
            // OccurrencesLaunchPadSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MyFoldersCheckedListBox);
            this.Controls.Add(this.ShowMyFoldersCheckBox);
            this.Controls.Add(this.SearchFoldersCheckedListBox);
            this.Controls.Add(this.ShowSearchFoldersCheckBox);
            this.Controls.Add(this.ShowNewOccurrenceCheckBox);
            this.Controls.Add(this.ShowMRUListCheckBox);
            this.Controls.Add(this.KeywordSearchCheckBox);
            this.Name = "OccurrencesLaunchPadSettingsPanel";
            this.Size = new System.Drawing.Size(291, 302);
            this.mTextTokenCustomiser.SetTokenFormat(this, null);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
