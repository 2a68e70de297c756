/*
 * Provides the list window for risk assessment matrices, built on BaseListForm, with a main menu,
 * a toolbar and a popup menu. CreateFormController binds a list controller to this form, and
 * AddListView and SetSelection take in the list view and the current selection. The New, Open and
 * Delete bar items are bound to three Command objects through the command manager. Both the
 * Execute and the Update events of each command go to ListController, while Close Window and the
 * two Help items are handled in this form.
 */
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences
{
  using CommandsCore;
  using OblaVo.Bacchus.Common;
  using OblaVo.Bacchus.Common.UI;
  using OblaVo.Bacchus.Common.Windows.ListDetails;
  using OblaVo.Bacchus.Common.Windows.Core;

  /// <summary>
  /// Summary description for RiskAssessmentMatrixListForm.
  /// </summary>
  public class RiskAssessmentMatrixListForm : BaseListForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraBars.BarManager mBarManager;
    private DevExpress.XtraBars.Bar Toolbar;
    private DevExpress.XtraBars.Bar MainMenu;
    private DevExpress.XtraBars.BarSubItem mFileMenu;
    private DevExpress.XtraBars.BarButtonItem mNewMatrixMenuItem;
    private DevExpress.XtraBars.BarSubItem mEditMenu;
    private DevExpress.XtraBars.BarSubItem mHelpMenu;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private System.Windows.Forms.ImageList mToolbarImages;
    private DevExpress.XtraBars.BarButtonItem mOpenMatrixMenuItem;
    private DevExpress.XtraBars.BarButtonItem mCloseWindowMenuItem;
    private DevExpress.XtraBars.BarButtonItem mSelectAllMenuItem;
    private DevExpress.XtraBars.BarButtonItem mDeleteItem;
    private DevExpress.XtraBars.BarButtonItem mHelpItem;
    private DevExpress.XtraBars.BarButtonItem mHelpContentsItem;
    /// <summary>
    /// Holds the three commands and receives the selection from SetSelection, so the bound bar
    /// items act on the current selection.
    /// </summary>
    private CommandManager mCommandManager;
    /// <summary>
    /// Each command's ID, set in InitializeComponent, is the only thing that tells the shared
    /// handlers which action to run.
    /// </summary>
    private Command NewRiskAssessmentMatrix;
    private Command EditRiskAssessmentMatrix;
    private Command DeleteRiskAssessmentMatrix;
    /// <summary>
    /// Reuses the Open and Delete items that the menus and toolbar also show, so those items share
    /// one command binding.
    /// </summary>
    private DevExpress.XtraBars.PopupMenu mRiskAssessmentPopupMenu;

    public RiskAssessmentMatrixListForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    //--------------------------------------------------------------------------------
    protected override AppControllerBase CreateFormController()
    {
      // The controller gets this form, so it can call back into AddListView and SetSelection.
      return (new Controllers.RiskAssessmentMatrixListFormController(this));
    } // CreateFormController

    //--------------------------------------------------------------------------------
    public override void AddListView(IAppView listView)
    {
      mListViewPanelControl.Controls.Add(listView.Control);
      // Docking is set after the view is added, so the view fills the panel and resizes with it.
      listView.Control.Dock = DockStyle.Fill;
    } // AddListView

    //--------------------------------------------------------------------------------
    public override void SetSelection(BusinessObjectSelection selection)
    {
      // The selection is passed to the command manager and is not kept on this form.
      mCommandManager.Selection = selection;
    } // SetSelection

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Execute command handler
    /// </summary>
    /// <param name="sender">Command object</param>
    /// <param name="e">CommandEventArgs containing reference to command object</param>
    private void ExecuteHandler(object sender, CommandEventArgs e)
    {
      // All three commands share this handler. The ListController uses e.Command to pick the
      // action, and null is passed as the second argument.
      ListController.ExecuteCommand(e.Command, null);
    } // ExecuteHandler

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Update command handler
    /// </summary>
    /// <param name="sender">Command object</param>
    /// <param name="e">CommandEventArgs containing reference to command object</param>
    private void UpdateHandler(object sender, CommandEventArgs e)
    {
      // Like ExecuteHandler, this forwards the command's Update event to the ListController, which
      // uses e.Command to tell the three commands apart.
      ListController.UpdateCommand(e.Command, null);
    } // UpdateHandler
    //--------------------------------------------------------------------------------
    internal DevExpress.XtraBars.PopupMenu RiskAssessmentPopupMenu
    {
      // Gives internal code access to the context menu, so it can be shown over the list.
      get { return mRiskAssessmentPopupMenu; }
    }
    private void mCloseWindowMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      Close();
    }  
     
    private void mHelpItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The keyword is the path of a help topic page.
      ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING RISK ASSESSMENT MATRICES.htm");
    }    

    private void mHelpContentsItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      ApplicationHelp.DisplayHelpContents(this);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container owns every part built with it, including the bar manager, the
      // image list, the command manager, the commands and the popup menu.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      // The base form is disposed in every case, even when disposing is false.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RiskAssessmentMatrixListForm));
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
      this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
      this.Toolbar = new DevExpress.XtraBars.Bar();
      this.mNewMatrixMenuItem = new DevExpress.XtraBars.BarButtonItem();
      this.mOpenMatrixMenuItem = new DevExpress.XtraBars.BarButtonItem();
      this.mDeleteItem = new DevExpress.XtraBars.BarButtonItem();
      this.mCloseWindowMenuItem = new DevExpress.XtraBars.BarButtonItem();
      this.MainMenu = new DevExpress.XtraBars.Bar();
      this.mFileMenu = new DevExpress.XtraBars.BarSubItem();
      this.mEditMenu = new DevExpress.XtraBars.BarSubItem();
      this.mHelpMenu = new DevExpress.XtraBars.BarSubItem();
      this.mHelpItem = new DevExpress.XtraBars.BarButtonItem();
      this.mHelpContentsItem = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.mToolbarImages = new System.Windows.Forms.ImageList(this.components);
      this.mSelectAllMenuItem = new DevExpress.XtraBars.BarButtonItem();
      this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
      this.NewRiskAssessmentMatrix = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.EditRiskAssessmentMatrix = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.DeleteRiskAssessmentMatrix = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.mRiskAssessmentPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).BeginInit();
      this.mSplitContainerControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentPopupMenu)).BeginInit();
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
      this.mSplitContainerControl.Size = new System.Drawing.Size(480, 308);
      // 
      // mListViewPanelControl
      // 
      this.mListViewPanelControl.Size = new System.Drawing.Size(480, 265);
      // 
      // mCurrentLocationLabelControl
      // 
      this.mCurrentLocationLabelControl.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
      this.mCurrentLocationLabelControl.Appearance.Options.UseBackColor = true;
      this.mCurrentLocationLabelControl.Appearance.Options.UseTextOptions = true;
      this.mCurrentLocationLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.mCurrentLocationLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.mCurrentLocationLabelControl.Size = new System.Drawing.Size(476, 39);
      // 
      // mBarManager
      // 
      this.mBarManager.AllowCustomization = false;
      this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.Toolbar,
            this.MainMenu});
      this.mBarManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("0ff68d42-2be4-45b1-8c7f-b14836ad3bc7")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("60443754-a257-4733-ae8d-d2c86a3d726b")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("208aceb6-55c7-4e9a-9664-e05db8308b3b"))});
      this.mBarManager.DockControls.Add(this.barDockControlTop);
      this.mBarManager.DockControls.Add(this.barDockControlBottom);
      this.mBarManager.DockControls.Add(this.barDockControlLeft);
      this.mBarManager.DockControls.Add(this.barDockControlRight);
      this.mBarManager.Form = this;
      this.mBarManager.Images = this.mToolbarImages;
      this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFileMenu,
            this.mEditMenu,
            this.mHelpMenu,
            this.mNewMatrixMenuItem,
            this.mOpenMatrixMenuItem,
            this.mCloseWindowMenuItem,
            this.mSelectAllMenuItem,
            this.mDeleteItem,
            this.mHelpItem,
            this.mHelpContentsItem});
      this.mBarManager.MainMenu = this.MainMenu;
      this.mBarManager.MaxItemId = 17;
      // 
      // Toolbar
      // 
      this.Toolbar.BarName = "Tools";
      this.Toolbar.DockCol = 0;
      this.Toolbar.DockRow = 1;
      this.Toolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.Toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewMatrixMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenMatrixMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseWindowMenuItem, true)});
      this.Toolbar.OptionsBar.AllowQuickCustomization = false;
      this.Toolbar.OptionsBar.DisableCustomization = true;
      this.Toolbar.OptionsBar.DrawDragBorder = false;
      this.Toolbar.OptionsBar.MultiLine = true;
      this.Toolbar.Text = "Tools";
      // 
      // mNewMatrixMenuItem
      // 
      this.mNewMatrixMenuItem.Caption = "&New Matrix...";
      this.mNewMatrixMenuItem.CategoryGuid = new System.Guid("0ff68d42-2be4-45b1-8c7f-b14836ad3bc7");
      this.mCommandManager.SetCommand(this.mNewMatrixMenuItem, this.NewRiskAssessmentMatrix);
      this.mNewMatrixMenuItem.Hint = "New Risk Matrix";
      this.mNewMatrixMenuItem.Id = 7;
      this.mNewMatrixMenuItem.ImageIndex = 0;
      this.mNewMatrixMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
      this.mNewMatrixMenuItem.Name = "mNewMatrixMenuItem";
      toolTipItem2.Text = "New Risk Assessment Matrix";
      superToolTip2.Items.Add(toolTipItem2);
      this.mNewMatrixMenuItem.SuperTip = superToolTip2;
      // 
      // mOpenMatrixMenuItem
      // 
      this.mOpenMatrixMenuItem.Caption = "&Open...";
      this.mOpenMatrixMenuItem.CategoryGuid = new System.Guid("0ff68d42-2be4-45b1-8c7f-b14836ad3bc7");
      this.mCommandManager.SetCommand(this.mOpenMatrixMenuItem, this.EditRiskAssessmentMatrix);
      this.mOpenMatrixMenuItem.Hint = "Open the selected Risk Matrix";
      this.mOpenMatrixMenuItem.Id = 8;
      this.mOpenMatrixMenuItem.ImageIndex = 1;
      this.mOpenMatrixMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
      this.mOpenMatrixMenuItem.Name = "mOpenMatrixMenuItem";
      toolTipItem3.Text = "Open Risk Assessment Matrix";
      superToolTip3.Items.Add(toolTipItem3);
      this.mOpenMatrixMenuItem.SuperTip = superToolTip3;
      // 
      // mDeleteItem
      // 
      this.mDeleteItem.Caption = "&Delete";
      this.mDeleteItem.CategoryGuid = new System.Guid("60443754-a257-4733-ae8d-d2c86a3d726b");
      this.mCommandManager.SetCommand(this.mDeleteItem, this.DeleteRiskAssessmentMatrix);
      this.mDeleteItem.Hint = "Delete selected record(s)";
      this.mDeleteItem.Id = 11;
      this.mDeleteItem.ImageIndex = 3;
      this.mDeleteItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Control));
      this.mDeleteItem.Name = "mDeleteItem";
      toolTipItem4.Text = "Delete Risk Assessment Matrix";
      superToolTip4.Items.Add(toolTipItem4);
      this.mDeleteItem.SuperTip = superToolTip4;
      // 
      // mCloseWindowMenuItem
      // 
      this.mCloseWindowMenuItem.Caption = "&Close Window";
      this.mCloseWindowMenuItem.CategoryGuid = new System.Guid("0ff68d42-2be4-45b1-8c7f-b14836ad3bc7");
      this.mCloseWindowMenuItem.Id = 9;
      this.mCloseWindowMenuItem.ImageIndex = 2;
      this.mCloseWindowMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt));
      this.mCloseWindowMenuItem.Name = "mCloseWindowMenuItem";
      toolTipItem5.Text = "Close Window";
      superToolTip5.Items.Add(toolTipItem5);
      this.mCloseWindowMenuItem.SuperTip = superToolTip5;
      this.mCloseWindowMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseWindowMenuItem_ItemClick);
      // 
      // MainMenu
      // 
      this.MainMenu.BarName = "Main menu";
      this.MainMenu.DockCol = 0;
      this.MainMenu.DockRow = 0;
      this.MainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.MainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFileMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenu)});
      this.MainMenu.OptionsBar.AllowQuickCustomization = false;
      this.MainMenu.OptionsBar.DisableCustomization = true;
      this.MainMenu.OptionsBar.DrawDragBorder = false;
      this.MainMenu.OptionsBar.UseWholeRow = true;
      this.MainMenu.Text = "Main menu";
      // 
      // mFileMenu
      // 
      this.mFileMenu.Caption = "&File";
      this.mFileMenu.CategoryGuid = new System.Guid("0ff68d42-2be4-45b1-8c7f-b14836ad3bc7");
      this.mFileMenu.Id = 0;
      this.mFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewMatrixMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenMatrixMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseWindowMenuItem, true)});
      this.mFileMenu.Name = "mFileMenu";
      // 
      // mEditMenu
      // 
      this.mEditMenu.Caption = "&Edit";
      this.mEditMenu.CategoryGuid = new System.Guid("60443754-a257-4733-ae8d-d2c86a3d726b");
      this.mEditMenu.Id = 1;
      this.mEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteItem, true)});
      this.mEditMenu.Name = "mEditMenu";
      // 
      // mHelpMenu
      // 
      this.mHelpMenu.Caption = "&Help";
      this.mHelpMenu.CategoryGuid = new System.Guid("208aceb6-55c7-4e9a-9664-e05db8308b3b");
      this.mHelpMenu.Id = 2;
      this.mHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpContentsItem)});
      this.mHelpMenu.Name = "mHelpMenu";
      // 
      // mHelpItem
      // 
      this.mHelpItem.Caption = "&Help...";
      this.mHelpItem.CategoryGuid = new System.Guid("208aceb6-55c7-4e9a-9664-e05db8308b3b");
      this.mHelpItem.Id = 12;
      this.mHelpItem.ImageIndex = 4;
      this.mHelpItem.Name = "mHelpItem";
      this.mHelpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpItem_ItemClick);
      // 
      // mHelpContentsItem
      // 
      this.mHelpContentsItem.Caption = "&Contents && Index...";
      this.mHelpContentsItem.CategoryGuid = new System.Guid("208aceb6-55c7-4e9a-9664-e05db8308b3b");
      this.mHelpContentsItem.Id = 14;
      this.mHelpContentsItem.Name = "mHelpContentsItem";
      this.mHelpContentsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpContentsItem_ItemClick);
      // 
      // mToolbarImages
      // 
      this.mToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImages.ImageStream")));
      this.mToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
      this.mToolbarImages.Images.SetKeyName(0, "ICS-C-001 New.bmp");
      this.mToolbarImages.Images.SetKeyName(1, "ICI-C-007 Open Incident Record.bmp");
      this.mToolbarImages.Images.SetKeyName(2, "ICS-C-009 Close Window.bmp");
      this.mToolbarImages.Images.SetKeyName(3, "ICI-C-018 Delete Action.bmp");
      this.mToolbarImages.Images.SetKeyName(4, "ICS-C-015 Help.bmp");
      this.mToolbarImages.Images.SetKeyName(5, "ICS-C-035 Refresh Data.bmp");
            // 
      // mSelectAllMenuItem
      // 
      this.mSelectAllMenuItem.Caption = "&Select All";
      this.mSelectAllMenuItem.CategoryGuid = new System.Guid("0ff68d42-2be4-45b1-8c7f-b14836ad3bc7");
      this.mSelectAllMenuItem.Id = 10;
      this.mSelectAllMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
      this.mSelectAllMenuItem.Name = "mSelectAllMenuItem";
      // 
      // mCommandManager
      // 
      this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.NewRiskAssessmentMatrix,
            this.EditRiskAssessmentMatrix,
            this.DeleteRiskAssessmentMatrix});
      // 
      // NewRiskAssessmentMatrix
      // 
      this.NewRiskAssessmentMatrix.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddRiskAssessmentMatrix;
      this.NewRiskAssessmentMatrix.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
      this.NewRiskAssessmentMatrix.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
      // 
      // EditRiskAssessmentMatrix
      // 
      this.EditRiskAssessmentMatrix.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditRiskAssessmentMatrix;
      this.EditRiskAssessmentMatrix.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
      this.EditRiskAssessmentMatrix.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
      // 
      // DeleteRiskAssessmentMatrix
      // 
      this.DeleteRiskAssessmentMatrix.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteRiskAssessmentMatrix;
      this.DeleteRiskAssessmentMatrix.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
      this.DeleteRiskAssessmentMatrix.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
      // 
      // mRiskAssessmentPopupMenu
      // 
      this.mRiskAssessmentPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenMatrixMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteItem)});
      this.mRiskAssessmentPopupMenu.Manager = this.mBarManager;
      this.mRiskAssessmentPopupMenu.Name = "mRiskAssessmentPopupMenu";
      // 
      // RiskAssessmentMatrixListForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(480, 359);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.Name = "RiskAssessmentMatrixListForm";
      this.Text = "Risk Matrices";
      this.Controls.SetChildIndex(this.barDockControlTop, 0);
      this.Controls.SetChildIndex(this.barDockControlBottom, 0);
      this.Controls.SetChildIndex(this.barDockControlRight, 0);
      this.Controls.SetChildIndex(this.barDockControlLeft, 0);
      this.Controls.SetChildIndex(this.mSplitContainerControl, 0);
      ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).EndInit();
      this.mSplitContainerControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentPopupMenu)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
