/*
 * Runs the list form for risk assessment matrix templates. It creates a list view controller,
 * registers it and its view with the form, and wires the grid's double-click, fetch and menu
 * events. New, open and delete commands arrive through ExecuteCommand, and UpdateCommand enables
 * them from the selection count. Opening and creating show a RiskAssessmentMatrixDialog owned by
 * the list form, and deletion saves each selected matrix through mSaveHelper. Activation re-wires
 * the events, refreshes the data and pushes the selection to the form.
 */
using System;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Administration;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
  public class RiskAssessmentMatrixListFormController : BaseListFormController
  {
    public RiskAssessmentMatrixListFormController(RiskAssessmentMatrixListForm form) : base(form)
    {
      // ParentForm supplies the icon reused by both dialogs.
      ParentForm = form;
      // The list view controller gets its own new view and a null save helper.
      ListViewController = new RiskAssessmentMatrixListViewController(new RiskAssessmentMatrixListView(), null);
    }

    /// <summary>
    /// viewName is ignored; every grid menu request shows the form's risk assessment popup at the
    /// given point.
    /// </summary>
    protected override void ShowGridMenu(Point point, string viewName)
    {
      ((RiskAssessmentMatrixListForm)mListForm).RiskAssessmentPopupMenu.ShowPopup(point);
    }

    /// <summary>
    /// Commands without a case here do nothing; the selection argument is not used, and the list
    /// view controller's own Selection is read instead.
    /// </summary>
    public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
    {
      switch (command.ID)
      {
        case CommandLogicID.RiskAssessmentNewTemplate:
          NewMatrix();
          break;
        case CommandLogicID.RiskAssessmentOpenRecords:
          OpenRecords();
          break;
        case CommandLogicID.RiskAssessmentDeleteTemplates:
          DeleteMatrices();
          break;
        default:
          break;
      }
    }
    /// <summary>
    /// Open needs exactly one selected matrix and delete needs at least one, so with 2 selected
    /// only delete is enabled; any other command is always enabled.
    /// </summary>
    public override void UpdateCommand(Command command, BusinessObjectSelection selection)
    {
      switch (command.ID)
      {
        case CommandLogicID.RiskAssessmentOpenRecords:
          command.Enabled = ListViewController.Selection.Count == 1;
          break;
        case CommandLogicID.RiskAssessmentDeleteTemplates:
          command.Enabled = ListViewController.Selection.Count > 0;
          break;
        default:
          command.Enabled = true;
          break;
      }
    }

    private void NewMatrix()
    {
      // The dialog starts from the default matrix and its result is not checked; using disposes it
      // once it closes.
      using (OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates.RiskAssessmentMatrixDialog dialog = new RiskAssessmentMatrixDialog())
      {
        dialog.Icon = ParentForm.Icon;
        dialog.RiskAssessmentMatrix = OblaVo.Bacchus.BusinessObjects.Occurrences.RiskAssessmentMatrix.GetDefaultRiskAssessmentMatrix();
        dialog.ShowDialog(mListForm);
      }
    }

    private void DeleteMatrices()
    {
      // Events stay suppressed through the prompt and the saves; the finally re-enables them also
      // on cancel, where the return leaves from inside the try, and when a save throws.
      ListViewController.SuppressEvents();
      try
      {
        using (ConfirmDeletePrompt dialog = new ConfirmDeletePrompt(Strings.SDeleteRiskAssessmentTemplateDialogTitle, Strings.SDeleteRiskAssessmentTemplateLabel))
        {
          if (dialog.ShowDialog(mListForm) != System.Windows.Forms.DialogResult.OK)
          {
            return;
          }
        }

        foreach (RiskAssessmentMatrix matrix in ListViewController.Selection)
        {
          // Each matrix is cloned, marked deleted and saved in turn; if one save throws, earlier
          // deletions are already saved and the rest are not attempted.
          RiskAssessmentMatrix updatableMatrix = matrix.Clone();
          updatableMatrix.Delete();
          mSaveHelper.SaveBusinessObject(updatableMatrix);
        }
      }
      finally
      {
        ListViewController.EnableEvents();
      }
    }

    protected override void OpenRecords()
    {
      // Nothing happens with an empty selection; with several selected, only the first is opened.
      if (ListViewController.Selection.Count == 0)
      {
        return;
      }

      // Fetch the risk assessment matrix
      RiskAssessmentMatrix matrix = RiskAssessmentMatrix.GetRiskAssessmentMatrix(((RiskAssessmentMatrix)ListViewController.Selection[0]).ID);

      using (OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates.RiskAssessmentMatrixDialog dialog = new RiskAssessmentMatrixDialog())
      {
        dialog.Icon = ParentForm.Icon;
        // The matrix is re-fetched by ID, and the dialog edits a clone of it rather than the
        // selected list object.
        dialog.RiskAssessmentMatrix = matrix.Clone();
        dialog.ShowDialog(mListForm);
      }
    }

    /// <summary>
    /// The list view controller is initialised, added to AppControllers and its view placed on the
    /// form; only then are its four events subscribed.
    /// </summary>
    public override void InitializeAppControllerCore()
    {
      ListViewController.InitializeAppController();
      AppControllers.Add(ListViewController);
      mListForm.AddListView(ListViewController.View);

      ListViewController.GridDoubleClicked += new GridDoubleClickedEventHandler(ListViewController_GridDoubleClicked);
      ListViewController.DataFetchBegin += new EventHandler(ListViewController_DataFetchBegin);
      ListViewController.DataFetchComplete += new EventHandler(ListViewController_DataFetchComplete);
      ListViewController.ShowGridMenu += new ShowGridMenuEventHandler(ListViewController_ShowGridMenu);
    }

    public override void ActivateCore(bool makeActive)
    {
      ListViewController.Activate(makeActive);

      if (makeActive)
      {
        // Handlers are removed first so that re-subscribing never adds a duplicate.
        ListViewController.GridDoubleClicked -= new GridDoubleClickedEventHandler(ListViewController_GridDoubleClicked);
        ListViewController.DataFetchBegin -= new EventHandler(ListViewController_DataFetchBegin);
        ListViewController.DataFetchComplete -= new EventHandler(ListViewController_DataFetchComplete);
        ListViewController.ShowGridMenu -= new ShowGridMenuEventHandler(ListViewController_ShowGridMenu);
        ListViewController.GridDoubleClicked += new GridDoubleClickedEventHandler(ListViewController_GridDoubleClicked);
        ListViewController.DataFetchBegin += new EventHandler(ListViewController_DataFetchBegin);
        ListViewController.DataFetchComplete += new EventHandler(ListViewController_DataFetchComplete);
        ListViewController.ShowGridMenu += new ShowGridMenuEventHandler(ListViewController_ShowGridMenu);

        // The refresh runs after the handlers are attached, so the fetch begin and complete
        // handlers are in place for it.
        ListViewController.RefreshData(null);
        mListForm.SetSelection(ListViewController.Selection);
      }
      else
      {
        // Handlers subscribed during initialisation are removed on deactivation; re-activation
        // adds them back.
        ListViewController.GridDoubleClicked -= new GridDoubleClickedEventHandler(ListViewController_GridDoubleClicked);
        ListViewController.DataFetchBegin -= new EventHandler(ListViewController_DataFetchBegin);
        ListViewController.DataFetchComplete -= new EventHandler(ListViewController_DataFetchComplete);
        ListViewController.ShowGridMenu -= new ShowGridMenuEventHandler(ListViewController_ShowGridMenu);
      }
    }

    protected override void SetFormCaption()
    {

    }

    protected override OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey ModuleKey
    {
      get { throw new NotImplementedException(); }
    }

    protected override FieldDefCollection GetAdvancedSearchFields()
    {
      throw new NotImplementedException();
    }
  }
}
