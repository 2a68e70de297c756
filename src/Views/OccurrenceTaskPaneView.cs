namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    using System.Windows.Forms;

    using OblaVo.Bacchus.Common.Windows.Folders;
    using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
    using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;
    using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions;

    using DevExpress.XtraNavBar;

    public class OccurrenceTaskPaneView : BaseTaskPaneView, IOccurrenceTaskPaneView
    {
        private NavBarGroup mSearchFoldersGroup;
        private NavBarGroup mVirtualFoldersGroup;

        private readonly FoldersView mVirtualFoldersView;
        private readonly FoldersView mSearchFoldersView;
       
        public OccurrenceTaskPaneView(ITaskPaneHost taskPaneHost, IFilterView filterView, IMyActionsView myActionsView, FoldersView searchFoldersView, FoldersView virtualFoldersView)
            : base(taskPaneHost, filterView, myActionsView, true)
        {
            mSearchFoldersView = searchFoldersView;
            mVirtualFoldersView = virtualFoldersView;

            CreateGroups();
        }

        private void CreateGroups()
        {
            var filterGroup = InitGroups("Search", "groupSearch", false, FilterView.FilterControl, DockStyle.Fill);
            filterGroup.SmallImageIndex = 0;

            mSearchFoldersGroup = InitGroups("My Searches", "groupSearchFolders", false, mSearchFoldersView, DockStyle.Fill);
            mSearchFoldersGroup.GroupCaptionUseImage = NavBarImage.Large;
            mSearchFoldersGroup.LargeImageIndex = 1;
            mSearchFoldersGroup.SmallImageIndex = 2;

            mVirtualFoldersGroup = InitGroups("My Folders", "groupVirtualFolders", false, mVirtualFoldersView, DockStyle.Fill);
            mVirtualFoldersGroup.GroupCaptionUseImage = NavBarImage.Large;
            mVirtualFoldersGroup.LargeImageIndex = 2;
            mVirtualFoldersGroup.SmallImageIndex = 1;
        }

        protected NavBarGroup InitGroups(string caption, string name, bool expanded, Control control, DockStyle dockStyle)
        {
            NavBarGroup navigationBarGroup = new NavBarGroup(caption);
            NavBarGroupControlContainer navigationBarGroupControlContainer = new NavBarGroupControlContainer();
            navigationBarGroupControlContainer.Controls.Add(control);
            control.Dock = dockStyle;

            InitGroup(navigationBarGroup, caption, navigationBarGroupControlContainer, name, expanded);
            mNavBar.Groups.Add(navigationBarGroup);

            return navigationBarGroup;
        }

        protected void InitGroup(NavBarGroup group, string caption, NavBarGroupControlContainer container, string name, bool expanded)
        {
            mNavBar.Controls.Add(container);
            group.Caption = caption;
            group.ControlContainer = container;
            group.Expanded = expanded;
            group.GroupClientHeight = -1;
            group.GroupStyle = NavBarGroupStyle.ControlContainer;
            group.Name = name;
            group.GroupCaptionUseImage = NavBarImage.Large;
        }

        public IFoldersView VirtualFoldersView
        {
            get
            {
                return mVirtualFoldersView;
            }
        }

        public IFoldersView SearchFoldersView
        {
            get
            {
                return mSearchFoldersView;
            }
        }

        protected override void ExpandDefaultPanelForView(int viewType)
        {
        }
    }
}
