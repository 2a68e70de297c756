/*
 * Controls the paged list of fields (UI elements) on the field management screen. The base list
 * controller fetches pages through the PageUIElementList method named here, and ApplyPageToData
 * merges each page into the current data. Commands are sent to a FieldManagementCommandHelper that
 * shares this controller's save helper, so concurrency conflicts ask the user whether to keep
 * their changes and save failures show the remaining broken rules, both parented to the list view.
 * Archived fields are filtered out of the list, and each activation refreshes the data before the
 * base class activates.
 */
using System;
using System.Drawing;
using System.Collections;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using System.Windows.Forms;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.Common.Windows.Concurrency;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class FieldManagementViewController : BaseListViewController
    {
        private const string C_ListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
        private const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.UIElementList";
        private const string C_ListFetchMethodName = "PageUIElementList";

        /// <summary>
        /// Set only through Icon and passed to the command helper's dialogs; null until set.
        /// </summary>
        private Image mIcon;
        private FieldManagementCommandHelper mCommandHelper;
        /// <summary>
        /// Owner window for every dialog the command helper opens.
        /// </summary>
        private IWin32Window mParentForm;        

        public FieldManagementViewController(IListView listView, IWin32Window parentForm)
            : base(listView, null)
        {
            mParentForm = parentForm;
        
            // Keeps rows whose UIElement.Archived is not true out of the list.
            mListFilterCondition = new SimpleCondition("UIElement.Archived", Operator.NotEqual, new object[] { true });
            // The save helper must exist before the command helper, which receives it; its events
            // are wired here so every save made through it reports back to this controller.
            mSaveHelper = new BusinessObjectSaveHelper();
            mSaveHelper.SaveFailure += new BusinessObjectEventHandler(SaveFailure);
            mSaveHelper.ConcurrencyErrorDetected += new ConcurrencyEventHandler(ConcurrencyErrorDetected);
            mCommandHelper = new FieldManagementCommandHelper(mSaveHelper);
        }
    
        public System.Drawing.Image Icon
        {
            set
            {
                mIcon = value;
            }
        }
     

        /// <summary>
        /// The out parameters tell the base class which assembly, class and method fetch a page;
        /// the returned list from UIElementList.NewUIElementList is the paging parameter.
        /// </summary>
        protected override IList GetPagingParams(out string assemblyName, out string className, out string methodName)
        {
            assemblyName = C_ListAsssemblyName;
            className = C_ListClassName;
            methodName = C_ListFetchMethodName;

            return UIElementList.NewUIElementList();
        }

        protected override void ApplyPageToData(IList page)
        {
            // Pages of any other type are ignored; mData must be a UIElementList, or the cast
            // throws.
            if (page as UIElementList != null)
            {
                ((UIElementList)mData).ApplyList(page as UIElementList);
            }
        }

        /// <summary>
        /// Converts the stored image to an Icon through a GDI icon handle, or returns null when no
        /// image is set.
        /// </summary>
        private System.Drawing.Icon GetIcon()
        {
            if (mIcon != null)
            {
                return System.Drawing.Icon.FromHandle(new Bitmap(mIcon).GetHicon());
            }
            return null;
        }

        /// <summary>
        /// A double-click does the same as the Edit command.
        /// </summary>
        protected override void OnListViewDoubleClicked(object grid, EventArgs e)
        {
            mCommandHelper.EditField(mParentForm, ListView.Selection, mIcon);
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.OccurrencesManagement_FieldManagement_New:
                    mCommandHelper.NewField(mParentForm, null, mIcon);
                    break;
                case CommandLogicID.OccurrencesManagement_FieldManagement_Edit:
                    mCommandHelper.EditField(mParentForm, ListView.Selection, mIcon);
                    break;
                case CommandLogicID.OccurrencesManagement_FieldManagement_Delete:
                    // Delete receives only the selected items that pass the command's logic, not
                    // the whole selection.
                    mCommandHelper.DeleteField(mParentForm, BusinessObjectSelection.CollectValidSelection(
                        ListView.Selection, CommandLogicStore.Instance.GetCommandLogic(command.ID))); 
                    break;
                // All three archive IDs run the same action, though UpdateCommand enables them
                // differently.
                case CommandLogicID.OccurrencesManagement_FieldManagement_Archive:
                case CommandLogicID.ClientServicesManagement_FieldManagement_Archive:
                case CommandLogicID.SafetyManagement_FieldManagement_Archive:
                    // Archive receives the whole ListView selection, unfiltered.
                    mCommandHelper.ArchiveReinstateField(mParentForm, ListView.Selection); 
                    break;                
                default:
                    break;
            }
        }

        /// <summary>
        /// Unknown command IDs leave Enabled as it was.
        /// </summary>
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.OccurrencesManagement_FieldManagement_New:
                    command.Enabled = true;
                    break;

                case CommandLogicID.OccurrencesManagement_FieldManagement_Edit:
                    // Enabled for exactly one item; zero or two selected items disable it.
                    command.Enabled = (selection.Count == 1);
                    break;

                case CommandLogicID.OccurrencesManagement_FieldManagement_Delete:
                    command.Enabled = (BusinessObjectSelection.CollectValidSelection(
                        selection, CommandLogicStore.Instance.GetCommandLogic(command.ID)).Count > 0);
                    break;

                case CommandLogicID.OccurrencesManagement_FieldManagement_Archive:
                    // Disabled unless exactly one item is selected; the button then reads
                    // "&Reinstate" for an archived field and "&Archive" otherwise, taken from
                    // ListView.Selection while the count comes from the selection argument.
                    command.Enabled = false;
                    if (selection.Count == 1)
                    {
                        ((FieldManagementView)ListView).ArchiveButtonText = ((UIElement)ListView.Selection[0]).Archived ? "&Reinstate" : "&Archive";
                        command.Enabled = true;
                    }
                    break;
                case CommandLogicID.ClientServicesManagement_FieldManagement_Archive:
                case CommandLogicID.SafetyManagement_FieldManagement_Archive:
                    // These two archive commands are enabled once at least one selected item
                    // passes the command's logic.
                    command.Enabled = (BusinessObjectSelection.CollectValidSelection(
                        selection, CommandLogicStore.Instance.GetCommandLogic(command.ID)).Count > 0);
                    break;
                default:
                    break;
            }
        }

        private void ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
        {
            // The user's choice in the dialog sets KeepUserChanges; ListView must also be an
            // IWin32Window.
            e.KeepUserChanges = OblaVo.Bacchus.Common.Windows.Concurrency.ConcurrencyOptionsDialog.KeepUserChanges((IWin32Window)ListView, e.ConcurrencyRule);
        }

        private void SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            // Shows the rules the failed object still breaks, owned by the list view.
            BrokenRulesProcessor.DisplayRemainingBrokenRules(e.BusinessObject, (IWin32Window)ListView);
        }

        public override void Activate(bool makeActive)
        {
            if (makeActive)
            {
                // Data is refreshed with the current mData before the base class activates.
                RefreshData(mData);
            }
            base.Activate(makeActive);
        }
    }
}
