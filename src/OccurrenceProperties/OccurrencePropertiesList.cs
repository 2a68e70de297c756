/*
 * Shows an occurrence's properties as a scrolling list with an attachments section docked at the
 * top. A right-click on the empty-text label opens a context menu with three actions: add an
 * attachment, view or edit attachment properties, and view or edit additional information. Each
 * action hands the owner form and the current DataSource to a command helper and then calls
 * RefreshData, so the list shows whatever the dialog changed. Clicking an attachment link launches
 * that file through FileManager. The owner form passed to all of these calls is whatever was last
 * assigned through ViewParentForm, and it is null until then.
 */
using System.Drawing;
using S = OblaVo.Bacchus.Windows.Occurrences.Strings;

using OblaVo.Bacchus.Common.Windows.File_Management;
using OblaVo.Bacchus.Common.Windows.Attachments;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;

namespace OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties
{
    public class OccurrencePropertiesList : OblaVo.Bacchus.Common.Windows.PropertySections.PropertiesList
    {
        /// <summary>
        /// Owner form for every helper dialog and attachment launch; it can only be written,
        /// through ViewParentForm.
        /// </summary>
        private System.Windows.Forms.Form mParentForm;
        /// <summary>
        /// Built in the constructor rather than in InitializeComponent, so the designer's
        /// components container does not own it.
        /// </summary>
        private OblaVo.Bacchus.Common.Windows.Attachments.AttachmentsSection mOccurrenceAttachmentsSection;
        /// <summary>
        /// Created once per control and reused by both view/edit menu handlers.
        /// </summary>
        private OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers.OccurrencesCommandHelper mOccurrenceHelper;

        public OccurrencePropertiesList()
            : base()
        {
            // Runs first so that the designer items, their click wiring and the base label's
            // MouseDown handler exist before the attachments section is added.
            InitializeComponent();

            // Layout stays suspended while the section is added and docked, so the control is laid
            // out once when layout resumes.
            this.SuspendLayout();

            mOccurrenceAttachmentsSection = new OblaVo.Bacchus.Common.Windows.Attachments.AttachmentsSection();

            this.Controls.Add(mOccurrenceAttachmentsSection);
            // This subscription is removed again in RemoveEventHandlers when the control is
            // disposed.
            mOccurrenceAttachmentsSection.AttachmentLinkClick += new OblaVo.Bacchus.Common.Windows.Attachments.AttachmentLinkClickEventHandler(mOccurrenceAttachmentsSection_AttachmentLinkClick);

            mOccurrenceAttachmentsSection.Dock = System.Windows.Forms.DockStyle.Top;

            // Lets the user scroll when the docked sections are taller than the control.
            this.AutoScroll = true;
            // Passing false resumes layout without forcing an immediate layout pass.
            this.ResumeLayout(false);

            mOccurrenceHelper = new OccurrencesCommandHelper();
        }

        public System.Windows.Forms.Form ViewParentForm
        {
            set { mParentForm = value; }
        }

        /// <summary>
        /// Gives the base list its empty-state text from the module's string table.
        /// </summary>
        protected override string EmptyText
        {
            get { return S.SEmptyPropertiesLabel; }
        }

        private void mOccurrenceAttachmentsSection_AttachmentLinkClick(object sender, Bacchus.Common.Windows.Attachments.AttachmentLinkClickEventArgs e)
        {
            // The clicked attachment is wrapped in an AttachmentProcessor before FileManager
            // launches it, with the owner form passed along.
            AttachmentProcessor ap = new AttachmentProcessor(e.Attachment);
            FileManager.LaunchAttachment(ap, mParentForm);           
        }

        private void mEmptyTextLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // if right mouse button pressed then show the context menu
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // ShowPopup takes a screen point, so the mouse position is converted with
                // PointToScreen before the menu opens.
                mPropertiesContextMenu.ShowPopup(this.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
            }
        }

        private void mAddAttachmentButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // call add attachment method on the Attachment command helper
            AttachmentsCommandHelper.AddAttachment(mParentForm, DataSource, ModuleKey.OCCURRENCES);
            RefreshData();
        }

        private void mViewAttachmentPropertiesButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // DataSource is cast with as, so a source that is not an Occurrence reaches the helper
            // as null.
            mOccurrenceHelper.ShowAttachmentsProperties(mParentForm, DataSource as Occurrence, false);
            RefreshData();
        }

        private void mViewAdditionalInformationButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mOccurrenceHelper.ShowOccurrenceProperties(mParentForm, DataSource as Occurrence, false);
            RefreshData();
        }

        #region " Dispose "

        /// <summary>
        /// Detaches the link handler added in the constructor and the three item handlers added in
        /// InitializeComponent.
        /// </summary>
        private void RemoveEventHandlers()
        {
            mOccurrenceAttachmentsSection.AttachmentLinkClick -= mOccurrenceAttachmentsSection_AttachmentLinkClick;
            mViewAttachmentPropertiesButton.ItemClick -= mViewAttachmentPropertiesButton_ItemClick;
            mViewAdditionalInformationButton.ItemClick -= mViewAdditionalInformationButton_ItemClick;
            mAddAttachmentButton.ItemClick -= mAddAttachmentButton_ItemClick;
        }

        /// <summary>
        /// Handlers are detached and the container disposed only when disposing is true; base
        /// disposal runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RemoveEventHandlers();
                
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion     

        #region " Form Designer generated code "

        /// <summary>
        /// Owns the popup menu, bar manager and image list, and is disposed together with the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.PopupMenu mPropertiesContextMenu;
        /// <summary>
        /// Hosts the menu items and takes their icons from mMenuImageList by ImageIndex.
        /// </summary>
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mAddAttachmentButton;
        /// <summary>
        /// Submenu that groups the attachment and additional-information buttons.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem mViewEditPropertiesMenu;
        private DevExpress.XtraBars.BarButtonItem mViewAttachmentPropertiesButton;
        private DevExpress.XtraBars.BarButtonItem mViewAdditionalInformationButton;
        private System.Windows.Forms.ImageList mMenuImageList;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrencePropertiesList));
            this.mPropertiesContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mAddAttachmentButton = new DevExpress.XtraBars.BarButtonItem();
            this.mViewEditPropertiesMenu = new DevExpress.XtraBars.BarSubItem();
            this.mViewAttachmentPropertiesButton = new DevExpress.XtraBars.BarButtonItem();
            this.mViewAdditionalInformationButton = new DevExpress.XtraBars.BarButtonItem();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mMenuImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mPropertiesContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mEmptyTextLabel
            // 
            this.mEmptyTextLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mEmptyTextLabel_MouseDown);
            // 
            // mPropertiesContextMenu
            // 
            this.mPropertiesContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewEditPropertiesMenu)});
            this.mPropertiesContextMenu.Manager = this.mBarManager;
            this.mPropertiesContextMenu.Name = "mPropertiesContextMenu";
            // 
            // mAddAttachmentButton
            // 
            this.mAddAttachmentButton.Caption = "&Add Attachment";
            this.mAddAttachmentButton.Id = 0;
            this.mAddAttachmentButton.ImageIndex = 0;
            this.mAddAttachmentButton.Name = "mAddAttachmentButton";
            this.mAddAttachmentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAddAttachmentButton_ItemClick);
            // 
            // mViewEditPropertiesMenu
            // 
            this.mViewEditPropertiesMenu.Caption = "Vie&w/Edit Properties";
            this.mViewEditPropertiesMenu.Id = 1;
            this.mViewEditPropertiesMenu.ImageIndex = 1;
            this.mViewEditPropertiesMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewAttachmentPropertiesButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewAdditionalInformationButton)});
            this.mViewEditPropertiesMenu.Name = "mViewEditPropertiesMenu";
            // 
            // mViewAttachmentPropertiesButton
            // 
            this.mViewAttachmentPropertiesButton.Caption = "&Attachments";
            this.mViewAttachmentPropertiesButton.Id = 2;
            this.mViewAttachmentPropertiesButton.ImageIndex = 2;
            this.mViewAttachmentPropertiesButton.Name = "mViewAttachmentPropertiesButton";
            this.mViewAttachmentPropertiesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mViewAttachmentPropertiesButton_ItemClick);
            // 
            // mViewAdditionalInformationButton
            // 
            this.mViewAdditionalInformationButton.Caption = "A&dditional Information";
            this.mViewAdditionalInformationButton.Id = 3;
            this.mViewAdditionalInformationButton.ImageIndex = 1;
            this.mViewAdditionalInformationButton.Name = "mViewAdditionalInformationButton";
            this.mViewAdditionalInformationButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mViewAdditionalInformationButton_ItemClick);
            // 
            // mBarManager
            // 
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mMenuImageList;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mAddAttachmentButton,
            this.mViewEditPropertiesMenu,
            this.mViewAttachmentPropertiesButton,
            this.mViewAdditionalInformationButton});
            this.mBarManager.MaxItemId = 4;
            // 
            // mMenuImageList
            // 
            this.mMenuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mMenuImageList.ImageStream")));
            this.mMenuImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.mMenuImageList.Images.SetKeyName(0, "ICS-C-053 Add Attachment.bmp");
            this.mMenuImageList.Images.SetKeyName(1, "ICS-C-037 View Edit Properties.bmp");
            this.mMenuImageList.Images.SetKeyName(2, "ICS-C-025 Attachments Page.bmp");
            // 
            // OccurrencePropertiesList
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OccurrencePropertiesList";
            this.Size = new System.Drawing.Size(328, 88);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.mEmptyTextLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mPropertiesContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
       
    }
}
