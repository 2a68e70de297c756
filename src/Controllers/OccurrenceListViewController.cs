/*
 * Drives the occurrence grid. The base paging receives a fetch location and an
 * OccurrenceProxyList, and each fetched OccurrencesList page is wrapped into OccurrenceProxy rows
 * that are appended to mData. Activation adds grid columns for summary fields from client metadata
 * and listens for layout upgrades, so DateTime columns keep custom sorting. AddToCondition
 * rewrites compound filters, and GetNavigatableList turns the selection or the shown rows back
 * into Occurrence objects.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
  public class OccurrenceListViewController : BaseListViewController
  {
    /// <summary>
    /// These strings are handed out by GetPagingParams; as plain text the compiler never checks
    /// them, so renaming the assembly, class or fetch method means editing them too.
    /// </summary>
    private const string C_ListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
    private const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrencesList";
    private const string C_ListFetchMethodName = "PageOccurrencesList";
    private const string CDynamicDateTimeColumnTag = "DateTime";

    private OccurrenceListView mListView;
    private OccurrenceListGridViewController mOccurrenceListGridViewController;
    private PropertyDescriptor[] mOccurrenceColumnDescriptors;

    public int OccurrenceCount
    {
      get { return mData.Count; }
    }

    public DevExpress.XtraBars.PopupMenu PopupMenu
    {
      get { return mListView.PopupMenu; }
      set { mListView.PopupMenu = value; }
    }

    /// <summary>
    /// With more than one item selected, the result holds exactly the selection. With zero or one
    /// selected, it holds the Occurrence behind every data row of the main grid view, in display
    /// order. For example, 3 selected rows give 3 items, while 1 selected row in a grid showing 40
    /// rows gives 40. If the new list is null or there is no grid, nothing is added.
    /// </summary>
    public override IList GetNavigatableList()
    {
      IList navigatableList = CreateNewNavigatableList();
      DevExpress.XtraGrid.GridControl grid = ListView.GetGridControl();
      if (navigatableList != null && grid != null)
      {
        if (Selection.Count > 1)
        {
          foreach (IBacchusGenericBusinessBase item in Selection)
          {
            navigatableList.Add(item);
          }
        }
        else
        {
          // The main view is assumed to be a GridView; handles 0 to DataRowCount - 1 address data
          // rows after filtering and sorting, so group rows are not visited.
          GridView gridView = (GridView)grid.MainView;
          for (int i = 0; i < gridView.DataRowCount; i++)
          {
            object row = gridView.GetRow(i);
            if (row != null)
            {
              // Each row is expected to be an OccurrenceProxy, as ApplyPageToData creates; the
              // wrapped Occurrence, not the proxy, goes into the list.
              navigatableList.Add(((OccurrenceProxy)row).Occurrence);
            }
          }
        }
      }
      return navigatableList;
    }

    public void ToggleRowAutoHeight()
    {
      mListView.ToggleRowAutoHeight();
    }

    public void ToggleGroupBy()
    {
      mListView.ToggleGroupBy();
    }

    /// <summary>
    /// The view must be an OccurrenceListView or the cast throws; the grid view controller is built
    /// around its OccurrenceGridView and is what GetMainGridViewController returns.
    /// </summary>
    public OccurrenceListViewController(IListView listView, BusinessObjectSaveHelper saveHelper) : base(listView, saveHelper)
    {
      mListView = (OccurrenceListView)listView;
      mOccurrenceListGridViewController = new OccurrenceListGridViewController(mListView.OccurrenceGridView);
    }

    public override AppViewBase View
    {
      get
      {
        return mListView;
      }
    }

    protected override IList GetPagingParams(out string assemblyName, out string className, out string methodName)
    {
      assemblyName = C_ListAsssemblyName;
      className = C_ListClassName;
      methodName = C_ListFetchMethodName;
      return new OccurrenceProxyList(OccurrenceColumnDescriptors);
    }

    private PropertyDescriptor[] OccurrenceColumnDescriptors
    {
      get
      {
        if (mOccurrenceColumnDescriptors == null)
        {
          mOccurrenceColumnDescriptors = OccurrencePropertyHelper.GetProperties();
        }
        return mOccurrenceColumnDescriptors;
      }
    }

    /// <summary>
    /// Pages of any type other than OccurrencesList are ignored. Proxies are appended to mData
    /// rather than replacing it, and EndDataUpdate sits in finally so the grid leaves its update
    /// state even if wrapping an occurrence throws.
    /// </summary>
    protected override void ApplyPageToData(IList page)
    {
      if (page is OccurrencesList)
      {
        mListView.GetGridView().BeginDataUpdate();
        try
        {
          foreach (Occurrence occurrence in (OccurrencesList)page)
          {
            mData.Add(new OccurrenceProxy(occurrence));
          }
        }
        finally
        {
          mListView.GetGridView().EndDataUpdate();
        }
      }
    }

    protected override IList CreateNewNavigatableList()
    {
      return OccurrencesList.NewOccurrencesList();
    }

    public void ChooseColumns()
    {
      mListView.GetGridView().ColumnsCustomization();
    }

    /// <summary>
    /// The handler is detached with a freshly created delegate; this works because delegate
    /// equality compares the target and the method.
    /// </summary>
    public override void Activate(bool makeActive)
    {
      if (makeActive)
      {
        mListView.GridViewLayoutUpgrade += new EventHandler<LayoutUpgradeArgs>(ViewLayoutUpgrade);
        // Columns are added on each activation; a summary field that already has its column is skipped.
        CreateDynamicColumns(mListView.GetGridView());
      }
      else
      {
        mListView.GridViewLayoutUpgrade -= new EventHandler<LayoutUpgradeArgs>(ViewLayoutUpgrade);
      }
      base.Activate(makeActive);
    }

    /// <summary>
    /// Acts only when the previous layout version is null or empty; columns whose tag text equals
    /// the DateTime tag then get Custom sort mode again.
    /// </summary>
    private void ViewLayoutUpgrade(object sender, LayoutUpgradeArgs e)
    {
      if (String.IsNullOrEmpty(e.PreviousVersion))
      {
        foreach (DevExpress.XtraGrid.Columns.GridColumn column in mListView.GetGridView().Columns)
        {
          if (column.Tag != null && column.Tag.ToString() == CDynamicDateTimeColumnTag)
          {
            column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
          }
        }
      }
    }

    /// <summary>
    /// Adds one column per summary field of the Occurrence metadata; a field whose name already
    /// matches a column Name is skipped, so repeated calls add nothing new.
    /// </summary>
    internal static void CreateDynamicColumns(DevExpress.XtraGrid.Views.Base.ColumnView view)
    {
      OblaVo.Bacchus.Common.Customisation.BusinessObjectDescriptor businessObjectDescriptor = BacchusClientMetadata.GetObjectDescriptor("Occurrence");
      IEnumerable<OblaVo.Bacchus.Common.Customisation.BusinessObjectFieldDescriptor> fieldDescriptors = businessObjectDescriptor.FieldDescriptors.Where(f => f.IsSummaryField);
      foreach (OblaVo.Bacchus.Common.Customisation.BusinessObjectFieldDescriptor fieldDescriptor in fieldDescriptors)
      {
        if (view.Columns.ColumnByName(fieldDescriptor.Name) == null)
          view.Columns.Add(CreateColumn(fieldDescriptor));
      }
    }

    private static DevExpress.XtraGrid.Columns.GridColumn CreateColumn(OblaVo.Bacchus.Common.Customisation.BusinessObjectFieldDescriptor descriptor)
    {
      DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
      column.Name = descriptor.Name;
      column.FieldName = descriptor.Name;
      column.Caption = OblaVo.Bacchus.Common.Customisation.ClientCustomisationCache.Instance.GetLabel(String.Format("{0}.{1}", "Occurrence", descriptor.Name));
      if (descriptor.GetType() == typeof(Boolean))
      {
        column.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      }
      // DateTime fields get Custom sort mode and the tag that ViewLayoutUpgrade later looks for.
      if (descriptor.DataType == FieldDataType.DateTime)
      {
        column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        column.Tag = CDynamicDateTimeColumnTag;
      }
      return column;
    }

    /// <summary>
    /// Rebuilds a compound filter: IsNull conditions are dropped, DoesNotContain on fields
    /// starting with "Occurrence.F" also holds for an empty field (IsNull test or the condition),
    /// and single-child compounds are flattened.
    /// </summary>
    protected override Condition AddToCondition(Condition condition)
    {
      // Non-compound conditions are returned unchanged. Example: an And of [Occurrence.F1
      // DoesNotContain "x", Occurrence.F2 IsNull, a Title condition] becomes an And of
      // [(Occurrence.F1 IsNull Or Occurrence.F1 DoesNotContain "x"), the Title condition].
      if (condition is CompoundCondition)
      {
        CompoundCondition newCondition = new CompoundCondition();
        CompoundCondition oldCondition = condition as CompoundCondition;
        newCondition.Junction = oldCondition.Junction;

        foreach (Condition c in oldCondition.Conditions)
        {
          if (c is SimpleCondition)
          {
            SimpleCondition simpleCondition = c as SimpleCondition;
            // An IsNull on an Occurrence.F field skips this branch and is then dropped by the
            // check below, like any other IsNull.
            if (simpleCondition.FieldName.StartsWith("Occurrence.F") && simpleCondition.Code != Operator.IsNull)
            {
              if (simpleCondition.Code == Operator.DoesNotContain)
              {
                CompoundCondition disjunction = new CompoundCondition { Junction = Junction.Or };
                disjunction.Add(new SimpleCondition(simpleCondition.FieldName, Operator.IsNull));
                disjunction.Add(new SimpleCondition(simpleCondition.FieldName, simpleCondition.Code, simpleCondition.Values));
                newCondition.Add(disjunction);
                continue;
              }
            }
            if (simpleCondition.Code != Operator.IsNull)
            {
              newCondition.Add(simpleCondition);
            }
          }
          else if (c is CompoundCondition)
          {
            // A nested compound with one child is replaced by that child as it stands, without the
            // rewriting done here; other nested compounds are rewritten recursively.
            if (((CompoundCondition)c).Conditions.Count == 1)
            {
              newCondition.Add(((CompoundCondition)c).Conditions[0]);
            }
            else
            {
              newCondition.Add(AddToCondition(c));
            }
          }
        }
        // A single survivor is returned wrapped in a Conjunction; with none, an empty compound
        // keeping the original junction is returned.
        if (newCondition != null && newCondition.Conditions.Count == 1)
        {
          return new Conjunction(newCondition.Conditions[0]);
        }
        else
        {
          condition = newCondition;
        }
      }
      return condition;
    }

    public override FieldDefCollection GetAdvancedSearchFields()
    {
      return OccurrenceFields.Get();
    }

    public override OblaVo.Bacchus.Common.Windows.ListDetails.Grids.GridViewController GetMainGridViewController()
    {
      return mOccurrenceListGridViewController;
    }
  }
}
