/*
 * Shows an incident's properties list with a costs section and an attachments section docked to
 * the top, plus a right-click popup menu run by a bar manager. Menu handlers pass the form set
 * through ControlParentForm and the DataSource incident to an IncidentsCommandHelper, then call
 * RefreshData so the list shows any edits. Attachment link clicks open the file through
 * FileManager with the same form. ControlParentForm should be set before any menu item or link is
 * used, since mParentForm stays null until then.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Attachments;
using OblaVo.Bacchus.Common.Windows.File_Management;
using OblaVo.Bacchus.Common.Windows.PropertySections;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentProperties
{
    /// <summary>
    /// Displays a small set of details about an incident.
    /// This is the standard "properties list" control, plus a custom attachments section part near the bottom.
    /// </summary>
    public class IncidentPropertiesList : PropertiesList
    {
        IncidentCostsSection mIncidentCostsSection;
        private Form mParentForm;
        private AttachmentsSection mIncidentAttachmentsSection;
        private IncidentsCommandHelper mIncidentsHelper;

        #region Constructor, destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IncidentPropertiesList()
        {
            InitializeComponent();
            SuspendLayout();

            // Both sections dock to Top, so they stack across the control's width, and AutoScroll
            // lets the list scroll when they overflow it.
            mIncidentCostsSection = new IncidentCostsSection();
            Controls.Add(mIncidentCostsSection);
            mIncidentCostsSection.Dock = DockStyle.Top;

            mIncidentAttachmentsSection = new AttachmentsSection();
            this.Controls.Add(mIncidentAttachmentsSection);
            // This subscription is undone in RemoveEventHandlers, which Dispose calls.
            mIncidentAttachmentsSection.AttachmentLinkClick += new AttachmentLinkClickEventHandler(mIncidentAttachmentsSection_AttachmentLinkClick);
            mIncidentAttachmentsSection.Dock = DockStyle.Top;

            AutoScroll = true;
            // One helper instance serves every menu handler for the life of the control.
            mIncidentsHelper = new IncidentsCommandHelper();
            ResumeLayout(false);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Sets the parent form for this control.
        /// </summary>
        public Form ControlParentForm
        {
          // Write-only; the form stored here is the owner passed to the helper dialogs and to
          // FileManager.LaunchAttachment.
          set { mParentForm = value; }
        }

        /// <summary>
        /// Set the text for when there is no data to display.
        /// </summary>
        protected override string EmptyText
        {
            // The base list shows this text when there is no data to display.
            get { return Strings.SEmptyPropertiesLabel; }
        }

        #endregion

        #region Event Handlers

        void mIncidentAttachmentsSection_AttachmentLinkClick(object sender, AttachmentLinkClickEventArgs e)
        {
            // The clicked attachment is wrapped in a processor and launched with the parent form
            // as owner.
            AttachmentProcessor processor = new AttachmentProcessor(e.Attachment);
            FileManager.LaunchAttachment(processor, mParentForm);
        }

        private void mViewEditAttachmentsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The "as" cast gives null when DataSource is not an incident, and the list is
            // refreshed after the helper returns.
            mIncidentsHelper.ShowAttachmentProperties(mParentForm, DataSource as OccurrenceIncident, false);
            this.RefreshData();
        }
        private void mEmptyTextLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu; this handler is also hooked to the control's
            // own MouseDown, so a right-click on the background works too, with the point
            // converted to screen coordinates.
            if (e.Button == MouseButtons.Right)
            {
                //Show a context menu
                mPropertiesContextMenu.ShowPopup(this.PointToScreen(new Point(e.X, e.Y)));
            }
        }
        /// <summary>
        /// The direct cast throws if DataSource is not an OccurrenceIncident, and the list is
        /// refreshed only when the helper reports that an attachment was added.
        /// </summary>
        private void mAddAttachmentButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            //Check with helper
            if ( mIncidentsHelper.AddAttachment(mParentForm, (OccurrenceIncident)DataSource,false))
            {
                //Refresh the list
                RefreshData();
            }
        }
        /// <summary>
        /// Handles the "Additional Information" item by opening the incident properties through the
        /// helper, then refreshing.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            mIncidentsHelper.ShowIncidentProperties(mParentForm, DataSource as OccurrenceIncident, false);
            this.RefreshData();
        }
        #endregion

        #region Public interface
        /// <summary>
        /// Returns the "add attachment" button that can be placed on a toolstrip.
        /// This is needed so that someone checking the "Getting Started" checklist can add attachments.
        /// Returns an object (BarItem) because this control doesn't take a dependency on DevEx, though
        /// the level this is at certainly will.
        /// </summary>
        public object GetAddAttachmentButton()
        {
            // The BarButtonItem is returned as object, so callers must cast it to use it.
            return mAddAttachmentButton;
        }
        #endregion
        #region Remove/Dispose
        private void RemoveEventHandlers()
        {
            //De-reference the event handlers used by the controls/tasks
            mIncidentAttachmentsSection.AttachmentLinkClick -= new AttachmentLinkClickEventHandler(mIncidentAttachmentsSection_AttachmentLinkClick);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are unhooked before the components container, which owns the bar
                // manager and popup menu, is disposed.
                RemoveEventHandlers();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer code
        private IContainer components;
        private BarManager mBarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ImageList mContextMenuImageList;
        private BarButtonItem mAddAttachmentButton;
        private BarSubItem mViewEditPropertiesMenu;
        private BarButtonItem mViewEditAttachmentsButton;
        private BarButtonItem mViewAdditionalInfoButton;
        /// <summary>
        /// Holds the Add Attachment item and the View/Edit submenu; shown by
        /// mEmptyTextLabel_MouseDown.
        /// </summary>
        private PopupMenu mPropertiesContextMenu;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentPropertiesList));
            this.mBarManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.mContextMenuImageList = new ImageList(this.components);
            this.mAddAttachmentButton = new BarButtonItem();
            this.mViewEditPropertiesMenu = new BarSubItem();
            this.mViewEditAttachmentsButton = new BarButtonItem();
            this.mViewAdditionalInfoButton = new BarButtonItem();
            this.mPropertiesContextMenu = new PopupMenu(this.components);
            ((ISupportInitialize)(this.mBarManager)).BeginInit();
            ((ISupportInitialize)(this.mPropertiesContextMenu)).BeginInit();
            this.SuspendLayout();
            //
            // mEmptyText
            // 
            this.mEmptyTextLabel.MouseDown += new MouseEventHandler(this.mEmptyTextLabel_MouseDown);
            // 
            // mBarManager
            // 
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mContextMenuImageList;
            this.mBarManager.Items.AddRange(new BarItem[] {
            this.mAddAttachmentButton,
            this.mViewEditPropertiesMenu,
            this.mViewEditAttachmentsButton,
            this.mViewAdditionalInfoButton});
            this.mBarManager.MaxItemId = 4;
            // 
            // mContextMenuImageList
            // 
            this.mContextMenuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mContextMenuImageList.ImageStream")));
            this.mContextMenuImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.mContextMenuImageList.Images.SetKeyName(0, "ICS-C-025 Attachments Page.bmp");
            this.mContextMenuImageList.Images.SetKeyName(1, "ICS-C-037 View Edit Properties.bmp");
            this.mContextMenuImageList.Images.SetKeyName(2, "ICS-C-053 Add Attachment.bmp");
            // 
            // mAddAttachmentButton
            // 
            this.mAddAttachmentButton.Caption = "&Add Attachment";
            this.mAddAttachmentButton.Id = 0;
            this.mAddAttachmentButton.ImageIndex = 2;
            this.mAddAttachmentButton.Name = "mAddAttachmentButton";
            // 
            // mViewEditPropertiesMenu
            // 
            this.mViewEditPropertiesMenu.Caption = "Vie&w/Edit Properties";
            this.mViewEditPropertiesMenu.Id = 1;
            this.mViewEditPropertiesMenu.ImageIndex = 1;
            this.mViewEditPropertiesMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.mViewEditAttachmentsButton),
            new LinkPersistInfo(this.mViewAdditionalInfoButton)});
            this.mViewEditPropertiesMenu.Name = "mViewEditPropertiesMenu";
            // 
            // mViewEditAttachmentsButton
            // 
            this.mViewEditAttachmentsButton.Caption = "&Attachments";
            this.mViewEditAttachmentsButton.Id = 2;
            this.mViewEditAttachmentsButton.ImageIndex = 0;
            this.mViewEditAttachmentsButton.Name = "mViewEditAttachmentsButton";
            this.mViewEditAttachmentsButton.ItemClick += new ItemClickEventHandler(this.mViewEditAttachmentsButton_ItemClick);
            // 
            // mViewAdditionalInfoButton
            // 
            this.mViewAdditionalInfoButton.Caption = "A&dditional Information";
            this.mViewAdditionalInfoButton.Id = 3;
            this.mViewAdditionalInfoButton.ImageIndex = 1;
            this.mViewAdditionalInfoButton.Name = "mViewAdditionalInfoButton";
            this.mViewAdditionalInfoButton.ItemClick += new ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // mPropertiesContextMenu
            // 
            this.mPropertiesContextMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.mAddAttachmentButton),
            new LinkPersistInfo(this.mViewEditPropertiesMenu)});
            this.mPropertiesContextMenu.Manager = this.mBarManager;
            this.mPropertiesContextMenu.Name = "mPropertiesContextMenu";
            // 
            // IncidentPropertiesList
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IncidentPropertiesList";
            this.Size = new System.Drawing.Size(337, 93);
            this.MouseDown += new MouseEventHandler(this.mEmptyTextLabel_MouseDown);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.mEmptyTextLabel, 0);
            ((ISupportInitialize)(this.mBarManager)).EndInit();
            ((ISupportInitialize)(this.mPropertiesContextMenu)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
