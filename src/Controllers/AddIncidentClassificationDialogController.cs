/*
 * Runs a dialog in which the user picks classification items from two child controllers, a browse
 * tree and a keyword search, into one selected list bound to the view. InitializeAppControllerCore
 * builds both children, registers them, hosts their views and subscribes to their double-click
 * events. ActivateCore then loads lookup lists into both children, opens the starting tab and
 * records which child's selection is active. Double-clicks and the add command copy that active
 * selection into the list, skipping duplicates; the remove command takes items out. The caller
 * reads the result through SelectedItems. InitializeAppControllerCore must run before
 * ActivateCore, because activation uses the children it creates.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Filters.Conditions;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Windows.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class AddIncidentClassificationDialogController : AppControllerBase
    {
        #region Member Variables
        private BrowseForClassificationViewController mBrowseController;
        private SearchForClassificationViewController mSearchController;
        private AddEditIncidentClassificationDialog mView;
        /// <summary>
        /// Items chosen so far. The view is bound to this list, so each change is wrapped in
        /// SuspendBindings/ResumeBindings.
        /// </summary>
        private List<ClassificationItem> mSelectedItems;
        /// <summary>
        /// Selection of the child that matches the visible tab. It stays null until
        /// ActivateCore(true) calls ActiveSelectionChanged, so the add paths depend on activation
        /// having run.
        /// </summary>
        private BusinessObjectSelection mActiveSelection;

        private int mListTypeID = -1;
        private string mKeywordText = string.Empty;
        private int mOccurrenceTypeID = -1;
        #endregion

        /// <summary>
        /// Only stores its arguments; the children are created later in
        /// InitializeAppControllerCore.
        /// </summary>
        public AddIncidentClassificationDialogController(AddEditIncidentClassificationDialog classificationDialog, int listTypeID, string keywordText, int occurrenceTypeID)
        {
            mView = classificationDialog;
            mListTypeID       = listTypeID;
            mKeywordText      = keywordText;
            mOccurrenceTypeID = occurrenceTypeID;
        }

        public override void InitializeAppControllerCore()
        {
            mBrowseController = new BrowseForClassificationViewController(mOccurrenceTypeID, mListTypeID);
            mBrowseController.InitializeAppControllerCore();
            // The matching unsubscription happens in ActivateCore(false).
            mBrowseController.TreeListDoubleClicked += new EventHandler(ViewDoubleClicked);
            AppControllers.Add(mBrowseController);
            mView.AddBrowseView(mBrowseController.View);

            mSearchController = new SearchForClassificationViewController(mOccurrenceTypeID, mListTypeID, mKeywordText);
            mSearchController.InitializeAppControllerCore();
            mSearchController.GridDoubleClicked += new EventHandler(ViewDoubleClicked);
            AppControllers.Add(mSearchController);
            mView.AddSearchView(mSearchController.View);

            mSelectedItems = new List<ClassificationItem>();
            mView.BindSelectedList(mSelectedItems);
        }

        public override void ActivateCore(bool makeActive)
        {
            // The children are activated before the dialog's own setup, so their views are wired
            // before lists are pushed into them.
            mBrowseController.ActivateCore(makeActive);
            mSearchController.ActivateCore(makeActive);

            if (makeActive)
            {
                // The keyword reaches the search child only when it is non-empty. Otherwise the
                // search box keeps whatever its own constructor received.
                if (!string.IsNullOrEmpty(mKeywordText))
                    mSearchController.SetKeywordText(mKeywordText);

                // Setting ListTypes on the browse child also rebuilds its tree. The tree is
                // therefore filled here, not in InitializeAppControllerCore.
                BeginGetLists();

                // With keyword "wing" this gives 0 and the search tab opens. With an empty keyword
                // it gives 1 and the browse tab opens. The same index goes to
                // ActiveSelectionChanged, so mActiveSelection matches the tab shown.
                int pageIndex = string.IsNullOrEmpty(mKeywordText) ? 1 : 0;
                mView.ShowTab(pageIndex);
                ActiveSelectionChanged(pageIndex);

                // Both selections are attached, so command state follows whichever tab the user
                // works in.
                mView.AttachCommandManager(mBrowseController.Selection);
                mView.AttachCommandManager(mSearchController.Selection);
            }
            else
            {
                mBrowseController.TreeListDoubleClicked -= new EventHandler(ViewDoubleClicked);
                mSearchController.GridDoubleClicked -= new EventHandler(ViewDoubleClicked);
                // Clearing goes through each child's ListTypes setter; on the browse child that
                // setter also rebinds and reloads the tree.
                mBrowseController.ListTypes = null;
                mSearchController.ListTypes = null;

                mView.DetachCommandManager(mBrowseController.Selection);
                mView.DetachCommandManager(mSearchController.Selection);
            }
            base.ActivateCore(makeActive);
        }
        
        #region Event handling
        /// <summary>
        /// Both children's double-click events land here. The items added come from the active
        /// tab's selection, not from the sender.
        /// </summary>
        private void ViewDoubleClicked(object sender, EventArgs e)
        {
            AddClassifications(mActiveSelection);
        }
        #endregion

        #region Helper methods
        private void BeginGetLists()
        {
            FetchClassificationListTypes();
            FetchReportTypes();
        }

        private void FetchReportTypes()
        {
            // Fetches only the report type whose ID equals mOccurrenceTypeID. That one lookup
            // list, topped with an "all occurrence types" entry, is shared by both children.
            OblaVo.Bacchus.BusinessObjects.Occurrences.ReportTypeLookupList reportTypes = ReportTypeLookupList.GetReportTypeLookupList(new SimpleCondition("ReportType.ID", Operator.Equal, mOccurrenceTypeID));
            LookupItemList list = new LookupItemList(reportTypes, Strings.SAllOccurrenceTypesLabel);
            mBrowseController.OccurrenceTypes = list;
            mSearchController.OccurrenceTypes = list;
        }

        private void FetchClassificationListTypes()
        {
            // Taken from the shared lookup cache by key. The browse child gets the raw list
            // because its setter wraps it with its own label; the search child gets it pre-wrapped
            // with the "all" label.
            ClassificationListTypeLookupList lookupList = (ClassificationListTypeLookupList)LookupListCache.Instance.GetList("ClassificationListType");
            LookupItemList list = new LookupItemList(lookupList, Strings.SAllLabel);
            mBrowseController.ListTypes = lookupList;
            mSearchController.ListTypes = list;
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // Add ignores the passed selection and uses the active tab's selection. Remove uses
            // the selection the command supplies.
            switch (command.ID)
            {
                case CommandLogicID.AddClassificationToModuleAssociation:
                    AddClassifications(mActiveSelection);
                    break;
                case CommandLogicID.RemoveClassificationFromModuleAssociation:
                    RemoveClassifications(selection);                    
                    break;
            }
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.AddClassificationToModuleAssociation:
                    // Enabled only while the visible tab has at least one item selected.
                    command.Enabled = mActiveSelection.Count > 0;
                    break;
                case CommandLogicID.RemoveClassificationFromModuleAssociation:
                    command.Enabled = selection.Count > 0;
                    break;
            }
        }

        #endregion

        #region API

        internal void ActiveSelectionChanged(int pageIndex)
        {
            // Index 0 is the search tab; every other index maps to the browse tab.
            mActiveSelection = (pageIndex == 0) ? mSearchController.Selection : mBrowseController.Selection;
        }

        private void AddClassifications(BusinessObjectSelection selection)
        {
            mView.SuspendBindings();
            // The foreach casts each element to ClassificationItem. List.Contains uses
            // ClassificationItem equality, so an item already chosen is not added twice.
            foreach (ClassificationItem item in selection)
            {
                if (!mSelectedItems.Contains(item))
                    mSelectedItems.Add(item);
            }
            mView.ResumeBindings();
        }

        private void RemoveClassifications(BusinessObjectSelection selection)
        {
            mView.SuspendBindings();
            // List.Remove drops the first equal item, and items not in the list are ignored.
            foreach (ClassificationItem item in selection)
                mSelectedItems.Remove(item);

            mView.ResumeBindings();
        }

        internal List<ClassificationItem> SelectedItems
        {
            // Returns the live list, so later adds and removes are visible through the same
            // reference.
            get { return mSelectedItems; }
        }
        #endregion
    }
}
