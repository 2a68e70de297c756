using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Csla.Core;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using FieldContainer = OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid.FieldContainer;

namespace OblaVo.Bacchus.Windows.Occurrences
{
  /// <summary>
  /// Form designer dialog - allows designing a form for the occurrences module
  /// </summary>
  public partial class FormDesignerDialog : BaseForm
  {

    #region Delegates
    /// <summary>
    /// Delegate used when the report is saved
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    public delegate void SaveDelegate(object sender, System.EventArgs e);
        #endregion Delegates

    #region Attribute

    /// <summary>
    /// Source datasource
    /// </summary>
    private ReportForm mDataSource;

    /// <summary>
    /// Canvas view
    /// </summary>
    private CanvasView mCanvasView;

    /// <summary>
    /// The property editor
    /// </summary>
    private readonly DesignerPropertyGridControl mPropertyEditor;

    /// <summary>
    /// Properties dialog
    /// </summary>
    private FormPropertiesDialog mPropertiesDialog;

        #endregion Attribute

    #region Constructor
    /// <summary>
    /// Initialises a new instance of the <see cref="FormDesignerDialog"/> class.
    /// </summary>
    public FormDesignerDialog()
    {
      InitializeComponent();
      DesignerToolboxView fieldBankPanel = new DesignerToolboxView();
      mFieldBankTabPage.Controls.Add(fieldBankPanel);
      // The toolbox is docked to the top with a height of 100. The view added by AddListView is
      // brought to the front and fills the space that remains.
      fieldBankPanel.BringToFront();
      fieldBankPanel.Dock = DockStyle.Top;
      fieldBankPanel.Size = new System.Drawing.Size(fieldBankPanel.Width, 100);

      mPropertyEditor = new DesignerPropertyGridControl();
      this.mPropertiesTabPage.Controls.Add(mPropertyEditor);
      mPropertyEditor.Dock = DockStyle.Fill;
    }
    #endregion Constructor

        #region Properties

    /// <summary>
    /// Gets or sets the canvas view.
    /// </summary>
    /// <value>The canvas view.</value>
    public AppViewBase CanvasView
    {
      // A view that is not a CanvasView is stored as null.
      set { mCanvasView = value as CanvasView; }
      get { return mCanvasView; }
    }

    /// <summary>
    /// Gets a value indicating whether currently exiting
    /// </summary>
    public bool Exiting { get; private set; }
    /// <summary>
    /// Gets or sets datasource
    /// </summary>
    public IEditableBusinessObject DataSource
    {
      get { return mDataSource; }

      set
      {
        // This should never be null - applicaiton must ensure it is not null
        mDataSource = value as ReportForm;
        // A null or non-ReportForm value is not guarded further. UpdateTitle below reads
        // mDataSource.FormName.
        if (mDataSource != null)
        {
          // Each assignment adds another handler, so the title follows FormName changes on every
          // source that has been assigned.
          mDataSource.PropertyChanged += this.UpdateTitle;
        }
        this.UpdateTitle(this, null);
      }
    }

    /// <summary>
    /// Gets the size of the canvas
    /// </summary>
    public string CanvasSize
    {
      // EditValue starts as "From Properties" and the editor allows no free text, so this returns
      // one of the list entries, such as "1024x768".
      get { return mCanvasSizeComboBox.EditValue.ToString(); }
    }
        #endregion Properties

        #region Methods

    /// <summary>
    /// Adds the used list view.
    /// </summary>
    /// <param name="usedListView">The used list view.</param>
    public void AddUsedListView(AppViewBase usedListView)
    {
      if (usedListView == null)
      {
        return;
      }
      mUsedFieldsTab.Controls.Add(usedListView);
      usedListView.Dock = DockStyle.Fill;
      usedListView.BringToFront();
    }

    /// <summary>
    /// Adds the detail view.
    /// </summary>
    /// <param name="view">
    /// The view.
    /// </param>
    public void AddDetailView(AppViewBase view)
    {
      if (view == null)
      {
        return;
      }
      splitContainerControl1.Panel2.Controls.Add(view);
      view.Dock = DockStyle.Fill;
      view.BringToFront();
      // CanvasView must be set before this call, because the handler is attached to mCanvasView.
      mCanvasView.SelectionChanged += mCanvasView_SelectionChanged;
    }

    /// <summary>
    /// Adds the field bank panel widget 
    /// </summary>
    /// <param name="detailView">
    /// The detail View.
    /// </param>
    public void AddListView(AppViewBase detailView)
    {
      if (detailView == null)
      {
        return;
      }
      this.mFieldBankTabPage.Controls.Add(detailView);
      detailView.Dock = DockStyle.Fill;
      // WinForms docks controls in reverse z-order, so bringing the Fill view to the front lets
      // the top-docked toolbox take its space first.
      detailView.BringToFront();
    }

    /// <summary>
    /// Adds the about item click event.
    /// </summary>
    /// <param name="handler">The handler.</param>
    public void AddAboutItemClickedEvent(ItemClickEventHandler handler)
    {
      mAboutMenuBarButtonItem.ItemClick += handler;
    }

    /// <summary>
    /// Removes the about item clicked event.
    /// </summary>
    /// <param name="handler">The handler.</param>
    public void RemoveAboutItemClickedEvent(ItemClickEventHandler handler)
    {
      mAboutMenuBarButtonItem.ItemClick -= handler;
    }

    /// <summary>
    /// Adds the combo changed event.
    /// </summary>
    /// <param name="eventHandler">The event handlers.</param>
    public void AddComboChangedEvent(System.EventHandler eventHandler)
    {
      mCanvasSizeComboBox.EditValueChanged += eventHandler;
    }

    /// <summary>
    /// Removes the combo changed event.
    /// </summary>
    /// <param name="eventHandler">The event handler.</param>
    public void RemoveComboChangedEvent(System.EventHandler eventHandler)
    {
      mCanvasSizeComboBox.EditValueChanged -= eventHandler;
    }

    /// <summary>
    /// Exits the form
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mExitMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Saves the values and exits the form
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mSaveAndCloseMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      SaveAndExit();
    }

    /// <summary>
    /// Property editor validated - refresh the property editor
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mPropertyEditor_Validated(object sender, System.EventArgs e)
    {
      mPropertyEditor.Refresh();
    }

    /// <summary>
    /// Selections of grid item has changed - refresh the property editor
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mPropertyEditor_SelectedGridItemChanged(object sender, System.Windows.Forms.SelectedGridItemChangedEventArgs e)
    {
      mPropertyEditor.Refresh();
    }

    /// <summary>
    /// Previews the form
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mPreviewFormBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      OpenPreview();
    }

    /// <summary>
    /// Updates the form title
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments.
    /// </param>
    private void UpdateTitle(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      Text = @"Form Designer : " + mDataSource.FormName;
    }

    /// <summary>
    /// Shows the properties form
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mPropertiesToolbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      ShowProperties();
    }

    /// <summary>
    /// Selection changed - update the property editor.
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mCanvasView_SelectionChanged(object sender, System.EventArgs e)
    {
      List<BaseLayoutItem> selectedItems = mCanvasView.GetSelection();
      // An empty selection leaves the property grid showing whatever it showed last.
      if (selectedItems.Count > 0)
      {
        UpdatePropertyGrid(selectedItems);
      }
    }

    /// <summary>
    /// Saves the settings and refreshes the canvas
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mSaveMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      Save(false);
      // Refresh after saving so the canvas shows the state that was saved.
      mCanvasView.Refresh();
    }

    /// <summary>
    /// Shows the properties when the canvas size is taken from the properties
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mCanvasSizeComboBox_EditValueChanged(object sender, System.EventArgs e)
    {
      // This is a string comparison against the first combo entry. Choosing any fixed size does
      // nothing here.
      if (mCanvasSizeComboBox.EditValue.Equals("From Properties"))
      {
        ShowProperties();
      }
    }

    /// <summary>
    /// Closing form - exit or show confirmation
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void FormDesignerDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Exiting is true after Save(true) or after a Yes answer below, so a close that follows a
      // save skips the flush and the prompt.
      if (!this.Exiting)
      {
        // Push the canvas layout into the data source before reading IsDirty, so unsaved moves on
        // the canvas count as changes.
        mCanvasView.SaveLayoutInfo();
        this.mDataSource.SavePropertiesFromElements();

        if (this.mDataSource.IsDirty)
        {
          DialogResult promptResult = this.PromptBeforeExit();

          if (promptResult == DialogResult.Yes)
          {
            // Set Exiting before raising SaveReport, so any close that follows the save does not
            // prompt a second time.
            this.Exiting = true;
            // yes -> save and exit
            SaveReport.Invoke(this, new System.EventArgs());
            return;
          }
          else if (promptResult == DialogResult.Cancel)
          {
            e.Cancel = true;
            return;
          }
        }
      }
      // A No answer, or a form with no changes, falls through to here and closes with OK without
      // saving.
      this.DialogResult = DialogResult.OK;
    }

    // Align Labels menu

    /// <summary>
    /// Align labels by max
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mAlignLongestMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      mCanvasView.AlignSelectedItemLabelsLongest();
    }

    /// <summary>
    /// Align labels by min
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void mAlignTightMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      mCanvasView.AlignSelectedItemLabelsTight();
    }
    
    /// <summary>
    /// Alignes the labels min alignment of siblings (both directions), max
    /// alignment of siblings (horizontal) max available (vertical)
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments.
    /// </param>
    private void mAlignAutoMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      mCanvasView.AlignSelectedItemLabelsAuto();

    }

    /// <summary>
    /// Menu: Select all fields.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Event arguments.
    /// </param>
    private void mSelectAllMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      mCanvasView.SelectAllFields();
    }
        #endregion Methods

    #region Private Methods

    /// <summary>
    /// Updates the property grid
    /// </summary>
    /// <param name="items">
    /// The items
    /// </param>
    private void UpdatePropertyGrid(ICollection<BaseLayoutItem> items)
    {
      // Retrieve the appropriate value from the UIElementCollection
      // based on the selected field
      List<FieldContainer> fields = new List<FieldContainer>();
      foreach (BaseLayoutItem i in items)
      {
        if (i != null && i is EmptySpaceItem)
        {
            // The second argument tells the container whether more than one item is selected.
            var emptySpace = new EmptyLayoutItemContainer(i as EmptySpaceItem, items.Count > 1);
            fields.Add(emptySpace);
        }
        // Make sure that the item is an item and not a group
        if (i != null && i.GetType() != typeof(EmptySpaceItem) &&
          i.GetType() != typeof(LayoutControlGroup))
        {
          // The layout item name minus its "LayoutControlItem" text gives the element name. For
          // example, "SeverityLayoutControlItem" looks up "Severity". Replace removes every
          // occurrence of that text, not just a suffix.
          UIElement element = mDataSource.ElementCollection.ItemByName(i.Name.Replace("LayoutControlItem", ""));
          CustomFieldContainer customField = new CustomFieldContainer(element, i as LayoutControlItem, items.Count > 1);

          mPropertyEditor.Validated -= this.mPropertyEditor_Validated;
          mPropertyEditor.SelectedGridItemChanged -= this.mPropertyEditor_SelectedGridItemChanged;
          mPropertyEditor.Validated += this.mPropertyEditor_Validated;
          mPropertyEditor.SelectedGridItemChanged += this.mPropertyEditor_SelectedGridItemChanged;
          fields.Add(customField);

        }
        else
        {
          mPropertyEditor.SelectedObjects = null;
          mPropertyEditor.SelectedObject = null;  
        }
      }
      mPropertyEditor.SelectedObjects = fields.ToArray();
    }

    /// <summary>
    /// Saves the layout information and opens the preview form
    /// </summary>
    private void OpenPreview()
    {
      mCanvasView.SaveLayout();
      // Flush the layout and properties into the data source first, so the clone below carries the
      // current design.
      mCanvasView.DataSource.FormElementList = mCanvasView.DataSource.GetFormElementListString();
      mCanvasView.DataSource.SavePropertiesFromElements();
      var detailForm = (OccurrenceDetailsForm)WindowManager.Instance.GetWindow("Occurrences.OccurrenceDetailsForm");
      // The preview gets a clone, so anything done in the preview window leaves the form being
      // designed untouched.
      var clonedReportForm = this.mCanvasView.DataSource.Clone();
      clonedReportForm.PopulatePropertiesList();
      clonedReportForm.MatchPropertiesToElements();

      // If the details window is not open, nothing is shown, but the layout has still been saved
      // to the data source.
      if (detailForm != null)
      {
        detailForm.ShowPreview(clonedReportForm);
      }
    }

    /// <summary>
    /// Prompts the confirm exit message
    /// </summary>
    /// <returns>
    /// Dialog result
    /// </returns>
    private DialogResult PromptBeforeExit()
    {
      return XtraMessageBox.Show(mDataSource.FormName + OccurrenceModuleResources.FormDesignSaveConfirmTitle, OccurrenceModuleResources.FormDesignSaveConfirm, MessageBoxButtons.YesNoCancel);
    }

    /// <summary>
    /// Shows a prompt seeking updates to the properties.
    /// </summary>
    private void ShowProperties()
    {
      bool result;
      using (this.mPropertiesDialog = new FormPropertiesDialog {Icon = this.Icon})
      {
        // Starts a CSLA edit level on the data source. Every path below closes it with ApplyEdit
        // on OK or CancelEdit otherwise, so a cancelled dialog restores the earlier values.
        this.mDataSource.BeginEdit();
        this.mPropertiesDialog.DataSource = this.mDataSource;
        this.mPropertiesDialog.DialogClosing += this.DialogClosing;
        result = this.mPropertiesDialog.ShowDialog() == DialogResult.OK;
        this.mPropertiesDialog.DialogClosing -= this.DialogClosing;
        // Unbind the properties dialog from the data source before the using block disposes it, so
        // the disposed controls keep no bindings to mDataSource.
        this.mPropertiesDialog.ClearDataBindings();
      }

      if (result)
      {
        this.mDataSource.ApplyEdit();
        // Unhook the handler while resetting the combo, because it calls ShowProperties whenever
        // the value becomes "From Properties". Without this, accepting the dialog would reopen it
        // straight away.
        mCanvasSizeComboBox.EditValueChanged -= mCanvasSizeComboBox_EditValueChanged;
        mCanvasSizeComboBox.EditValue = "From Properties";
        mCanvasSizeComboBox.EditValueChanged += mCanvasSizeComboBox_EditValueChanged;
      }
      else
      {
        this.mDataSource.CancelEdit();
      }

      // Resize the canvas view to the new canvas size
      mCanvasView.LayoutControl.Size = new System.Drawing.Size(this.mDataSource.Width, this.mDataSource.Height);
    }

    /// <summary>
    /// Dialog closing event handler
    /// </summary>
    /// <param name="sender">
    /// The sender
    /// </param>
    /// <param name="e">
    /// Event arguments
    /// </param>
    private void DialogClosing(object sender, DialogClosingEventArgs e)
    {
      // Validation runs only when the dialog is closing with OK. A cancel closes without checking
      // rules.
      if (e.Result != DialogResult.OK)
      {
        return;
      }

      this.mDataSource.CheckAllRules();

      if (this.mDataSource.IsValid)
      {
        return;
      }

      // Setting e.Cancel keeps the properties dialog open while rules are broken, so ShowDialog
      // never returns OK for an invalid form.
      this.mPropertiesDialog.ShowBrokenRules(this.mDataSource);
      e.Cancel = true;
    }

    /// <summary>
    /// Saves the form and exits
    /// </summary>
    private void SaveAndExit()
    {
      Save(true);
    }

    /// <summary>
    /// Saves 
    /// </summary>
    /// <param name="exiting">
    /// Defines if the form is to be exiting at the same time
    /// </param>
    private void Save(bool exiting)
    {
      mCanvasView.SaveLayoutInfo();
      this.mDataSource.SavePropertiesFromElements();

      // SaveReport is raised only for a valid form. When exiting is true, the dialog closes only
      // if the form is valid.
      if (this.mDataSource.IsValid)
      {
        // A SaveReport handler must be attached before saving, because the event is invoked
        // without a null check.
        SaveReport.Invoke(this, new System.EventArgs());
      }

      if (exiting && this.mDataSource.IsValid)
      {
        // Exiting is set first so that FormClosing then skips the dirty check (setting DialogResult
        // on a modal form may raise FormClosing at once).
        this.Exiting = true;
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// Event handler for save
    /// </summary>
    public event SaveDelegate SaveReport;
    #endregion Private Methods

    /// <summary>
    /// Removes selected fields.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Event arguments.
    /// </param>
    private void mDeleteMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      mCanvasView.RemoveSelectedFields();
    }

    /// <summary>
    /// Handle the event when the check state of the task pane changes.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Event arguments.
    /// </param>
    private void mTaskPaneMenuBarButtonItem_CheckedChanged(object sender, ItemClickEventArgs e)
    {
      var checkedItem = sender as BarCheckItem;
      if (checkedItem != null)
      {
        // Unchecking hides Panel1, which holds the field, property and used-field tabs, and leaves
        // only the canvas panel.
        splitContainerControl1.PanelVisibility = checkedItem.Checked ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel2;
      }
    }
  }
}
