/*
 * Drives the incident action register list. The base list controller pages
 * ROIncidentActionInfoList data using the names returned here, and this class exposes one actions
 * grid as the main grid. Most commands are routed to an ActionRegisterCommandHelper. The
 * constructor builds the grid controller and registers it in the base class's grid collection,
 * then builds the command helper over the same view and save helper. Each fetched page is merged
 * into the current data. The open-incident command is handled here instead: it builds a list of
 * incident IDs from the selection or the grid, then asks the window manager for the incident
 * details form, positioned on the Stages section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Common.Windows.Core;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.WindowManagement;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class IncidentActionListViewController : BaseListViewController
    {
        /// <summary>
        /// GetPagingParams hands back these assembly, class and fetch-method names together, naming
        /// where each page of actions is loaded from.
        /// </summary>
        public const string C_List_Assembly = "Bacchus.BusinessObjects.Occurrences";
        public const string C_List_ClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.ROIncidentActionInfoList";
        public const string C_List_FetchMethodName = "PageROIncidentActionInfoList";

        public const string IncidentDetailsFormName = "OccurrenceIncident.OccurrenceIncidentDetailsForm";

        private readonly ActionRegisterCommandHelper mCommandHelper;
        private IncidentActionsGridViewController mActionsGridViewController;

        private readonly IActionListView mActionListView;

        public IncidentActionListViewController(IActionListView listView, IBusinessObjectSaveHelper saveHelper)
            : base(listView, saveHelper)
        {
            mActionListView = listView;

            // Adding it to mGridViewControllers lets the base controller treat it as one of its
            // grids, and GetMainGridViewController returns this same instance.
            mActionsGridViewController = new IncidentActionsGridViewController(listView.ActionGridView);
            mGridViewControllers.Add(mActionsGridViewController);

            mCommandHelper = new ActionRegisterCommandHelper(listView, AuthorisationManager.Instance,
                saveHelper, new OccurrenceIncidentFetcher(), new IdentityUtilsWrapper());
        }

        /// <summary>
        /// A matching page is merged into the existing mData instead of replacing it, and pages of
        /// any other type are skipped.
        /// </summary>
        protected override void ApplyPageToData(IList page)
        {
            if (page is ROIncidentActionInfoList)
                (mData as ROIncidentActionInfoList).MergeList(page as ROIncidentActionInfoList);
        }

        protected override IList GetPagingParams(out string assemblyName, out string className, out string methodName)
        {
            assemblyName = C_List_Assembly;
            className = C_List_ClassName;
            methodName = C_List_FetchMethodName;

            // Returns a new, empty list alongside the names set through the out parameters.
            return ROIncidentActionInfoList.NewROIncidentActionInfoList();
        }

        public override GridViewController GetMainGridViewController()
        {
            return mActionsGridViewController;
        }

        public override Filters.Controls.FieldDefCollection GetAdvancedSearchFields()
        {
            return OccurrenceIncidentStageActionFields.Get();
        }

        protected override void DoBeginDragDrop(BusinessObjectSelection selection)
        {
            // The selection is dragged with the Move effect, so a drop target receives a move
            // rather than a copy request.
            mActionListView.DoDragDrop(selection, System.Windows.Forms.DragDropEffects.Move);
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            // Command state is delegated wholly to the helper, and the selection argument is not
            // passed on.
            mCommandHelper.UpdateCommand(command);
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // Open Incident command is handled differently
            if (command.Tag != null && (IncidentStageRegisterCommandID)command.Tag == IncidentStageRegisterCommandID.ActionRegisterOpenIncident)
            {
                // A disabled open-incident command does nothing. Every other command, including
                // one with a null Tag, goes to the helper.
                if (command.Enabled)
                    OpenIncidentRecords(false,null);
            }
            else
                mCommandHelper.ExecuteCommand(command);
        }

        public override void OpenRecords(bool isNestedView, object gridViewTag)
        {
            // Only a single selected action is opened. With zero or several items selected, or a
            // selection that is not an action, nothing happens.
            if (Selection.Count == 1 && Selection[0] is ROIncidentActionInfo)
            {
                mCommandHelper.OpenAction(Selection[0] as ROIncidentActionInfo);
            }
        }

        /// <summary>
        /// Shows a wait cursor while the form is looked up and restores the default cursor
        /// afterwards. The isNestedView and gridViewTag arguments are not read.
        /// </summary>
        public void OpenIncidentRecords(bool isNestedView, object gridViewTag)
        {
            // if open by navigation list, attempt to produce navigation list from grid contents
            ListView.Cursor = Cursors.WaitCursor;

            // Built before the selection check so that the opened form receives these incident IDs
            // whichever branch runs.
            List<int> navigationList = GetActionsNavigationList();

            BaseForm window = null;
            // With one action selected, the form opens on that action's incident, and the context
            // points at its stage (RecordID = StageID) in the Stages section.
            if (Selection.Count == 1)
            {
                ROIncidentActionInfo action = Selection[0] as ROIncidentActionInfo;
                if (action != null)
                {
                    window = WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm", action.IncidentID,
                                                                                            null, navigationList, null, null,
                                                                                            new IncidentDetailsContext
                                                                                            {
                                                                                                SectionType = IncidentSectionType.Stages,
                                                                                                RecordID = action.StageID
                                                                                            }) as BaseForm;
                }
            }
            else
            {
                // With zero or several items selected, the form gets only the navigation list, and
                // RecordID is its first incident ID. For example, actions from incidents 7, 7 and
                // 9 give [7, 9] and RecordID 7.
                window = WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm", navigationList,
                                                                                        new IncidentDetailsContext
                                                                                        {
                                                                                            SectionType = IncidentSectionType.Stages,
                                                                                            RecordID = navigationList[0]
                                                                                        }) as BaseForm;
            }

            // GetWindow's result is cast with as. A result that is not a BaseForm, or a single
            // selection that is not an action, leaves window null, and nothing is shown.
            if (window != null)
            {
                window.Show();
            }

            ListView.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns incident IDs without duplicates, in the order they are first met.
        /// </summary>
        private List<int> GetActionsNavigationList()
        {
            List<int> navigationList = new List<int>();
            // With more than one item selected, only the selected actions' incidents are listed,
            // and each selected item is cast to ROIncidentActionInfo.
            if (Selection.Count > 1)
            {
                foreach (ROIncidentActionInfo action in Selection)
                {
                    if (!navigationList.Contains(action.IncidentID))
                        navigationList.Add(action.IncidentID);
                }
            }
            else
            {
                // Otherwise the IDs come from every action row in the grid, so a single selection
                // still yields all incidents shown in the grid.
                for (int rowIndex = 0; rowIndex < mActionsGridViewController.DataRowCount; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < mActionsGridViewController.DataRowCount; colIndex++)
                    {
                        {
                            ROIncidentActionInfo action = mActionsGridViewController.GetAction(colIndex);
                            if (!navigationList.Contains(action.IncidentID))
                                navigationList.Add(action.IncidentID);
                        }

                    }
                }
            }
            return navigationList;
        }

    }

    /// <summary>
    /// Tells the incident details form where to open: a section, and a record ID within it.
    /// </summary>
    public class IncidentDetailsContext
    {
        public int RecordID { get; set; }
        public IncidentSectionType SectionType { get; set; }
    }
}
