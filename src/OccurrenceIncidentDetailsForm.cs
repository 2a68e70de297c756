/*
 * Shows one occurrence incident in a tab control: page 0 holds the incident's main view, and each
 * later page holds one occurrence view that is added or removed as the incident's Occurrences list
 * changes. Most commands go through ExecuteHandler and UpdateHandler to the form controller along
 * with mSelection. The tab change handler keeps mSelection set to the incident or to the
 * occurrence on the selected page. The form also acts as an IReportDataProvider, choosing module,
 * context and data from mSelection[0]. BeforeEditObjectChange and AfterEditObjectChange work as a
 * pair to move the list subscription and the alert panel binding from the old edit object to the
 * new one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.CommonStructures;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Common.Windows.Controls.Alerts;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{

	public class OccurrenceIncidentDetailsForm : BaseDetailsForm, IReportDataProvider
	{
		/// <summary>
		/// Binds the MRU bar list item to its data, showing DisplayName and using Key as the value;
		/// the constructor creates it.
		/// </summary>
		private BarListItemAdapter mMRUListItemAdapter;


        /// <summary>
        /// Occurrence view whose tab header was last right-clicked; the context menu's Set as Main
        /// handler reads it.
        /// </summary>
        private OccurrenceDetailsView mContextView;
        private System.ComponentModel.IContainer components;
        private BarManager mBarManager;
        private Bar mFileToolBar;
        private Bar mMainMenuBar;
        private Bar mStatusBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem mExitItem;
        private BarStaticItem mBusinessObjectModifiedItem;
        private ImageList mToolbarImages;
        private ImageList mLargeToolbarImages;
        private ErrorProvider mErrorProvider;
        private HelpProvider mHelpProvider;
        protected BarAndDockingController mBarAndDockingController;
        private BarSubItem mFileMenu;
        private BarButtonItem mExitMenuItem;
        private BarButtonItem mSaveAndCloseMenuItem;
        private BarButtonItem mPrintMenuItem;
        private BarButtonItem mReportDesignerMenuItem;
        private BarSubItem mEditMenu;
        private BarSubItem mViewMenu;
        private BarSubItem mWindowMenu;
        private BarSubItem mHelpMenu;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repositoryItemMRUEdit1;
        private BarButtonItem mDeleteRecordItem;
        private BarButtonItem mRiskAssessmentTemplatesMenuItem;
        private BarButtonItem mWorkflowOrderMenuItem;
        private BarButtonItem mCollapseAllSectionsMenuItem;
        private BarButtonItem mExpandAllSectionsMenuItem;
        private BarSubItem mActionsMenu;
        private BarButtonItem mTileMenuItem;
        private BarButtonItem mCascadeMenuItem;
        private BarButtonItem mCloseAllModuleWindowsItem;
        private BarButtonItem mCloseAllIncidentWindowsItem;
        private BarButtonItem mHelpMenuItem;
        private BarButtonItem mHelpContentsItem;
        private BarButtonItem mAboutItem;
        private XtraTabControl mIncidentDetailsTabControl;
        private XtraTabPage mIncidentDetailsTabPage;
        private Bar mIncidentsToolbar;
        private BarLargeButtonItem mSaveItem;
        private BarLargeButtonItem mLargePrintItem;
        private BarLargeButtonItem mPrintPreviewItem;
        private BarLargeButtonItem mAddStageItem;
        private Bar mNavigationBar;
        private BarLargeButtonItem mAddNoteItem;
        private BarLargeButtonItem mAddAttachmentItem;
        private BarLargeButtonItem mViewEditPropertiesItem;
        private BarLargeButtonItem mLargeNavigateBackItem;
        private BarLargeButtonItem mLargeNavigateForwardItem;
        private Bar mMindgeniusBar;
        private BarLargeButtonItem mLargeMindGeniusItem;
        private BarButtonItem mSelectMainOccurrenceMenuItem;
        private BarSubItem mAddNewOccurrenceMenuItem;
        /// <summary>
        /// Each Command field is registered with mCommandManager and bound to bar items in
        /// InitializeComponent; its ID, not its field name, decides what the controller does with
        /// it.
        /// </summary>
        private Command CloseIncident;
        private Command ReopenIncident;
        private Command EditRiskAssessmentTemplate;
        private Command AddStage;
        private Command Save;
        private Command SaveAndClose;
        private DevExpress.XtraBars.BarLargeButtonItem mNewIncidentItem;
        private DevExpress.XtraBars.BarLargeButtonItem mCloseIncidentItem;
        private DevExpress.XtraBars.BarLargeButtonItem mReopenIncidentItem;
        private Command DeleteIncident;
        private Command EditWorkflow;
        private Command NewIncident;
        private Command NavigateForward;
        private Command NavigateBack;
        private AlertPanel mAlertPanel;
        private BarListItem mReportTypesListItem;
        private Command AddNewOccurrence;
        private Command PrintUI;
        private Command PreviewUI;
        private Command DesignUI;
        private Command Print;
        private Command Preview;
        private BarLargeButtonItem mPreviewToolbarItem;
        private LabelCustomiser mLabelCustomiser;
        private Command OccurrenceAddAttachment;
        private Command OccurrenceEditAttachment;
        private Command OccurrenceDeleteAttachment;
        private Command AddNote;
        private Command AddAttachment;
        private Command ViewProperties;
        private Command NominateMainOccurrenceCommand;
        private Command TransferOccurrence;
        private DevExpress.XtraBars.BarButtonItem mTransferOccurrenceMenuItem;
        private DevExpress.XtraBars.BarButtonItem mSetAsMainOccurrenceMenuItem;
        private DevExpress.XtraBars.BarButtonItem mSetAsMainOccurrenceContextMenuItem;
        private DevExpress.XtraBars.PopupMenu mTabContextMenu;
        private Command DeleteOccurrenceCommand;
        private BarButtonItem mDeleteOccurrence;
        private Command ManageIncidentTemplates;
        private BarButtonItem mIncidentTemplatesItem;
	    private DevExpress.XtraBars.BarSubItem mApplyTemplateMenu;
        private DevExpress.XtraBars.BarListItem mTemplatesListItem;
        private Command ApplyTemplateCommand;
        private DevExpress.XtraBars.BarListItem mIncidentMRUItem;
        private Command OpenMRUCommand;
        /// <summary>
        /// Shares the ApplyTemplate ID but has only an Update handler, so it just enables or
        /// disables the Apply Template submenu; mTemplatesListItem's ApplyTemplateCommand does the
        /// executing.
        /// </summary>
        private Command ApplyTemplateUpdateOnlyCommand;
        private BarButtonItem mReportReactionTimeItem;
        private Command EditReactionTimeCommand;
        /// <summary>
        /// Each token customiser rewrites one property (Text, Caption or Hint) of the items given a
        /// token format in InitializeComponent.
        /// </summary>
        private TokenCustomiser mTextTokenCustomiser;
        private TokenCustomiser mCaptionTokenCustomiser;
        private TokenCustomiser mHintTokenCustomiser;
        private DevExpress.XtraBars.BarButtonItem mManageStandardEventsItem;
        private Command ManageStandardEventsCommand;
        private Command ExpandAllSectionsCommand;
        private Command CollapseAllSectionsCommand;
        private Command StartMindGeniusCommand;

		public OccurrenceIncidentDetailsForm()
		{
			// Must run first: the adapter below needs mIncidentMRUItem, and the customisers need
			// the formats registered here.
			InitializeComponent();

		    mMRUListItemAdapter = new BarListItemAdapter(null, mIncidentMRUItem);
            mMRUListItemAdapter.DisplayMember = "DisplayName";
            mMRUListItemAdapter.ValueMember = "Key";
            // With no MRU entries the menu item is hidden rather than shown empty.
            mMRUListItemAdapter.HideMenuIfEmpty = true;

            // Applies the token formats now that every item has been registered, replacing tokens
            // such as {OccurrenceIncident} in hints, text and captions.
            mHintTokenCustomiser.ProcessControls();
            mTextTokenCustomiser.ProcessControls();
            mCaptionTokenCustomiser.ProcessControls();
		}

        protected override AppControllerBase CreateFormController()
        {
            // IncidentDetailsController reads the form controller back from mFormController as
            // this type.
            return new IncidentDetailsFormController(this);
        }
        private IncidentDetailsFormController IncidentDetailsController
        {
            get
            {
                // The as cast yields null if mFormController holds any other controller type.
                return mFormController as IncidentDetailsFormController;
            }
        }

        public BarListItemAdapter MRUItemAdapter
        {
            get { return mMRUListItemAdapter; }
        }


        #region Public Properties
        /// <summary>
        /// Internal accessors for bar items whose lists are filled by code outside this form.
        /// </summary>
        internal BarSubItem NewOccurrenceMenu
        {
            get { return mAddNewOccurrenceMenuItem; }
        }

        internal BarListItem ReportTypesListItem
        {
            get { return mReportTypesListItem; }
        }

	    internal BarSubItem ApplyTemplateMenu
	    {
	        get { return mApplyTemplateMenu; }
	    }

        internal BarListItem TemplatesListItem
        {
            get { return mTemplatesListItem; }
        }

		/// <summary>
		/// Index 0 is always the incident page; occurrence pages follow in the order they were
		/// added.
		/// </summary>
		public int SelectedTab
		{
			get { return mIncidentDetailsTabControl.SelectedTabPageIndex; }
			set { mIncidentDetailsTabControl.SelectedTabPageIndex = value; }
		}

		/// <summary>
		/// Write-only. Scans every page for an OccurrenceDetailsView whose Occurrence.ID equals the
		/// value, selects that page and adds the occurrence to OtherMRUItems. With no match nothing
		/// changes; the scan does not stop at the first match.
		/// </summary>
		public int SelectedOccurrenceID
		{
			set
			{
				foreach (XtraTabPage page in mIncidentDetailsTabControl.TabPages)
				{
					foreach (Control c in page.Controls)
					{
						if (c is OccurrenceDetailsView && value == ((OccurrenceDetailsView)c).Occurrence.ID)
						{
							mIncidentDetailsTabControl.SelectedTabPageIndex = mIncidentDetailsTabControl.TabPages.IndexOf(page);
						    var occurrence = ((OccurrenceDetailsView)c).Occurrence;
                            OtherMRUItems.Add(occurrence);
						}
					}
				}
			}
		}
		#endregion
		#region UI Event Handlers
		private void mIncidentDetailsTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			// Passes true only for the incident page, so incident-only actions show there and
			// occurrence actions show on the other pages.
			ConfigureMenusAndToolbarVisibility(mIncidentDetailsTabControl.SelectedTabPageIndex == 0);

            // mSelection always holds exactly one object after a tab change, which UpdateHandler,
            // ExecuteHandler and the report properties rely on.
            mSelection.Clear();
            if (e.Page == mIncidentDetailsTabPage)
            {
                mSelection.Add(Incident);
            }
            else
            {
                // Depends on each occurrence page holding its view as Controls[0], as
                // AddOccurrenceView arranges.
                OccurrenceDetailsView view = e.Page.Controls[0] as OccurrenceDetailsView;
                mSelection.Add(view.Occurrence);
            }
		}

		/// <summary>
		/// true shows Add Stage, Close and Re-open, enables the View menu, and hides the
		/// add-occurrence and select-main items; false does the reverse.
		/// </summary>
		private void ConfigureMenusAndToolbarVisibility(bool visible)
		{
			mAddStageItem.Visibility =
				mCloseIncidentItem.Visibility =
				mReopenIncidentItem.Visibility = DXPropertyConverter.BoollToBarItemVisibility(visible);

			mViewMenu.Enabled = visible;

		    mAddNewOccurrenceMenuItem.Visibility = mSelectMainOccurrenceMenuItem.Visibility = DXPropertyConverter.BoollToBarItemVisibility(!visible);
		}
        #endregion
        #region IU Management
        /// <summary>
        /// Lets the controller set the command's state for the current selection.
        /// </summary>
        private void UpdateHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			//Call the Form Controller.
            mFormController.UpdateCommand(e.Command, mSelection);
		}

		/// <summary>
		/// For AddNewOccurrence and ApplyTemplate, the bar item that raised the command is put in
		/// Command.Tag so the controller receives it with the command.
		/// </summary>
		private void ExecuteHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			if (e.Command.ID == OblaVo.Bacchus.CommandsCore.CommandLogicID.AddNewOccurrence ||
                e.Command.ID == OblaVo.Bacchus.CommandsCore.CommandLogicID.ApplyTemplate)
			{
				e.Command.Tag = sender;
			}
			//Call the Form Controller.
			mFormController.ExecuteCommand(e.Command, mSelection);
		}
		#endregion
		#region View Management
		/// <summary>
		/// Null when the edit object is not an OccurrenceIncident.
		/// </summary>
		private OccurrenceIncident Incident
		{
			get
			{
				return mEditObject as OccurrenceIncident;
			}
		}

		/// <summary>
		/// Unbinds the alert panel and unsubscribes from the outgoing incident's list, so changes
		/// to a replaced incident no longer add or remove tabs here.
		/// </summary>
		protected override void BeforeEditObjectChange()
		{
			mAlertPanel.DataSource = null;
			Incident.Occurrences.ListChanged -= new ListChangedEventHandler(Occurrences_ListChanged);
		}

		/// <summary>
		/// Subscribes to the new incident's occurrences, retitles tab 0, binds the alert panel, and
		/// enables the tab context item only if the user may nominate a main occurrence for this
		/// incident.
		/// </summary>
		protected override void AfterEditObjectChange()
		{
			if (Incident != null)
			{
				Incident.Occurrences.ListChanged += new ListChangedEventHandler(Occurrences_ListChanged);

				UpdateView();
				mAlertPanel.DataSource = (IBacchusGenericBusinessBase)EditObject;

			    mSetAsMainOccurrenceContextMenuItem.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EnableNominateMainOccurrenceCommand, Incident);
            }
		}

		/// <summary>
		/// Keeps the occurrence tabs in step with the list: an added item adds a tab, a deleted
		/// item removes the tab at NewIndex, and a reset reloads every tab; other change types such
		/// as ItemChanged are ignored.
		/// </summary>
		void Occurrences_ListChanged(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					IncidentDetailsController.AddOccurrence(e.NewIndex);
					break;
				case ListChangedType.ItemDeleted:
					IncidentDetailsController.RemoveOccurrence(e.NewIndex);
					break;
				case ListChangedType.Reset:
					IncidentDetailsController.ReloadOccurrences();
					break;
			}
		}
		#endregion

		private void UpdateView()
		{
			// The resolved caption is used as a format string with Incident.Number as {0}.
			this.mIncidentDetailsTabControl.TabPages[0].Text = string.Format( TokenCustomiser.ResolveTokens( Strings.SIncidentTabCaption ), Incident.Number );
		}

		/// <summary>
		/// Replaces whatever page 0 holds with the given view, docked to fill it.
		/// </summary>
		public void AddMainView(IncidentsView view)
		{
			XtraTabPage page = mIncidentDetailsTabControl.TabPages[0];
			page.Controls.Clear();
			page.Controls.Add(view);
			view.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Appends a new page at the end. The name uses the page count before adding, so with the
		/// incident page and two occurrence pages the new page is "OccurrenceTabPage3".
		/// </summary>
		public void AddOccurrenceView(OccurrenceDetailsView view, string header)
		{
			XtraTabPage tabPage = new XtraTabPage();
			tabPage.Visible = true;
			tabPage.Name = string.Format( "OccurrenceTabPage{0}", mIncidentDetailsTabControl.TabPages.Count );
			tabPage.Controls.Add(view);
			tabPage.Text = header;
			mIncidentDetailsTabControl.TabPages.Add(tabPage);
			view.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The index is the occurrence's position in the incident's list, as passed from the
		/// ItemDeleted case.
		/// </summary>
		public void RemoveOccurrenceView(int index)
		{
			//The +1 is because the first index is the main incident view.
			XtraTabPage page = mIncidentDetailsTabControl.TabPages[index + 1];
			mIncidentDetailsTabControl.TabPages.Remove(page);
			// Disposing the removed page also disposes the occurrence view it contains.
			page.Dispose();
		}
		

		private void mExitMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Close();
		}

		private void mAboutItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			BaseModule.ShowAbout(this);
		}

        /// <summary>
        /// Whether the current user may open the report designer, asked of AuthorisationManager.
        /// </summary>
        internal bool DoEnableDesign
        {
            get
            {
                return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EnableReportDesigner);
            }
        }

        /// <summary>
        /// 1 for the incident. For an occurrence it is ReportFormID + 32, so ReportFormID 3 gives
        /// 35. The test matches the exact type, so a subclass of OccurrenceIncident would take the
        /// occurrence branch.
        /// </summary>
        int IReportDataProvider.DataContext
        {
            get
            {
                if (mSelection[0].GetType() == typeof(OccurrenceIncident))
                {
                    return 1;
                }
                else
                {
                    return (int)((Occurrence)mSelection[0]).ReportFormID + 32; 
                }
            }
        }

        bool IReportDataProvider.EnableDesign
        {
            get { return DoEnableDesign; }
        }

        /// <summary>
        /// Chosen the same way as DataContext, from mSelection[0].
        /// </summary>
        OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey IReportDataProvider.ModuleKey
        {
            get
            {
                if (mSelection[0].GetType() == typeof(OccurrenceIncident))
                {
                    return OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.OccurrenceIncidents;
                }
                else
                {
                    return OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.Occurrences;
                }
            }
        }

        string IReportDataProvider.ModuleName
        {
            get 
            {
                if (mSelection[0].GetType() == typeof(OccurrenceIncident))
                {
                    return "OccurrenceIncidents";
                }
                else
                {
                    return "Occurrences";
                }
            }
        }

        /// <summary>
        /// Builds a one-row typed list. For the incident, it wraps Incident in a proxy with the
        /// occurrence property helper's properties; otherwise it wraps the selected occurrence.
        /// </summary>
        ITypedList IReportDataProvider.ReportData
        {
            get
            {
                if (mSelection[0].GetType() == typeof(OccurrenceIncident))
                {
                    return new OccurrenceIncidentTypedList(typeof(OccurrenceIncidentProxy), OccurrencePropertyHelper.GetProperties())
                           {
                               new OccurrenceIncidentProxy(Incident)
                           };
                }
                else
                {
                    return new TypedList(typeof (OccurrenceProxy))
                           {
                               new OccurrenceProxy((Occurrence) mSelection[0])
                           };
                }
            }
        }

        string IReportDataProvider.Text
        {
            get { return Text; }
        }

        /// <summary>
        /// Only a right-click on an occurrence page header opens the menu. Clicks on the incident
        /// header or the page body do nothing.
        /// </summary>
        private void mIncidentDetailsTabControl_MouseUp(object sender, MouseEventArgs e)
        {
            //Mouse handling to support the context menu to set main occurrence.
            if (e.Button== MouseButtons.Right)
            {
                XtraTabControl tabControl = sender as XtraTabControl;
                // Screen position is converted to client coordinates for the hit test, but the
                // popup is shown at the screen point.
                Point p = Control.MousePosition;
                XtraTabHitInfo hitInfo = tabControl.CalcHitInfo(tabControl.PointToClient( p ));
               
                if ( hitInfo.HitTest== XtraTabHitTest.PageHeader )
                {
                    //Header has been clicked.
                    if ( hitInfo.Page != mIncidentDetailsTabPage)
                    {
                        //Occurrence has been clicked.
                        OccurrenceDetailsView view = hitInfo.Page.Controls[0] as OccurrenceDetailsView;
                        // An occurrence that is already main cannot be nominated again; otherwise
                        // the menu item follows the authorisation check for this incident.
                        if (!view.Occurrence.IsMain)
                        {
                            this.mSetAsMainOccurrenceContextMenuItem.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EnableNominateMainOccurrenceCommand, Incident);
                        }
                        else
                        {
                            this.mSetAsMainOccurrenceContextMenuItem.Enabled = false;
                        }
                        mContextView = view;
                        mTabContextMenu.ShowPopup(p);
                    }
                }               
            }
        }

        /// <summary>
        /// Nominates the occurrence of the tab that was last right-clicked, which the MouseUp
        /// handler stored in mContextView.
        /// </summary>
        private void mSetAsMainOccurrenceContextMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IncidentDetailsController.NominateMainOccurrence(mContextView.Occurrence.ID);
        }

        /// <summary>
        /// Returns at once when the MRU list is empty. Otherwise it takes the string at the clicked
        /// item's index from mIncidentMRUItem.Strings and opens that incident, showing a wait
        /// cursor meanwhile. A sender that is not a BarListItem opens nothing.
        /// </summary>
        private void OpenMRUCommand_Execute(object sender, CommandEventArgs e)
        {
            if (mMRUListItemAdapter.DataSourceEmpty) return;

            Cursor = Cursors.WaitCursor;
            BarListItem comboBox = sender as BarListItem;
            if (comboBox != null)
            {
                string selected = mIncidentMRUItem.Strings[comboBox.ItemIndex];
                MRUCommandHelper.OpenIncidentMRUItem(this, selected);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The Modified item is shown only while the incident has unsaved changes; with no incident
        /// the indicator is left as it is.
        /// </summary>
        public override void UpdateBusinessObjectStatusIndicator()
        {
            if (Incident != null)
            {
                mBusinessObjectModifiedItem.Visibility = DXPropertyConverter.BoollToBarItemVisibility(Incident.IsDirty);
            }
        }

        public XtraTabControl TabControl()
        {
            return mIncidentDetailsTabControl;
        }
        /// <summary>
        /// Closes every window registered under this form's module key.
        /// </summary>
        private void mCloseAllModuleWindowsItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseAllWindows(WindowModuleKey);
        }

        public override ModuleKeys WindowModuleKey
        {
            get { return ModuleKeys.OccurrenceIncidents; }
        }

        /// <summary>
        /// Closes windows by this form's type name rather than by module key.
        /// </summary>
        private void mCloseAllIncidentWindowsItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseAllWindows("Occurrences.OccurrenceIncidentDetailsForm");
        }

        private void mTileMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TileWindows();
        }

        private void mCascadeMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CascadeWindows();
        }

        private void mHelpItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			ApplicationHelp.DisplayHelpForKeyword(this, "/Help_File/Incidents module/Navigating_Incident_Registers.htm");
        }

        private void mContentsItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ApplicationHelp.DisplayHelpContents(this);
        }

        /// <summary>
        /// The components container owns the bar manager, image lists, commands and customisers
        /// created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) //(Dispose() calls this method)
        {
            if (disposing)
            {
                //free other state (managed objects).
                if (components != null)
                {
                    components.Dispose();
                }
            }
            //Call the base class
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bars, menus and tab control. It registers every Command with mCommandManager
        /// and ties bar items to them through SetCommand, wires Execute and Update handlers, and
        /// gives items their token formats. BeginInit and EndInit calls bracket the whole setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceIncidentDetailsForm));
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mFileToolBar = new DevExpress.XtraBars.Bar();
            this.mNewIncidentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mSaveItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLargePrintItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPreviewToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mMainMenuBar = new DevExpress.XtraBars.Bar();
            this.mFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.mApplyTemplateMenu = new DevExpress.XtraBars.BarSubItem();
            this.mTemplatesListItem = new DevExpress.XtraBars.BarListItem();
            this.mSaveAndCloseMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPrintMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mPrintPreviewItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mReportDesignerMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mIncidentMRUItem = new DevExpress.XtraBars.BarListItem();
            this.mExitMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditMenu = new DevExpress.XtraBars.BarSubItem();
            this.mDeleteRecordItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteOccurrence = new DevExpress.XtraBars.BarButtonItem();
            this.mRiskAssessmentTemplatesMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mIncidentTemplatesItem = new DevExpress.XtraBars.BarButtonItem();
            this.mManageStandardEventsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mReportReactionTimeItem = new DevExpress.XtraBars.BarButtonItem();
            this.mViewMenu = new DevExpress.XtraBars.BarSubItem();
            this.mWorkflowOrderMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCollapseAllSectionsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mExpandAllSectionsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mActionsMenu = new DevExpress.XtraBars.BarSubItem();
            this.mAddNewOccurrenceMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.mReportTypesListItem = new DevExpress.XtraBars.BarListItem();
            this.mSetAsMainOccurrenceMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mTransferOccurrenceMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseIncidentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mReopenIncidentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddStageItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddNoteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddAttachmentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mViewEditPropertiesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mWindowMenu = new DevExpress.XtraBars.BarSubItem();
            this.mTileMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCascadeMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseAllModuleWindowsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseAllIncidentWindowsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.mHelpMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpContentsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAboutItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStatusBar = new DevExpress.XtraBars.Bar();
            this.mBusinessObjectModifiedItem = new DevExpress.XtraBars.BarStaticItem();
            this.mIncidentsToolbar = new DevExpress.XtraBars.Bar();
            this.mNavigationBar = new DevExpress.XtraBars.Bar();
            this.mLargeNavigateBackItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLargeNavigateForwardItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mMindgeniusBar = new DevExpress.XtraBars.Bar();
            this.mLargeMindGeniusItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mBarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mExitItem = new DevExpress.XtraBars.BarButtonItem();
            this.mSelectMainOccurrenceMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mSetAsMainOccurrenceContextMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mLargeToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemMRUEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
            this.mIncidentDetailsTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mIncidentDetailsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mTabContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.mHelpProvider = new System.Windows.Forms.HelpProvider();
            this.NewIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Save = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SaveAndClose = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditRiskAssessmentTemplate = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditWorkflow = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CloseIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ReopenIncident = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddStage = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NavigateForward = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NavigateBack = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mAlertPanel = new OblaVo.Bacchus.Common.Windows.Controls.Alerts.AlertPanel();
            this.AddNewOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PrintUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PreviewUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DesignUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Print = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Preview = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            this.OccurrenceAddAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OccurrenceEditAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OccurrenceDeleteAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddNote = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ViewProperties = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NominateMainOccurrenceCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.TransferOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteOccurrenceCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ManageIncidentTemplates = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ApplyTemplateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenMRUCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ApplyTemplateUpdateOnlyCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditReactionTimeCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mCaptionTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mHintTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.ManageStandardEventsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ExpandAllSectionsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CollapseAllSectionsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.StartMindGeniusCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMRUEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentDetailsTabControl)).BeginInit();
            this.mIncidentDetailsTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTabContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.CloseIncident,
            this.ReopenIncident,
            this.EditRiskAssessmentTemplate,
            this.AddStage,
            this.Save,
            this.SaveAndClose,
            this.DeleteIncident,
            this.EditWorkflow,
            this.NewIncident,
            this.NavigateForward,
            this.NavigateBack,
            this.AddNewOccurrence,
            this.PrintUI,
            this.PreviewUI,
            this.DesignUI,
            this.Print,
            this.Preview,
            this.OccurrenceAddAttachment,
            this.OccurrenceEditAttachment,
            this.OccurrenceDeleteAttachment,
            this.AddNote,
            this.AddAttachment,
            this.ViewProperties,
            this.NominateMainOccurrenceCommand,
            this.TransferOccurrence,
            this.DeleteOccurrenceCommand,
            this.ManageIncidentTemplates,
            this.ApplyTemplateCommand,
            this.OpenMRUCommand,
            this.ApplyTemplateUpdateOnlyCommand,
            this.EditReactionTimeCommand,
            this.ManageStandardEventsCommand,
            this.ExpandAllSectionsCommand,
            this.CollapseAllSectionsCommand,
            this.StartMindGeniusCommand});
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.AllowMoveBarOnToolbar = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.AllowShowToolbarsPopup = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mFileToolBar,
            this.mMainMenuBar,
            this.mStatusBar,
            this.mIncidentsToolbar,
            this.mNavigationBar,
            this.mMindgeniusBar});
            this.mBarManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("a1b924fa-9a81-4144-9fe1-ce32ae8367e7")),
            new DevExpress.XtraBars.BarManagerCategory("View", new System.Guid("97850613-4841-4462-a729-e2a53b951145")),
            new DevExpress.XtraBars.BarManagerCategory("Window", new System.Guid("1e93d276-b70b-4361-9c70-dafbfda5452a")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("0f85f2d4-2b55-41dd-9a93-33505e9e5139")),
            new DevExpress.XtraBars.BarManagerCategory("IncidentActions", new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71")),
            new DevExpress.XtraBars.BarManagerCategory("Navigation", new System.Guid("0ad882f8-e909-48da-97a8-20c8c3fe8103")),
            new DevExpress.XtraBars.BarManagerCategory("Mindgenius", new System.Guid("a9b4e09f-181f-44de-b48c-6ecbf4577123"))});
            this.mBarManager.Controller = this.mBarAndDockingController;
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mToolbarImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mExitItem,
            this.mBusinessObjectModifiedItem,
            this.mFileMenu,
            this.mExitMenuItem,
            this.mSaveAndCloseMenuItem,
            this.mPrintMenuItem,
            this.mReportDesignerMenuItem,
            this.mEditMenu,
            this.mViewMenu,
            this.mWindowMenu,
            this.mHelpMenu,
            this.mDeleteRecordItem,
            this.mRiskAssessmentTemplatesMenuItem,
            this.mWorkflowOrderMenuItem,
            this.mCollapseAllSectionsMenuItem,
            this.mExpandAllSectionsMenuItem,
            this.mActionsMenu,
            this.mTileMenuItem,
            this.mCascadeMenuItem,
            this.mCloseAllModuleWindowsItem,
            this.mCloseAllIncidentWindowsItem,
            this.mHelpMenuItem,
            this.mHelpContentsItem,
            this.mAboutItem,
            this.mSaveItem,
            this.mLargePrintItem,
            this.mPrintPreviewItem,
            this.mAddStageItem,
            this.mAddNoteItem,
            this.mAddAttachmentItem,
            this.mViewEditPropertiesItem,
            this.mLargeNavigateBackItem,
            this.mLargeNavigateForwardItem,
            this.mLargeMindGeniusItem,
            this.mSelectMainOccurrenceMenuItem,
            this.mAddNewOccurrenceMenuItem,
            this.mNewIncidentItem,
            this.mCloseIncidentItem,
            this.mReopenIncidentItem,
            this.mReportTypesListItem,
            this.mPreviewToolbarItem,
            this.mTransferOccurrenceMenuItem,
            this.mSetAsMainOccurrenceMenuItem,
            this.mSetAsMainOccurrenceContextMenuItem,
            this.mDeleteOccurrence,
            this.mIncidentTemplatesItem,
            this.mApplyTemplateMenu,
            this.mTemplatesListItem,
            this.mIncidentMRUItem,
            this.mReportReactionTimeItem,
            this.mManageStandardEventsItem});
            this.mBarManager.LargeImages = this.mLargeToolbarImages;
            this.mBarManager.MainMenu = this.mMainMenuBar;
            this.mBarManager.MaxItemId = 78;
            this.mBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMRUEdit1});
            this.mBarManager.StatusBar = this.mStatusBar;
            // 
            // mFileToolBar
            // 
            this.mFileToolBar.BarName = "Tools";
            this.mFileToolBar.DockCol = 0;
            this.mFileToolBar.DockRow = 1;
            this.mFileToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mFileToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mLargePrintItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPreviewToolbarItem)});
            this.mFileToolBar.OptionsBar.AllowQuickCustomization = false;
            this.mFileToolBar.OptionsBar.DrawDragBorder = false;
            this.mFileToolBar.Text = "Tools";
            this.mTextTokenCustomiser.SetTokenFormat(this.mFileToolBar, null);
            // 
            // mNewIncidentItem
            // 
            this.mNewIncidentItem.Caption = "&New Incident";
            this.mNewIncidentItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mNewIncidentItem, this.NewIncident);
            this.mNewIncidentItem.Hint = "New Incident";
            this.mNewIncidentItem.Id = 63;
            this.mNewIncidentItem.ImageIndex = 20;
            this.mNewIncidentItem.LargeImageIndex = 15;
            this.mNewIncidentItem.Name = "mNewIncidentItem";
            this.mNewIncidentItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNewIncidentItem, "&New {OccurrenceIncident}");
            this.mHintTokenCustomiser.SetTokenFormat(this.mNewIncidentItem, "Create a new {OccurrenceIncident}");
            // 
            // mSaveItem
            // 
            this.mSaveItem.Caption = "Save";
            this.mSaveItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mSaveItem, this.Save);
            this.mSaveItem.Id = 47;
            this.mSaveItem.ImageIndex = 1;
            this.mSaveItem.LargeImageIndex = 1;
            this.mSaveItem.Name = "mSaveItem";
            this.mSaveItem.ShowCaptionOnBar = false;
            toolTipItem1.Text = "Save";
            superToolTip1.Items.Add(toolTipItem1);
            this.mSaveItem.SuperTip = superToolTip1;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSaveItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mSaveItem, null);
            // 
            // mLargePrintItem
            // 
            this.mLargePrintItem.Caption = "Print";
            this.mLargePrintItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mLargePrintItem, this.Print);
            this.mLargePrintItem.Id = 48;
            this.mLargePrintItem.ImageIndex = 2;
            this.mLargePrintItem.LargeImageIndex = 2;
            this.mLargePrintItem.Name = "mLargePrintItem";
            this.mLargePrintItem.ShowCaptionOnBar = false;
            toolTipItem2.Text = "Print";
            superToolTip2.Items.Add(toolTipItem2);
            this.mLargePrintItem.SuperTip = superToolTip2;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLargePrintItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mLargePrintItem, null);
            // 
            // mPreviewToolbarItem
            // 
            this.mPreviewToolbarItem.Caption = "Preview";
            this.mCommandManager.SetCommand(this.mPreviewToolbarItem, this.Preview);
            this.mPreviewToolbarItem.Id = 67;
            this.mPreviewToolbarItem.ImageIndex = 3;
            this.mPreviewToolbarItem.LargeImageIndex = 3;
            this.mPreviewToolbarItem.Name = "mPreviewToolbarItem";
            this.mPreviewToolbarItem.ShowCaptionOnBar = false;
            toolTipItem3.Text = "Print Preview";
            superToolTip3.Items.Add(toolTipItem3);
            this.mPreviewToolbarItem.SuperTip = superToolTip3;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            // 
            // mMainMenuBar
            // 
            this.mMainMenuBar.BarName = "Main menu";
            this.mMainMenuBar.DockCol = 0;
            this.mMainMenuBar.DockRow = 0;
            this.mMainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFileMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionsMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mWindowMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenu)});
            this.mMainMenuBar.OptionsBar.AllowQuickCustomization = false;
            this.mMainMenuBar.OptionsBar.DrawDragBorder = false;
            this.mMainMenuBar.OptionsBar.MultiLine = true;
            this.mMainMenuBar.OptionsBar.UseWholeRow = true;
            this.mMainMenuBar.Text = "Main menu";
            this.mTextTokenCustomiser.SetTokenFormat(this.mMainMenuBar, null);
            // 
            // mFileMenu
            // 
            this.mFileMenu.Caption = "&File";
            this.mFileMenu.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mFileMenu.Id = 4;
            this.mFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mApplyTemplateMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveAndCloseMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPrintMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPrintPreviewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReportDesignerMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mIncidentMRUItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mExitMenuItem, true)});
            this.mFileMenu.Name = "mFileMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            // 
            // mApplyTemplateMenu
            // 
            this.mApplyTemplateMenu.Caption = "&Apply Template...";
            this.mApplyTemplateMenu.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mApplyTemplateMenu, this.ApplyTemplateUpdateOnlyCommand);
            this.mApplyTemplateMenu.Id = 73;
            this.mApplyTemplateMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mTemplatesListItem)});
            this.mApplyTemplateMenu.Name = "mApplyTemplateMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mApplyTemplateMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mApplyTemplateMenu, null);
            // 
            // mTemplatesListItem
            // 
            this.mTemplatesListItem.Caption = "Templates List";
            this.mTemplatesListItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mTemplatesListItem, this.ApplyTemplateCommand);
            this.mTemplatesListItem.Id = 74;
            this.mTemplatesListItem.Name = "mTemplatesListItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mTemplatesListItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mTemplatesListItem, null);
            // 
            // mSaveAndCloseMenuItem
            // 
            this.mSaveAndCloseMenuItem.Caption = "Save and Close";
            this.mSaveAndCloseMenuItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mSaveAndCloseMenuItem, this.SaveAndClose);
            this.mSaveAndCloseMenuItem.Id = 11;
            this.mSaveAndCloseMenuItem.Name = "mSaveAndCloseMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mSaveAndCloseMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSaveAndCloseMenuItem, null);
            // 
            // mPrintMenuItem
            // 
            this.mPrintMenuItem.Caption = "Print...";
            this.mPrintMenuItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mPrintMenuItem, this.PrintUI);
            this.mPrintMenuItem.Id = 12;
            this.mPrintMenuItem.ImageIndex = 2;
            this.mPrintMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P))));
            this.mPrintMenuItem.Name = "mPrintMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            // 
            // mPrintPreviewItem
            // 
            this.mPrintPreviewItem.Caption = "Print Preview";
            this.mPrintPreviewItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mPrintPreviewItem, this.PreviewUI);
            this.mPrintPreviewItem.Id = 49;
            this.mPrintPreviewItem.ImageIndex = 3;
            this.mPrintPreviewItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2))));
            this.mPrintPreviewItem.LargeImageIndex = 3;
            this.mPrintPreviewItem.Name = "mPrintPreviewItem";
            this.mPrintPreviewItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPrintPreviewItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mPrintPreviewItem, null);
            // 
            // mReportDesignerMenuItem
            // 
            this.mReportDesignerMenuItem.Caption = "Report Designer...";
            this.mReportDesignerMenuItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mCommandManager.SetCommand(this.mReportDesignerMenuItem, this.DesignUI);
            this.mReportDesignerMenuItem.Id = 14;
            this.mReportDesignerMenuItem.Name = "mReportDesignerMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mReportDesignerMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReportDesignerMenuItem, null);
            // 
            // mIncidentMRUItem
            // 
            this.mIncidentMRUItem.Caption = "Incidents";
            this.mCommandManager.SetCommand(this.mIncidentMRUItem, this.OpenMRUCommand);
            this.mIncidentMRUItem.Id = 75;
            this.mIncidentMRUItem.Name = "mIncidentMRUItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mIncidentMRUItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mIncidentMRUItem, null);
            // 
            // mExitMenuItem
            // 
            this.mExitMenuItem.Caption = "Close Window";
            this.mExitMenuItem.CategoryGuid = new System.Guid("46d682c3-89ab-4415-b0dd-6a298fb640c7");
            this.mExitMenuItem.Id = 5;
            this.mExitMenuItem.ImageIndex = 4;
            this.mExitMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4))));
            this.mExitMenuItem.Name = "mExitMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mExitMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mExitMenuItem, null);
            this.mExitMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mExitMenuItem_ItemClick);
            // 
            // mEditMenu
            // 
            this.mEditMenu.Caption = "&Edit";
            this.mEditMenu.CategoryGuid = new System.Guid("a1b924fa-9a81-4144-9fe1-ce32ae8367e7");
            this.mEditMenu.Id = 16;
            this.mEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteRecordItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteOccurrence),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRiskAssessmentTemplatesMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mIncidentTemplatesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mManageStandardEventsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReportReactionTimeItem)});
            this.mEditMenu.Name = "mEditMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            // 
            // mDeleteRecordItem
            // 
            this.mDeleteRecordItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.mDeleteRecordItem.Caption = "Delete Record";
            this.mDeleteRecordItem.CategoryGuid = new System.Guid("a1b924fa-9a81-4144-9fe1-ce32ae8367e7");
            this.mCommandManager.SetCommand(this.mDeleteRecordItem, this.DeleteIncident);
            this.mDeleteRecordItem.Id = 23;
            this.mDeleteRecordItem.ImageIndex = 5;
            this.mDeleteRecordItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Back)
            | System.Windows.Forms.Keys.MButton)
            | System.Windows.Forms.Keys.RButton)));
            this.mDeleteRecordItem.Name = "mDeleteRecordItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mDeleteRecordItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteRecordItem, null);
            // 
            // mDeleteOccurrence
            // 
            this.mDeleteOccurrence.Caption = "Delete Occurrence";
            this.mCommandManager.SetCommand(this.mDeleteOccurrence, this.DeleteOccurrenceCommand);
            this.mDeleteOccurrence.Id = 71;
            this.mDeleteOccurrence.ImageIndex = 32;
            this.mDeleteOccurrence.Name = "mDeleteOccurrence";
            this.mHintTokenCustomiser.SetTokenFormat(this.mDeleteOccurrence, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteOccurrence, "Delete {Occurrence}");
            // 
            // mRiskAssessmentTemplatesMenuItem
            // 
            this.mRiskAssessmentTemplatesMenuItem.Caption = "Risk Matrices...";
            this.mRiskAssessmentTemplatesMenuItem.CategoryGuid = new System.Guid("a1b924fa-9a81-4144-9fe1-ce32ae8367e7");
            this.mCommandManager.SetCommand(this.mRiskAssessmentTemplatesMenuItem, this.EditRiskAssessmentTemplate);
            this.mRiskAssessmentTemplatesMenuItem.Hint = "Edit Risk Matrices";
            this.mRiskAssessmentTemplatesMenuItem.Id = 24;
            this.mRiskAssessmentTemplatesMenuItem.ImageIndex = 28;
            this.mRiskAssessmentTemplatesMenuItem.LargeImageIndex = 23;
            this.mRiskAssessmentTemplatesMenuItem.Name = "mRiskAssessmentTemplatesMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mRiskAssessmentTemplatesMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRiskAssessmentTemplatesMenuItem, null);
            // 
            // mIncidentTemplatesItem
            // 
            this.mIncidentTemplatesItem.Caption = "I&ncident Templates...";
            this.mCommandManager.SetCommand(this.mIncidentTemplatesItem, this.ManageIncidentTemplates);
            this.mIncidentTemplatesItem.Id = 72;
            this.mIncidentTemplatesItem.ImageIndex = 29;
            this.mIncidentTemplatesItem.LargeImageIndex = 24;
            this.mIncidentTemplatesItem.Name = "mIncidentTemplatesItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mIncidentTemplatesItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mIncidentTemplatesItem, "{OccurrenceIncident} Templates...");
            // 
            // mManageStandardEventsItem
            // 
            this.mManageStandardEventsItem.Caption = "&Standard Events...";
            this.mCommandManager.SetCommand(this.mManageStandardEventsItem, this.ManageStandardEventsCommand);
            this.mManageStandardEventsItem.Id = 77;
            this.mManageStandardEventsItem.Name = "mManageStandardEventsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mManageStandardEventsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mManageStandardEventsItem, null);
            // 
            // mReportReactionTimeItem
            // 
            this.mReportReactionTimeItem.Caption = "Report Reaction &Time...";
            this.mCommandManager.SetCommand(this.mReportReactionTimeItem, this.EditReactionTimeCommand);
            this.mReportReactionTimeItem.Hint = "Edit report reaction time";
            this.mReportReactionTimeItem.Id = 76;
            this.mReportReactionTimeItem.Name = "mReportReactionTimeItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mReportReactionTimeItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReportReactionTimeItem, null);
            // 
            // mViewMenu
            // 
            this.mViewMenu.Caption = "&View";
            this.mViewMenu.CategoryGuid = new System.Guid("97850613-4841-4462-a729-e2a53b951145");
            this.mViewMenu.Id = 17;
            this.mViewMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mWorkflowOrderMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCollapseAllSectionsMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mExpandAllSectionsMenuItem)});
            this.mViewMenu.Name = "mViewMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mViewMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mViewMenu, null);
            // 
            // mWorkflowOrderMenuItem
            // 
            this.mWorkflowOrderMenuItem.Caption = "Workflow Order...";
            this.mWorkflowOrderMenuItem.CategoryGuid = new System.Guid("97850613-4841-4462-a729-e2a53b951145");
            this.mCommandManager.SetCommand(this.mWorkflowOrderMenuItem, this.EditWorkflow);
            this.mWorkflowOrderMenuItem.Id = 25;
            this.mWorkflowOrderMenuItem.Name = "mWorkflowOrderMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mWorkflowOrderMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mWorkflowOrderMenuItem, null);
            // 
            // mCollapseAllSectionsMenuItem
            // 
            this.mCollapseAllSectionsMenuItem.Caption = "Collapse All Sections";
            this.mCollapseAllSectionsMenuItem.CategoryGuid = new System.Guid("97850613-4841-4462-a729-e2a53b951145");
            this.mCommandManager.SetCommand(this.mCollapseAllSectionsMenuItem, this.CollapseAllSectionsCommand);
            this.mCollapseAllSectionsMenuItem.Id = 26;
            this.mCollapseAllSectionsMenuItem.ImageIndex = 6;
            this.mCollapseAllSectionsMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.MButton)
            | System.Windows.Forms.Keys.RButton)));
            this.mCollapseAllSectionsMenuItem.Name = "mCollapseAllSectionsMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCollapseAllSectionsMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCollapseAllSectionsMenuItem, null);
            // 
            // mExpandAllSectionsMenuItem
            // 
            this.mExpandAllSectionsMenuItem.Caption = "Expand All Sections";
            this.mExpandAllSectionsMenuItem.CategoryGuid = new System.Guid("97850613-4841-4462-a729-e2a53b951145");
            this.mCommandManager.SetCommand(this.mExpandAllSectionsMenuItem, this.ExpandAllSectionsCommand);
            this.mExpandAllSectionsMenuItem.Id = 27;
            this.mExpandAllSectionsMenuItem.ImageIndex = 7;
            this.mExpandAllSectionsMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back))));
            this.mExpandAllSectionsMenuItem.Name = "mExpandAllSectionsMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mExpandAllSectionsMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mExpandAllSectionsMenuItem, null);
            // 
            // mActionsMenu
            // 
            this.mActionsMenu.Caption = "&Actions";
            this.mActionsMenu.CategoryGuid = new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71");
            this.mActionsMenu.Id = 29;
            this.mActionsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNewOccurrenceMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSetAsMainOccurrenceMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mTransferOccurrenceMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseIncidentItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReopenIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddStageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewEditPropertiesItem)});
            this.mActionsMenu.Name = "mActionsMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            // 
            // mAddNewOccurrenceMenuItem
            // 
            this.mAddNewOccurrenceMenuItem.Caption = "Add Occurrence To Incident";
            this.mCommandManager.SetCommand(this.mAddNewOccurrenceMenuItem, this.AddNewOccurrence);
            this.mAddNewOccurrenceMenuItem.Id = 62;
            this.mAddNewOccurrenceMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mReportTypesListItem)});
            this.mAddNewOccurrenceMenuItem.Name = "mAddNewOccurrenceMenuItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddNewOccurrenceMenuItem, "Add {Occurrence} To {OccurrenceIncident}");
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddNewOccurrenceMenuItem, null);
            // 
            // mReportTypesListItem
            // 
            this.mReportTypesListItem.Caption = "Report Types";
            this.mCommandManager.SetCommand(this.mReportTypesListItem, this.AddNewOccurrence);
            this.mReportTypesListItem.Id = 66;
            this.mReportTypesListItem.Name = "mReportTypesListItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReportTypesListItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mReportTypesListItem, null);
            // 
            // mSetAsMainOccurrenceMenuItem
            // 
            this.mSetAsMainOccurrenceMenuItem.Caption = "Set as &Main Occurrence";
            this.mCommandManager.SetCommand(this.mSetAsMainOccurrenceMenuItem, this.NominateMainOccurrenceCommand);
            this.mSetAsMainOccurrenceMenuItem.Id = 69;
            this.mSetAsMainOccurrenceMenuItem.Name = "mSetAsMainOccurrenceMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mSetAsMainOccurrenceMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSetAsMainOccurrenceMenuItem, "Set as &Main {Occurrence}");
            // 
            // mTransferOccurrenceMenuItem
            // 
            this.mTransferOccurrenceMenuItem.Caption = "&Transfer";
            this.mCommandManager.SetCommand(this.mTransferOccurrenceMenuItem, this.TransferOccurrence);
            this.mTransferOccurrenceMenuItem.Id = 68;
            this.mTransferOccurrenceMenuItem.ImageIndex = 35;
            this.mTransferOccurrenceMenuItem.Name = "mTransferOccurrenceMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mTransferOccurrenceMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mTransferOccurrenceMenuItem, null);
            // 
            // mCloseIncidentItem
            // 
            this.mCloseIncidentItem.Caption = "&Close Record";
            this.mCloseIncidentItem.CategoryGuid = new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71");
            this.mCommandManager.SetCommand(this.mCloseIncidentItem, this.CloseIncident);
            this.mCloseIncidentItem.Id = 64;
            this.mCloseIncidentItem.ImageIndex = 23;
            this.mCloseIncidentItem.LargeImageIndex = 18;
            this.mCloseIncidentItem.Name = "mCloseIncidentItem";
            this.mCloseIncidentItem.ShowCaptionOnBar = false;
            toolTipItem4.Text = "Close Record";
            superToolTip4.Items.Add(toolTipItem4);
            this.mCloseIncidentItem.SuperTip = superToolTip4;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseIncidentItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseIncidentItem, null);
            // 
            // mReopenIncidentItem
            // 
            this.mReopenIncidentItem.Caption = "&Re-Open Record";
            this.mReopenIncidentItem.CategoryGuid = new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71");
            this.mCommandManager.SetCommand(this.mReopenIncidentItem, this.ReopenIncident);
            this.mReopenIncidentItem.Id = 65;
            this.mReopenIncidentItem.ImageIndex = 24;
            this.mReopenIncidentItem.LargeImageIndex = 19;
            this.mReopenIncidentItem.Name = "mReopenIncidentItem";
            this.mReopenIncidentItem.ShowCaptionOnBar = false;
            toolTipItem5.Text = "Re-open Record";
            superToolTip5.Items.Add(toolTipItem5);
            this.mReopenIncidentItem.SuperTip = superToolTip5;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReopenIncidentItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mReopenIncidentItem, null);
            // 
            // mAddStageItem
            // 
            this.mAddStageItem.Caption = "Add Stage";
            this.mAddStageItem.CategoryGuid = new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71");
            this.mCommandManager.SetCommand(this.mAddStageItem, this.AddStage);
            this.mAddStageItem.Id = 51;
            this.mAddStageItem.ImageIndex = 8;
            this.mAddStageItem.LargeImageIndex = 4;
            this.mAddStageItem.Name = "mAddStageItem";
            this.mAddStageItem.ShowCaptionOnBar = false;
            toolTipItem6.Text = "Add Stage";
            superToolTip6.Items.Add(toolTipItem6);
            this.mAddStageItem.SuperTip = superToolTip6;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddStageItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddStageItem, null);
            // 
            // mAddNoteItem
            // 
            this.mAddNoteItem.Caption = "Add Note";
            this.mAddNoteItem.CategoryGuid = new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71");
            this.mCommandManager.SetCommand(this.mAddNoteItem, this.AddNote);
            this.mAddNoteItem.Id = 54;
            this.mAddNoteItem.ImageIndex = 12;
            this.mAddNoteItem.LargeImageIndex = 7;
            this.mAddNoteItem.Name = "mAddNoteItem";
            this.mAddNoteItem.ShowCaptionOnBar = false;
            toolTipItem7.Text = "Add a note to the selected record.";
            superToolTip7.Items.Add(toolTipItem7);
            this.mAddNoteItem.SuperTip = superToolTip7;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            // 
            // mAddAttachmentItem
            // 
            this.mAddAttachmentItem.Caption = "Add Attachment";
            this.mAddAttachmentItem.CategoryGuid = new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71");
            this.mCommandManager.SetCommand(this.mAddAttachmentItem, this.AddAttachment);
            this.mAddAttachmentItem.Id = 55;
            this.mAddAttachmentItem.ImageIndex = 13;
            this.mAddAttachmentItem.LargeImageIndex = 8;
            this.mAddAttachmentItem.Name = "mAddAttachmentItem";
            this.mAddAttachmentItem.ShowCaptionOnBar = false;
            toolTipItem8.Text = "Attach a file to the selected record.";
            superToolTip8.Items.Add(toolTipItem8);
            this.mAddAttachmentItem.SuperTip = superToolTip8;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            // 
            // mViewEditPropertiesItem
            // 
            this.mViewEditPropertiesItem.Caption = "Properties";
            this.mViewEditPropertiesItem.CategoryGuid = new System.Guid("da79b0d3-0c81-425c-8bd6-b66f8c04ff71");
            this.mCommandManager.SetCommand(this.mViewEditPropertiesItem, this.ViewProperties);
            this.mViewEditPropertiesItem.Id = 56;
            this.mViewEditPropertiesItem.ImageIndex = 14;
            this.mViewEditPropertiesItem.LargeImageIndex = 9;
            this.mViewEditPropertiesItem.Name = "mViewEditPropertiesItem";
            this.mViewEditPropertiesItem.ShowCaptionOnBar = false;
            toolTipItem9.Text = "Opens the properties of this Record.";
            superToolTip9.Items.Add(toolTipItem9);
            this.mViewEditPropertiesItem.SuperTip = superToolTip9;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mViewEditPropertiesItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mViewEditPropertiesItem, null);
            // 
            // mWindowMenu
            // 
            this.mWindowMenu.Caption = "&Window";
            this.mWindowMenu.CategoryGuid = new System.Guid("1e93d276-b70b-4361-9c70-dafbfda5452a");
            this.mWindowMenu.Id = 19;
            this.mWindowMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mTileMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCascadeMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseAllModuleWindowsItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseAllIncidentWindowsItem)});
            this.mWindowMenu.Name = "mWindowMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            // 
            // mTileMenuItem
            // 
            this.mTileMenuItem.Caption = "Tile";
            this.mTileMenuItem.CategoryGuid = new System.Guid("1e93d276-b70b-4361-9c70-dafbfda5452a");
            this.mTileMenuItem.Id = 36;
            this.mTileMenuItem.ImageIndex = 15;
            this.mTileMenuItem.Name = "mTileMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mTileMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mTileMenuItem, null);
            this.mTileMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mTileMenuItem_ItemClick);
            // 
            // mCascadeMenuItem
            // 
            this.mCascadeMenuItem.Caption = "Cascade";
            this.mCascadeMenuItem.CategoryGuid = new System.Guid("1e93d276-b70b-4361-9c70-dafbfda5452a");
            this.mCascadeMenuItem.Id = 37;
            this.mCascadeMenuItem.ImageIndex = 16;
            this.mCascadeMenuItem.Name = "mCascadeMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCascadeMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCascadeMenuItem, null);
            this.mCascadeMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCascadeMenuItem_ItemClick);
            // 
            // mCloseAllModuleWindowsItem
            // 
            this.mCloseAllModuleWindowsItem.Caption = "Close All Module Windows";
            this.mCloseAllModuleWindowsItem.CategoryGuid = new System.Guid("1e93d276-b70b-4361-9c70-dafbfda5452a");
            this.mCloseAllModuleWindowsItem.Id = 38;
            this.mCloseAllModuleWindowsItem.ImageIndex = 17;
            this.mCloseAllModuleWindowsItem.Name = "mCloseAllModuleWindowsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindowsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindowsItem, null);
            this.mCloseAllModuleWindowsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseAllModuleWindowsItem_ItemClick);
            // 
            // mCloseAllIncidentWindowsItem
            // 
            this.mCloseAllIncidentWindowsItem.Caption = "Close All {OccurrenceIncident} Details Windows";
            this.mCloseAllIncidentWindowsItem.CategoryGuid = new System.Guid("1e93d276-b70b-4361-9c70-dafbfda5452a");
            this.mCloseAllIncidentWindowsItem.Id = 39;
            this.mCloseAllIncidentWindowsItem.Name = "mCloseAllIncidentWindowsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseAllIncidentWindowsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseAllIncidentWindowsItem, "Close All {OccurrenceIncident} Details Windows");
            this.mCloseAllIncidentWindowsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseAllIncidentWindowsItem_ItemClick);
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.Caption = "&Help";
            this.mHelpMenu.CategoryGuid = new System.Guid("0f85f2d4-2b55-41dd-9a93-33505e9e5139");
            this.mHelpMenu.Id = 21;
            this.mHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpContentsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAboutItem, true)});
            this.mHelpMenu.Name = "mHelpMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            // 
            // mHelpMenuItem
            // 
            this.mHelpMenuItem.Caption = "Help...";
            this.mHelpMenuItem.CategoryGuid = new System.Guid("0f85f2d4-2b55-41dd-9a93-33505e9e5139");
            this.mHelpMenuItem.Id = 41;
            this.mHelpMenuItem.ImageIndex = 18;
            this.mHelpMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1)));
            this.mHelpMenuItem.Name = "mHelpMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpMenuItem, null);
            this.mHelpMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpItem_ItemClick);
            // 
            // mHelpContentsItem
            // 
            this.mHelpContentsItem.Caption = "Help Contents and Index...";
            this.mHelpContentsItem.CategoryGuid = new System.Guid("0f85f2d4-2b55-41dd-9a93-33505e9e5139");
            this.mHelpContentsItem.Id = 42;
            this.mHelpContentsItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1))));
            this.mHelpContentsItem.Name = "mHelpContentsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpContentsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpContentsItem, null);
            this.mHelpContentsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mContentsItem_ItemClick);
            // 
            // mAboutItem
            // 
            this.mAboutItem.Caption = "About";
            this.mAboutItem.CategoryGuid = new System.Guid("0f85f2d4-2b55-41dd-9a93-33505e9e5139");
            this.mAboutItem.Id = 43;
            this.mAboutItem.Name = "mAboutItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mAboutItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAboutItem, null);
            this.mAboutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAboutItem_ItemClick);
            // 
            // mStatusBar
            // 
            this.mStatusBar.BarName = "Status bar";
            this.mStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.mStatusBar.DockCol = 0;
            this.mStatusBar.DockRow = 0;
            this.mStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.mStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mBusinessObjectModifiedItem)});
            this.mStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.mStatusBar.OptionsBar.DrawDragBorder = false;
            this.mStatusBar.OptionsBar.DrawSizeGrip = true;
            this.mStatusBar.OptionsBar.UseWholeRow = true;
            this.mStatusBar.Text = "Status bar";
            this.mTextTokenCustomiser.SetTokenFormat(this.mStatusBar, null);
            // 
            // mBusinessObjectModifiedItem
            // 
            this.mBusinessObjectModifiedItem.Caption = "Modified";
            this.mBusinessObjectModifiedItem.Id = 3;
            this.mBusinessObjectModifiedItem.Name = "mBusinessObjectModifiedItem";
            this.mBusinessObjectModifiedItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.mHintTokenCustomiser.SetTokenFormat(this.mBusinessObjectModifiedItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mBusinessObjectModifiedItem, null);
            this.mBusinessObjectModifiedItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // mIncidentsToolbar
            // 
            this.mIncidentsToolbar.BarName = "Incidents Bar";
            this.mIncidentsToolbar.DockCol = 1;
            this.mIncidentsToolbar.DockRow = 1;
            this.mIncidentsToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mIncidentsToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddStageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReopenIncidentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewEditPropertiesItem)});
            this.mIncidentsToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mIncidentsToolbar.OptionsBar.DrawDragBorder = false;
            this.mIncidentsToolbar.Text = "Custom 5";
            this.mTextTokenCustomiser.SetTokenFormat(this.mIncidentsToolbar, null);
            // 
            // mNavigationBar
            // 
            this.mNavigationBar.BarName = "Naviation Bar";
            this.mNavigationBar.DockCol = 2;
            this.mNavigationBar.DockRow = 1;
            this.mNavigationBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mNavigationBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mLargeNavigateBackItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mLargeNavigateForwardItem)});
            this.mNavigationBar.OptionsBar.AllowQuickCustomization = false;
            this.mNavigationBar.OptionsBar.DrawDragBorder = false;
            this.mNavigationBar.Text = "Custom 6";
            this.mTextTokenCustomiser.SetTokenFormat(this.mNavigationBar, null);
            // 
            // mLargeNavigateBackItem
            // 
            this.mLargeNavigateBackItem.Caption = "Navigate Back";
            this.mLargeNavigateBackItem.CategoryGuid = new System.Guid("0ad882f8-e909-48da-97a8-20c8c3fe8103");
            this.mCommandManager.SetCommand(this.mLargeNavigateBackItem, this.NavigateBack);
            this.mLargeNavigateBackItem.Id = 57;
            this.mLargeNavigateBackItem.LargeImageIndex = 10;
            this.mLargeNavigateBackItem.Name = "mLargeNavigateBackItem";
            this.mLargeNavigateBackItem.ShowCaptionOnBar = false;
            toolTipItem10.Text = "Show previous record.";
            superToolTip10.Items.Add(toolTipItem10);
            this.mLargeNavigateBackItem.SuperTip = superToolTip10;
            this.mHintTokenCustomiser.SetTokenFormat(this.mLargeNavigateBackItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLargeNavigateBackItem, null);
            // 
            // mLargeNavigateForwardItem
            // 
            this.mLargeNavigateForwardItem.Caption = "Navigate Forward";
            this.mLargeNavigateForwardItem.CategoryGuid = new System.Guid("0ad882f8-e909-48da-97a8-20c8c3fe8103");
            this.mCommandManager.SetCommand(this.mLargeNavigateForwardItem, this.NavigateForward);
            this.mLargeNavigateForwardItem.Id = 58;
            this.mLargeNavigateForwardItem.LargeImageIndex = 11;
            this.mLargeNavigateForwardItem.Name = "mLargeNavigateForwardItem";
            this.mLargeNavigateForwardItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLargeNavigateForwardItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mLargeNavigateForwardItem, null);
            // 
            // mMindgeniusBar
            // 
            this.mMindgeniusBar.BarName = "Mindgenius bar";
            this.mMindgeniusBar.DockCol = 3;
            this.mMindgeniusBar.DockRow = 1;
            this.mMindgeniusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMindgeniusBar.FloatLocation = new System.Drawing.Point(661, 236);
            this.mMindgeniusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mLargeMindGeniusItem)});
            this.mMindgeniusBar.OptionsBar.AllowQuickCustomization = false;
            this.mMindgeniusBar.OptionsBar.DrawDragBorder = false;
            this.mMindgeniusBar.Text = "Custom 7";
            this.mTextTokenCustomiser.SetTokenFormat(this.mMindgeniusBar, null);
            // 
            // mLargeMindGeniusItem
            // 
            this.mLargeMindGeniusItem.Caption = "Mindgenius";
            this.mLargeMindGeniusItem.CategoryGuid = new System.Guid("a9b4e09f-181f-44de-b48c-6ecbf4577123");
            this.mCommandManager.SetCommand(this.mLargeMindGeniusItem, this.StartMindGeniusCommand);
            this.mLargeMindGeniusItem.Id = 59;
            this.mLargeMindGeniusItem.Glyph = global::OblaVo.Bacchus.NewCommon.MindGeniusImages.MindGeniusIcon;
            this.mLargeMindGeniusItem.Name = "mLargeMindGeniusItem";
            this.mLargeMindGeniusItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLargeMindGeniusItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mLargeMindGeniusItem, null);
            // 
            // mBarAndDockingController
            // 
            this.mBarAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // barDockControlTop
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlTop, null);
            // 
            // barDockControlBottom
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlBottom, null);
            // 
            // barDockControlLeft
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlLeft, null);
            // 
            // barDockControlRight
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlRight, null);
            // 
            // mToolbarImages
            // 
            this.mToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImages.ImageStream")));
            this.mToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mToolbarImages.Images.SetKeyName(0, "");
            this.mToolbarImages.Images.SetKeyName(1, "");
            this.mToolbarImages.Images.SetKeyName(2, "");
            this.mToolbarImages.Images.SetKeyName(3, "");
            this.mToolbarImages.Images.SetKeyName(4, "ICS-C-009 Close Window.bmp");
            this.mToolbarImages.Images.SetKeyName(5, "ICI-C-006 Delete Incident.bmp");
            this.mToolbarImages.Images.SetKeyName(6, "ICS-C-022 Collapse All Details.bmp");
            this.mToolbarImages.Images.SetKeyName(7, "ICS-C-023 Expand All Details Panels.bmp");
            this.mToolbarImages.Images.SetKeyName(8, "ICI-C-011 Add Stage.bmp");
            this.mToolbarImages.Images.SetKeyName(9, "ICI-C-012 Complete Stage.bmp");
            this.mToolbarImages.Images.SetKeyName(10, "ICI-C-013 Re-open Stage.bmp");
            this.mToolbarImages.Images.SetKeyName(11, "ICI-C-014 Delete Stage.bmp");
            this.mToolbarImages.Images.SetKeyName(12, "ICS-C-036 Add Note.bmp");
            this.mToolbarImages.Images.SetKeyName(13, "ICS-C-053 Add Attachment.bmp");
            this.mToolbarImages.Images.SetKeyName(14, "ICS-C-037 View Edit Properties.bmp");
            this.mToolbarImages.Images.SetKeyName(15, "ICS-C-012 Arrange Windows tile.bmp");
            this.mToolbarImages.Images.SetKeyName(16, "ICS-C-013 Cascade Windows.bmp");
            this.mToolbarImages.Images.SetKeyName(17, "ICS-C-014 Close Window Group.bmp");
            this.mToolbarImages.Images.SetKeyName(18, "ICS-C-015 Help.bmp");
            this.mToolbarImages.Images.SetKeyName(19, "ICN-C-001_24.png");
            this.mToolbarImages.Images.SetKeyName(20, "ICN-C-002.bmp");
            this.mToolbarImages.Images.SetKeyName(21, "ICN-C-003.bmp");
            this.mToolbarImages.Images.SetKeyName(22, "ICN-C-004.bmp");
            this.mToolbarImages.Images.SetKeyName(23, "ICN-C-005.bmp");
            this.mToolbarImages.Images.SetKeyName(24, "ICN-C-006.bmp");
            this.mToolbarImages.Images.SetKeyName(25, "ICN-C-007.bmp");
            this.mToolbarImages.Images.SetKeyName(26, "ICN-C-008.bmp");
            this.mToolbarImages.Images.SetKeyName(27, "ICN-C-009.bmp");
            this.mToolbarImages.Images.SetKeyName(28, "ICN-C-010.bmp");
            this.mToolbarImages.Images.SetKeyName(29, "ICN-I-001.bmp");
            this.mToolbarImages.Images.SetKeyName(30, "ICO-C-002.bmp");
            this.mToolbarImages.Images.SetKeyName(31, "ICO-C-003.bmp");
            this.mToolbarImages.Images.SetKeyName(32, "ICO-C-004.bmp");
            this.mToolbarImages.Images.SetKeyName(33, "ICO-C-005.bmp");
            this.mToolbarImages.Images.SetKeyName(34, "ICO-C-006.bmp");
            this.mToolbarImages.Images.SetKeyName(35, "ICO-C-007.bmp");
            this.mToolbarImages.Images.SetKeyName(36, "ICO-C-008.bmp");
            this.mToolbarImages.Images.SetKeyName(37, "ICO-C-004.bmp");
            // 
            // mExitItem
            // 
            this.mExitItem.Caption = "E&xit";
            this.mExitItem.Id = 1;
            this.mExitItem.Name = "mExitItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mExitItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mExitItem, null);
            // 
            // mSelectMainOccurrenceMenuItem
            // 
            this.mSelectMainOccurrenceMenuItem.Caption = "Select Main Occurrence...";
            this.mSelectMainOccurrenceMenuItem.Id = 60;
            this.mSelectMainOccurrenceMenuItem.Name = "mSelectMainOccurrenceMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mSelectMainOccurrenceMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSelectMainOccurrenceMenuItem, null);
            this.mSelectMainOccurrenceMenuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // mSetAsMainOccurrenceContextMenuItem
            // 
            this.mSetAsMainOccurrenceContextMenuItem.Caption = "Set as &Main Occurrence";
            this.mSetAsMainOccurrenceContextMenuItem.Id = 70;
            this.mSetAsMainOccurrenceContextMenuItem.Name = "mSetAsMainOccurrenceContextMenuItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mSetAsMainOccurrenceContextMenuItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSetAsMainOccurrenceContextMenuItem, "Set as &Main {Occurrence}");
            this.mSetAsMainOccurrenceContextMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mSetAsMainOccurrenceContextMenuItem_ItemClick);
            // 
            // mLargeToolbarImages
            // 
            this.mLargeToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLargeToolbarImages.ImageStream")));
            this.mLargeToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mLargeToolbarImages.Images.SetKeyName(0, "ICI-C-001 New Incident.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(1, "ICS-C-010 Save.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(2, "ICS-C-003 Print.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(3, "ICS-C-004 Print Preview.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(4, "ICI-C-011 Add Stage.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(5, "ICI-C-004 Complete Incident.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(6, "ICI-C-005 Re-open Incident.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(7, "ICS-C-036 Add Note.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(8, "ICS-C-025 Attachments Page.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(9, "ICS-C-037 View Edit Properties.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(10, "ICS-C-019 Previous Record.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(11, "ICS-C-018 Next Record.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(12, "ICS-C-70 Launch MindGenius.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(13, "ICN-C-001_24.png");
            this.mLargeToolbarImages.Images.SetKeyName(14, "ICN-C-001.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(15, "ICN-C-002.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(16, "ICN-C-003.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(17, "ICN-C-004.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(18, "ICN-C-005.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(19, "ICN-C-006.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(20, "ICN-C-007.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(21, "ICN-C-008.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(22, "ICN-C-009.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(23, "ICN-C-010.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(24, "ICN-I-001.bmp");
            // 
            // repositoryItemMRUEdit1
            // 
            this.repositoryItemMRUEdit1.AutoHeight = false;
            this.repositoryItemMRUEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMRUEdit1.Name = "repositoryItemMRUEdit1";
            // 
            // mIncidentDetailsTabControl
            // 
            this.mIncidentDetailsTabControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mIncidentDetailsTabControl.Appearance.Options.UseBackColor = true;
            this.mIncidentDetailsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mIncidentDetailsTabControl.Location = new System.Drawing.Point(0, 80);
            this.mIncidentDetailsTabControl.Name = "mIncidentDetailsTabControl";
            this.mIncidentDetailsTabControl.SelectedTabPage = this.mIncidentDetailsTabPage;
            this.mIncidentDetailsTabControl.Size = new System.Drawing.Size(787, 465);
            this.mIncidentDetailsTabControl.TabIndex = 4;
            this.mIncidentDetailsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mIncidentDetailsTabPage});
            this.mTextTokenCustomiser.SetTokenFormat(this.mIncidentDetailsTabControl, null);
            this.mIncidentDetailsTabControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mIncidentDetailsTabControl_MouseUp);
            this.mIncidentDetailsTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.mIncidentDetailsTabControl_SelectedPageChanged);
            // 
            // mIncidentDetailsTabPage
            // 
            this.mIncidentDetailsTabPage.Name = "mIncidentDetailsTabPage";
            this.mIncidentDetailsTabPage.Size = new System.Drawing.Size(779, 437);
            this.mIncidentDetailsTabPage.Text = "New {OccurrenceIncident}";
            this.mTextTokenCustomiser.SetTokenFormat(this.mIncidentDetailsTabPage, "New {OccurrenceIncident}");
            // 
            // mTabContextMenu
            // 
            this.mTabContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mSetAsMainOccurrenceContextMenuItem)});
            this.mTabContextMenu.Manager = this.mBarManager;
            this.mTabContextMenu.Name = "mTabContextMenu";
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // NewIncident
            // 
            this.NewIncident.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NewIncident;
            this.NewIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Save
            // 
            this.Save.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Save;
            this.Save.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Save.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // SaveAndClose
            // 
            this.SaveAndClose.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.SaveAndClose;
            this.SaveAndClose.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SaveAndClose.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteIncident
            // 
            this.DeleteIncident.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteIncident;
            this.DeleteIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditRiskAssessmentTemplate
            // 
            this.EditRiskAssessmentTemplate.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditRiskAssessmentTemplate;
            this.EditRiskAssessmentTemplate.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditRiskAssessmentTemplate.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditWorkflow
            // 
            this.EditWorkflow.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditWorkflow;
            this.EditWorkflow.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditWorkflow.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // CloseIncident
            // 
            this.CloseIncident.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CloseIncident;
            this.CloseIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.CloseIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ReopenIncident
            // 
            this.ReopenIncident.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ReopenIncident;
            this.ReopenIncident.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ReopenIncident.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddStage
            // 
            this.AddStage.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddStage;
            this.AddStage.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddStage.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NavigateForward
            // 
            this.NavigateForward.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NavigateForward;
            this.NavigateForward.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NavigateForward.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NavigateBack
            // 
            this.NavigateBack.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NavigateBack;
            this.NavigateBack.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NavigateBack.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mAlertPanel
            // 
            this.mAlertPanel.BackColor = System.Drawing.SystemColors.Info;
            this.mAlertPanel.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.mAlertPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mAlertPanel.Location = new System.Drawing.Point(0, 57);
            this.mAlertPanel.Name = "mAlertPanel";
            this.mAlertPanel.Size = new System.Drawing.Size(787, 23);
            this.mAlertPanel.TabIndex = 0;
            this.mAlertPanel.TabStop = false;
            this.mTextTokenCustomiser.SetTokenFormat(this.mAlertPanel, null);
            // 
            // AddNewOccurrence
            // 
            this.AddNewOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddNewOccurrence;
            this.AddNewOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddNewOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PrintUI
            // 
            this.PrintUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.PrintUI;
            this.PrintUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PrintUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PreviewUI
            // 
            this.PreviewUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.PreviewUI;
            this.PreviewUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PreviewUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DesignUI
            // 
            this.DesignUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DesignUI;
            this.DesignUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DesignUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Print
            // 
            this.Print.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Print;
            this.Print.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Print.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Preview
            // 
            this.Preview.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Preview;
            this.Preview.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Preview.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // OccurrenceAddAttachment
            // 
            this.OccurrenceAddAttachment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceAddAttachment;
            // 
            // OccurrenceEditAttachment
            // 
            this.OccurrenceEditAttachment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceEditAttachment;
            // 
            // OccurrenceDeleteAttachment
            // 
            this.OccurrenceDeleteAttachment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceDeleteAttachment;
            // 
            // AddNote
            // 
            this.AddNote.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceAddNote;
            this.AddNote.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddNote.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddAttachment
            // 
            this.AddAttachment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceAddAttachment;
            this.AddAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ViewProperties
            // 
            this.ViewProperties.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ViewProperties;
            this.ViewProperties.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ViewProperties.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NominateMainOccurrenceCommand
            // 
            this.NominateMainOccurrenceCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NominateMainOccurrence;
            this.NominateMainOccurrenceCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NominateMainOccurrenceCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // TransferOccurrence
            // 
            this.TransferOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.TransferOccurrenceToIncident;
            this.TransferOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.TransferOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteOccurrenceCommand
            // 
            this.DeleteOccurrenceCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteOccurrence;
            this.DeleteOccurrenceCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteOccurrenceCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ManageIncidentTemplates
            // 
            this.ManageIncidentTemplates.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ManageIncidentTemplates;
            this.ManageIncidentTemplates.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ManageIncidentTemplates.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ApplyTemplateCommand
            // 
            this.ApplyTemplateCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ApplyTemplate;
            this.ApplyTemplateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ApplyTemplateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenMRUCommand
            // 
            this.OpenMRUCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.incidentMruCommand;
            this.OpenMRUCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMRUCommand_Execute);
            // 
            // ApplyTemplateUpdateOnlyCommand
            // 
            this.ApplyTemplateUpdateOnlyCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ApplyTemplate;
            this.ApplyTemplateUpdateOnlyCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditReactionTimeCommand
            // 
            this.EditReactionTimeCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditReactionTime;
            this.EditReactionTimeCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditReactionTimeCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mCaptionTokenCustomiser
            // 
            this.mCaptionTokenCustomiser.PropertyName = "Caption";
            // 
            // mHintTokenCustomiser
            // 
            this.mHintTokenCustomiser.PropertyName = "Hint";
            // 
            // ManageStandardEventsCommand
            // 
            this.ManageStandardEventsCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ManageStandardEvents;
            this.ManageStandardEventsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ManageStandardEventsCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ExpandAllSectionsCommand
            // 
            this.ExpandAllSectionsCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ExpandAllSections;
            this.ExpandAllSectionsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            // 
            // CollapseAllSectionsCommand
            // 
            this.CollapseAllSectionsCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CollapseAllSections;
            this.CollapseAllSectionsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            // 
            // StartMindGeniusCommand
            // 
            this.StartMindGeniusCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.StartMindGenius;
            this.StartMindGeniusCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.StartMindGeniusCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // IncidentDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 567);
            this.Controls.Add(this.mIncidentDetailsTabControl);
            this.Controls.Add(this.mAlertPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OccurrenceIncidentDetailsForm";
            this.Text = "IncidentDetailsForm";
            this.mTextTokenCustomiser.SetTokenFormat(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMRUEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentDetailsTabControl)).EndInit();
            this.mIncidentDetailsTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTabContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
