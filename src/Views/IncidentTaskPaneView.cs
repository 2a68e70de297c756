/*
 * Builds a task pane of collapsible navigation groups for the incidents area: three search groups,
 * one each for the incidents, stages and actions lists, plus groups hosting the saved-search and
 * virtual-folder views. The constructor stores the extra filter and folder views and only then
 * calls CreateGroups. CreateGroups wraps each view's control in a container and appends it to the
 * inherited nav bar. The Hide, Show and Expand overrides then act on the search group matching a
 * view type, so the pane can show the search that belongs to the active list.
 */
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class IncidentTaskPaneView : BaseTaskPaneView, IIncidentsTaskPaneView
    {
        /// <summary>
        /// Kept as concrete FoldersView so they can be hosted as controls in the folder groups, and
        /// handed out through the IFoldersView properties below.
        /// </summary>
        private readonly FoldersView                    mVirtualFoldersView;
        private readonly FoldersView                    mSearchFoldersView;

        /// <summary>
        /// Created once in CreateGroups; afterwards only their Visible and Expanded flags change,
        /// per view type.
        /// </summary>
        private NavBarGroup mIncidentSearchGroup;
        private NavBarGroup mStageSearchGroup;
        private NavBarGroup mSearchFoldersGroup;
        private NavBarGroup mVirtualFoldersGroup;
        private NavBarGroup mActionsSearchGroup;

        public IncidentTaskPaneView(ITaskPaneHost taskPaneHost, IFilterView incidentsFilterView, IFilterView stagesFilterView, IFilterView actionsFilterView, IMyActionsView myActionsView, FoldersView searchFoldersView, FoldersView virtualFoldersView)
            : base(taskPaneHost, incidentsFilterView, myActionsView, true)
        {
            // The stage and action filter views must be assigned before CreateGroups runs, because
            // it reads their FilterControl; reordering these lines would make that call fail on a
            // null view.
            StagesFilterView    = stagesFilterView;

            ActionsFilterView   = actionsFilterView;
                        
            mSearchFoldersView  = searchFoldersView;
            mVirtualFoldersView = virtualFoldersView;

            CreateGroups();
        }

        private void CreateGroups()
        {
            // The incident search group hosts the control of the FilterView that comes from the
            // base class; all three search groups share the caption "Search", differ only by name
            // and start collapsed until ExpandDefaultPanelForView opens one.
            mIncidentSearchGroup                       = InitGroups("Search", "groupSearch", false, FilterView.FilterControl, DockStyle.Fill);
            mStageSearchGroup                          = InitGroups("Search", "groupStageSearch", false, StagesFilterView.FilterControl, DockStyle.Fill);
            mActionsSearchGroup                        = InitGroups("Search", "groupActionsSearch", false, ActionsFilterView.FilterControl, DockStyle.Fill);

            mIncidentSearchGroup.LargeImageIndex       = 0;
            mStageSearchGroup.LargeImageIndex          = 0;
            mActionsSearchGroup.LargeImageIndex        = 0;

            mIncidentSearchGroup.SmallImageIndex       = 0;
            mStageSearchGroup.SmallImageIndex          = 0;
            mActionsSearchGroup.SmallImageIndex        = 0;

            // The folder groups use their own large and small image indices, while every search
            // group uses index 0 for both.
            mSearchFoldersGroup                        = InitGroups("My Searches", "groupSearchFolders", false, mSearchFoldersView, DockStyle.Fill);
            mSearchFoldersGroup.GroupCaptionUseImage = NavBarImage.Large;
            mSearchFoldersGroup.LargeImageIndex = 1;
            mSearchFoldersGroup.SmallImageIndex = 2;

            mVirtualFoldersGroup                       = InitGroups("My Folders", "groupVirtualFolders", false, mVirtualFoldersView, DockStyle.Fill);
            mVirtualFoldersGroup.GroupCaptionUseImage  = NavBarImage.Large;
            mVirtualFoldersGroup.LargeImageIndex       = 2;
            mVirtualFoldersGroup.SmallImageIndex = 1;
        }

        /// <summary>
        /// Wraps the control in a new container, docks it, configures the group through InitGroup
        /// and appends it to the nav bar. Groups therefore appear in creation order: incident,
        /// stage and action search, then My Searches, then My Folders.
        /// </summary>
        protected NavBarGroup InitGroups(string caption, string name, bool expanded, Control control, DockStyle dockStyle)
        {
            NavBarGroup group                           = new NavBarGroup(caption);
            NavBarGroupControlContainer container       = new NavBarGroupControlContainer();

            // Every caller passes DockStyle.Fill, so the hosted view fills its container.
            container.Controls.Add(control);
            control.Dock                                = dockStyle;

            InitGroup(group, caption, container, name, expanded);

            mNavBar.Groups.Add(group);

            return group;
        }

        protected void InitGroup(NavBarGroup group, string caption, 
                                        NavBarGroupControlContainer container, string name, bool expanded)
        {
            // The container joins the nav bar's controls before the group is linked to it; with
            // the ControlContainer style the group displays whatever its ControlContainer holds.
            mNavBar.Controls.Add(container);
            
            group.Caption                               = caption;
            
            group.ControlContainer                      = container;

            group.Expanded                              = expanded;
            group.GroupClientHeight                     = -1;
            group.GroupStyle                            = NavBarGroupStyle.ControlContainer;

            group.Name                                  = name;
            group.GroupCaptionUseImage                  = NavBarImage.Large;            
        }

        public IFilterView ActionsFilterView
        {
            get;
            private set;
        }

        public IFilterView StagesFilterView
        {
            get;
            private set;
        }
                
        /// <summary>
        /// Returns the same instance whose control sits in the My Folders group.
        /// </summary>
        public IFoldersView VirtualFoldersView  { get { return mVirtualFoldersView; } }

        public IFoldersView SearchFoldersView   { get { return mSearchFoldersView; } }

        public ITaskPaneListDataProvider TaskPaneDataProvider
        {
            // Returns the list cache held by OccurrenceIncidentsModule, not data owned by this
            // pane.
            get { return OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache; }
        }
        

        /// <summary>
        /// Hides the search group for the given view type and then calls the base. A value of -1
        /// hides all three search groups; any other unmatched value hides none of them here.
        /// </summary>
        protected override void HideGroupsForView(int viewType)
        {
            switch (viewType)
            {
                case (int)IncidentsViewType.Incidents:
                    mIncidentSearchGroup.Visible = false;
                    break;
                case (int)IncidentsViewType.Stages:
                    mStageSearchGroup.Visible = false;
                    break;
                case (int)IncidentsViewType.Actions:
                    mActionsSearchGroup.Visible = false;
                    break;
                case -1:
                    mIncidentSearchGroup.Visible
                        = mStageSearchGroup.Visible
                        = mActionsSearchGroup.Visible = false;
                    break;
            }
            base.HideGroupsForView(viewType);
        }

        /// <summary>
        /// Shows only the search group for the view type before calling the base. There is no -1
        /// case here, so -1 or an unknown type makes no search group visible in this override.
        /// </summary>
        protected override void ShowGroupsForView(int viewType)
        {
            switch (viewType)
            {
                case (int)IncidentsViewType.Incidents:
                    mIncidentSearchGroup.Visible = true;
                    break;
                case (int)IncidentsViewType.Stages:
                    mStageSearchGroup.Visible = true;
                    break;
                case (int)IncidentsViewType.Actions:
                    mActionsSearchGroup.Visible = true;
                    break;
            }
            base.ShowGroupsForView(viewType);
        }

        /// <summary>
        /// Expands the matching search group. Unknown types expand nothing, and the base is not
        /// called.
        /// </summary>
        protected override void ExpandDefaultPanelForView(int viewType)
        {
            switch (viewType)
            {
                case (int)IncidentsViewType.Incidents:
                    mIncidentSearchGroup.Expanded = true;
                    break;
                case (int)IncidentsViewType.Stages:
                    mStageSearchGroup.Expanded = true;
                    break;
                case (int)IncidentsViewType.Actions:
                    mActionsSearchGroup.Expanded = true;
                    break;
            }
        }
    }
}
