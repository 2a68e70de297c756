/*
 * Lays out a report form's fields on a canvas and binds them to an occurrence's data fields, with
 * a design mode for editing the layout. Assigning DataSource loads the form's UI elements, and the
 * canvas is cleared and rebuilt only when the form ID or version changes. Assigning Occurrence
 * then binds each element's control, first filling in defaults for a new occurrence, so DataSource
 * must be set before Occurrence. Lookup controls get their list from a cache at once, or from a
 * background fetch; mFetchingLists and mPendingBindings make controls that need the same list wait
 * on one fetch. In design mode, drag, drop and mouse handlers add items and remove items released
 * outside the canvas, and deactivation detaches all of this.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.HitInfo;
using DevExpress.XtraLayout.Utils;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.CommonStructures;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.XtraControls;
using ListFetchInfo = OblaVo.Bacchus.Windows.Occurrences.ListFetchInfo;
using AuthorisationManager = OblaVo.Bacchus.Common.Security.AuthorisationManager;
using OblaVo.Bacchus.BusinessObjects.Core;
using Csla.Validation;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class CanvasViewController : AppControllerBase
    {
        /// <summary>
        /// Signature used by BindControl(Control, ReferenceListItemLookupList) to call itself again
        /// on the view's thread through Invoke.
        /// </summary>
        private delegate void BindControlHandler(Control control, ReferenceListItemLookupList list);

        #region Constructors

        /// <summary>
        /// Creates the view with its title hidden and subscribes to the fetch helper; the
        /// constructor is the only place these subscriptions are made, and ActivateCore(false)
        /// removes them and disposes the helper.
        /// </summary>
        public CanvasViewController()
        {
            // Because mView is set here, the null checks in View and InitEventHandlers normally
            // find it already set.
            mView = new CanvasView(this) {ShowTitle = false};
            mListFetchHelper = new UserDefinedListFetchHelper();
            mListFetchHelper.WorkComplete += ListFetchWorkComplete;
            mListFetchHelper.WorkException += ListFetchWorkException;
        }

        #endregion

        #region Public properties

        public Occurrence Occurrence
        {
            get { return mOccurrence; }

            // Binding runs as soon as the occurrence is set. It enumerates
            // mDataSource.ElementCollection, so a report form must already be assigned.
            set
            {
                mOccurrence = value;
                BindControls();
            }
        }

        public UIElementList UIElementList
        {
            // Read from the module's list cache on each get, not stored in this controller.
            get { return OccurrencesModule.OccurrencesModuleListCache.UIElementList; }
        }

        public AppViewBase FieldListView
        {
            // Write-only. The value is cast with 'as', so a view that is not a FieldListView
            // leaves both the controller's and the view's reference null, and later SyncFieldList
            // calls go through that reference.
            set
            {
                mListView = value as FieldListView;
                mView.ListView = value as FieldListView;
            }
        }

        /// <summary>
        /// The data source (business object) for the binding
		/// </summary>
        public override IBacchusGenericBusinessBase DataSource
        {
            get { return mView.DataSource; }
            set
            {
                // Both flags start true so that the first assignment, with no previous form,
                // counts as a change.
                bool needToUpdateUIElementList = true;
                bool changingReportForm = true;

                // Old and new forms are compared only when both exist. For example, old ID 5
                // version 2 and new ID 5 version 3 gives changingReportForm false but
                // needToUpdateUIElementList true. ID 5 version 2 again gives false for both, and
                // the canvas is kept. The value must be a ReportForm, because it is cast directly.
                if (value != null && mDataSource != null)
                {
                    changingReportForm = mDataSource.ID != value.ID;
                    needToUpdateUIElementList = changingReportForm || (mDataSource.Version != ((ReportForm)value).Version);
                    ((ReportForm)value).PopulateUIElementListFromDelimitedString(UIElementList);
                }
                // The 'as' cast leaves mDataSource null for a null value, and then nothing below
                // runs.
                mDataSource = value as ReportForm;
                if (mDataSource != null)
                {
                    if (needToUpdateUIElementList)
                    {
                        // The canvas is cleared only when a different report form or version is
                        // assigned, before its elements are populated.
                        ClearForm();
                    }
                }
                if (mDataSource != null)
                {
                    if (needToUpdateUIElementList)
                    {
                        // The element list is filled from the form's delimited string, and the
                        // form's properties are matched to the elements, before the view receives
                        // the form.
                        mDataSource.PopulateUIElementListFromDelimitedString(UIElementList);
                        mDataSource.MatchPropertiesToElements();

                        mView.DataSource = mDataSource;
                        // Marks the freshly loaded form as unchanged, so the load itself does not
                        // count as an edit.
                        mView.ClearDirty();

                        // Fields and layout are only built once the controller is initialized, and
                        // only for a different report form or version.
                        if (IsInitialized)
                        {

                            if (needToUpdateUIElementList)
                            {
                                // Controls are created first and the saved layout is applied
                                // afterwards, so the layout has items to arrange.
                                PopulateFieldsOnForm();
                                mView.LoadLayoutInfo();

                                // When occurrences already exist for this form ID, PreventRemove
                                // is set on the view.
                                if (ReportForm.HasOccurrences(this.mDataSource.ID))
                                {
                                    mView.PreventRemove = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        public void ChangeMode()
        {
            // All three customisation settings follow IsDesignMode. Leaving design mode only turns
            // them off; the drag and mouse handlers stay attached until RemoveEventHandlers runs.
            mView.LayoutControl.EnableCustomizationMode =
                mView.LayoutControl.EnableCustomizationForm =
                mView.LayoutControl.AllowCustomizationMenu = IsDesignMode;

            if (IsDesignMode)
            {
                InitEventHandlers();
            }
        }

        public bool IsDesignMode
        {
            get { return mIsDesignMode; }
            // The view's title is shown exactly when design mode is on, and the customisation
            // state is updated straight away.
            set
            {
                mIsDesignMode = mView.ShowTitle = value;
                ChangeMode();
            }
        }

        public string CanvasSize
        {
            // Write-only pass-through to the view.
            set { mView.CanvasSize = value; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Keys are list IDs with a fetch in progress; the bool is always true. Access is under the
        /// dictionary's SyncRoot, because fetch callbacks can arrive off the UI thread, which
        /// BindControl handles with Invoke.
        /// </summary>
        private readonly Dictionary<int, bool> mFetchingLists = new Dictionary<int, bool>();
        /// <summary>
        /// Controls waiting for each list ID's fetch to finish. An entry's collection is emptied
        /// when the fetch completes but is not removed, so later fetches of that list reuse it.
        /// </summary>
        private readonly Dictionary<int, Collection<Control>> mPendingBindings = new Dictionary<int, Collection<Control>>();

        #endregion

        #region Private Properties

        private CanvasView mView;
        private ReportForm mDataSource;
        private bool mIsDesignMode;
        private FieldListView mListView;
        private Occurrence mOccurrence;
        private UserDefinedListFetchHelper mListFetchHelper;

        #endregion

        #region OblaVo.Bacchus.Common.Windows.Core.AppControllerBase Abstract Members

        public override AppViewBase View
        {
            get
            {
                // Fallback creation, normally unused because the constructor builds the view; a
                // view created here keeps its default ShowTitle.
                if (mView == null)
                {
                    mView = new CanvasView(this);
                }
                return mView;
            }
        }

        /// <summary>
        /// Activation only attaches the designer handlers, and only in design mode. Deactivation
        /// detaches them, releases every controller's list, and disposes the fetch helper.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
            {
                if (IsDesignMode)
                {
                    InitEventHandlers();
                }
            }
            else
            {
                RemoveEventHandlers();

                foreach (BaseEditController controller in mView.Controllers.Values)
                {
                    // Unsubscribes from lists that BindControl(IList, UIElement) subscribed to, so
                    // a later list reset doesn't call back into a deactivated controller.
                    if (controller.List != null && controller.List is IBindingList)
                    {
                        ((IBindingList)controller.List).ListChanged
                            -= CanvasViewControllerListChanged;
                    }

                    controller.List = null;
                }

                // The helper is unsubscribed before Dispose. Reactivating this instance does not
                // subscribe again, because only the constructor does that.
                mListFetchHelper.WorkComplete -= ListFetchWorkComplete;
                mListFetchHelper.WorkException -= ListFetchWorkException;
                mListFetchHelper.Dispose();
                // Clearing the controllers means later BindControl calls, which index
                // mView.Controllers by name, need the controls to be added again first.
                mView.Controllers.Clear();
            }
        }

        public void InitEventHandlers()
        {
            if (mView == null)
            {
                mView = new CanvasView(this);
            }
            // Removing the handlers first keeps repeated calls, from ChangeMode and from
            // ActivateCore, from attaching each handler twice. For the LayoutControl events,
            // removing a handler that isn't attached does nothing.
            RemoveEventHandlers();
            mView.AddDragDropEvent(CanvasDragDropEvent);
            mView.AddDragEnterEvent(CanvasDragEnterEvent);
            mView.AddDragLeaveEvent(CanvasDragLeaveEvent);
            mView.AddDragOverEvent(CanvasDragOverEvent);
            mView.LayoutControl.MouseDown += CanvasMouseDownEvent;
            mView.LayoutControl.MouseUp += CanvasMouseUpEvent;
        }

        private void FieldsUpdatedHandler(object sender, EventArgs e)
        {
            // Rebuilds the field list from the element string of the form now on the view.
            mListView.SyncFieldList(mView.DataSource.GetFormElementListString());
        }

        public void RemoveEventHandlers()
        {
            mView.RemoveDragDropEvent(CanvasDragDropEvent);
            mView.RemoveDragEnterEvent(CanvasDragEnterEvent);
            mView.RemoveDragLeaveEvent(CanvasDragLeaveEvent);
            mView.RemoveDragOverEvent(CanvasDragOverEvent);
            mView.LayoutControl.MouseDown -= CanvasMouseDownEvent;
            mView.LayoutControl.MouseUp -= CanvasMouseUpEvent;
        }

        /// <summary>
        /// DragEventArgs carries screen coordinates, and the layout control needs client ones. For
        /// example, a drop at screen (500, 300) on a control whose client origin is at screen (400,
        /// 200) gives (100, 100). A null argument converts the screen origin instead. The result
        /// always reports a left button with no clicks and no wheel delta.
        /// </summary>
        public MouseEventArgs CreateMouseEventArgs(DragEventArgs de)
        {
            Point p = Point.Empty;
            if (de != null)
            {
                p = new Point(de.X, de.Y);
            }

            p = mView.LayoutControl.PointToClient(p);
            return new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0);
        }

        /// <summary>
        /// Two payloads are accepted: a ToolboxItem, added by name, or a list of
        /// UIElementCollection from the field list. A group collection is added as a whole; any
        /// other collection adds each element separately. The field list is resynced after each
        /// addition so that it matches the form's current elements.
        /// </summary>
        private void CanvasDragDropEvent(object sender, DragEventArgs e)
        {
            object dataObj = e.Data.GetData(typeof(ToolboxItem));
            if (dataObj != null)
            {
                ToolboxItem toolboxItemObj = dataObj as ToolboxItem;
                if (toolboxItemObj != null)
                {
                    mView.AddToolBoxItem(toolboxItemObj.Name);
                }
            }
            else
            {
                object nodeObj = e.Data.GetData(typeof(List<UIElementCollection>));
                List<UIElementCollection> nodeDataObj = nodeObj as List<UIElementCollection>;
                // Layout is suspended while several items may be added, and resumed once at the
                // end.
                mView.LayoutControl.SuspendLayout();
                if (nodeDataObj != null)
                {
                    foreach (UIElementCollection item in nodeDataObj)
                    {
                        if (item.IsGroup)
                        {
                            mView.AddGroupDragDrop(item);
                            mListView.SyncFieldList(mDataSource.GetFormElementListString());
                        }
                        else
                        {
                            foreach (UIElement item1 in item)
                            {
                                mView.AddControlDragDrop(item1);
                                mListView.SyncFieldList(mDataSource.GetFormElementListString());
                            }
                        }
                    }
                }
            }
            // Clears the state the drag visualizer built up from the enter and over messages,
            // whatever the payload was.
            mView.DragVisualizer.Reset();
            mView.LayoutControl.ResumeLayout();
        }

        private void CanvasDragEnterEvent(object sender, DragEventArgs e)
        {
            mView.DragVisualizer.ProcessMessageFromDesigner(EventType.Enter, CreateMouseEventArgs(e));
            // Every drag is accepted as a copy, whatever data it carries.
            e.Effect = DragDropEffects.Copy;
        }

        private void CanvasDragLeaveEvent(object sender, EventArgs e)
        {
            // Leave carries no position, so the message gets coordinates converted from
            // Point.Empty.
            mView.DragVisualizer.ProcessMessageFromDesigner(EventType.Leave, CreateMouseEventArgs(null));
        }

        private void CanvasDragOverEvent(object sender, DragEventArgs e)
        {
            MouseEventArgs me = CreateMouseEventArgs(e);
            mView.DragVisualizer.ProcessMessageFromDesigner(EventType.MouseMove, me);
            // The client-space position of the latest drag-over is stored on the view.
            mView.LastDragPoint = new Point(me.X, me.Y);
        }

        public void CanvasMouseDownEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Remembers the layout item under the pointer at a left press; MouseUp uses it to
                // decide what was dragged off the canvas.
                BaseLayoutItemHitInfo hitInfo = mView.LayoutControl.CalcHitInfo(new Point(e.X, e.Y));
                mItemSelection = hitInfo.Item;
            }
        }
        /// <summary>
        /// Last item hit on a left mouse down. It is not reset after mouse up.
        /// </summary>
        private object mItemSelection;
        /// <summary>
        /// A left release outside the canvas's client rectangle removes the item that was pressed,
        /// unless a sizing cursor shows that a resize is in progress.
        /// </summary>
        private void CanvasMouseUpEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The canvas rectangle is in client coordinates, so a release outside it means the
                // item was dragged off the canvas and is removed.
                Rectangle controlRect = mView.LayoutControl.ClientRectangle;

                // Make sure we don't remove when we're resizing a column (on the db form builder)
                if (!controlRect.Contains(new Point(e.X, e.Y)) && !IsResizing())
                {
                    if (mItemSelection != null)
                    {
                        // Exact type comparisons, so subclasses of these layout item types do not
                        // match any branch.
                        if (mItemSelection.GetType() == typeof(LayoutControlItem))
                        {
                            mView.RemoveField(mItemSelection as LayoutControlItem);
                            return;
                        }
                        else if (mItemSelection.GetType() == typeof(LayoutControlGroup))
                        {
                            mView.RemoveGroup(mItemSelection as LayoutControlGroup);
                            return;
                        }
                        else if (mItemSelection.GetType() == typeof(EmptySpaceItem))
                        {
                            // An empty space item is hidden to the customisation form rather than
                            // removed through the view.
                            EmptySpaceItem esi = mItemSelection as EmptySpaceItem;

                            if (esi != null)
                            {
                                esi.HideToCustomization();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the current cursor is any of the five sizing cursors. It is read at release
        /// time, so this depends on the cursor the layout control shows during a resize.
        /// </summary>
        private static bool IsResizing()
        {
            return ((Cursor.Current == Cursors.SizeAll)
                    || (Cursor.Current == Cursors.SizeNESW)
                    || (Cursor.Current == Cursors.SizeNS)
                    || (Cursor.Current == Cursors.SizeNWSE)
                    || (Cursor.Current == Cursors.SizeWE));
        }

        /// <summary>
        /// Old error messages are cleared before validation so that only current problems show. The
        /// view and all its children are then validated (ValidationConstraints.None applies no
        /// filter), and finally the view commits its values.
        /// </summary>
        public override void CommitValues()
        {
            mView.ClearErrorProvider();
            mView.Validate(true);
            mView.ValidateChildren(ValidationConstraints.None);
            mView.CommitValues();
        }

        /// <summary>
        /// Calls the method to align the labels of selected fields to the longest
        /// </summary>
        public void AlignSelectedFieldsLongest()
        {
            mView.AlignSelectedItemLabelsLongest();
        }

        /// <summary>
        /// Calls the method to align the labels of selected fields to the tighest
        /// </summary>
        public void AlignSelectedFieldsTight()
        {
            mView.AlignSelectedItemLabelsTight();
        }

        /// <summary>
        /// Calls the method to align the labels of selected fields to their proper size
        /// </summary>
        public void AlignSelectedFieldsAuto()
        {
            mView.AlignSelectedItemLabelsAuto();
        }

        /// <summary>
        /// Calls the method to selecte all fields
        /// </summary>
        public void SelectAllFields()
        {
            mView.SelectAllFields();
        }

        #endregion

        /// <summary>
        /// Creates controls to add to the form from the uielementcollection and adds them
        /// </summary>
        public void PopulateFieldsOnForm()
        {
            // Adds a control for each element of the form. Only elements with a ListID above zero
            // get a list bound; zero or negative IDs skip list binding. The DataSource setter
            // calls this only once the controller is initialized.
            foreach (UIElement element in mDataSource.ElementCollection)
            {
                Control addedControl = mView.AddControlToLayout(element);
                if (element.ListID > 0)
                {
                    BindListToControl(element, addedControl);
                }
            }
        }

        /// <summary>
        /// Binds all the controls on the form
        /// </summary>
        public void BindControls()
        {
            // Binds every element's control. For a new occurrence, a field whose value is null,
            // empty, "-1" or "false" is first treated as unset and given the element's default.
            foreach (UIElement element in mDataSource.ElementCollection)
            {
                // Get the relevant DataField and Set the value on the element 
                // binding the default value if it's a new field
                if (mOccurrence.IsNew)
                {
                    // The lookup assumes every element has a data field of the same name on the
                    // occurrence.
                    BaseDataField field = mOccurrence.DataFieldList.GetDataFieldByName(element.ElementName);
                    if (field.Value == null || field.Value.ToString() == string.Empty || field.Value.ToString() == "-1" || field.Value.ToString() == "false")
                    {
                        if (field is DateTimeDataField)
                        {
                            // A date field gets the current time only when the default is the
                            // literal "Today"; any other default clears it to an empty string.
                            if (element.DefaultValue == "Today")
                            {
                                field.Value = DateTime.Now;
                            }
                            else
                            {
                                field.Value = string.Empty;
                            }
                        }
                        else if (field.DataType == "list-reference")
                        {
                            // A list reference is replaced only when its value parses as negative.
                            // For example, "-1" gives -1 < 0, so the element's default is applied.
                            if (int.Parse(field.Value.ToString())<0)
                            {
                                field.Value = element.DefaultValue;
                            }
                        }
                        else
                        {
                            field.Value = element.DefaultValue;
                        }
                    }
                }

                // Binding happens for every element, new occurrence or not.
                BindControl(element);
            }
        }

        /// <summary>
        /// Call custom save method on the view
        /// </summary>
        internal void SaveLayout()
        {
            mView.SaveLayoutInfo();
        }

        #region Private Methods

        /// <summary>
        /// Sets up the control's columns and display member from the list's descriptor, then
        /// supplies the list by one of three routes. A list the factory does not create comes from
        /// ReferenceListCache. A list already in LookupListCache is bound at once. Otherwise a
        /// background fetch starts, and the control waits in mPendingBindings.
        /// </summary>
        private void BindListToControl(UIElement element, Control addedControl)
        {
            int listID = element.ListID;

            BusinessObjectDescriptor listDescriptor = BacchusClientMetadata.GetObjectDescriptor(mListFetchHelper.GetListIdentifier(listID));

            if (addedControl is LookUpEdit)
            {
                // Each descriptor display column becomes a lookup column, and sorting is on the
                // first column.
                foreach (string info in listDescriptor.DisplayColumns)
                {
                    LookUpColumnInfo columnInfo = new LookUpColumnInfo(info);
                    ((LookUpEdit)addedControl).Properties.Columns.Add(columnInfo);
                }

                ((LookUpEdit)addedControl).Properties.SortColumnIndex = 0;

                // List IDs of 6 and above display the descriptor's lookup display member; lower
                // IDs display FriendlyName. The value member is ID in both cases.
                if (listID>=6)
                {
                    ((LookUpEditBase)addedControl).Properties.DisplayMember = listDescriptor.LookupListDisplayMember;
                }
                else
                {
                    ((LookUpEditBase)addedControl).Properties.DisplayMember = "FriendlyName";
                }
                ((LookUpEditBase)addedControl).Properties.ValueMember = "ID";
                ((RepositoryItem)((LookUpEditBase)addedControl).Properties).NullText = string.Empty;

                // The search tree variant also gets a combo drop-down button.
                if (element.ControlType == "SearchTreeViewLookupEdit")
                {
                    ((RepositoryItemButtonEdit)((LookUpEditBase)addedControl).Properties).Buttons.Add(
                        new EditorButton(ButtonPredefines.Combo));
                }
            }

            if (addedControl is IMultiSelectListEdit)
            {
                // Multi-select columns are chosen by descriptor name, and unknown names get no
                // columns. For ReferenceListItem, Name comes first, then every other display
                // column, then Path from FullName.
                switch (listDescriptor.Name)
                {
                    case "Person":
                        ((IMultiSelectListEdit)addedControl).AddColumn("Name", "Name");
                        ((IMultiSelectListEdit)addedControl).AddColumn("Department/Organisation", "DepartmentOrganisationDescription");
                        ((IMultiSelectListEdit)addedControl).AddColumn("Job Title", "JobTitle");
                        ((IMultiSelectListEdit)addedControl).AddColumn("Number", "Number");
                        break;
                    case "Country":
                        ((IMultiSelectListEdit)addedControl).AddColumn("Name", "Name");
                        break;
                    case "EquipmentItem":
                        ((IMultiSelectListEdit)addedControl).AddColumn("Name", "FriendlyName");
                        break;
                    case "Customer":
                    case "Supplier":
                    case "Department":
                        ((IMultiSelectListEdit)addedControl).AddColumn("Name", "Name");
                        ((IMultiSelectListEdit)addedControl).AddColumn("Path", "FullName");
                        break;
                    case "ReferenceListItem":
                        ((IMultiSelectListEdit)addedControl).AddColumn("Name", "Name");
                        foreach (object field in listDescriptor.DisplayColumns)
                        {
                            if (field.ToString() != "Name")
                            {
                                ((IMultiSelectListEdit)addedControl).AddColumn(field.ToString(), field.ToString());
                            }
                        }
                        ((IMultiSelectListEdit)addedControl).AddColumn("Path", "FullName");
                        break;
                    default:
                        break;
                }

            }

            if (addedControl is TreeViewLookupEdit)
            {
                ((TreeViewLookupEdit)addedControl).Properties.DisplayMember = listDescriptor.LookupListDisplayMember;
            }

            // A null result from the 'as' cast routes the element to ReferenceListCache, which is
            // bound synchronously through the IList overload; that overload also watches for list
            // resets.
            IList fetchList = ReferenceListFactory.Instance.NewLookupList(listDescriptor.Name) as IList;

            // If it's not one of the lists actually created as such then treat is as a user-defined list
            if (fetchList == null)
            {
                BindControl(ReferenceListCache.Instance.GetList(listDescriptor.Name), element);
            }
            else
            {
                // The lock is held across the in-flight check, the cache lookup and the start of
                // the fetch, so two controls needing the same list cannot both start a fetch.
                // Locks are taken in the order mFetchingLists, then mPendingBindings.
                lock (((ICollection)mFetchingLists).SyncRoot)
                {
                    // Flag as the delay check if the list is alrerady being processed
                    if (mFetchingLists.ContainsKey(listID))
                    {
                        // If it's already being fetch then don't carry would with the rest
                        lock (((ICollection)mPendingBindings).SyncRoot)
                        {
                            // A list flagged as fetching always has a pending entry here, because
                            // flagging and queueing happen below inside the same lock.
                            Collection<Control> pendingControls = mPendingBindings[listID];
                            lock (((ICollection)pendingControls).SyncRoot)
                            {
                                pendingControls.Add(addedControl);
                            }
                        }
                        // The control is left unbound for now; ProcessPendingControls binds it
                        // when the fetch completes.
                        return;
                    }

                    string listKey = mListFetchHelper.GetListIdentifier(listID);


                    if (LookupListCache.Instance.ContainsList(listKey))
                    {
                        ReferenceListItemLookupList cacheListToBind =
                            (ReferenceListItemLookupList)LookupListCache.Instance.GetList(listKey);

                        BindControl(cacheListToBind, element);
                    }
                    else
                    {
                        MarkListAsFetching(listID);

                        // A new ReferenceListItemLookupList is bound to the control at once. The
                        // control is also queued, so it is bound again to the fetched list when
                        // the fetch completes.
                        if (fetchList is ReferenceListItemLookupList)
                        {
                            BindControl(addedControl, (ReferenceListItemLookupList)fetchList);
                        }
                        AddPendingBinding(addedControl, listID);
                        // Completion arrives in ListFetchWorkComplete; failure arrives in
                        // ListFetchWorkException.
                        mListFetchHelper.FetchUserDefinedList(RequestPriority.FormBackgroundPriority, listID);
                    }
                }
            }
        }

        /// <summary>
        /// Adding an ID that is already present does nothing, so repeated calls are harmless.
        /// </summary>
        private void MarkListAsFetching(int listID)
        {
            lock (((ICollection)mFetchingLists).SyncRoot)
            {
                if (!mFetchingLists.ContainsKey(listID))
                {
                    mFetchingLists.Add(listID, true);
                }
            }
        }

        /// <summary>
        /// Creates the list ID's collection on first use, then appends the control; the same
        /// control can be queued more than once.
        /// </summary>
        private void AddPendingBinding(Control pendingControl, int listID)
        {
            Collection<Control> pendingControls;

            lock (((ICollection)mPendingBindings).SyncRoot)
            {
                if (mPendingBindings.ContainsKey(listID))
                {
                    pendingControls = mPendingBindings[listID];
                }
                else
                {
                    pendingControls = new Collection<Control>();
                    mPendingBindings.Add(listID, pendingControls);
                }

                pendingControls.Add(pendingControl);
            }
        }

        private void ListFetchWorkException(object sender, Alsavia.Threading.WorkExceptionEventArgs args)
        {
            // The failure does not say which list it was, so no list stays flagged as fetching:
            // the next control for a list starts a fresh fetch, which also binds the pending ones.
            lock (((ICollection)mFetchingLists).SyncRoot)
            {
                mFetchingLists.Clear();
            }
        }

        private void ListFetchWorkComplete(object sender, Alsavia.Threading.WorkCompleteEventArgs args)
        {
            // Data is expected to be a ListFetchInfo carrying the list ID and the fetched list.
            ListFetchInfo listFetchInfo = (ListFetchInfo)args.Data;

            lock (((ICollection)mFetchingLists).SyncRoot)
            {
                // The flag is removed before the waiting controls are bound, so a control that
                // arrives after this point no longer waits on this fetch.
                mFetchingLists.Remove(listFetchInfo.ListID);
            }

            ProcessPendingControls(listFetchInfo.ListID, listFetchInfo.List);
        }

        /// <summary>
        /// Binds and removes queued controls front first until the collection is empty. It indexes
        /// the dictionary directly, relying on the entry that BindListToControl creates whenever it
        /// starts a fetch.
        /// </summary>
        private void ProcessPendingControls(int listID, ReferenceListItemLookupList listToBind)
        {
            lock (((ICollection)mPendingBindings).SyncRoot)
            {
                Collection<Control> pendingControls = mPendingBindings[listID];

                while (pendingControls.Count > 0)
                {
                    Control pendingControl = pendingControls[0];

                    pendingControls.Remove(pendingControl);
                    BindControl(pendingControl, listToBind);
                }
            }
        }

        /// <summary>
        /// Runs itself again on the view's thread when called from another thread. The data field
        /// name is the control name with "control" removed; for example, "Severitycontrol" gives
        /// "Severity".
        /// </summary>
        private void BindControl(Control controlAdded, ReferenceListItemLookupList list)
        {
            if (mView.InvokeRequired)
            {
                mView.Invoke(new BindControlHandler(BindControl), new object[] { controlAdded, list });
                return;
            }
            string propertyName = controlAdded.Name.Replace("control", string.Empty);

            BaseEditController editController = mView.Controllers[propertyName];

            editController.List = null;
            editController.List = list;

            // Without an occurrence, only the list is assigned and nothing is bound to a field.
            if (mOccurrence != null)
            {
                BaseDataField df = mOccurrence.DataFieldList.GetDataFieldByName(propertyName);

                // Set the display member for the list controller
                if (list.ListTypeID != 0)
                {
                    BusinessObjectDescriptor listDescriptor = BacchusClientMetadata.GetObjectDescriptor(mListFetchHelper.GetListIdentifier(list.ListTypeID));
                    editController.DisplayMember = listDescriptor.LookupListDisplayMember;
                    // Look up list might be a confidentail list so we need to set it afterwards

                    if (mOccurrence != null && !df.IsConfidential && string.IsNullOrEmpty(editController.DisplayMember))
                    {
                        editController.DisplayMember = listDescriptor.LookupListDisplayMember;
                    }
                }

                // Confidential fields are left unbound, so their values are not shown.
                if (!df.IsConfidential) editController.BindField(df, "Value");
            }
        }


        /// <summary>
        /// Binds and element using controlType to a non- user defined list
        /// </summary>
        private void BindControl(IList list, UIElement element)
        {
            // Binding lists are watched, so a Reset event rebinds the controls through ReBindList;
            // ActivateCore(false) removes this subscription.
            if (list is IBindingList)
            {
                ((IBindingList) list).ListChanged += CanvasViewControllerListChanged;
            }
            BaseEditController editController = mView.Controllers[element.ElementName];
            editController.List = null;
            editController.List = list;

            string listIdentifier = mListFetchHelper.GetListIdentifier(element.ListID);
            BusinessObjectDescriptor listDescriptor = BacchusClientMetadata.GetObjectDescriptor(listIdentifier);
            // ReferenceListItem descriptors get an empty ListKey; every other descriptor uses its
            // name.
            editController.ListKey = (listDescriptor.Name.Contains("ReferenceListItem")) ? "" : listDescriptor.Name;

            // An already configured display member is kept; the descriptor's member only fills an
            // empty one.
            if (string.IsNullOrEmpty(editController.DisplayMember))
            {
                editController.DisplayMember = listDescriptor.LookupListDisplayMember;
            }
        }

        /// <summary>
        /// Only a Reset has an effect, and it rebinds; every other change type is ignored.
        /// </summary>
        private void CanvasViewControllerListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    ReBindList(sender);
                    break;

                case ListChangedType.ItemChanged:
                    break;

                case ListChangedType.ItemDeleted:
                    break;

                case ListChangedType.ItemMoved:
                    break;

                case ListChangedType.ItemAdded:
                    break;

                case ListChangedType.PropertyDescriptorAdded:
                    break;

                case ListChangedType.PropertyDescriptorChanged:
                    break;

                case ListChangedType.PropertyDescriptorDeleted:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Skipped in design mode. Otherwise this list's ListChanged handler is removed and not
        /// added back here, and the list is reassigned to every lookup, multi-select or search
        /// controller showing this instance.
        /// </summary>
        private void ReBindList(object list)
        {
            if (IsDesignMode) return;
            if (list is IBindingList)
            {
                ((IBindingList)list).ListChanged -=
                    CanvasViewControllerListChanged;
                foreach (var controller in mView.Controllers)
                {
                    if (controller.Value is LookupEditController ||
                        controller.Value is MultiSelectListEditController ||
                        controller.Value is SearchEditController)
                    {
                        if (controller.Value.List == list)
                        {
                            controller.Value.List = null;
                            controller.Value.List = (IList) list;
                            // Removing and re-adding the control's first data binding makes it
                            // read its value from the field again, now that the list items have
                            // been reloaded.
                            Binding b = controller.Value.Control.DataBindings.Count > 0 ?
                                            controller.Value.Control.DataBindings[0] : null;
                            if (b != null)
                            {
                                controller.Value.Control.DataBindings.Remove(b);
                                controller.Value.Control.DataBindings.Add(b);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A confidential field leaves its control disabled and unbound. An office-use-only field
        /// that the user may not view is made read-only (when it is a BaseEdit) and disabled, but
        /// is still bound, so its value shows.
        /// </summary>
        private void BindControl(UIElement element)
        {
            BaseDataField bdf = mOccurrence.DataFieldList.GetDataFieldByName(element.ElementName);
            // A new occurrence is checked against the general permission; an existing one is
            // checked against that specific occurrence.
            bool canViewOfficeUseOnly = Occurrence.IsNew ? AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ViewReportFormOfficeUseOnlyFields)
                    : AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ViewReportFormOfficeUseOnlyFields, Occurrence);
            BaseEditController editController = mView.Controllers[element.ElementName];

            editController.Control.Enabled = !bdf.IsConfidential;
            if (!bdf.IsConfidential)
            {
                if (element.OfficeUseOnly && !canViewOfficeUseOnly)
                {
                    if (editController.Control is BaseEdit)
                    {
                        ((BaseEdit)editController.Control).Properties.ReadOnly = true;
                    }
                    editController.Control.Enabled = false;
                }
                editController.BindField(bdf, "Value");
            }
        }

        /// <summary>
        /// Clears all the data bindings on the form
        /// </summary>
        public void ClearDataBindings()
        {
            BaseEditController editController;
            //Unbind each control and clear its value
            foreach (KeyValuePair<string, BaseEditController> item in mView.Controllers)
            {
                // Each controller unbinds its control and clears the control's value; the
                // controllers themselves stay registered.
                editController = item.Value;
                editController.UnbindAndClearValue();
            }
        }

        internal void ClearErrors()
        {
            // Blanks the error text on every control, then reloads the view's layout info;
            // ProcessBrokenRules changes item spacing when it shows errors.
            foreach (Control item in mView.ControlList)
            {
                mView.ErrorProvider.SetError(item, "");
            }

            mView.LoadLayoutInfo();
        }

        internal void SetError(Control control, string brokenRulesString)
        {
            mView.ErrorProvider.SetError(control, brokenRulesString);
        }

        /// <summary>
        /// Calls the clear form method on the view
        /// </summary>
        public void ClearForm()
        {
            mView.ClearForm();
        }

        internal void ClearAllDataBindings()
        {
        }

        public override void ProcessBrokenRules()
        {
            // Only data field rules are shown. The control is found by field name plus "control",
            // the reverse of the name handling in BindControl.
            BrokenRulesCollection rules = Occurrence.GetAllBrokenRules();

            foreach (BrokenRule rule in rules)
            {
                if (rule is DataFieldBrokenRule)
                {
                    Control control = mView.GetControl(((DataFieldBrokenRule)rule).FieldName + "control");
                    mView.ErrorProvider.SetError(control, rule.Description);

                    LayoutControlItem item = mView.LayoutControl.GetItemByControl(control);
                    // Gives the erroring item a 15-pixel right spacing next to its error
                    // indicator.
                    item.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 15, 0, 0);
                }
            }
        }

        #endregion
    }
}
