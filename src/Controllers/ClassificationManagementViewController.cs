/*
 * Manages the paged grid of classification list types. It gives the base list controller the
 * assembly, class and method names used for fetching pages, and merges each page into the held
 * data. List commands are dispatched to a ClassificationListCommandHelper that shares this
 * controller's save helper. Archived lists are hidden by a column filter unless the filter pane
 * asks for them. Save failures show broken rules only while mHandleSaveErrors is set: the new and
 * edit commands clear it, and the finally block sets it back. Concurrency conflicts ask the user
 * whether to keep their changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Concurrency;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.Windows.Occurrences.ManagedLists;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class ClassificationManagementViewController : BaseListViewController
    {
        #region constants
        /// <summary>
        /// These three strings are returned from GetPagingParams as the paging target, so they must
        /// match the real assembly, class and method names.
        /// </summary>
        private const string C_ListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
        private const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.Classification.ClassificationListTypesList";
        private const string C_ListFetchMethodName = "PageClassificationListTypesList";
        #endregion

        #region Member Variables

        private Image mIcon = null;
        private ClassificationListCommandHelper mCommandHelper;
        /// <summary>
        /// True except while the new or edit command runs; SaveFailure shows broken rules only when
        /// it is set.
        /// </summary>
        private bool mHandleSaveErrors = true;
        #endregion

        #region Constructors

        public ClassificationManagementViewController(IListView listView)
            : base(listView, null)
        {
            // Runs before the save helper exists. It casts ListView to
            // ClassificationListManagementView, so a different view type throws
            // InvalidCastException here.
            SetArchivedFilter(false);

            // The save helper is handed to the command helper, so saves made by the command helper
            // report failures and conflicts through the handlers below.
            mSaveHelper = new BusinessObjectSaveHelper();
            mSaveHelper.SaveFailure += new BusinessObjectEventHandler(SaveFailure);
            mSaveHelper.ConcurrencyErrorDetected += new ConcurrencyEventHandler(ConcurrencyErrorDetected);
            mCommandHelper = new ClassificationListCommandHelper(mSaveHelper);
        }

        #endregion

        #region API

        public Image Icon
        {
            set { mIcon = value; }
        }

        public void SetArchivedFilter(bool showArchived)
        {
            ClassificationListManagementView view = (ClassificationListManagementView)ListView;
            if (showArchived)
            {
                // With the filter cleared, archived and active lists both show.
                view.NameColumn.ClearFilter();                
            }
            else
            {
                // Hides archived rows through a filter on the name column. Calling
                // SetArchivedFilter(true) later clears that filter.
                view.NameColumn.FilterInfo = new ColumnFilterInfo("[IsArchived] = false");
            }
        }
        #endregion

        #region Base Implementation

        protected override IList GetPagingParams(out string assemblyName, out string className, out string methodName)
        {
            assemblyName = C_ListAsssemblyName;
            className = C_ListClassName;
            methodName = C_ListFetchMethodName;

            // Returns a new empty list together with the three names.
            return ClassificationListTypesList.NewClassificationListTypesList();
        }

        protected override void ApplyPageToData(IList page)
        {
            // Pages of any other type are ignored. A matching page is merged into mData, which
            // must itself be a ClassificationListTypesList.
            if (page is ClassificationListTypesList)
            {
                ((ClassificationListTypesList)mData).ApplyList((ClassificationListTypesList)page);
            }
        }

        public override void Activate(bool makeActive)
        {
            if (makeActive)
            {
                // Data is refreshed on every activation, before the base activation runs.
                RefreshData(mData);
            }

            base.Activate(makeActive);
        }

        protected override void OnListViewDoubleClicked(object grid, EventArgs e)
        {
            // Only a single selected row opens the editor; a double-click with none or several
            // selected does nothing.
            if (Selection.Count == 1)
            {
                mCommandHelper.EditClassificationList(ListView, (ClassificationListType)Selection[0]);
            }
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // Bindings stay suspended for the whole command. The finally block resumes them and
            // restores mHandleSaveErrors even if a helper throws.
            ListView.SuspendBindings();
            try
            {
                switch (command.ID)
                {
                    case (CommandLogicID.NewClassificationList):
                        // Turns off SaveFailure's broken-rule display while the command helper
                        // saves the new list.
                        mHandleSaveErrors = false;
                        mCommandHelper.AddNewClassificationList(ListView);
                        // Refreshes with null after adding, so the grid reloads and shows the new
                        // list.
                        RefreshData(null);
                        break;
                    case (CommandLogicID.EditClassificationList):
                        mHandleSaveErrors = false;
                        // Uses the controller's Selection rather than the parameter; UpdateCommand
                        // enables this command only when exactly one row is selected.
                        mCommandHelper.EditClassificationList(ListView, (ClassificationListType)Selection[0]);
                        break;
                    case (CommandLogicID.AssociateTypesToClassificationList):
                        mCommandHelper.AssociateTypesToClassificationList(ListView, (ClassificationListType)Selection[0]);
                        break;
                    case (CommandLogicID.DeleteClassificationList):
                        mCommandHelper.DeleteClassificationLists(ListView, selection);
                        break;
                    case (CommandLogicID.ArchiveReinstateClassificationList):
                        mCommandHelper.ArchiveReinstateClassificationList(ListView, (ClassificationListType)Selection[0]);
                        break;
                    case (CommandLogicID.ItemsActiveList):
                        EditClassificationItems((ClassificationListType)Selection[0]);
                        break;
                    case (CommandLogicID.UpdateClassificationListPrompts):
                        // This command is accepted but performs no action.
                        break;
                }
            }
            finally
            {
                mHandleSaveErrors = true;
                ListView.ResumeBindings();
            }
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case (CommandLogicID.NewClassificationList):
                    command.Enabled = true;
                    break;
                case (CommandLogicID.EditClassificationList):
                case (CommandLogicID.ItemsActiveList):
                case (CommandLogicID.ArchiveReinstateClassificationList):
                case (CommandLogicID.AssociateTypesToClassificationList):
                    // These commands act on Selection[0], so they are enabled only for exactly one
                    // selected row.
                    command.Enabled = (selection.Count == 1);
                    break;
                case (CommandLogicID.DeleteClassificationList):
                    command.Enabled = (selection.Count > 0);
                    break;
                case (CommandLogicID.UpdateClassificationListPrompts):
                    break;
            }
        }

        private void EditClassificationItems(ClassificationListType listType)
        {
            // The descriptor key is built from the list's ID; list 7 gives "ClassificationItem-7".
            ManagedListDescriptor listDescriptor = ListFactory.Instance.GetManagedListDescriptorByKey("ClassificationItem-" + listType.ID);

            ClassificationManagedListController controller = new ClassificationManagedListController(listDescriptor, ListView.FindForm());
            // The managed-list controller is initialized, activated, run through ManageList and
            // then deactivated, in that order.
            controller.InitializeAppControllerCore();
            controller.ActivateCore(true);
            controller.ManageList();
            controller.ActivateCore(false);
        }

        private void ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
        {
            // The user's choice is written back onto the event args for the save helper to read.
            e.KeepUserChanges = ConcurrencyOptionsDialog.KeepUserChanges((IWin32Window)ListView, e.ConcurrencyRule);
        }

        void SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            if (mHandleSaveErrors)
            {
                BrokenRulesProcessor.DisplayRemainingBrokenRules(e.BusinessObject, (IWin32Window)ListView);
            }
        }
        #endregion
    }
}
