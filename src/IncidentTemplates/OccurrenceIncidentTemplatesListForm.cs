/*
 * Builds the incident templates list window: a main menu, a Tools toolbar and two popup menus
 * whose items are bound to command objects. There are two command managers. The main one holds the
 * seven template commands. The other holds only the remove-type command. Each manager is given its
 * selection separately, through SetSelection or SetTypesSelection. Every command's Execute and
 * Update events go through one pair of handlers that pass the command to the base form's
 * ListController. Close, About and the help items skip the commands and are handled directly on
 * the form. After the designer code registers controls with three token customisers, the
 * constructor has each customiser process them.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using OblaVo.Bacchus.CommandsCore;
    using OblaVo.Bacchus.Common;
    using OblaVo.Bacchus.Common.Customisation;
    using OblaVo.Bacchus.Common.UI;
    using OblaVo.Bacchus.Common.Windows.Core;
    using OblaVo.Bacchus.Common.Windows.ListDetails;

    /// <summary>
    /// The form for displaying the list of <see cref="OccurrenceIncidentTemplateItem"/> objects.
    /// </summary>
    public class OccurrenceIncidentTemplatesListForm : BaseListForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private BarManager mBarManager;

        /// <summary>
        /// The bar.
        /// </summary>
        private Bar bar1;

        /// <summary>
        /// The menu bar.
        /// </summary>
        private Bar mMenuBar;

        /// <summary>
        /// The barDockControlTop.
        /// </summary>
        private BarDockControl barDockControlTop;

        /// <summary>
        /// The barDockControlBottom.
        /// </summary>
        private BarDockControl barDockControlBottom;

        /// <summary>
        /// The barDockControlLeft.
        /// </summary>
        private BarDockControl barDockControlLeft;

        /// <summary>
        /// The barDockControlRight.
        /// </summary>
        private BarDockControl barDockControlRight;

        /// <summary>
        /// The File BarButtonItem
        /// </summary>
        private BarSubItem mFileMenu;

        /// <summary>
        /// The Edit BarButtonItem
        /// </summary>
        private BarSubItem mEditMenu;

        /// <summary>
        /// The Help BarButtonItem
        /// </summary>
        private BarSubItem mHelpMenu;

        /// <summary>
        /// New sub menu.
        /// </summary>
        private BarSubItem mNewSubMenu;

        /// <summary>
        /// New Occurrence ListItem.
        /// </summary>
        private BarButtonItem mNewTemplateItem;

        /// <summary>
        /// New Based On Occurrence ListItem.
        /// </summary>
        private BarButtonItem mNewBasedOnItem;

        /// <summary>
        /// The Open ListItem.
        /// </summary>
        private BarButtonItem mOpenItem;

        /// <summary>
        /// The CloseWindow ListItem.
        /// </summary>
        private BarButtonItem mCloseWindowItem;

        /// <summary>
        /// The SelectAll ListItem.
        /// </summary>
        private BarButtonItem mSelectAllItem;

        /// <summary>
        /// The Delete ListItem.
        /// </summary>
        private BarButtonItem barButtonItem1;

        /// <summary>
        /// The Help ListItem.
        /// </summary>
        private BarButtonItem mHelpItem;

        /// <summary>
        /// The HelpContents ListItem.
        /// </summary>
        private BarButtonItem mHelpContentsItem;

        /// <summary>
        /// The barAndDockingController1.
        /// </summary>
        private BarAndDockingController barAndDockingController1;

        /// <summary>
        /// The List ImageList.
        /// </summary>
        private ImageList mImages;

        /// <summary>
        /// The mCommandManager.
        /// </summary>
        private CommandManager mCommandManager;

        /// <summary>
        /// The NewTemplateCommand.
        /// </summary>
        private Command NewTemplateCommand;

        /// <summary>
        /// The NewTemplateBasedOnCommand.
        /// </summary>
        private Command NewTemplateBasedOnCommand;

        /// <summary>
        /// The OpenTemplateCommand.
        /// </summary>
        private Command OpenTemplateCommand;

        /// <summary>
        /// The DeleteTemplateCommand.
        /// </summary>
        private Command DeleteTemplateCommand;

        /// <summary>
        /// The SetAsDefaultCommand.
        /// </summary>
        private Command SetAsDefaultCommand;

        /// <summary>
        /// The mSetDefaultItem.
        /// </summary>
        private BarButtonItem mSetDefaultItem;

        /// <summary>
        /// The Template Popup menu.
        /// </summary>
        private PopupMenu mTemplatePopupMenu;

        /// <summary>
        /// The mABoutItem.
        /// </summary>
        private BarButtonItem mABoutItem;

        /// <summary>
        /// The mAssignOccurrenceTypesItem.
        /// </summary>
        private BarButtonItem mAssignOccurrenceTypesItem;

        /// <summary>
        /// The mRemoveTypeItem.
        /// </summary>
        private BarButtonItem mRemoveTypeItem;

        /// <summary>
        /// The AssignOccurrenceTypesCommand.
        /// </summary>
        private Command AssignOccurrenceTypesCommand;

        /// <summary>
        /// The mTypePopupMenu.
        /// </summary>
        private PopupMenu mTypesPopupMenu;

        /// <summary>
        /// The mTypesCommandManager.
        /// </summary>
        private CommandManager mTypesCommandManager;

        /// <summary>
        /// The RemoveTypesCommand.
        /// </summary>
        private Command RemoveTypesCommand;

        /// <summary>
        /// The mCaptionTokenCustomiser.
        /// </summary>
        private TokenCustomiser mCaptionTokenCustomiser;

        /// <summary>
        /// The mHintTokenCustomiser.
        /// </summary>
        private TokenCustomiser mHintTokenCustomiser;

        /// <summary>
        /// The mTextTokenCustomiser.
        /// </summary>
        private TokenCustomiser mTextTokenCustomiser;

        /// <summary>
        /// The barButtonItem3.
        /// </summary>
        private BarButtonItem barButtonItem3;

        /// <summary>
        /// The barButtonItem2.
        /// </summary>
        private BarButtonItem barButtonItem2;

        /// <summary>
        /// The ConfigureForRoutingCommand.
        /// </summary>
        private Command ConfigureForRoutingCommand;

        /// <summary>
        /// Initialises a new instance of the OccurrenceIncidentTemplatesListForm class.
        /// </summary>
        public OccurrenceIncidentTemplatesListForm()
        {
            // This must run first. It creates the three token customisers and makes every
            // SetTokenFormat call, so ProcessTokenCustomisation would meet null customiser fields
            // if it ran earlier.
            this.InitializeComponent();

            // This runs after InitializeComponent, so the customisers already hold every control
            // registered in the designer code.
            this.ProcessTokenCustomisation();
        }

        /// <summary>
        /// Processes the token customisation.
        /// </summary>
        private void ProcessTokenCustomisation()
        {
            // The designer gave each customiser its own PropertyName: Text, Hint and Caption, in
            // this order of calls. Most registrations pass a null format. A few pass a template
            // such as "Delete {OccurrenceIncident} Template(s)".
            this.mTextTokenCustomiser.ProcessControls();
            this.mHintTokenCustomiser.ProcessControls();
            this.mCaptionTokenCustomiser.ProcessControls();
        }

        #region BaseListForm overrides

        /// <summary>
        /// Creates the controller for this form.
        /// </summary>
        /// <returns>The new controller.</returns>
        protected override AppControllerBase CreateFormController()
        {
            // The new controller is handed this form instance.
            return new OccurrenceIncidentTemplatesListFormController(this);
        }

        /// <summary>
        /// Adds the list view to the ListViewPanel control.
        /// </summary>
        /// <param name="listView">The list view.</param>
        public override void AddListView(IAppView listView)
        {
            // The view's control goes into the list-view panel, which the designer code sizes at
            // 472 by 231.
            this.mListViewPanelControl.Controls.Add(listView.Control);
            // Fill docking makes the list take the whole panel and resize along with it.
            listView.Control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets the selection of the MainCommandManager.
        /// </summary>
        /// <param name="selection">The selection.</param>
        public override void SetSelection(BusinessObjectSelection selection)
        {
            // Only mCommandManager gets this selection. That manager holds New, Based On Selected,
            // Open, Configure For Routing, Delete, Make Default and Assign Occurrence Type(s). The
            // remove-type command lives in mTypesCommandManager and takes its selection from
            // SetTypesSelection.
            this.mCommandManager.Selection = selection;
        }

        /// <summary>
        /// Sets the selection for the types command manager.
        /// </summary>
        /// <param name="selection">The business object selection.</param>
        internal void SetTypesSelection(BusinessObjectSelection selection)
        {
            // The types manager holds only RemoveTypesCommand. That command is bound to
            // mRemoveTypeItem, the sole entry of the types popup menu.
            this.mTypesCommandManager.Selection = selection;
        }

        /// <summary>
        /// The base command event handler.
        /// </summary>
        /// <param name="sender">The click sender.</param>
        /// <param name="e">The click event arguments.</param>
        private void ExecuteHandler(object sender, CommandEventArgs e)
        {
            // All eight commands across both managers have their Execute event wired here. Each
            // carries its own CommandLogicID, so the controller can tell them apart only through
            // e.Command. This form always passes null as the second argument.
            base.ListController.ExecuteCommand(e.Command, null);
        }

        /// <summary>
        /// The base command event handler.
        /// </summary>
        /// <param name="sender">The click sender.</param>
        /// <param name="e">The click event arguments.</param>
        private void UpdateHandler(object sender, CommandEventArgs e)
        {
            // Update is wired for the same eight commands. Any check the controller makes for a
            // command runs through this one handler.
            base.ListController.UpdateCommand(e.Command, null);
        }

        #endregion

        #region Menus

        /// <summary>
        /// Gets the Templates menu.
        /// </summary>
        internal PopupMenu TemplatesMenu
        {
            get
            {
                // The popup lists Open, Configure For Routing, Delete, Make Default and Assign
                // Occurrence Type(s). These are the same bar items used on the File and Edit
                // menus, so each popup entry shares its command with the menu entry.
                return this.mTemplatePopupMenu;
            }
        }

        /// <summary>
        /// Gets the Types menu.
        /// </summary>
        internal PopupMenu TypesMenu
        {
            get
            {
                // This popup carries one item, Remove Occurrence Type, which is bound through
                // mTypesCommandManager.
                return this.mTypesPopupMenu;
            }
        }

        #endregion

        /// <summary>
        /// Method mCloseWindowMenuItem_ItemClick.
        /// eventargs e.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void mCloseWindowMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Close is not bound to any command. Its ItemClick is wired straight to this handler,
            // so no command Update runs for it.
            this.Close();
        }

        /// <summary>
        /// Method mABoutItem_ItemClick.
        /// eventargs e.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void mABoutItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // About is handled directly on the form and does not pass through the command
            // managers.
            BaseModule.ShowAbout(this);
        }

        /// <summary>
        /// Method mHelpItem_ItemClick.
        /// eventargs e.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void mHelpItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The help-requested handler below opens this same keyword path. A change to the topic
            // path must be made in both places, or the menu and the help request will open
            // different pages.
            ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm");
        }

        /// <summary>
        /// Method mHelpContentsItem_ItemClick.
        /// eventargs e.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void mHelpContentsItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Contents & Index opens the help contents as a whole rather than the templates topic.
            ApplicationHelp.DisplayHelpContents(this);
        }

        /// <summary>
        /// Method OccurrenceIncidentTemplatesListForm_HelpRequested.
        /// object sender.
        /// helpevent hlpevent.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="hlpevent">The <see cref="System.Windows.Forms.HelpEventArgs"/> instance containing the event data.</param>
        private void OccurrenceIncidentTemplatesListForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The form raises this help request itself; it comes from no menu item. It opens the
            // same topic as the Help... menu item.
            ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm");
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">bool.</param>
        protected override void Dispose(bool disposing)
        {
            // The bar manager, docking controller, image list, both command managers, every
            // command, both popup menus and the token customisers were all built with
            // this.components. Disposing the container therefore disposes all of them. That
            // happens only when disposing is true; on the finalizer path the container is skipped.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // Base disposal runs in every case, whether or not the container was disposed.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Method InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceIncidentTemplatesListForm));
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.mNewSubMenu = new DevExpress.XtraBars.BarSubItem();
            this.mNewTemplateItem = new DevExpress.XtraBars.BarButtonItem();
            this.mNewBasedOnItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOpenItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseWindowItem = new DevExpress.XtraBars.BarButtonItem();
            this.mMenuBar = new DevExpress.XtraBars.Bar();
            this.mFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.mEditMenu = new DevExpress.XtraBars.BarSubItem();
            this.mSetDefaultItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAssignOccurrenceTypesItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.mHelpItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpContentsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mABoutItem = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mSelectAllItem = new DevExpress.XtraBars.BarButtonItem();
            this.mRemoveTypeItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.NewTemplateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NewTemplateBasedOnCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenTemplateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ConfigureForRoutingCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteTemplateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SetAsDefaultCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AssignOccurrenceTypesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mTemplatePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mTypesPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mTypesCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.RemoveTypesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mCaptionTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mHintTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).BeginInit();
            this.mSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTypesPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mLargeNavBarImages
            // 
            this.mLargeNavBarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLargeNavBarImages.ImageStream")));
            this.mLargeNavBarImages.Images.SetKeyName(0, "search_24_x_24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(1, "my_searches_24x24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(2, "my_folders_24x24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(3, "my_actions_24x24.bmp");
            // 
            // mSplitContainerControl
            // 
            this.mSplitContainerControl.Location = new System.Drawing.Point(0, 51);
            this.mSplitContainerControl.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.mSplitContainerControl.Size = new System.Drawing.Size(472, 274);
            this.mTextTokenCustomiser.SetTokenFormat(this.mSplitContainerControl, null);
            // 
            // mListViewPanelControl
            // 
            this.mListViewPanelControl.Size = new System.Drawing.Size(472, 231);
            this.mTextTokenCustomiser.SetTokenFormat(this.mListViewPanelControl, null);
            // 
            // mCurrentLocationLabelControl
            // 
            this.mCurrentLocationLabelControl.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.mCurrentLocationLabelControl.Appearance.Options.UseBackColor = true;
            this.mCurrentLocationLabelControl.Appearance.Options.UseTextOptions = true;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mCurrentLocationLabelControl.Size = new System.Drawing.Size(468, 39);
            this.mTextTokenCustomiser.SetTokenFormat(this.mCurrentLocationLabelControl, null);
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.mMenuBar});
            this.mBarManager.Controller = this.barAndDockingController1;
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFileMenu,
            this.mEditMenu,
            this.mHelpMenu,
            this.mNewSubMenu,
            this.mNewTemplateItem,
            this.mNewBasedOnItem,
            this.mOpenItem,
            this.mCloseWindowItem,
            this.mSelectAllItem,
            this.barButtonItem1,
            this.mHelpItem,
            this.mHelpContentsItem,
            this.mSetDefaultItem,
            this.mABoutItem,
            this.mAssignOccurrenceTypesItem,
            this.mRemoveTypeItem,
            this.barButtonItem2,
            this.barButtonItem3});
            this.mBarManager.MainMenu = this.mMenuBar;
            this.mBarManager.MaxItemId = 20;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewSubMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseWindowItem, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            this.mTextTokenCustomiser.SetTokenFormat(this.bar1, null);
            // 
            // mNewSubMenu
            // 
            this.mNewSubMenu.Caption = "&New";
            this.mNewSubMenu.Id = 5;
            this.mNewSubMenu.ImageIndex = 0;
            this.mNewSubMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewTemplateItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewBasedOnItem)});
            this.mNewSubMenu.Name = "mNewSubMenu";
            this.mNewSubMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mHintTokenCustomiser.SetTokenFormat(this.mNewSubMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNewSubMenu, null);
            // 
            // mNewTemplateItem
            // 
            this.mNewTemplateItem.Caption = "&Template";
            this.mCommandManager.SetCommand(this.mNewTemplateItem, this.NewTemplateCommand);
            this.mNewTemplateItem.Id = 6;
            this.mNewTemplateItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.mNewTemplateItem.Name = "mNewTemplateItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNewTemplateItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mNewTemplateItem, null);
            // 
            // mNewBasedOnItem
            // 
            this.mNewBasedOnItem.Caption = "&Based On Selected";
            this.mCommandManager.SetCommand(this.mNewBasedOnItem, this.NewTemplateBasedOnCommand);
            this.mNewBasedOnItem.Id = 7;
            this.mNewBasedOnItem.Name = "mNewBasedOnItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNewBasedOnItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mNewBasedOnItem, null);
            // 
            // mOpenItem
            // 
            this.mOpenItem.Caption = "&Open...";
            this.mCommandManager.SetCommand(this.mOpenItem, this.OpenTemplateCommand);
            this.mOpenItem.Hint = "Open Incident Template";
            this.mOpenItem.Id = 8;
            this.mOpenItem.ImageIndex = 1;
            this.mOpenItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.mOpenItem.Name = "mOpenItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mOpenItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mOpenItem, null);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Configure For Routing";
            this.mCommandManager.SetCommand(this.barButtonItem3, this.ConfigureForRoutingCommand);
            this.barButtonItem3.Hint = "Configure For Routing";
            this.barButtonItem3.Id = 19;
            this.barButtonItem3.ImageIndex = 6;
            this.barButtonItem3.Name = "barButtonItem3";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barButtonItem3, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.barButtonItem3, null);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "&Delete";
            this.mCommandManager.SetCommand(this.barButtonItem1, this.DeleteTemplateCommand);
            this.barButtonItem1.Hint = "Delete Incident Template(s)";
            this.barButtonItem1.Id = 11;
            this.barButtonItem1.ImageIndex = 3;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.barButtonItem1.Name = "barButtonItem1";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barButtonItem1, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.barButtonItem1, "Delete {OccurrenceIncident} Template(s)");
            // 
            // mCloseWindowItem
            // 
            this.mCloseWindowItem.Caption = "&Close";
            this.mCloseWindowItem.Hint = "Close Window";
            this.mCloseWindowItem.Id = 9;
            this.mCloseWindowItem.ImageIndex = 2;
            this.mCloseWindowItem.Name = "mCloseWindowItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseWindowItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseWindowItem, null);
            this.mCloseWindowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseWindowMenuItem_ItemClick);
            // 
            // mMenuBar
            // 
            this.mMenuBar.BarName = "Main menu";
            this.mMenuBar.DockCol = 0;
            this.mMenuBar.DockRow = 0;
            this.mMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFileMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenu)});
            this.mMenuBar.OptionsBar.AllowQuickCustomization = false;
            this.mMenuBar.OptionsBar.DrawDragBorder = false;
            this.mMenuBar.OptionsBar.MultiLine = true;
            this.mMenuBar.OptionsBar.UseWholeRow = true;
            this.mMenuBar.Text = "Main menu";
            this.mTextTokenCustomiser.SetTokenFormat(this.mMenuBar, null);
            // 
            // mFileMenu
            // 
            this.mFileMenu.Caption = "&File";
            this.mFileMenu.Id = 0;
            this.mFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewSubMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseWindowItem, true)});
            this.mFileMenu.Name = "mFileMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            // 
            // mEditMenu
            // 
            this.mEditMenu.Caption = "&Edit";
            this.mEditMenu.Id = 1;
            this.mEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSetDefaultItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAssignOccurrenceTypesItem)});
            this.mEditMenu.Name = "mEditMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            // 
            // mSetDefaultItem
            // 
            this.mSetDefaultItem.Caption = "&Make Default";
            this.mCommandManager.SetCommand(this.mSetDefaultItem, this.SetAsDefaultCommand);
            this.mSetDefaultItem.Id = 14;
            this.mSetDefaultItem.ImageIndex = 5;
            this.mSetDefaultItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control));
            this.mSetDefaultItem.Name = "mSetDefaultItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSetDefaultItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mSetDefaultItem, null);
            // 
            // mAssignOccurrenceTypesItem
            // 
            this.mAssignOccurrenceTypesItem.Caption = "&Assign Occurrence Type(s)...";
            this.mCommandManager.SetCommand(this.mAssignOccurrenceTypesItem, this.AssignOccurrenceTypesCommand);
            this.mAssignOccurrenceTypesItem.Id = 16;
            this.mAssignOccurrenceTypesItem.Name = "mAssignOccurrenceTypesItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAssignOccurrenceTypesItem, "&Assign {Occurrence} Type(s)...");
            this.mHintTokenCustomiser.SetTokenFormat(this.mAssignOccurrenceTypesItem, null);
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.Caption = "&Help";
            this.mHelpMenu.Id = 3;
            this.mHelpMenu.ImageIndex = 4;
            this.mHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpContentsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mABoutItem, true)});
            this.mHelpMenu.Name = "mHelpMenu";
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            // 
            // mHelpItem
            // 
            this.mHelpItem.Caption = "&Help...";
            this.mHelpItem.Id = 12;
            this.mHelpItem.ImageIndex = 4;
            this.mHelpItem.Name = "mHelpItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpItem, null);
            this.mHelpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpItem_ItemClick);
            // 
            // mHelpContentsItem
            // 
            this.mHelpContentsItem.Caption = "&Contents && Index...";
            this.mHelpContentsItem.Id = 13;
            this.mHelpContentsItem.Name = "mHelpContentsItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpContentsItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpContentsItem, null);
            this.mHelpContentsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpContentsItem_ItemClick);
            // 
            // mABoutItem
            // 
            this.mABoutItem.Caption = "&About";
            this.mABoutItem.Id = 15;
            this.mABoutItem.Name = "mABoutItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mABoutItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mABoutItem, null);
            this.mABoutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mABoutItem_ItemClick);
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
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICS-C-001 New.bmp");
            this.mImages.Images.SetKeyName(1, "ICS-C-002 Open.bmp");
            this.mImages.Images.SetKeyName(2, "ICS-C-009 Close Window.bmp");
            this.mImages.Images.SetKeyName(3, "ICS-C-008 Delete.bmp");
            this.mImages.Images.SetKeyName(4, "ICS-C-015 Help.bmp");
            this.mImages.Images.SetKeyName(5, "ICI-C-027 Set Default Template.bmp");
            this.mImages.Images.SetKeyName(6, "routing_folder_16x16.bmp");
            // 
            // mSelectAllItem
            // 
            this.mSelectAllItem.Caption = "&Select All";
            this.mSelectAllItem.Id = 10;
            this.mSelectAllItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            this.mSelectAllItem.Name = "mSelectAllItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSelectAllItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mSelectAllItem, null);
            // 
            // mRemoveTypeItem
            // 
            this.mRemoveTypeItem.Caption = "&Remove Occurrence Type";
            this.mTypesCommandManager.SetCommand(this.mRemoveTypeItem, this.RemoveTypesCommand);
            this.mRemoveTypeItem.Id = 17;
            this.mRemoveTypeItem.Name = "mRemoveTypeItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRemoveTypeItem, "&Remove {Occurrence} Type");
            this.mHintTokenCustomiser.SetTokenFormat(this.mRemoveTypeItem, null);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 18;
            this.barButtonItem2.Name = "barButtonItem2";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barButtonItem2, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.barButtonItem2, null);
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.NewTemplateCommand,
            this.NewTemplateBasedOnCommand,
            this.OpenTemplateCommand,
            this.DeleteTemplateCommand,
            this.SetAsDefaultCommand,
            this.AssignOccurrenceTypesCommand,
            this.ConfigureForRoutingCommand});
            // 
            // NewTemplateCommand
            // 
            this.NewTemplateCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand139;
            this.NewTemplateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewTemplateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NewTemplateBasedOnCommand
            // 
            this.NewTemplateBasedOnCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand140;
            this.NewTemplateBasedOnCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewTemplateBasedOnCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenTemplateCommand
            // 
            this.OpenTemplateCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand141;
            this.OpenTemplateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.OpenTemplateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ConfigureForRoutingCommand
            // 
            this.ConfigureForRoutingCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand147;
            this.ConfigureForRoutingCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ConfigureForRoutingCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteTemplateCommand
            // 
            this.DeleteTemplateCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand142;
            this.DeleteTemplateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteTemplateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // SetAsDefaultCommand
            // 
            this.SetAsDefaultCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand143;
            this.SetAsDefaultCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SetAsDefaultCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AssignOccurrenceTypesCommand
            // 
            this.AssignOccurrenceTypesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand144;
            this.AssignOccurrenceTypesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AssignOccurrenceTypesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mTemplatePopupMenu
            // 
            this.mTemplatePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSetDefaultItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAssignOccurrenceTypesItem)});
            this.mTemplatePopupMenu.Manager = this.mBarManager;
            this.mTemplatePopupMenu.Name = "mTemplatePopupMenu";
            // 
            // mTypesPopupMenu
            // 
            this.mTypesPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveTypeItem)});
            this.mTypesPopupMenu.Manager = this.mBarManager;
            this.mTypesPopupMenu.Name = "mTypesPopupMenu";
            // 
            // mTypesCommandManager
            // 
            this.mTypesCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.RemoveTypesCommand});
            // 
            // RemoveTypesCommand
            // 
            this.RemoveTypesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LogicProcessCommand145;
            this.RemoveTypesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RemoveTypesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mCaptionTokenCustomiser
            // 
            this.mCaptionTokenCustomiser.PropertyName = "Caption";
            // 
            // mHintTokenCustomiser
            // 
            this.mHintTokenCustomiser.PropertyName = "Hint";
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // OccurrenceIncidentTemplatesListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 325);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.MyActionsVisible = true;
            this.Name = "OccurrenceIncidentTemplatesListForm";
            this.Text = "Incident Templates";
            this.mTextTokenCustomiser.SetTokenFormat(this, "{OccurrenceIncident} Templates");
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OccurrenceIncidentTemplatesListForm_HelpRequested);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.mSplitContainerControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).EndInit();
            this.mSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTypesPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
