/*
 * Drives the incidents list screen. It fetches incident lists page by page through a named fetch
 * method and registers one grid controller for each child view of the list view. Selection, column
 * and nested-view operations are passed to the incidents grid. ActivateCore rebuilds the
 * occurrence grid's dynamic columns and activates the controllers in AppControllers before the
 * base activation runs. AddToCondition rewrites advanced-search conditions on occurrence fields.
 * OpenRecords opens the details form for the current selection together with the navigatable list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class IncidentsListViewController : BaseListViewController
    {
        #region Constants

        /// <summary>
        /// Returned together by GetPagingParams to name the assembly, list class and method used to
        /// fetch pages.
        /// </summary>
        private const string C_ListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
        private const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncidentsList";
        private const string C_ListFetchMethodName = "PageOccurrenceIncidentsList";

        #endregion

        #region Fields

        private readonly IIncidentListView mListView;
        private readonly IncidentGridViewController mIncidentGridViewController;
        private readonly OccurrenceGridViewController mOccurrencesGridViewController;

        #endregion

        #region Construction

        public IncidentsListViewController(IIncidentListView listView, IBusinessObjectSaveHelper saveHelper)
            : base(listView, saveHelper)
        {
            // Pass the view that you want to control
            mListView = listView;

            // Instantiate the instances of child list views
            mIncidentGridViewController = new IncidentGridViewController(mListView.IncidentsView);
            // Kept in a field because ActivateCore rebuilds this grid's dynamic columns.
            mOccurrencesGridViewController = new OccurrenceGridViewController(mListView.OccurrenceView);

            // Register grid controllers
            mGridViewControllers.Add(mIncidentGridViewController);
            // The remaining grid controllers are only registered with the base list and are not
            // kept in fields.
            mGridViewControllers.Add(new StagesGridViewController(mListView.StagesView));
            mGridViewControllers.Add(new ActionsGridViewController(mListView.ActionsView));
            mGridViewControllers.Add(new FindingsGridViewController(mListView.FindingsView));
            mGridViewControllers.Add(new TeamMembersGridViewController(mListView.TeamMembersView));
            mGridViewControllers.Add(mOccurrencesGridViewController);
            mGridViewControllers.Add(new ClassificationsGridViewController(mListView.ClassificationsView));
            mGridViewControllers.Add(new RiskAssessmentsGridViewController(mListView.RiskAssessmentsView));
        }

        #endregion Construction

        #region Functions

        /// <summary>
        /// Performs level-specific functionality
        /// </summary>
        /// <param name="makeActive"></param>
        public override void ActivateCore(bool makeActive)
        {
            // On deactivation the column rebuild and child activation are skipped, and only the
            // base handling runs.
            if (makeActive)
            {
                // Rebuild the dynamic columns.
                mOccurrencesGridViewController.CreateDynamicColumns();

                // Delegate to all controls to begin receiving messages
                foreach (AppControllerBase controller in AppControllers)
                {
                    controller.Activate(makeActive);
                }
            }
            base.ActivateCore(makeActive);
        }

        protected override IList CreateNewNavigatableList()
        {
            return OccurrenceIncidentsList.NewOccurrenceIncidentsList();
        }

        protected override IList GetPagingParams(out string assemblyName, out string className, out string methodName)
        {
            assemblyName = C_ListAsssemblyName;
            className = C_ListClassName;
            methodName = C_ListFetchMethodName;
            // Also returns a new, empty incidents list next to the three names.
            return OccurrenceIncidentsList.NewOccurrenceIncidentsList();
        }

        protected override void ApplyPageToData(IList page)
        {
            // Pages of any other list type are ignored. Matching pages are merged into mData
            // through ApplyList, so mData must be an OccurrenceIncidentsList.
            if (page is OccurrenceIncidentsList)
                ((OccurrenceIncidentsList)mData).ApplyList(page as OccurrenceIncidentsList);
        }

        /// <summary>
        /// Overriding this method to exclude conditions from the 'Occurrences' fields. 
        /// The 'Occurrence' relationship requires special handling.
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        protected override Condition AddToCondition(Condition condition)
        {
            // Non-compound conditions are returned unchanged. A compound condition is rebuilt into
            // a new CompoundCondition with the same junction.
            if (condition is CompoundCondition)
            {
                var ret = new CompoundCondition();
                var cc = condition as CompoundCondition;
                ret.Junction = cc.Junction;
                foreach (Condition o in cc.Conditions)
                {
                    if (o is SimpleCondition)
                    {
                        SimpleCondition subCondition = o as SimpleCondition;
                        // Only fields whose name starts with "Occurrence.F" and whose operator is
                        // not Exists reach the special handling.
                        if (subCondition.FieldName.StartsWith("Occurrence.F") && subCondition.Code != Operator.Exists)
                        {
                            // A negative test on an occurrence field is widened. For example,
                            // Occurrence.F1 NotEqual 5 becomes (NOT Exists Occurrence.F1) OR
                            // (Occurrence.F1 NotEqual 5), so incidents with no occurrence still
                            // match.
                            if (subCondition.Code == Operator.NotEqual || subCondition.Code == Operator.NotLike)
                            {
                                // Get all rows that have no 'Occurrence' object - ie exists operator resolves false
                                // OR the other condition, with its values, holds
                                var orConj = new CompoundCondition { Junction = Junction.Or };
                                orConj.Add(new SimpleCondition(subCondition.FieldName, Operator.Exists) { NotQuantifier = Quantifier.Not });
                                orConj.Add(new SimpleCondition(subCondition.FieldName, subCondition.Code, subCondition.Values));
                                ret.Add(orConj);
                                continue;
                            }
                        }

                        // Exists conditions are dropped for every field. All other simple
                        // conditions, including occurrence-field tests with operators other than
                        // NotEqual or NotLike, are copied as they are.
                        if (subCondition.Code != Operator.Exists)
                            ret.Add(subCondition);
                    }
                    else if (o is CompoundCondition)
                    {
                        // A nested compound with one member is flattened into that member. Larger
                        // nested compounds are rewritten recursively by this same method.
                        if (((CompoundCondition)o).Conditions.Count == 1)
                            ret.Add(((CompoundCondition)o).Conditions[0]);
                        else
                            ret.Add(AddToCondition(o));
                    }
                }
                // ret is never null at this point. A single surviving condition is wrapped in a
                // Conjunction that keeps the original description; for example, (A AND Exists B)
                // reduces to a Conjunction of A alone. With any other count, the new compound is
                // returned without the description.
                if (ret != null && ret.Conditions.Count == 1)
                {
                    Condition c = new Conjunction(new Condition[] { ret.Conditions[0] });
                    c.Description = condition.Description;
                    return c;
                }
                return ret;
            }
            return condition;
        }
        #endregion

        #region interface implementations

        /// <summary>
        /// This method and the other selection, column and nested-view overrides act only on the
        /// incidents grid, not on the child grids.
        /// </summary>
        public override void SelectAll()
        {
            mIncidentGridViewController.SelectAll();
        }

        public override void SelectDefaultRow()
        {
            mIncidentGridViewController.SelectDefaultRow();
        }

        public override void ClearSelection()
        {
            mIncidentGridViewController.ClearSelection();
        }

        public override void CustomizeColumns()
        {
            mIncidentGridViewController.CustomizeColumns();
        }

        public override void ShowNestedView(int relationIndex, bool enable)
        {
            mIncidentGridViewController.ShowNestedView(relationIndex, enable, false);
        }

        public override bool IsNestedViewEnabled(int relationIndex)
        {
            return mIncidentGridViewController.IsNestedViewEnabled(relationIndex);
        }

        public override GridViewController GetMainGridViewController()
        {
            return mIncidentGridViewController;
        }

        public override FieldDefCollection GetAdvancedSearchFields()
        {
            return OccurrenceIncidentFields.Get();
        }

        /// <summary>
        /// Does nothing when the selection is empty. With exactly one selected object its ID is
        /// passed to the window manager; with several, -1 is passed. The navigatable list is passed
        /// in both cases.
        /// </summary>
        public override void OpenRecords(bool isNestedView, object gridViewTag)
        {
            if (Selection.Count == 0)
                return;

            // The finally block restores the default cursor even if opening the form throws.
            ListView.Cursor = Cursors.WaitCursor;

            try
            {
                IBacchusGenericBusinessBase editingBo = Selection.Count == 1
                    ? (IBacchusGenericBusinessBase)Selection[0]
                    : null;

                IList navigatableList = GetNavigatableList();
                
                BaseForm detailsForm = (BaseForm) WindowManager.Instance.GetWindow(GetDetailsFormName(), 
                    editingBo != null ? editingBo.ID : -1, navigatableList);

                // When GetWindow returns null, nothing is shown.
                if (detailsForm != null)
                    detailsForm.Show();
            }

            finally
            {
                ListView.Cursor = Cursors.Default;
            }
        }

        private string GetDetailsFormName()
        {
            return "Occurrences.OccurrenceIncidentDetailsForm";
        }

        /// <summary>
        /// Starts a drag of the whole selection as a Move through the list view.
        /// </summary>
        protected override void DoBeginDragDrop(BusinessObjectSelection selection)
        {
            mListView.DoDragDrop(selection, DragDropEffects.Move);
        }

        #endregion interface implementations
    }
}
