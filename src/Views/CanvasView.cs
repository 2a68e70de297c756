/*
 * Hosts a form-designer canvas: a DevExpress DataLayoutControl inside a scrolling panel, bound to
 * a ReportForm whose field elements become labelled edit controls. Assigning DataSource resets or
 * rebuilds the canvas, LoadLayoutInfo restores the saved layout XML, and SaveLayoutInfo writes it
 * back when the canvas was touched or the record is dirty. Fields arrive by single drag-drop,
 * group drop or toolbox add; each path builds a LayoutControlItem through GetLayoutControlItem,
 * which registers the field's controller and edit control in shared lookups. Removal paths undo
 * that registration, drop the element from the form and resync the field list view. A rewritten
 * context menu offers label alignment, free-resizing and removal, acting on the current selection
 * or on the item under the mouse when the menu opened.
 */
using System.Text;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Factories;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraDataLayout;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Dragging;
    using DevExpress.XtraLayout.Utils;

    using OblaVo.Bacchus.Common.UI.DevX;
    using OblaVo.Bacchus.Common.Windows.Core;
    using OblaVo.Bacchus.Windows.Occurrences.Controllers;
    using OblaVo.Bacchus.Windows.OccurrencesControls;

    public partial class CanvasView : AppViewBase, ILayoutControlView
    {
        #region Fields

        /// <summary>
        /// When true, RemoveField and RemoveGroup return at once, before any confirmation prompt is
        /// shown.
        /// </summary>
        private bool mPreventRemove;

        /// <summary>
        /// One edit controller per field, keyed by element name; AddController replaces an existing
        /// entry rather than adding a second one.
        /// </summary>
        public Dictionary<string, BaseEditController> mControllers = new Dictionary<string, BaseEditController>();

        /// <summary>
        /// Edit controls in the order they were added; ClearErrorProvider and ClearControls walk
        /// this list, so a control missing from it keeps its errors and bindings.
        /// </summary>
        private readonly List<Control> mControlList = new List<Control>();

        /// <summary>
        /// The same controls keyed by Control.Name; lookups use the element name plus "control", so
        /// a field counts as already on the canvas when that key exists here.
        /// </summary>
        private readonly Hashtable mControlListHashTable = new Hashtable();

        /// <summary>
        /// Only stored and returned by the EditMode property in this class.
        /// </summary>
        private bool mEditMode;

        /// <summary>
        /// Insertion point for the next LayoutItemDragController; each add method resets it to
        /// Point.Empty after placing an item.
        /// </summary>
        private Point mLastDragPoint = Point.Empty;

        /// <summary>
        /// Dirty flag for the layout, set by the first mouse interaction or by any field add and
        /// cleared by ClearDirty and ClearForm; SaveLayoutInfo saves only when it or the record's
        /// IsDirty is set.
        /// </summary>
        private bool mTouchedCanvas;

        /// <summary>
        /// Must be assigned through ListView before any field is removed, since every removal path
        /// calls SyncFieldList on it.
        /// </summary>
        private FieldListView mFieldListView;

        /// <summary>
        /// The form record behind the canvas; most methods dereference it, so it must be set before
        /// loading, saving, adding or removing fields.
        /// </summary>
        private ReportForm mDataSource;

        /// <summary>
        /// Snapshot of the selection, refreshed on each canvas click; other methods call
        /// GetSelection directly instead of reading it.
        /// </summary>
        private List<BaseLayoutItem> mSelection = new List<BaseLayoutItem>();

        /// <summary>
        /// Drag feedback for the canvas; it wraps a specific DataLayoutControl, so it is recreated
        /// whenever SetupCanvasControlProperties replaces that control.
        /// </summary>
        private DraggingVisualizer mDragVisualizer;

        /// <summary>
        /// Layout item under the mouse when the context menu opened; the Remove Field and Remove
        /// Group handlers read it because the menu click no longer carries the hit information.
        /// </summary>
        private object mContextObject;

        #endregion Fields

        /// <summary>
        /// The controller is kept in the base-class field mController, which DataSource and
        /// SetupCanvasControlProperties cast to CanvasViewController to read IsDesignMode.
        /// </summary>
        public CanvasView(CanvasViewController controller)
        {
            // Must run first: the drag visualizer and the title width below both need the
            // designer-created canvas control.
            InitializeComponent();

            mDragVisualizer = new DraggingVisualizer(mCanvasDataLayoutControl);
            this.mCanvasDataLayoutControl.OptionsView.DrawItemBorders = true;
            this.mTitlePanelControl.Width = this.mCanvasDataLayoutControl.Width;

            mController = controller;
        }

        /// <summary>
        /// Refreshes the cached selection and notifies SelectionChanged subscribers; it is attached
        /// in SetupCanvasControlProperties alongside the touch handlers.
        /// </summary>
        private void mCanvasDataLayoutControl_Click(object sender, EventArgs e)
        {
            mSelection = this.GetSelection();
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns the cached list, which is only as current as the last canvas click.
        /// </summary>
        public List<BaseLayoutItem> Selection
        {
            get
            {
                return mSelection;
            }
        }

        /// <summary>
        /// Read by RemoveField and RemoveGroup; RemoveSelectedFields and RemoveHiddenItems do not
        /// consult it.
        /// </summary>
        public bool PreventRemove
        {
            get
            {
                return mPreventRemove;
            }
            set
            {
                mPreventRemove = value;
            }
        }

        /// <summary>
        /// Write-only; the assigned view receives SyncFieldList calls each time a field leaves the
        /// form.
        /// </summary>
        public FieldListView ListView
        {
            set
            {
                mFieldListView = value;
            }
        }

        public bool EditMode
        {
            get
            {
                return mEditMode;
            }
            set
            {
                mEditMode = value;
            }
        }

        /// <summary>
        /// Exposes the visualizer so drag handlers can show feedback; AddControlDragDrop and
        /// AddGroupDragDrop reset it when a drop ends.
        /// </summary>
        public DraggingVisualizer DragVisualizer
        {
            get
            {
                return mDragVisualizer;
            }
        }

        /// <summary>
        /// Set by drag handlers before a drop so the next inserted item lands at that point.
        /// </summary>
        public Point LastDragPoint
        {
            get
            {
                return mLastDragPoint;
            }
            set
            {
                mLastDragPoint = value;
            }
        }

        /// <summary>
        /// The same provider whose DataSource is bound to the form when DataSource is assigned.
        /// </summary>
        public ErrorProvider ErrorProvider
        {
            get
            {
                return this.mErrorProvider;
            }
        }

        /// <summary>
        /// Assigning a different form resets the canvas, resizes or docks it by mode, rebinds the
        /// error provider and updates the title.
        /// </summary>
        public ReportForm DataSource
        {
            get
            {
                return this.mDataSource;
            }
            set
            {
                // Uses != on ReportForm, so reassigning the same form does nothing and keeps the
                // current canvas and its registered controls.
                if (this.mDataSource != value)
                {
                    // Runs before the new value is stored; it resets the canvas and clears all
                    // registered controllers and controls, so LoadLayoutInfo and field adds must
                    // follow.
                    SetupCanvasControlProperties();

                    this.mDataSource = value;

                    if (((CanvasViewController)this.mController).IsDesignMode)
                    {
                        // Design mode sizes the canvas to the form's stored Width and Height,
                        // matching what CanvasSize "From Properties" does, and lets the scroll
                        // panel handle overflow.
                        this.mCanvasDataLayoutControl.Size = new Size(this.mDataSource.Width, this.mDataSource.Height);
                        this.mCanvasDataLayoutControl.AllowDrop = true;
                        // Chained assignment: customization mode, the customization form and the
                        // customization menu all take IsDesignMode, which is true inside this
                        // branch.
                        this.LayoutControl.EnableCustomizationMode = this.LayoutControl.EnableCustomizationForm = this.LayoutControl.AllowCustomizationMenu = ((CanvasViewController)this.mController).IsDesignMode;
                        this.mCanvasScrollableControl.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        // Outside design mode the canvas fills the scroll area instead of keeping
                        // a fixed form size.
                        this.mCanvasDataLayoutControl.Dock = DockStyle.Fill;
                        this.mCanvasScrollableControl.Dock = DockStyle.Fill;
                    }

                    // Binds the error provider to the form so it can show errors for the form's
                    // bound data.
                    this.mErrorProvider.DataSource = value;
                    UpdateTitle();
                }
            }
        }

        /// <summary>
        /// Prepares the canvas for a new form: in run mode it throws away the old control and
        /// builds a fresh one, in design mode it reuses the existing control, then reapplies
        /// settings and empties every registry.
        /// </summary>
        private void SetupCanvasControlProperties()
        {
            // Detaches the touch, resize and menu handlers from the current control first, so
            // AddEventHandlers below never stacks a second subscription on a reused control.
            DropEventHandlers();

            if (!((CanvasViewController)this.mController).IsDesignMode)
            {
                // The null check covers a canvas already disposed and replaced by a previous call.
                if (this.mCanvasDataLayoutControl != null)
                {
                    this.mCanvasDataLayoutControl.Dispose();                    
                }
                // The new control and root group start with library defaults, which is why the
                // settings below repeat those from InitializeComponent.
                this.mCanvasDataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
                // The old visualizer is bound to the disposed control, so a fresh one must wrap
                // the new instance.
                this.mDragVisualizer = new DevExpress.XtraLayout.Dragging.DraggingVisualizer(this.mCanvasDataLayoutControl);
                this.mRootControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
                
            }

            // Reattaches the touch handlers, so a canvas marked as touched can be marked again
            // after a new form is loaded.
            AddEventHandlers();

            this.mCanvasDataLayoutControl.OptionsView.DrawItemBorders = true;
            // Keeps the title bar as wide as the canvas, the same rule
            // mCanvasDataLayoutControl_Resize applies on later size changes.
            this.mTitlePanelControl.Width = this.mCanvasDataLayoutControl.Width;

            this.mCanvasDataLayoutControl.Click += new System.EventHandler(this.mCanvasDataLayoutControl_Click);
            
            this.mCanvasDataLayoutControl.LookAndFeel.SkinName = "Blue";
            this.mCanvasDataLayoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mCanvasDataLayoutControl.AllowCustomizationMenu = false;
            this.mCanvasDataLayoutControl.AllowDrop = true;
            this.mCanvasDataLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mCanvasDataLayoutControl.LookAndFeel.SkinName = "Blue";
            this.mCanvasDataLayoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mCanvasDataLayoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.mCanvasDataLayoutControl.Name = "mCanvasDataLayoutControl";
            this.mCanvasDataLayoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.CustomSize;
            this.mCanvasDataLayoutControl.OptionsView.AllowItemSkinning = false;
            this.mCanvasDataLayoutControl.OptionsView.DrawItemBorders = true;
            this.mCanvasDataLayoutControl.OptionsView.EnableIndentsInGroupsWithoutBorders = true;
            // The new root group must be attached as Root before its own settings below take
            // effect on this canvas.
            this.mCanvasDataLayoutControl.Root = this.mRootControlGroup;
            this.mCanvasDataLayoutControl.Size = new System.Drawing.Size(800, 600);
            this.mCanvasDataLayoutControl.TabIndex = 0;
            this.mCanvasDataLayoutControl.Text = "FormDataLayoutControl";
            this.mRootControlGroup.CustomizationFormText = "mRootControlGroup";
            this.mRootControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mRootControlGroup.Name = "mRootControlGroup";
            this.mRootControlGroup.OptionsItemText.TextToControlDistance = 2;
            this.mRootControlGroup.Spacing = ((DevExpress.XtraLayout.Utils.Padding)(new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0)));
            this.mRootControlGroup.Text = "mRootControlGroup";
            this.mRootControlGroup.TextVisible = false;
            // Controllers and controls belong to the previous form, so all three registries are
            // emptied; fields must be re-registered as the new layout is built.
            mControllers.Clear();
            mControlList.Clear();
            mControlListHashTable.Clear();
            // Clearing the scroll panel removes any previous canvas before the current one is
            // added, so only one canvas is ever hosted there.
            this.mCanvasScrollableControl.Controls.Clear();
            this.mCanvasScrollableControl.Controls.Add(this.mCanvasDataLayoutControl);
        }

        /// <summary>
        /// Removes the handlers AddEventHandlers installs; removing a delegate that was never
        /// attached has no effect, so calling this on a fresh control is harmless.
        /// </summary>
        void DropEventHandlers()
        {
            if (this.mCanvasDataLayoutControl != null)
            {
                this.mCanvasDataLayoutControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.mCanvasDataLayoutControl_MouseUp);
                this.mCanvasDataLayoutControl.PopupMenuShowing -= new DevExpress.XtraLayout.PopupMenuShowingEventHandler(this.canvasDataLayoutControl_ShowContextMenu);
                this.mCanvasDataLayoutControl.Resize -= new System.EventHandler(this.mCanvasDataLayoutControl_Resize);
                this.mCanvasDataLayoutControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.mCanvasDataLayoutControl_MouseDown);
                this.mCanvasDataLayoutControl.Click -= new System.EventHandler(this.mCanvasDataLayoutControl_Click_1);
            }
        }

        /// <summary>
        /// Attaches the mouse, click, resize and context-menu handlers to the current canvas
        /// control; pair every call with DropEventHandlers to avoid double subscriptions.
        /// </summary>
        private void AddEventHandlers()
        {
            this.mCanvasDataLayoutControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mCanvasDataLayoutControl_MouseUp);
            this.mCanvasDataLayoutControl.PopupMenuShowing += new DevExpress.XtraLayout.PopupMenuShowingEventHandler(this.canvasDataLayoutControl_ShowContextMenu);
            this.mCanvasDataLayoutControl.Resize += new System.EventHandler(this.mCanvasDataLayoutControl_Resize);
            this.mCanvasDataLayoutControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mCanvasDataLayoutControl_MouseDown);
            this.mCanvasDataLayoutControl.Click += new System.EventHandler(this.mCanvasDataLayoutControl_Click_1);
        }

        /// <summary>
        /// Reads and writes the canvas control's own docking, not the scroll panel's.
        /// </summary>
        public DockStyle CanvasDock
        {
            get
            {

                return this.mCanvasDataLayoutControl.Dock;

            }
            set
            {
                this.mCanvasDataLayoutControl.Dock = value;
            }
        }
        
        /// <summary>
        /// Returns the current canvas control; in run mode SetupCanvasControlProperties replaces
        /// it, so callers should not keep a reference across DataSource changes.
        /// </summary>
        public DataLayoutControl LayoutControl
        {
            get
            {
                return this.mCanvasDataLayoutControl;
            }
        }

        /// <summary>
        /// Shows or hides the whole title strip, including its caption label.
        /// </summary>
        public bool ShowTitle
        {
            get
            {
                return this.panel1.Visible;
            }
            set
            {
                this.panel1.Visible = value;
            }
        }

        /// <summary>
        /// Dereferences mDataSource, so it only works once a form is assigned.
        /// </summary>
        private void UpdateTitle()
        {
            this.mFormNameLabel.Text = this.mDataSource.FormName;
        }

        /// <summary>
        /// Rebuilds the canvas from the form's stored layout XML, then refreshes labels and
        /// tooltips from the field elements and reapplies display rules.
        /// </summary>
        public void LoadLayoutInfo()
        {
            this.mCanvasDataLayoutControl.SuspendLayout();
            
            // An empty string means no saved layout, so restore is skipped and the canvas keeps
            // whatever is already on it.
            if (this.mDataSource.FormLayoutXml != String.Empty)
            {
                // The XML string is encoded as UTF-8 bytes because RestoreLayoutFromStream reads a
                // stream, the mirror of SaveLayout's decode.
                byte[] uTF8Characters = StringToUTF8ByteArray(this.mDataSource.FormLayoutXml);
                MemoryStream rawStream = new MemoryStream(uTF8Characters);                
                this.mCanvasDataLayoutControl.RestoreLayoutFromStream(rawStream);
                // Skin and item borders are set again after the restore so the canvas keeps the
                // blue look.
                this.mCanvasDataLayoutControl.LookAndFeel.SetSkinStyle("Blue");

                this.mCanvasDataLayoutControl.OptionsView.DrawItemBorders = true;
            }
            // Labels are applied after restoring so element labels win over the captions stored in
            // the layout XML.
            RefreshLabels(); // labels need to be refreshed in case the label has changed AFTER the form was created
            foreach (BaseLayoutItem item in this.mCanvasDataLayoutControl.Items)
            {
                if (item is LayoutControlGroup)
                { 
                    // Colors every group caption blue, the same color AddGroupDragDrop gives new
                    // groups.
                    item.PaintAppearanceItemCaption.ForeColor = Color.Blue;
                }

                // Exact type match, so only plain MemoEdit controls get Default size constraints
                // and can resize freely; subclasses keep their restored constraints.
                if (item is LayoutControlItem && ((LayoutControlItem)item).Control != null && ((LayoutControlItem)item).Control.GetType() == typeof(MemoEdit))
                {
                    ((LayoutControlItem)item).SizeConstraintsType = SizeConstraintsType.Default;
                }
            }

            // Pairs with the SuspendLayout above; an exception in the restore skips it.
            this.mCanvasDataLayoutControl.ResumeLayout();
        }

        /// <summary>
        /// Matches each layout item to its element by stripping "LayoutControlItem" from the item
        /// name; items with no matching element keep their current text and tooltip.
        /// </summary>
        private void RefreshLabels()
        {
            UIElement theElement;
            // process the canvas items and setup any that has custom label & tooltip
            foreach (BaseLayoutItem item in this.mCanvasDataLayoutControl.Items)
            {
                if (item is LayoutControlItem)
                {
                    // Example: an item named "AgeLayoutControlItem" looks up the element "Age".
                    theElement = mDataSource.ElementCollection.ItemByName(((LayoutControlItem)item).Name.Replace("LayoutControlItem", ""));

                    if (theElement != null)
                    {
                        // Doubling ampersands stops them being read as mnemonic markers, so "R&D"
                        // is stored as "R&&D" and shown as "R&D"; layoutControlItem_TextChanged
                        // undoes this when saving edited labels.
                        item.Text = theElement.DefaultLabel.Replace("&", "&&");
                        item.OptionsToolTip.ToolTip = theElement.Tooltip;
                    }
                }
            }
        }

        /// <summary>
        /// Skipping the save when nothing changed leaves FormLayoutXml untouched.
        /// </summary>
        public void SaveLayoutInfo()
        {
            // The layout is saved only if the canvas was touched or the record is dirty.
            if (this.mTouchedCanvas || mDataSource.IsDirty)
            {
                this.SaveLayout();
            }
        }

        /// <summary>
        /// Removes hidden fields from the form first, so the saved XML and the element collection
        /// agree, then stores the serialized layout as a UTF-8 string.
        /// </summary>
        internal void SaveLayout()
        {
            // Any item still in the customization list, including fields added through
            // AddControlToLayout and never placed, is dropped from the form here.
            RemoveHiddenItems();
            MemoryStream ms = new MemoryStream();
            this.mCanvasDataLayoutControl.SaveLayoutToStream(ms);
            byte[] characters = ms.ToArray();
            // Decoded with the same UTF-8 encoding LoadLayoutInfo uses, so the text round-trips.
            string UTF8string = UTF8ByteArrayToString(characters);

            this.mDataSource.FormLayoutXml = UTF8string;
        }

        public List<Control> ControlList
        {
            get
            {
                return mControlList;
            }
        }

        public Dictionary<string, BaseEditController> Controllers
        {
            get
            {
                return mControllers;
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so an existing controller for the name is
        /// removed first; the newest controller wins.
        /// </summary>
        public void AddController(string controlName, BaseEditController controller)
        {
            if (mControllers.ContainsKey(controlName))
            {
                mControllers.Remove(controlName);
            }

            mControllers.Add(controlName, controller);
        }

        /// <summary>
        /// Hashtable.Add throws an ArgumentException when a control with the same Name is already
        /// registered, so each field can be added once until it is removed.
        /// </summary>
        public void AddControl(Control theControl)
        {
            mControlList.Add(theControl);
            mControlListHashTable.Add(theControl.Name, theControl);
        }

        /// <summary>
        /// Removes by reference from the list and by Name from the table; removing a control that
        /// is absent from either is a no-op.
        /// </summary>
        public void RemoveControl(Control theControl)
        {
            mControlList.Remove(theControl);
            mControlListHashTable.Remove(theControl.Name);
        }

        /// <summary>
        /// An empty string clears a control's error icon; each control's layout item also gets its
        /// spacing reset to zero padding.
        /// </summary>
        public void ClearErrorProvider()
        {
            LayoutControlItem layoutControlItem;

            foreach (Control control in this.mControlList)
            {
                this.mErrorProvider.SetError(control, "");
                
                // Controls that are not hosted in a layout item return null and only have their
                // error cleared.
                layoutControlItem = this.LayoutControl.GetItemByControl(control);

                if (layoutControlItem != null)
                { 
                    layoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);

                }
            }
        }

        /// <summary>
        /// Bindings are cleared before the registries are emptied so old controls stop pushing
        /// values into the previous field objects.
        /// </summary>
        public void ClearControls()
        {
            foreach (Control control in this.mControlList)
            {
                control.DataBindings.Clear();                
            }

            this.mControlList.Clear();
            this.mControlListHashTable.Clear();
        }

        /// <summary>
        /// Resets only the flag; the touch handlers stay detached until
        /// SetupCanvasControlProperties reattaches them.
        /// </summary>
        public void ClearDirty()
        {
            this.mTouchedCanvas = false;
        }

        /// <summary>
        /// Empties the canvas: bindings and registries first, then every group depth first, then
        /// the control itself, and marks the canvas as untouched.
        /// </summary>
        internal void ClearForm()
        {
            ClearControls();
            ClearGroup(this.mCanvasDataLayoutControl.Root);
            this.mCanvasDataLayoutControl.Clear();
            this.mTouchedCanvas = false;
        }
        
        /// <summary>
        /// Recurses into child groups before clearing this one, so nested groups are emptied from
        /// the deepest level up.
        /// </summary>
        private void ClearGroup(LayoutControlGroup group)
        {
            foreach(BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup)
                {
                    ClearGroup((LayoutControlGroup)item);
                }
            }

            group.Clear();
        }

        /// <summary>
        /// Returns null when no control with that name is registered.
        /// </summary>
        public Control GetControl(string name)
        {
            if (mControlListHashTable.ContainsKey(name))
            {
                return mControlListHashTable[name] as Control;
            }
            return null;
        }

        /// <summary>
        /// Decodes bytes as UTF-8; used when saving the layout to text.
        /// </summary>
        static string UTF8ByteArrayToString(Byte[] characters)
        {      
           UTF8Encoding encoding = new UTF8Encoding();        
           return encoding.GetString(characters);
        }
        
        /// <summary>
        /// Encodes text as UTF-8 bytes; used when loading the layout from text.
        /// </summary>
        static Byte[] StringToUTF8ByteArray(string xmlString)
        {      
           UTF8Encoding encoding = new UTF8Encoding();        
           return encoding.GetBytes(xmlString);
        }

        /// <summary>
        /// These add and remove pairs attach drag handlers to the current canvas instance; handlers
        /// attached before the canvas is replaced in run mode stay on the old control.
        /// </summary>
        public void AddDragDropEvent(DragEventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragDrop += dragHandler;
        }

        public void RemoveDragDropEvent(DragEventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragDrop -= dragHandler;
        }

        public void AddDragEnterEvent(DragEventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragEnter += dragHandler;
        }

        public void RemoveDragEnterEvent(DragEventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragEnter -= dragHandler;
        }

        public void AddDragOverEvent(DragEventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragOver += dragHandler;
        }

        public void RemoveDragOverEvent(DragEventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragOver -= dragHandler;
        }

        public void AddDragLeaveEvent(EventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragLeave += dragHandler;
        }

        public void RemoveDragLeaveEvent(EventHandler dragHandler)
        {
            this.mCanvasDataLayoutControl.DragLeave -= dragHandler;
        }



        /// <summary>
        /// Builds a field item and puts it in the hidden items list rather than on the canvas,
        /// returning its edit control; RemoveHiddenItems drops it at save if it was never placed.
        /// </summary>
        public Control AddControlToLayout(UIElement element)
        {
            LayoutControlItem item = GetLayoutControlItem(element);
            this.mCanvasDataLayoutControl.AddToHiddenItems(item);
            return item.Control;
        }

        /// <summary>
        /// Builds a layout item for one element: creates its controller and edit control, copies
        /// tooltip, list values, display format and label settings from the element's form
        /// properties, then registers the controller and control.
        /// </summary>
        private LayoutControlItem GetLayoutControlItem(UIElement element)
        {
            LayoutControlItem theCanvasItem = new LayoutControlItem();
            theCanvasItem.OptionsToolTip.ToolTip = element.Tooltip;
            // Create a controller for this control.
            BaseEditController theController = ControlFactory.GetController("Occurrence", element);

            // Multi-select must be set before reading the controller's control, which is the one
            // placed in the item.
            theController.SetMultiSelect(element.IsMultiSelect);

            Control theEditControl = theController.Control;

            // BaseEdit and IMultiSelectListEdit expose ToolTip separately, so each is checked;
            // other controls get the tooltip only through the layout item.
            if (theEditControl is DevExpress.XtraEditors.BaseEdit)
                ((DevExpress.XtraEditors.BaseEdit)theEditControl).ToolTip = element.Tooltip;
            if (theEditControl is OblaVo.Bacchus.Common.UI.DevX.IMultiSelectListEdit)
                ((OblaVo.Bacchus.Common.UI.DevX.IMultiSelectListEdit)theEditControl).ToolTip = element.Tooltip;

            // List fields take their choices from the element's check list.
            if (element.DataType == "list")
            {
                theController.List = element.CheckList;
            }

            // A Formatter string, when present, becomes a custom display format for string and
            // numeric fields.
            if (element.DataType == "string" || element.DataType == "numeric")
            {
                if (element.Formatter != null)
                {
                    ((DevExpress.XtraEditors.BaseEdit)theEditControl).Properties.DisplayFormat.FormatType = FormatType.Custom;
                    ((DevExpress.XtraEditors.BaseEdit)theEditControl).Properties.DisplayFormat.Format = element.Formatter;
                }
            }
                

            // Setup the layout items - for the canvas, we'll use the field element name as the identifier
            FormFieldProperty labelProperty = element.FormFieldPropertyList.PropertyByName("Label");
            // The "Label" form property overrides the element's default label; ampersands are
            // doubled for display as in RefreshLabels.
            string FieldLabel = labelProperty == null ? element.DefaultLabel : labelProperty.Value.ToString();
            FieldLabel = FieldLabel.Replace("&", "&&");

            theCanvasItem.Text = FieldLabel;
            // The item name is the element name plus "LayoutControlItem"; every later lookup
            // strips that suffix to find the element again.
            theCanvasItem.Name = element.ElementName + "LayoutControlItem";
            // The item follows the canvas's text-align option, which is CustomSize for this
            // canvas.
            theCanvasItem.TextAlignMode = TextAlignModeItem.UseParentOptions;

            // label formatting here
            labelProperty = element.FormFieldPropertyList.PropertyByName("Label Justification");

            // "Left" aligns the label to the near side; any other non-empty value, or a missing or
            // empty property, aligns it to the far side.
            if (labelProperty != null && labelProperty.Value.ToString() != String.Empty)
            {
                if (labelProperty.Value.ToString() == "Left")
                { 
                    theCanvasItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                }
                else
                { 
                    theCanvasItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                }

            }
            else
            {
                // default to far
                theCanvasItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }


            labelProperty = element.FormFieldPropertyList.PropertyByName("Label Width");            
            int w;

            // Non-numeric widths are ignored by TryParse; "120" sets the label width to 120 and
            // keeps the current height.
            if (labelProperty != null && labelProperty.Value.ToString() != String.Empty && int.TryParse(labelProperty.Value.ToString(), out w))
            { 
                theCanvasItem.TextSize = new Size(w, theCanvasItem.TextSize.Height);                
            }

            labelProperty = element.FormFieldPropertyList.PropertyByName("Free re-sizing?");

            // bool.Parse accepts only "True" or "False" in any case; true gives Default
            // constraints so the item resizes freely, false gives Custom, and no value leaves the
            // item's own default.
            if (labelProperty != null && labelProperty.Value.ToString() != String.Empty)
            {
                bool bResize = bool.Parse(labelProperty.Value.ToString());
                if (bResize)
                { 
                    theCanvasItem.SizeConstraintsType = SizeConstraintsType.Default;
                }
                else
                {
                    theCanvasItem.SizeConstraintsType = SizeConstraintsType.Custom;
                }
            }            

            labelProperty = element.FormFieldPropertyList.PropertyByName("Force Single Line");

            // Single-line display applies only to CheckArray controls; on other controls the
            // property is ignored.
            if (labelProperty != null && labelProperty.Value.ToString() != String.Empty && theEditControl is CheckArray)
            {
                ((CheckArray)theEditControl).UseSingleLine = bool.Parse(labelProperty.Value.ToString());
            }

            // Add the edit control to the canvas.
            theCanvasItem.Control = theEditControl;
            // Keyed by element name; a second item for the same element replaces the earlier
            // controller.
            AddController(element.ElementName, theController);
            
            // Throws if a control with the same name is already registered, so callers check the
            // control table before building an item for an existing field.
            AddControl(theEditControl);

            // Lets label edits made on the canvas flow back into the element's DefaultLabel.
            theCanvasItem.TextChanged += new EventHandler(layoutControlItem_TextChanged);
            return theCanvasItem;
        }

        /// <summary>
        /// Copies an edited caption back to the element, turning "&amp;&amp;" back into "&amp;";
        /// the element is found by stripping the "LayoutControlItem" suffix from the item name.
        /// </summary>
        public void layoutControlItem_TextChanged(object sender, EventArgs e)
        {
            UIElement theElement = mDataSource.ElementCollection.ItemByName(((LayoutControlItem)sender).Name.Replace("LayoutControlItem", ""));

            theElement.DefaultLabel = ((LayoutControlItem)sender).Text.Replace("&&", "&");
        }

        /// <summary>
        /// Places one dropped field: builds its item, adds a child copy of the element to the form,
        /// marks the canvas touched, and inserts the item at LastDragPoint.
        /// </summary>
        public void AddControlDragDrop(UIElement theElement)
        {
            try
            {
                LayoutControlItem theCanvasItem = GetLayoutControlItem(theElement);
                // The form gets its own element copy marked as a child, so the dragged source
                // element is not shared with the form.
                UIElement element = UIElement.NewUIElement();
                element.CopyFrom(theElement, false);
                element.MarkChild();
                this.mDataSource.ElementCollection.Add(element);
                this.mTouchedCanvas = true;

                // Add a controller to the canvas for this item.
                LayoutItemDragController controller = new LayoutItemDragController(theCanvasItem, (this.mCanvasDataLayoutControl.Root), LastDragPoint);
                // DragWildItem inserts the new item into the root group at the stored drop point.
                controller.DragWildItem();
                LastDragPoint = Point.Empty;
                this.mCanvasDataLayoutControl.Refresh();
            }
            finally
            {
                // The visualizer is reset even when building or inserting the item throws, so drag
                // feedback is cleared.
                DragVisualizer.Reset();
            }
        }

        /// <summary>
        /// Drops a collection of fields as one new group: fields already on the canvas are skipped
        /// and reported, the rest are added to the form and to the group, and the group is inserted
        /// only if at least one field was added.
        /// </summary>
        public void AddGroupDragDrop(UIElementCollection elementCollection)
        {
            bool addedControl = false;
            List<string> ignoredFieldList = new List<string>();
            LayoutControlGroup group = new LayoutControlGroup();

            // Only collections flagged as groups give their name to the new group's caption.
            if (elementCollection.IsGroup)
            {
                group.Text = elementCollection.GroupName;
            }
            

            this.DragVisualizer.Reset();

            LayoutControlItem theCanvasItem;
            UIElement element;

            foreach (UIElement item in elementCollection)
            {
                // check whether the element already exists on the canvas
                if (!mControlListHashTable.ContainsKey(item.ElementName + "control"))
                {
                    theCanvasItem = GetLayoutControlItem(item);

                    // Each added field gets a child clone of its element in the form's collection.
                    element = item.Clone();
                    element.MarkChild();

                    this.mDataSource.ElementCollection.Add(element);
                    group.AddItem(theCanvasItem);
                    addedControl = true;
                    this.mTouchedCanvas = true;
                }
                else
                {                    
                    // Skipped fields are reported by label, not by element name.
                    ignoredFieldList.Add(item.DefaultLabel);
                }
            }

            // With no new fields the empty group is never placed on the canvas.
            if (addedControl)
            {
                // Add a controller to the canvas for this item.
                LayoutItemDragController controller = new LayoutItemDragController(group, (this.mCanvasDataLayoutControl.Root), LastDragPoint);
                controller.DragWildItem();
                LastDragPoint = Point.Empty;
            }

            if (ignoredFieldList.Count > 0)
            {
                this.DragVisualizer.Reset();
                string ignoredFields = "";

                // Example: skipped labels "Date" and "Time" build "Date, Time, " for the message.
                foreach (string field in ignoredFieldList)
                {
                    ignoredFields += field + ", ";
                }

                XtraMessageBox.Show("Fields " + ignoredFields + " already exist on the form");
            }

            group.PaintAppearanceItemCaption.ForeColor = Color.Blue;

        }

        /// <summary>
        /// Adds a non-field item by toolbox name at LastDragPoint: "Label" and "Spacer" become
        /// empty-space items at least 25 pixels high, and "Expandable Section" a collapsible group;
        /// any other name adds nothing.
        /// </summary>
        public void AddToolBoxItem(string toolboxItemName)
        {
            BaseLayoutItem layoutItem = null;

            switch (toolboxItemName)
            {
                case "Label":
                    EmptySpaceItem spaceItem = new EmptySpaceItem();
                    // A label is an empty-space item with its text shown, so it holds no edit
                    // control and no form element.
                    spaceItem.TextVisible = true;
                    spaceItem.Text = "Label";
                    layoutItem = spaceItem;
                    spaceItem.SizeConstraintsType = SizeConstraintsType.Custom;
                    spaceItem.MinSize = new System.Drawing.Size(0, 25);
                    break;
                case "Spacer":
                    EmptySpaceItem layoutEmptyItem = new EmptySpaceItem();
                    layoutItem = layoutEmptyItem;
                    layoutEmptyItem.SizeConstraintsType = SizeConstraintsType.Custom;
                    layoutEmptyItem.MinSize = new System.Drawing.Size(0, 25);
                    break;
                case "Expandable Section":
                    LayoutControlGroup theGroup = new LayoutControlGroup();
                    theGroup.ExpandButtonVisible = true;
                    theGroup.Text = "Expandable Section";
                    layoutItem = theGroup;                    
                    break;
            }

            if (layoutItem != null)
            {
                LayoutItemDragController controller = new LayoutItemDragController(layoutItem, (this.mCanvasDataLayoutControl.Root), LastDragPoint);
                controller.DragWildItem();
                LastDragPoint = Point.Empty;
            }
        }

        /// <summary>
        /// Binds a field object's Value to the control registered as the field name plus "control",
        /// replacing earlier bindings, and optionally attaches a Validated handler.
        /// </summary>
        public void AddDataBinding(BaseDataField field, EventHandler validationEvent)
        {                
            if (mControlListHashTable.ContainsKey(field.Name + "control"))
            {
                Control theControl = GetControl(field.Name + "control");
                if (theControl != null)
                {
                    // Binding the same property twice throws in Windows Forms, so existing
                    // bindings are cleared before rebinding.
                    theControl.DataBindings.Clear();

                    Type theType = theControl.GetType();
                    
                    // Matches on the short type name, so a subclass with another name falls
                    // through to the EditValue default.
                    switch (theType.Name)
                    {
                        case "CheckEdit":
                            // Check edits bind their Checked state, multi-select list boxes bind
                            // SelectedItemList, and every other control binds EditValue.
                            theControl.DataBindings.Add("Checked", field, "Value");
                            break;
                        case "SearchTreeViewLookupEdit":
                            theControl.DataBindings.Add("EditValue", field, "Value");
                            break;
                        case "TreeViewLookupEdit":
                            theControl.DataBindings.Add("EditValue", field, "Value");
                            break;
                        case "ListBoxControl":
                            theControl.DataBindings.Add("EditValue", field, "Value");
                            break;
                        case "MultiSelectListBox":
                            theControl.DataBindings.Add("SelectedItemList", field, "Value");
                            break;
                        case "MultiSelectListEdit":
                            theControl.DataBindings.Add("EditValue", field, "Value");
                            break;
                        case "SearchEdit":
                            theControl.DataBindings.Add("EditValue", field, "Value");
                            break;
                        default:
                            theControl.DataBindings.Add("EditValue", field, "Value");
                            break;
                    }

                    if (validationEvent != null)
                    {
                        // Attached on each call, so the handler is added once for every time this
                        // method binds the control.
                        theControl.Validated += validationEvent;
                    }
                }

            }
        }

        #region Context Menu Code

        /// <summary>
        /// Rewrites the layout control's built-in menu: renames text commands to label terms,
        /// removes five commands, adds label alignment and free-resizing for the selection, and
        /// adds a remove command for the group or field under the mouse.
        /// </summary>
        private void canvasDataLayoutControl_ShowContextMenu(object sender, PopupMenuShowingEventArgs e)
        {
            // Saved for the remove handlers, which run after the menu closes.
            mContextObject = e.HitInfo.Item;
            List<BaseLayoutItem> selection = this.GetSelection();

            List<DXMenuItem> removeList = new List<DXMenuItem>();

            // disable options we don't need
            foreach (DXMenuItem item in ((DXSubMenuItem)e.Menu).Items)
            {

                // amend the menu captions that we need
                if (item.Caption.Equals("Rename"))
                {
                    item.Caption = "Edit Label";
                }

                if (item.Caption.Equals("Hide Text"))
                {
                    item.Caption = "Hide Label";
                }

                if (item.Caption.Equals("Text Position"))
                {
                    item.Caption = "Label Position";
                }

                if (item.Caption.Equals("Show Text"))
                {
                    item.Caption = "Show Label";
                }

                if (item.Caption.Equals("Hide Customization Form"))
                {
                    // Hidden and disabled now, then removed after the loop.
                    removeList.Add(item);
                    item.Visible = false;
                    item.Enabled = false;
                }

                if (item.Caption.Equals("Size Constraints"))
                {
                    removeList.Add(item);
                    item.Visible = false;
                    item.Enabled = false;
                }

                if (item.Caption.Equals("Create Tabbed Group"))
                {
                    removeList.Add(item);
                    item.Visible = false;
                    item.Enabled = false;
                }

                if (item.Caption.Equals("Create EmptySpace Item"))
                {
                    removeList.Add(item);
                    item.Visible = false;
                    item.Enabled = false;
                }

                if (item.Caption.Equals("Hide Item"))
                {
                    removeList.Add(item);
                    item.Visible = false;
                    item.Enabled = false;
                }
            }

            // have to remove the menu items in a subsequent loop better iteration over the collection not
            // finish and raise an exception
            foreach (DXMenuItem item in removeList)
            {
                ((DXSubMenuItem)e.Menu).Items.Remove(item);
            }

            // add extra options, such as label alignment
            if (selection.Count > 0)
            {
                // Longest and Smallest appear when any selected item is a group or more than one
                // item is selected; Auto always appears once something is selected.
                DXSubMenuItem AlignSubMenu = new DXSubMenuItem("Label Align");
                DXMenuItem AutoAlign = new DXMenuItem("Auto", new EventHandler(AlignSelectedItemLabelsAuto));

                bool foundGroup = false;
                 
                foreach (BaseLayoutItem item in selection)
                {
                    // foundGroup limits the group case to one pair of Longest and Smallest entries
                    // however many groups are selected.
                    if (item.IsGroup && !foundGroup)
                    {                        
                        DXMenuItem LongestAlign = new DXMenuItem("Longest", new EventHandler(AlignSelectedItemLabelsLongest));
                        LongestAlign.Image = Properties.Resources.AlignObjectsRightHS;

                        AlignSubMenu.Items.Add(LongestAlign);
                        DXMenuItem TightestAlign = new DXMenuItem("Smallest", new EventHandler(AlignSelectedItemLabelsTight));

                        AlignSubMenu.Items.Add(TightestAlign);
                        foundGroup = true;
                    }
                }

                // Without a group, aligning needs at least two items; a single plain field gets
                // only Auto.
                if (selection.Count > 1 && !foundGroup)
                {
                    DXMenuItem LongestAlign = new DXMenuItem("Longest", new EventHandler(AlignSelectedItemLabelsLongest));
                    LongestAlign.Image = Properties.Resources.AlignObjectsRightHS;
     
                    AlignSubMenu.Items.Add(LongestAlign);
                    DXMenuItem TightestAlign = new DXMenuItem("Smallest", new EventHandler(AlignSelectedItemLabelsTight));
                    
                    AlignSubMenu.Items.Add(TightestAlign);
                }

                // Auto is the last entry, after any Longest and Smallest.
                AlignSubMenu.Items.Add(AutoAlign);

                e.Menu.Items.Add(AlignSubMenu);

                // Exact type check: only a single selected plain LayoutControlItem gets the
                // free-resizing toggle.
                if (selection.Count == 1 && selection[0].GetType() == typeof(LayoutControlItem))
                {
                    // add the free re-sizing
                    LayoutControlItem item = selection[0] as LayoutControlItem;

                    DXMenuCheckItem ResizeMenu = new DXMenuCheckItem("Free-resizing");
                    ResizeMenu.CheckedChanged += new EventHandler(FreeResizingCheckChanged);
                    // set the checked value
                    string fieldName = item.Name.Replace("LayoutControlItem", "");

                    UIElement element = this.mDataSource.ElementCollection.ItemByName(fieldName);

                    // The toggle reflects the element's "Free re-sizing?" property; a missing
                    // property shows checked, a null or empty value leaves it unchecked, and a
                    // non-boolean string makes bool.Parse throw.
                    FormFieldProperty prop = element.FormFieldPropertyList.PropertyByName("Free re-sizing?");

                    if (prop != null)
                    {                        
                        if (prop.Value != null
                            && prop.Value.ToString() != "")
                        {

                            ResizeMenu.Checked = bool.Parse(prop.Value.ToString());
                        }
                        
                    }
                    else
                    {
                        ResizeMenu.Checked = true;
                    }

                    ResizeMenu.BeginGroup = true;

                    e.Menu.Items.Add(ResizeMenu);
                }
            }
            // Right-clicking the root group offers no remove command; any other group offers
            // Remove Group and any non-group item offers Remove Field.
            if (e.HitInfo.IsGroup)
            {
                if (e.HitInfo.Item != this.mCanvasDataLayoutControl.Root)
                {
                    DXMenuItem deleteMenuItem = new DXMenuItem("Remove Group", new EventHandler(DeleteGroupAtMouse));
                    deleteMenuItem.Image = Properties.Resources.delete_16x;
                    deleteMenuItem.BeginGroup = true;
                    e.Menu.Items.Add(deleteMenuItem);
                }
            }
            else
            {
                DXMenuItem deleteMenuItem = new DXMenuItem("Remove Field", new EventHandler(DeleteItemAtMouse));
                deleteMenuItem.Image = Properties.Resources.delete_16x;
                deleteMenuItem.BeginGroup = true;
                e.Menu.Items.Add(deleteMenuItem);
            }
        }

        private void DeleteItemAtMouse(object sender, EventArgs e)
        {
            DeleteItem();
        }

        private void AlignSelectedItemLabelsTight(object sender, EventArgs e)
        {
            AlignSelectedItemLabelsTight();
        }

        /// <summary>
        /// Applies the toggle's state to every selected field item: locks or unlocks its size
        /// through XtraLayoutControlHelper and stores the value in the element's "Free re-sizing?"
        /// property.
        /// </summary>
        private void FreeResizingCheckChanged(object sender, EventArgs e)
        {
            List<BaseLayoutItem> selection = this.GetSelection();

            UIElement element;
            LayoutControlItem selectedItem;

            foreach (BaseLayoutItem item in selection)
            {
                // check through all selected field and amend the free-resizing property

                element = this.mDataSource.ElementCollection.ItemByName(item.Name.Replace("LayoutControlItem", ""));

                selectedItem = item as LayoutControlItem;

                if (selectedItem != null)
                {
                    // The checked value is passed straight to Lock.
                    XtraLayoutControlHelper.Lock(selectedItem, ((DXMenuCheckItem)sender).Checked);

                    FormFieldProperty freeResizeProp = element.FormFieldPropertyList.PropertyByName("Free re-sizing?");

                    // Fields without the property get a new one in the "Field Properties"
                    // category, so the choice is saved with the element.
                    if (freeResizeProp == null)
                    {    
                        freeResizeProp = new OblaVo.Bacchus.BusinessObjects.Occurrences.FormFieldProperty();
                        freeResizeProp.FieldName = element.ElementName;
                        freeResizeProp.PropertyCategory = "Field Properties";
                        freeResizeProp.PropertyName = "Free re-sizing?";
                        element.FormFieldPropertyList.Add(freeResizeProp);
                    }

                    freeResizeProp.Value = ((DXMenuCheckItem)sender).Checked;
                           
                }
            }

        }

        /// <summary>
        /// Acts on the group captured when the menu opened; anything else there becomes null before
        /// RemoveGroup runs.
        /// </summary>
        private void DeleteGroupAtMouse(object sender, EventArgs e)
        {
            LayoutControlGroup group = mContextObject as LayoutControlGroup;
            RemoveGroup(group);
            mContextObject = null;
        }

        private void AlignSelectedItemLabelsAuto(object sender, EventArgs e)
        {
            AlignSelectedItemLabelsAuto();
        }

        private void AlignSelectedItemLabelsLongest(object sender, EventArgs e)
        {
            AlignSelectedItemLabelsLongest();
        }

        private void UpdateChildLayoutTextAlignMode(LayoutGroupItemCollection layoutGroupItemCollection)
        {
            foreach (LayoutControlItem item in layoutGroupItemCollection)
            {
                if (item != null)
                {
                    item.TextAlignMode = TextAlignModeItem.UseParentOptions;
                }
            }
        }

        /// <summary>
        /// Sets the selected items' label widths to the longest among them.
        /// </summary>
        public void AlignSelectedItemLabelsLongest()
        {
            AlignItemLabelsLongest(this.GetSelection());
        }

        /// <summary>
        /// Sets the selected items' label widths to the shortest visible one among them.
        /// </summary>
        public void AlignSelectedItemLabelsTight()
        {
            AlignItemLabelsTight(this.GetSelection());
        }

        /// <summary>
        /// Returns the selected items' labels to automatic sizing.
        /// </summary>
        public void AlignSelectedItemLabelsAuto()
        {
            ResetItemLabelAlignments(this.GetSelection());
        }

        /// <summary>
        /// Puts field items back to AutoSize labels; groups and other items are left alone.
        /// </summary>
        private void ResetItemLabelAlignments(List<BaseLayoutItem> items)
        {
            LayoutControlItem item;
            foreach (BaseLayoutItem i in items)
            {
                item = i as LayoutControlItem;
                if (item != null)
                {
                    item.TextAlignMode = TextAlignModeItem.AutoSize;
                }
            }
        }

        /// <summary>
        /// Marks every item on the canvas as selected, groups included.
        /// </summary>
        public void SelectAllFields()
        {
            foreach (DevExpress.XtraLayout.BaseLayoutItem item in this.mCanvasDataLayoutControl.Items)
            {
                item.Selected = true;
            }
        }

        /// <summary>
        /// Resets labels to AutoSize, takes the widest non-group label, then fixes each field
        /// item's label to that width with a five-pixel gap; example: widths 60, 95 and 80 all
        /// become 95.
        /// </summary>
        private void AlignItemLabelsLongest(List<BaseLayoutItem> items)
        {
            ResetItemLabelAlignments(items);                
            int maxLabelWidth = FindLargestLabelSize(items);

            LayoutControlItem item;
            // two pass process - first pass align to custom
            foreach (BaseLayoutItem i in items)
            {
                item = i as LayoutControlItem;
                if (item != null)
                {
                    item.TextAlignMode = TextAlignModeItem.CustomSize;
                    item.TextSize = new Size(maxLabelWidth, item.TextSize.Height);
                    item.TextToControlDistance = 5;
                }
            }
        }

        /// <summary>
        /// Same two steps as AlignItemLabelsLongest with the narrowest visible width; example:
        /// widths 60, 95 and 80 all become 60.
        /// </summary>
        private void AlignItemLabelsTight(List<BaseLayoutItem> items)
        {
            ResetItemLabelAlignments(items);
            int minLabelWidth = FindShortestLabelSize(items);

            LayoutControlItem item;
            // two pass process - first pass align to minimum label width
            foreach (BaseLayoutItem i in items)
            {
                item = i as LayoutControlItem;
                if (item != null)
                {
                    item.TextAlignMode = TextAlignModeItem.CustomSize;
                    item.TextSize = new Size(minLabelWidth, item.TextSize.Height);
                    item.TextToControlDistance = 5;
                }
            }            
        }

        /// <summary>
        /// Starts from the largest width and lowers it to any smaller width from a non-group item
        /// with visible text; returns 0 when no non-group items are given.
        /// </summary>
        private int FindShortestLabelSize(List<BaseLayoutItem> items)
        {
            int maxWidth = FindLargestLabelSize(items);
            foreach (BaseLayoutItem item in items)
            {
                if (!item.IsGroup)
                {
                    if (item.TextSize.Width < maxWidth)
                    {
                        if (item.TextVisible)
                        {
                            maxWidth = item.TextSize.Width;
                        }
                    }
                }
            }
            return maxWidth;
        }

        /// <summary>
        /// Largest label width among non-group items, or 0 when there are none; text visibility is
        /// not checked here.
        /// </summary>
        private int FindLargestLabelSize(List<BaseLayoutItem> items)
        {
            int maxWidth = 0;
            foreach (BaseLayoutItem item in items)
            {
                if (!item.IsGroup)
                {
                    if (item.TextSize.Width > maxWidth)
                    {
                        maxWidth = item.TextSize.Width;
                    }
                }
            }
            return maxWidth;
        }

        /// <summary>
        /// Removes the field captured when the context menu opened; if that was not a field item,
        /// nothing is removed.
        /// </summary>
        public void DeleteItem()
        {
            DevExpress.XtraLayout.LayoutControlItem selectedItem = this.mContextObject as DevExpress.XtraLayout.LayoutControlItem;

            this.RemoveField(selectedItem);
        }

        /// <summary>
        /// Asks for confirmation and removes the field only on Yes.
        /// </summary>
        public void RemoveField(DevExpress.XtraLayout.LayoutControlItem selectedItem)
        {
            if (mPreventRemove)
            {
                return;
            }
            
            if (XtraMessageBox.Show("Are you sure you want to remove this field?", "Remove Field", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
               RemoveFieldFromForm(selectedItem);
            }
        }

        /// <summary>
        /// Takes a field off the canvas and out of the form: detaches its label sync, drops the
        /// item from the hidden list or its parent group, removes its element and control, and
        /// resyncs the field list.
        /// </summary>
        private void RemoveFieldFromForm(LayoutControlItem selectedItem)
        {
            if (selectedItem != null)
            {
                // Remove events.
                selectedItem.TextChanged -= new EventHandler(layoutControlItem_TextChanged);
                                
                // Hiding first moves the item to the hidden items list, so the IsHidden branch
                // below removes it from there.
                selectedItem.HideToCustomization();
                if (selectedItem.IsHidden)
                {
                    this.LayoutControl.HiddenItems.RemoveAt(this.LayoutControl.HiddenItems.IndexOf(selectedItem));
                }
                else if (selectedItem.GetType() != typeof(EmptySpaceItem))
                { 
                    selectedItem.Parent.Remove(selectedItem);
                }
                                

                if (selectedItem.GetType() != typeof(EmptySpaceItem))
                {
                    // The element is found from the control name with "control" removed, the
                    // reverse of the naming AddGroupDragDrop checks.
                    UIElement element = DataSource.ElementCollection.ItemByName(selectedItem.Control.Name.Replace("control",""));

                    
                    this.DataSource.ElementCollection.Remove(element);
                    RemoveControl(selectedItem.Control);
                    element.SetUnDeleted();
                    this.mFieldListView.SyncFieldList(this.DataSource.GetFormElementListString());
                }

                selectedItem = null;
            }
        }

        /// <summary>
        /// Removes a group after confirmation: hides it, drops it from the hidden items list, then
        /// releases every field inside it; the root group is never removed.
        /// </summary>
        public void RemoveGroup(DevExpress.XtraLayout.LayoutControlGroup group)
        {
            if (mPreventRemove)
            {
                return;
            }
            
            if (group != this.mCanvasDataLayoutControl.Root && XtraMessageBox.Show("Are you sure you wish to delete " + group.Text + "?", "Confirm", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            { 
                if (group != null)
                {
                    group.HideToCustomization();
                    this.LayoutControl.HiddenItems.RemoveAt(this.LayoutControl.HiddenItems.IndexOf(group));
                    RemoveGroupRecursive(group);
                }
            }
        }

        /// <summary>
        /// Walks the group depth first, removing each field's element from the form and its control
        /// from the name table and resyncing the field list per field.
        /// </summary>
        private void RemoveGroupRecursive(LayoutControlGroup group)
        {
            UIElement theElement;

                foreach (BaseLayoutItem item in group.Items)
                {
                if (!item.IsGroup)
                {
                    if (item != null && item.GetType() != typeof(EmptySpaceItem))
                    {
                        theElement = DataSource.ElementCollection.ItemByName(((LayoutControlItem)item).Control.Name.Replace("control", ""));

                        DataSource.ElementCollection.Remove(theElement);
                        mControlListHashTable.Remove(theElement.ElementName + "control");
                       
                        theElement.SetUnDeleted();
                        this.mFieldListView.SyncFieldList(this.DataSource.GetFormElementListString());
                    }
                }
                else
                { 
                    RemoveGroupRecursive((LayoutControlGroup)(item as LayoutControlGroup));
                }
            }
        }

        #endregion Context Menu Code

        /// <summary>
        /// Keeps the title bar as wide as the canvas.
        /// </summary>
        private void mCanvasDataLayoutControl_Resize(object sender, EventArgs e)
        {
            this.mTitlePanelControl.Width = this.mCanvasDataLayoutControl.Width;
        }

        /// <summary>
        /// Redraws the canvas whenever the view itself is resized.
        /// </summary>
        private void CanvasView_Resize(object sender, EventArgs e)
        {
            this.mCanvasDataLayoutControl.Refresh();
        }

        /// <summary>
        /// Known size presets set both the canvas size and the form's stored dimensions; "From
        /// Properties" sizes the canvas from the form; any other string changes nothing.
        /// </summary>
        public string CanvasSize
        {
            set
            {
                switch(value)
                {
                    case "800x600":
                        this.mCanvasDataLayoutControl.Size = new Size(800, 600);
                        this.mDataSource.Height = 600;
                        this.mDataSource.Width = 800;
                    break;
                    case "1024x768":
                        this.mCanvasDataLayoutControl.Size = new Size(1024, 768);
                        this.mDataSource.Height = 768;
                        this.mDataSource.Width = 1024;
                    break;
                    case "1152x864":
                        this.mCanvasDataLayoutControl.Size = new Size(1152, 864);
                        this.mDataSource.Width = 1152;
                        this.mDataSource.Height = 864;
                    break;
                    case "1280x1024":
                        this.mCanvasDataLayoutControl.Size = new Size(1280, 1024);
                        this.mDataSource.Width = 1280;
                        this.mDataSource.Height = 1024;
                    break;
                    case "From Properties":
                        this.mCanvasDataLayoutControl.Size = new Size(this.mDataSource.Width, this.mDataSource.Height);
                    break;
                }
            }
        }

        /// <summary>
        /// Raised by the canvas click handler after the cached selection is refreshed.
        /// </summary>
        public event CanvasFieldSelectionChangedHandler SelectionChanged;

        /// <summary>
        /// Collects selected items; a selected group contributes each of its direct items as well
        /// as itself, so those items appear in the list even when not selected themselves.
        /// </summary>
        public List<BaseLayoutItem> GetSelection()
        {
            List<BaseLayoutItem> items = new List<BaseLayoutItem>();
            // build a list of selected items
            // Items may be nested in groups - need to check
            foreach (BaseLayoutItem item in LayoutControl.Items)
            {
                if(item.IsGroup && item.Selected)
                { 
                    foreach(BaseLayoutItem gItem in ((LayoutControlGroup)item).Items)
                    {
                        items.Add(gItem);
                    }
                }
                
                if (item.Selected)
                { 
                    items.Add(item);
                }
            }

            return items;
        }
        #region Touch Events

        /// <summary>
        /// Marks the layout as changed and detaches the three mouse handlers, so only the first
        /// interaction after setup does any work.
        /// </summary>
        private void TouchedCanvas()
        {
            this.mTouchedCanvas = true;

            this.mCanvasDataLayoutControl.Click -= new System.EventHandler(this.mCanvasDataLayoutControl_Click_1);
            this.mCanvasDataLayoutControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.mCanvasDataLayoutControl_MouseUp);
            this.mCanvasDataLayoutControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.mCanvasDataLayoutControl_MouseDown);
        }

        private void mCanvasDataLayoutControl_Click_1(object sender, EventArgs e)
        {
            this.TouchedCanvas();
        }

        private void mCanvasDataLayoutControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.TouchedCanvas();
        }

        private void mCanvasDataLayoutControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.TouchedCanvas();
        }
        #endregion Touch Events


        #region General Code

        /// <summary>
        /// Asks once, then removes each selected field item; groups in the selection are skipped
        /// and the prompt only appears when something is selected.
        /// </summary>
        internal void RemoveSelectedFields()
        {
            List<BaseLayoutItem> items = this.GetSelection();

            if (items.Count > 0
                && XtraMessageBox.Show("Are you sure you want to remove these fields?", "Remove Fields", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                foreach (BaseLayoutItem item in items)
                {
                    if (item is LayoutControlItem)
                    {
                        RemoveFieldFromForm(item as LayoutControlItem);
                    }
                }                
            }
        }

        /// <summary>
        /// Drops every hidden field from the form: removes its element and control and resyncs the
        /// field list, then empties the hidden list so nothing hidden is saved with the layout.
        /// </summary>
        internal void RemoveHiddenItems()
        {
            LayoutControlItem theItem;
            Control theControl;
            UIElement theElement;

            foreach (BaseLayoutItem item in this.mCanvasDataLayoutControl.HiddenItems)
            {
                if (item is LayoutControlItem)
                {
                    theItem = item as LayoutControlItem;
                    theControl = theItem.Control;
                    // Hidden items without a control hold no field and are just cleared from the
                    // list at the end.
                    if (theControl != null)
                    {
                        theElement = DataSource.ElementCollection.ItemByName(theControl.Name.Replace("control", ""));

                        this.DataSource.ElementCollection.Remove(theElement);
                        RemoveControl(theControl);
                        theElement.SetUnDeleted();
                        this.mFieldListView.SyncFieldList(this.DataSource.GetFormElementListString());
                                            
                    }
                }
            }

            this.mCanvasDataLayoutControl.HiddenItems.Clear();
        }

        #endregion General Code
    }
}
