// Stand-in for the host application's framework: the user views (saved layouts and searches) of a list window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Csla.Core;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// The current view of a register: the layouts of its grid views (one string each) with the
    /// search condition; converts to a UserViewInfo to be saved.
    /// </summary>
    public class CurrentViewInfo : ArrayList
    {
        public CurrentViewInfo(string context, Condition searchCondition)
        {
            Context = context;
            SearchCondition = searchCondition;
        }

        public string Context { get; private set; }

        public Condition SearchCondition { get; private set; }

        /// <summary>The layouts as one text (one line per grid view).</summary>
        public string Layout
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (object layout in this)
                {
                    if (text.Length > 0)
                    {
                        text.Append('\n');
                    }
                    text.Append(Convert.ToString(layout));
                }
                return text.ToString();
            }
        }

        public static implicit operator UserViewInfo(CurrentViewInfo info)
        {
            if (info == null)
            {
                return null;
            }
            UserViewInfo view = UserViewInfo.NewUserViewInfo(info.Context);
            view.Layout = info.Layout;
            view.SearchCondition = info.SearchCondition;
            return view;
        }
    }

    /// <summary>Saving and restoring grid layouts as text.</summary>
    internal static class GridLayouts
    {
        public static string Save(GridView view)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                view.SaveLayoutToStream(stream);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static void Restore(GridView view, string layout)
        {
            if (string.IsNullOrEmpty(layout))
            {
                return;
            }
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(layout)))
            {
                view.RestoreLayoutFromStream(stream);
            }
        }
    }

    /// <summary>Asks for a name (of a view).</summary>
    internal static class NamePrompt
    {
        public static string Ask(IWin32Window owner, string title, string initial)
        {
            using (Form form = new Form())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(320, 80);
                form.MinimizeBox = form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                TextBox box = new TextBox { Left = 10, Top = 10, Width = 300, Text = initial ?? string.Empty };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 45 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 45 };
                form.Controls.AddRange(new Control[] { box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(owner) != DialogResult.OK || box.Text.Trim().Length == 0)
                {
                    return null;
                }
                return box.Text.Trim();
            }
        }
    }

    public partial class BaseListFormController
    {
        /// <summary>The context the user views of the register shown are saved under.</summary>
        protected string ViewContext
        {
            get { return ModuleKey + "." + (mListForm != null ? mListForm.GetType().Name : "List") + "." + mActiveViewType; }
        }

        /// <summary>The user views of the register shown.</summary>
        public IList GetUserViewsList()
        {
            if (mCurrentViewProvider != null && mCurrentViewProvider.ViewsListCache != null)
            {
                IList cached = mCurrentViewProvider.ViewsListCache.GetUserViews(ViewContext);
                if (cached != null)
                {
                    return cached;
                }
            }
            return UserViewInfo.GetUserViews(ViewContext);
        }

        /// <summary>The layouts of the grid views of the register shown, with the search condition.</summary>
        public CurrentViewInfo GetCurrentViewInfo()
        {
            CurrentViewInfo info = new CurrentViewInfo(ViewContext, SearchCondition);
            foreach (GridView view in ViewGrids())
            {
                info.Add(GridLayouts.Save(view));
            }
            return info;
        }

        /// <summary>Applies a user view (layout and search) to the register shown; false when there is none.</summary>
        public virtual bool LoadView(UserViewInfo view, bool applyingDefault)
        {
            return view != null && DoLoadView(view);
        }

        /// <summary>Applies a user view.</summary>
        public bool LoadView(UserViewInfo view)
        {
            return LoadView(view, false);
        }

        /// <summary>Restores the view's layouts to the grid views and searches with its condition.</summary>
        protected bool DoLoadView(UserViewInfo view)
        {
            if (view == null)
            {
                return false;
            }
            string[] layouts = (view.Layout ?? string.Empty).Split('\n');
            List<GridView> grids = ViewGrids();
            for (int i = 0; i < grids.Count && i < layouts.Length; i++)
            {
                GridLayouts.Restore(grids[i], layouts[i]);
            }
            if (view.SearchCondition != null)
            {
                SearchCondition = view.SearchCondition;
            }
            Search();
            return true;
        }

        /// <summary>True when the view chosen can be renamed or deleted (it is saved and the user's own).</summary>
        public bool CanEditCurrentView()
        {
            UserViewInfo view = mCurrentViewProvider != null ? mCurrentViewProvider.GetCurrentUserView() : null;
            return view != null && !view.IsNew && (view.OwnerPersonID <= 0 || view.OwnerPersonID == IdentityUtils.GetCurrentUserID());
        }

        /// <summary>Saves the current layout and search as a new view under a name the user gives.</summary>
        public void CreateView()
        {
            string name = NamePrompt.Ask(mListForm, "Save View", string.Empty);
            if (name == null)
            {
                return;
            }
            UserViewInfo view = GetCurrentViewInfo();
            view.ViewName = name;
            if (SaveView(view) && mListForm != null)
            {
                mListForm.RefreshUserViews();
            }
        }

        /// <summary>Renames the view chosen.</summary>
        public void RenameView()
        {
            UserViewInfo view = mCurrentViewProvider != null ? mCurrentViewProvider.GetCurrentUserView() : null;
            if (view == null)
            {
                return;
            }
            string name = NamePrompt.Ask(mListForm, "Rename View", view.ViewName);
            if (name == null)
            {
                return;
            }
            view.ViewName = name;
            if (SaveView(view) && mListForm != null)
            {
                mListForm.RefreshUserViews();
            }
        }

        /// <summary>Deletes the view chosen.</summary>
        public void DeleteView()
        {
            UserViewInfo view = mCurrentViewProvider != null ? mCurrentViewProvider.GetCurrentUserView() : null;
            if (view == null || view.IsNew)
            {
                return;
            }
            view.Delete();
            SaveView(view);
        }

        /// <summary>Applies the view and search last used in the register (from the module settings).</summary>
        public void ApplyLastView(IListViewController controller)
        {
            ISettingsBase settings = GetModuleSettings();
            if (settings == null || controller == null || StartCondition != null)
            {
                return;
            }
            MethodInfo method = settings.GetType().GetMethod("GetLastViewAndSearch", new[] { typeof(int) });
            LastViewAndSearch last = method != null ? method.Invoke(settings, new object[] { mActiveViewType }) as LastViewAndSearch : null;
            if (last == null)
            {
                return;
            }
            if (last.SearchCondition != null)
            {
                controller.SearchCondition = last.SearchCondition;
            }
            if (last.ViewID > 0)
            {
                UserViewInfo view = UserViewInfo.GetUserViewInfo(last.ViewID);
                if (view != null && !view.IsNew)
                {
                    string[] layouts = (view.Layout ?? string.Empty).Split('\n');
                    List<GridView> grids = ViewGrids();
                    for (int i = 0; i < grids.Count && i < layouts.Length; i++)
                    {
                        GridLayouts.Restore(grids[i], layouts[i]);
                    }
                }
            }
        }

        /// <summary>Records the register, view and search of the window in the module settings.</summary>
        protected virtual void SetLastViewSettings(ISettingsBase modSettings)
        {
            if (modSettings == null)
            {
                return;
            }
            PropertyInfo register = modSettings.GetType().GetProperty("LastRegister");
            if (register != null && register.CanWrite)
            {
                register.SetValue(modSettings, mActiveViewType, null);
            }
            MethodInfo method = modSettings.GetType().GetMethod("AddLastViewAndSearchCondition");
            if (method != null)
            {
                UserViewInfo view = mCurrentViewProvider != null ? mCurrentViewProvider.GetCurrentUserView() : null;
                if (view == null)
                {
                    view = GetCurrentViewInfo();
                }
                method.Invoke(modSettings, new object[] { mActiveViewType, view, SearchCondition });
            }
        }

        /// <summary>The module settings of the window (from the form, when it gives them).</summary>
        protected ISettingsBase GetModuleSettings()
        {
            MethodInfo method = mListForm != null ? mListForm.GetType().GetMethod("GetModuleSettings", Type.EmptyTypes) : null;
            return method != null ? method.Invoke(mListForm, null) as ISettingsBase : null;
        }

        /// <summary>Records the last view in the settings and saves them.</summary>
        protected void SaveLastViewSettings()
        {
            ISettingsBase settings = GetModuleSettings();
            if (settings == null)
            {
                return;
            }
            SetLastViewSettings(settings);
            ISavable savable = settings as ISavable;
            IBacchusGenericBusinessBase businessObject = settings as IBacchusGenericBusinessBase;
            if (savable != null && businessObject != null && businessObject.IsDirty && businessObject.IsValid)
            {
                savable.Save();
            }
        }

        private bool SaveView(UserViewInfo view)
        {
            return mSaveHelper.SaveBusinessObject(view);
        }

        private List<GridView> ViewGrids()
        {
            List<GridView> grids = new List<GridView>();
            BaseListViewController controller = GetActiveController() as BaseListViewController;
            if (controller == null)
            {
                return grids;
            }
            foreach (GridViewController grid in controller.GridViewControllers)
            {
                if (grid.GridView != null && grid.GridView.GridView != null && !grids.Contains(grid.GridView.GridView))
                {
                    grids.Add(grid.GridView.GridView);
                }
            }
            if (grids.Count == 0 && controller.ListView != null && controller.ListView.MainView != null)
            {
                grids.Add(controller.ListView.MainView);
            }
            return grids;
        }
    }
}
