// Stand-in for the host application's framework: opens the registered windows and keeps the recent-records lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.MRU;
using OblaVo.Bacchus.Common.Windows.WindowRegistration;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.WindowManagement
{
    /// <summary>
    /// Gives the window of a key: a details window for an object (by the object, its ID or a list of
    /// records to step through; an open window of the same record is reused), a list window (reused
    /// when open; a search condition given is applied). Keeps the open windows and, per business
    /// object type, the list of recently opened records.
    /// </summary>
    public class WindowManager
    {
        private static readonly WindowManager sInstance = new WindowManager();
        private readonly List<BaseForm> mOpenWindows = new List<BaseForm>();
        private readonly Dictionary<Type, MRUCollection> mMRULists = new Dictionary<Type, MRUCollection>();

        public static WindowManager Instance
        {
            get { return sInstance; }
        }

        /// <summary>Raised when a window was opened.</summary>
        public event EventHandler WindowOpened;

        /// <summary>The window of the key (an open list window is reused).</summary>
        public ICommonDataForm GetWindow(string key)
        {
            return Open(key, 0, null, null, null, null, null);
        }

        /// <summary>
        /// The window of the key for the data: a business object, a record ID, a list of records (or
        /// record IDs) to step through, or a search condition for a list window.
        /// </summary>
        public ICommonDataForm GetWindow(string key, object data)
        {
            return GetWindow(key, data, null);
        }

        /// <summary>The window of the key for the data, with extra data (a context, or the records to step through).</summary>
        public ICommonDataForm GetWindow(string key, object data, object context)
        {
            int id = 0;
            IBacchusGenericBusinessBase businessObject = null;
            IList navigation = null;
            Condition condition = null;
            object additional = null;
            object windowContext = null;
            bool isDetails = IsDetailsWindow(key);
            foreach (object item in new[] { data, context })
            {
                if (item == null)
                {
                    continue;
                }
                if (item is IBacchusGenericBusinessBase && businessObject == null)
                {
                    businessObject = (IBacchusGenericBusinessBase)item;
                }
                else if (item is Condition && condition == null)
                {
                    condition = (Condition)item;
                }
                else if (item is IList && navigation == null)
                {
                    navigation = (IList)item;
                }
                else if (item is int && isDetails && id == 0 && item == data)
                {
                    id = (int)item;
                }
                else if (item == data)
                {
                    additional = item;
                }
                else
                {
                    windowContext = item;
                }
            }
            return Open(key, id, businessObject, navigation, additional, condition, windowContext);
        }

        /// <summary>The details window of the key for a record (by ID or object), with the records to step through and a context.</summary>
        public ICommonDataForm GetWindow(string key, int id, IBacchusGenericBusinessBase businessObject, IList navigationList,
            object additionalData, object parentWindow, object context)
        {
            return Open(key, id, businessObject, navigationList, additionalData, null, context);
        }

        private ICommonDataForm Open(string key, int id, IBacchusGenericBusinessBase businessObject, IList navigation,
            object additionalData, Condition condition, object context)
        {
            if (!WindowFactory.Instance.WindowExists(key))
            {
                return null;
            }
            Type formType = WindowFactory.Instance.GetMapItem(key).FormType;
            bool isDetails = formType != null && typeof(BaseDetailsForm).IsAssignableFrom(formType);
            int wanted = businessObject != null && !businessObject.IsNew ? businessObject.ID : id;
            if (wanted <= 0 && businessObject == null && navigation != null && navigation.Count > 0)
            {
                IBacchusGenericBusinessBase first = navigation[0] as IBacchusGenericBusinessBase;
                wanted = first != null ? first.ID : (navigation[0] is int ? (int)navigation[0] : 0);
            }

            BaseForm existing = FindOpenWindow(key, isDetails, wanted);
            if (existing != null)
            {
                BaseListForm existingList = existing as BaseListForm;
                if (existingList != null && condition != null && existingList.ListController != null)
                {
                    existingList.ListController.Search(condition);
                }
                // A record passed with changes of its own (an occurrence added to an incident) is
                // shown in the open window, once that window's own changes are saved or let go.
                BaseDetailsForm existingDetails = existing as BaseDetailsForm;
                if (existingDetails != null && businessObject != null && businessObject.IsDirty && existingDetails.DetailsFormController != null
                    && existingDetails.DetailsFormController.ConfirmLeaveObject())
                {
                    existingDetails.DetailsFormController.AssignObject(businessObject);
                }
                return existing;
            }

            Form created = WindowFactory.Instance.CreateWindow(key);
            BaseForm form = created as BaseForm;
            if (form == null)
            {
                return created as ICommonDataForm;
            }
            form.WindowKey = key;
            Register(form);

            BaseDetailsForm details = form as BaseDetailsForm;
            BaseListForm list = form as BaseListForm;
            if (details != null && details.DetailsFormController != null)
            {
                details.DetailsFormController.OpenObject(id, businessObject, navigation, additionalData, context);
            }
            else if (list != null && list.ListController != null)
            {
                list.ListController.WindowContext = context ?? additionalData;
                if (condition != null)
                {
                    list.ListController.SetStartCondition(condition);
                }
            }
            EventHandler handler = WindowOpened;
            if (handler != null)
            {
                handler(form, EventArgs.Empty);
            }
            return form;
        }

        private static bool IsDetailsWindow(string key)
        {
            WindowMapItem item = WindowFactory.Instance.GetMapItem(key);
            Type type = item != null ? item.FormType : null;
            return type != null && typeof(BaseDetailsForm).IsAssignableFrom(type);
        }

        private BaseForm FindOpenWindow(string key, bool isDetails, int id)
        {
            foreach (BaseForm form in GetOpenWindows())
            {
                if (form.WindowKey != key)
                {
                    continue;
                }
                if (!isDetails)
                {
                    return form;
                }
                BaseDetailsForm details = form as BaseDetailsForm;
                if (details != null && id > 0 && details.EditObject != null && !details.EditObject.IsNew && details.EditObject.ID == id)
                {
                    return form;
                }
            }
            return null;
        }

        /// <summary>Adds a window to the open windows.</summary>
        public void Register(BaseForm form)
        {
            lock (mOpenWindows)
            {
                if (form != null && !mOpenWindows.Contains(form))
                {
                    mOpenWindows.Add(form);
                }
            }
        }

        /// <summary>Removes a closed window.</summary>
        public void Unregister(BaseForm form)
        {
            lock (mOpenWindows)
            {
                mOpenWindows.Remove(form);
            }
        }

        /// <summary>The open windows (oldest first).</summary>
        public IList<BaseForm> GetOpenWindows()
        {
            lock (mOpenWindows)
            {
                mOpenWindows.RemoveAll(f => f.IsDisposed);
                return new List<BaseForm>(mOpenWindows);
            }
        }

        /// <summary>The recently opened records of a business object type (newest first).</summary>
        public MRUCollection GetMRUList(Type businessObjectType)
        {
            if (businessObjectType == null)
            {
                return null;
            }
            lock (mMRULists)
            {
                MRUCollection list;
                if (!mMRULists.TryGetValue(businessObjectType, out list))
                {
                    list = new MRUCollection();
                    mMRULists[businessObjectType] = list;
                }
                return list;
            }
        }

        /// <summary>Puts a saved record at the top of its type's recent list.</summary>
        public void AddToMRU(IBacchusGenericBusinessBase businessObject)
        {
            if (businessObject == null || businessObject.IsNew || businessObject.ID <= 0)
            {
                return;
            }
            string name = businessObject.FriendlyName;
            if (string.IsNullOrEmpty(name))
            {
                name = businessObject.GetType().Name + " " + businessObject.ID;
            }
            GetMRUList(businessObject.GetType()).MoveToTop(name, businessObject.ID);
        }

        /// <summary>Arranges the visible windows side by side.</summary>
        public void TileWindows()
        {
            List<BaseForm> forms = VisibleWindows();
            if (forms.Count == 0)
            {
                return;
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int columns = (int)Math.Ceiling(Math.Sqrt(forms.Count));
            int rows = (int)Math.Ceiling(forms.Count / (double)columns);
            int width = area.Width / columns;
            int height = area.Height / rows;
            for (int i = 0; i < forms.Count; i++)
            {
                forms[i].WindowState = FormWindowState.Normal;
                forms[i].Bounds = new Rectangle(area.Left + (i % columns) * width, area.Top + (i / columns) * height, width, height);
            }
        }

        /// <summary>Arranges the visible windows in a cascade.</summary>
        public void CascadeWindows()
        {
            List<BaseForm> forms = VisibleWindows();
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            const int step = 24;
            for (int i = 0; i < forms.Count; i++)
            {
                forms[i].WindowState = FormWindowState.Normal;
                forms[i].Location = new Point(area.Left + i * step, area.Top + i * step);
                forms[i].BringToFront();
            }
        }

        private List<BaseForm> VisibleWindows()
        {
            List<BaseForm> forms = new List<BaseForm>();
            foreach (BaseForm form in GetOpenWindows())
            {
                if (form.Visible)
                {
                    forms.Add(form);
                }
            }
            return forms;
        }
    }
}
