// Stand-in for DevExpress XtraGrid.Views.Base: BaseView, the view of a GridControl (its events, layout saving and update locks).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The base of grid views: the grid it shows in, its input events, update locks and layout persistence.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl mGridControl;
        private int mUpdateCount;
        private bool mPendingRefresh;

        public BaseView()
        {
            Name = string.Empty;
            ViewCaption = string.Empty;
            OptionsLayout = new OptionsLayoutGrid();
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event LayoutUpgadeEventHandler LayoutUpgrade;

        public string Name { get; set; }
        public string ViewCaption { get; set; }
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string LevelName { get; set; }
        public OptionsLayoutGrid OptionsLayout { get; private set; }
        public bool IsLoading { get; private set; }

        /// <summary>The grid the view shows in.</summary>
        public GridControl GridControl
        {
            get { return mGridControl; }
            set
            {
                if (mGridControl == value) return;
                mGridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
                OnGridControlChanged();
            }
        }

        /// <summary>The view that shows this detail view's parent row (null for a main view).</summary>
        public BaseView ParentView { get; internal set; }
        public bool IsDetailView { get { return ParentView != null; } }
        public int SourceRowHandle { get; internal set; }
        public object SourceRow { get; internal set; }
        public bool IsFocusedView { get { return mGridControl != null && mGridControl.FocusedView == this; } }
        public bool IsLevelDefault { get { return mGridControl != null && mGridControl.MainView == this; } }

        /// <summary>True while BeginUpdate/BeginDataUpdate hold the view.</summary>
        public bool IsLockUpdate { get { return mUpdateCount > 0; } }

        protected virtual void OnGridControlChanged() { }

        /// <summary>Holds repainting and data refreshes until EndUpdate.</summary>
        public virtual void BeginUpdate() { mUpdateCount++; }

        /// <summary>Releases BeginUpdate; a refresh asked for meanwhile happens now.</summary>
        public virtual void EndUpdate()
        {
            if (mUpdateCount > 0) mUpdateCount--;
            if (mUpdateCount == 0 && mPendingRefresh)
            {
                mPendingRefresh = false;
                RefreshData();
            }
        }

        public void CancelUpdate() { if (mUpdateCount > 0) mUpdateCount--; }
        public virtual void BeginDataUpdate() { BeginUpdate(); }
        public virtual void EndDataUpdate() { mPendingRefresh = true; EndUpdate(); }
        public virtual void BeginSort() { BeginUpdate(); }
        public virtual void EndSort() { mPendingRefresh = true; EndUpdate(); }
        public virtual void BeginInit() { IsLoading = true; BeginUpdate(); }
        public virtual void EndInit() { IsLoading = false; mPendingRefresh = true; EndUpdate(); }

        /// <summary>Asks for a refresh; deferred while the view is locked. Returns true when it must run now.</summary>
        protected bool RequestRefresh()
        {
            if (mUpdateCount > 0)
            {
                mPendingRefresh = true;
                return false;
            }
            return true;
        }

        /// <summary>Reloads the rows from the data source.</summary>
        public virtual void RefreshData() { }

        /// <summary>Repaints the view.</summary>
        public virtual void Invalidate() { if (mGridControl != null) mGridControl.Invalidate(true); }
        public virtual void LayoutChanged() { Invalidate(); }
        public virtual void Focus() { if (mGridControl != null) mGridControl.Focus(); }

        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }

        #region Layout persistence

        /// <summary>Writes the layout (columns' order, visibility, width, sorting) as XML.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            using (FileStream fs = File.Create(xmlFile)) SaveLayoutToStream(fs);
        }

        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) { SaveLayoutToXml(xmlFile); }

        public void SaveLayoutToStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            root.SetAttribute("Version", OptionsLayout.LayoutVersion ?? string.Empty);
            doc.AppendChild(root);
            WriteLayout(root);
            doc.Save(stream);
        }

        public void SaveLayoutToStream(Stream stream, OptionsLayoutBase options) { SaveLayoutToStream(stream); }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (FileStream fs = File.OpenRead(xmlFile)) RestoreLayoutFromStream(fs);
        }

        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) { RestoreLayoutFromXml(xmlFile); }

        /// <summary>Reads a layout written by SaveLayoutToStream; an older version raises LayoutUpgrade.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            if (root == null) return;
            BeginUpdate();
            try
            {
                ReadLayout(root);
            }
            finally
            {
                EndUpdate();
            }
            string version = root.GetAttribute("Version");
            if (version != (OptionsLayout.LayoutVersion ?? string.Empty) && LayoutUpgrade != null)
            {
                LayoutUpgrade(this, new LayoutUpgadeEventArgs(version));
            }
        }

        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options) { RestoreLayoutFromStream(stream); }

        /// <summary>Writes the view's layout under the element.</summary>
        protected virtual void WriteLayout(XmlElement root) { }

        /// <summary>Applies a layout read from the element.</summary>
        protected virtual void ReadLayout(XmlElement root) { }

        #endregion
    }

    /// <summary>Base of the layout options.</summary>
    public class OptionsLayoutBase
    {
        public string LayoutVersion { get; set; } = string.Empty;
    }

    /// <summary>The layout options of a grid view.</summary>
    public class OptionsLayoutGrid : OptionsLayoutBase
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }

    /// <summary>Which column settings a saved layout keeps.</summary>
    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; } = true;
    }
}
