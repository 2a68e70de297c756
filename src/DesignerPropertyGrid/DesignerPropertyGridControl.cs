/*
 * A PropertyGrid that shows a designer-specific tab and adds a right-click "Reset" menu, which
 * restores the selected property's default value on the grid's selected object. The parameterless
 * constructor builds and attaches this menu. The container constructor only registers the control
 * with its container and never attaches the menu.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
    public class DesignerPropertyGridControl : PropertyGrid
    {
        private ContextMenu mContextMenu;
        private MenuItem mResetMenuItem;

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        public DesignerPropertyGridControl()
        {
            InitializeComponent();

            // Set up the context menu for resetting the property on the
            // the selected item
            mContextMenu = new ContextMenu();
            mContextMenu.Popup += new EventHandler(ContextMenu_Popup);

            mResetMenuItem = new MenuItem("Reset", new EventHandler(mResetMenuItem_Click));

            mContextMenu.MenuItems.Add(mResetMenuItem);
            this.ContextMenu = mContextMenu;
        }

        public DesignerPropertyGridControl(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        // Returns the designer-specific property tab.
        protected override System.Windows.Forms.Design.PropertyTab CreatePropertyTab(Type tabType)
        {
            // tabType is ignored, so every tab the grid asks for becomes a DesignerPropertyTab.
            return new DesignerPropertyTab();
        }

        void ContextMenu_Popup(object sender, EventArgs e)
        {
        }

        void mResetMenuItem_Click(object sender, EventArgs e)
        {

            GridItem item = this.SelectedGridItem;

            // Category rows and an empty selection carry no PropertyDescriptor, so the click does
            // nothing in those cases.
            if (item == null || item.PropertyDescriptor == null)
            {
                return;
            }

            // The reset is applied to SelectedObject, the object the grid is currently showing.
            item.PropertyDescriptor.ResetValue(this.SelectedObject);

            // Refresh redraws the grid so the reset value replaces the displayed stale one.
            this.Refresh();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            // 
            // DesignerPropertyGridControl
            // 
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }

}
