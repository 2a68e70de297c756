/*
 * Exposes the occurrence incident list form's bar items, popup menus and folder views to folder
 * and view handling code. It passes view loading, searching, selection and the search condition
 * through to mListFormController, and it reads the module's settings and views list from the
 * incident module's list cache. Saved user views are found through the mViewRepositoryLookup
 * repository that backs mLoadViewItem, and RefreshUserViews rebinds that repository from the
 * controller. The advanced filter form is opened with this form and four handlers, and one of
 * those handlers swaps a time-only editor onto matching occurrence date fields.
 */
namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class OccurrenceIncidentListForm
    {
        public DevExpress.XtraBars.BarItem AddVirtualFolderItem
        {
            get { return this.mNewMyFolderItem; }
        }

        public DevExpress.XtraBars.BarItem EditVirtualFolderItem
        {
            get { return this.mEditMyFolderItem; }
        }

        public DevExpress.XtraBars.BarItem DeleteVirtualFolderItem
        {
            get { return this.mDeleteFolderItem; }
        }

        public DevExpress.XtraBars.BarItem PublishVirtualFolderItem
        {
            get { return this.mPublishMyFolderItem; }
        }

        public DevExpress.XtraBars.BarItem AddSearchFolderItem
        {
            get { return this.mNewSearchFolderItem; }
        }

        public DevExpress.XtraBars.BarItem EditSearchFolderItem
        {
            get { return this.mEditSearchFolderItem; }
        }

        public DevExpress.XtraBars.BarItem DeleteSearchFolderItem
        {
            get { return this.mDeleteSearchFolderItem; }
        }

        public DevExpress.XtraBars.BarItem PublishSearchFolderItem
        {
            get { return this.mPublishSearchFolderItem; }
        }

        public DevExpress.XtraBars.BarItem EditSearchCriteriaItem
        {
            get { return this.mEditSearchCriteriaItem; }
        }


        /// <summary>
        /// Built lazily on first read and cached, so later reads return the same dictionary and its
        /// three entries. Each entry pairs an add-records item and a remove-records item with the
        /// command manager they belong to: key 1 holds the main items, key 2 the stage register
        /// items and key 3 the action folder items.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, OblaVo.Bacchus.Common.Windows.Folders.VirtualFolderAddRemoveCommandsSetupData> AddRemoveFolderCommandsDict
        {
            get
            {
                // Field values are captured only at this point, so replacing any of these bar
                // items or command managers after the first read is not reflected in the
                // dictionary.
                if (this.mAddRemoveRelatedItemInfo == null)
                {
                    this.mAddRemoveRelatedItemInfo = new System.Collections.Generic.Dictionary<int, OblaVo.Bacchus.Common.Windows.Folders.VirtualFolderAddRemoveCommandsSetupData>();
                    this.mAddRemoveRelatedItemInfo.Add(1, new OblaVo.Bacchus.Common.Windows.Folders.VirtualFolderAddRemoveCommandsSetupData(this.mAddRecordsItem,
                                                                                                                               this.mRemoveRecordsFromMyFoldersItem, this.mCommandManager));
                    this.mAddRemoveRelatedItemInfo.Add(2,
                                                        new OblaVo.Bacchus.Common.Windows.Folders.VirtualFolderAddRemoveCommandsSetupData(this.mStageAddRecordsToFolderItem,
                                                                                                                               this.mStageRemoveRecordsFromFolderItem, this.mStageRegisterCommandManager));
                    this.mAddRemoveRelatedItemInfo.Add(3,
                                                        new OblaVo.Bacchus.Common.Windows.Folders.VirtualFolderAddRemoveCommandsSetupData(this.mActionFolderAddRecordsItem,
                                                                                                                               this.mActionFolderRemoveRecordsItem, this.mActionRegisterCommandManager));
                }
                return this.mAddRemoveRelatedItemInfo;
            }
        }

        public DevExpress.XtraBars.PopupMenu SearchFolderPopupMenu
        {
            get
            {
                return this.mSearchFoldersPopupMenu;
            }
        }

        public DevExpress.XtraBars.PopupMenu VirtualFolderPopupMenu
        {
            get
            {
                return this.mVirtualFoldersPopupMenu;
            }
        }

        public DevExpress.XtraBars.BarEditItem LoadViewItem
        {
            get { return this.mLoadViewItem; }
        }

        #region IListFormOccurrence Members


        public OblaVo.Bacchus.Common.Windows.Folders.IFoldersView VirtualFoldersView
        {
            get { return this.mVirtualFoldersView; }
        }

        public OblaVo.Bacchus.Common.Windows.Folders.IFoldersView SearchFoldersView
        {
            get { return this.mSearchFoldersView; }
        }

        #endregion
        #region ILoadableView members

        /// <summary>
        /// Loading a view is left entirely to the controller; the form keeps no view state of its
        /// own here.
        /// </summary>
        public void LoadView(OblaVo.Bacchus.BusinessObjects.Core.UserViewInfo view)
        {
            this.mListFormController.LoadView(view);
        }

        public System.Collections.ArrayList GetCurrentView()
        {
            return this.mListFormController.GetCurrentViewInfo();
        }

        #endregion
        #region IIncidentListForm members

        public bool Searching
        {
            get { return this.IsSearching; }
        }

        #endregion

        #region IFolderDataProvider Members

        /// <summary>
        /// An explicit interface implementation, reachable only through an IFolderDataProvider
        /// reference; reads and writes go straight to the controller's condition.
        /// </summary>
        OblaVo.Filters.Conditions.Condition OblaVo.Bacchus.Common.Windows.Folders.IFolderDataProvider.SearchCondition
        {
            get { return mListFormController.SearchCondition; }
            set { mListFormController.SearchCondition = value; }
        }

        public OblaVo.Bacchus.Common.UI.BusinessObjectSelection CurrentSelection
        {
            get { return mListFormController.GetCurrentSelection(); }
        }

        public void Search()
        {
            this.mListFormController.Search();
        }

        /// <summary>
        /// The folder context is the controller's active view type, so it follows whichever view
        /// type is active when it is read.
        /// </summary>
        public int FolderContext
        {
            get { return this.mListFormController.ActiveViewType; }
        }

        /// <summary>
        /// Always the occurrence incident folder type, whatever the active view is.
        /// </summary>
        public System.Type FolderObjectType
        {
            get { return typeof(BusinessObjects.Occurrences.Folders.OccurrenceIncidentFolder); }
        }

        public System.Windows.Forms.IWin32Window ParentWindow
        {
            // The form itself is handed out as the owner window for dialogs opened by folder code.
            get { return this; }
        }

        public BusinessObjects.CommonTypes.ISettingsBase GetModuleSettings()
        {
            return OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.Settings;
        }

        /// <summary>
        /// Passing null makes GetExistingUserView choose by the lookup's current key instead of by
        /// name.
        /// </summary>
        public BusinessObjects.Core.UserViewInfo GetCurrentUserView()
        {
            return this.GetExistingUserView(null);
        }

        /// <summary>
        /// Returns null when the lookup repository or the load-view item is missing. A null name
        /// looks up the row whose key is the load-view item's EditValue, and any other name looks
        /// up the row by its display text. The as cast returns null when the row found is not a
        /// UserViewInfo.
        /// </summary>
        public BusinessObjects.Core.UserViewInfo GetExistingUserView(string viewName)
        {
            if (this.mViewRepositoryLookup == null || this.mLoadViewItem == null)
            {
                return null;
            }

            if (viewName == null)
            {
                return this.mViewRepositoryLookup.GetDataSourceRowByKeyValue(this.mLoadViewItem.EditValue) as BusinessObjects.Core.UserViewInfo;
            }
            else
            {
                return this.mViewRepositoryLookup.GetDataSourceRowByDisplayValue(viewName) as BusinessObjects.Core.UserViewInfo;
            }
        }

        /// <summary>
        /// Shares the same module list cache that GetModuleSettings reads from.
        /// </summary>
        public OblaVo.Bacchus.Common.Windows.Core.IViewsListCache ViewsListCache
        {
            get { return OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Handlers are detached only on explicit disposal while components exists. A new delegate
        /// instance still removes the original subscription because delegates compare equal by
        /// target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.mViewRepositoryLookup.Popup -= new System.EventHandler(this.ViewRepositoryLookupPopup);
                this.mViewRepositoryLookup.Closed -= new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.ViewRepositoryLookupClosed);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region ISourceListFormOccurrence Members


        public OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey ModuleKey
        {
            get { return OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.IncidentResponseCompany; }
        }

        #endregion


        /// <summary>
        /// Clearing DataSource first makes the lookup bind again even if the controller returns the
        /// same list instance as before.
        /// </summary>
        public override void RefreshUserViews()
        {
            this.mViewRepositoryLookup.DataSource = null;
            this.mViewRepositoryLookup.DataSource = this.mListFormController.GetUserViewsList();
        }

        #region BaseListForm Members

        /// <summary>
        /// The condition is passed by reference so the filter form can replace it, and its result
        /// is returned unchanged. The object array carries this form as owner plus the help, search
        /// and two editor hooks.
        /// </summary>
        protected override bool DoExecuteFilterForm(ref OblaVo.Filters.Conditions.Condition condition,
            OblaVo.Filters.Controls.FieldDefCollection fields, OblaVo.Filters.Conditions.AdvancedSearchHandler searchHandler)
        {
            return OblaVo.Filters.Controls.FilterForm.Execute(fields, ref condition,
                new object[] { this,
                    new OblaVo.Filters.Controls.FilterHelpRequestedHandler(AdvancedSearchHelpRequested), 
                    new OblaVo.Filters.Conditions.AdvancedSearchHandler(searchHandler),
                    new OblaVo.Filters.Controls.GetEditorEventHandler(FilterForm_BeforeGetEditor),
                    new OblaVo.Filters.Controls.GetEditorEventHandler(FilterForm_AfterGetEditor)
                });
        }

        private void FilterForm_BeforeGetEditor(OblaVo.Filters.Controls.SimpleFilter sender,
                                               OblaVo.Filters.Controls.GetEditorEventArgs e) {

                                               }

		/// <summary>
		/// Runs after the filter form has picked an editor for a field, and may replace that
		/// editor.
		/// </summary>
		private void FilterForm_AfterGetEditor(OblaVo.Filters.Controls.SimpleFilter sender,
                                               OblaVo.Filters.Controls.GetEditorEventArgs e)
		{
			OblaVo.XtraControls.DateTimeEdit dateTimeEdit = e.Editor as OblaVo.XtraControls.DateTimeEdit;

			// Fields whose editor is not a DateTimeEdit are left as they are.
			if (dateTimeEdit == null) return;

			// The pattern needs a literal "Occurrence." followed by F and exactly 32 lowercase hex
			// digits and is not anchored. For example,
			// "Occurrence.F0123456789abcdef0123456789abcdef" captures
			// "F0123456789abcdef0123456789abcdef", while uppercase hex digits do not match.
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(e.FieldName, @"Occurrence\.(?<elementName>F[0-9a-f]{32})");

			if (m == null || ! m.Success) return;

			string uiElementName = m.Result("${elementName}");

			// The captured name is looked up in the occurrences module's UI element list, not the
			// incident module's cache.
			BusinessObjects.Occurrences.UIElement occurrenceUIElement =
				OblaVo.Bacchus.Windows.Occurrences.OccurrencesModule.OccurrencesModuleListCache.UIElementList.GetUIElementByName(uiElementName);

			// The comparison is ordinal and case-sensitive. An element that cannot be found, or
			// one with any other control type, keeps the date-time editor.
			if (occurrenceUIElement != null && occurrenceUIElement.ControlType == "TimeEdit")
			{
				// Assigning e.Editor makes the filter form use the time editor for this field
				// instead.
				e.Editor = new OblaVo.XtraControls.GaelTimeEdit();
			}
		}

		#endregion


    }
}
