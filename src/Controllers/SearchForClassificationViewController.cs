/*
 * Runs a keyword search for classification items in the background and shows the results in a
 * view. The constructor creates the view, stores the type IDs and registers a response agent whose
 * completion handler binds the results. Once both the list-type and occurrence-type lists are set,
 * two clickable regions with menus are built on the view's label, and menu clicks change the IDs
 * used by the next Search. Deactivation unhooks the view and agent events and removes the agent
 * from the work manager's registry.
 */
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using System.Collections; 
using Gael.Threading.ServiceAgentManagement;
using Gael.Threading;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
  public class SearchForClassificationViewController : AppControllerBase
  {

    /// <summary>
    /// These name the assembly, type and method that the work manager invokes; Search supplies the
    /// matching parameter types string, int, int.
    /// </summary>
    const string CAssemblyName = "Bacchus.BusinessObjects.Occurrences";
    const string CListTypeName = "OblaVo.Bacchus.BusinessObjects.Occurrences.Classification.ClassificationItemsList";
    const string CFetchMethodName = "GetClassificationItemsList"; 

    private string mKeywordText = null ;
    private GenericUIWorkResponseAgent mClassificationSearchAgent = null; 

    public SearchForClassificationViewController(int occurrenceTypeID, int listTypeID, string keywordText)
    {
      mView = new SearchForClassificationView();
      mView.Controller = this;
      mOccurrenceTypeID = occurrenceTypeID;
      mListTypeID = listTypeID;
      mKeywordText = keywordText;
      // The agent's Guid ties the background work posted in Search to this controller's completion
      // handler.
      mClassificationSearchAgent = new GenericUIWorkResponseAgent(WorkManager.Instance.MyServiceAgentRegistry);
      mClassificationSearchAgent.WorkCompleted += new WorkCompletedHandler(ClassificationSearchAgent_WorkCompleted);
    }


    private SearchForClassificationView mView;
    public override AppViewBase View { get { return (AppViewBase)mView; } }

    #region Activation 

    /// <summary>
    /// The label's format string is set before base initialization runs.
    /// </summary>
    public override void InitializeAppControllerCore()
    {
        mView.SearchListLabel.SetFormatString(Strings.SSearchForClassificationLabel);
        base.InitializeAppControllerCore(); 
    }

    /// <summary>
    /// Deactivation removes the search agent for good: activating again re-subscribes only the grid
    /// event. Unsubscribing with a new delegate instance works because delegates compare equal by
    /// target and method.
    /// </summary>
    public override void ActivateCore(bool makeActive)
    {
      if (makeActive)
      {
        mView.GridDoubleClicked += new EventHandler(mView_GridDoubleClicked);
      }
      else
      {
        mView.GridDoubleClicked -= new EventHandler(mView_GridDoubleClicked);
        mClassificationSearchAgent.WorkCompleted -= new WorkCompletedHandler(ClassificationSearchAgent_WorkCompleted);
        WorkManager.Instance.MyServiceAgentRegistry.Remove(mClassificationSearchAgent.Guid);
      }
    }

    /// <summary>
    /// Relays the view's grid double-click with this controller as sender.
    /// </summary>
    public event EventHandler GridDoubleClicked;

    private void mView_GridDoubleClicked(object sender, EventArgs e)
    {
      OnGridDoubleClicked();
    }

    private void OnGridDoubleClicked()
    {
      if (GridDoubleClicked != null)
        GridDoubleClicked(this, EventArgs.Empty);
    }
    
    #endregion

    #region View initialisation

    /// <summary>
    /// Setting either list rebuilds both regions, but only once the other list is also set.
    /// </summary>
    internal IList ListTypes
    {
      set
      {
        mListTypes = value;
        SetupClickableRegions();
      }
    }
    private IList mListTypes = null;

    internal IList OccurrenceTypes
    {
      set
      {
        mOccurrenceTypes = value;
        SetupClickableRegions();
      }
    }
    private IList mOccurrenceTypes; 


    private void SetupClickableRegions()
    {
      if(mListTypes!=null && mOccurrenceTypes!= null)
      {
        // labels all setup 
        mView.SearchListLabel.BeginInit();
        SetupListClickableRegion(); 
        SetupOccurrenceTypeClickableRegion();
        mView.SearchListLabel.EndInit();   
      }      
    }

    /// <summary>
    /// The menu Tag and the region ID share one enum value; the label shows the name of the item
    /// whose ID matches the current list-type ID, or empty text if none matches.
    /// </summary>
    private void SetupListClickableRegion()
    {
      string selectedText = string.Empty; 
      ContextMenuStrip menuStrip; 
      menuStrip =  CreateMenu(mListTypes, out selectedText, mListTypeID); 
      menuStrip.ItemClicked +=new ToolStripItemClickedEventHandler(ListType_ItemClicked);
      menuStrip.Tag = (int)SearchForClassificationViewRegions.ListTypes;
      mView.SearchListLabel.AddClickableRegion((int)SearchForClassificationViewRegions.ListTypes, menuStrip, selectedText);
    }

    private void SetupOccurrenceTypeClickableRegion()
    {
      string selectedText = string.Empty;
      ContextMenuStrip menuStrip;
      menuStrip = CreateMenu(mOccurrenceTypes, out selectedText, mOccurrenceTypeID);
      menuStrip.ItemClicked += new ToolStripItemClickedEventHandler(OccurrenceType_ItemClicked);
      menuStrip.Tag = (int)SearchForClassificationViewRegions.OccurrenceTypes;
      mView.SearchListLabel.AddClickableRegion((int)SearchForClassificationViewRegions.OccurrenceTypes, menuStrip, selectedText);
    }

    /// <summary>
    /// Each element must expose public Name and ID properties, with ID boxed as an int. For
    /// example, items (1, "A") and (2, "B") with selectedItem 2 give menu entries A and B tagged 1
    /// and 2, and selectedText "B"; if several IDs match, the last one wins.
    /// </summary>
    private ContextMenuStrip CreateMenu(IList list, out string selectedText, int selectedItem)
    {
      ContextMenuStrip contextMenu = new ContextMenuStrip();
      string selectedToolText = string.Empty; 

      foreach (object t in list)
      {
        ToolStripMenuItem item = new ToolStripMenuItem(t.GetType().GetProperty("Name").GetValue(t, null).ToString());
        int id = (int)t.GetType().GetProperty("ID").GetValue(t, null);
        item.Tag = id;   
        if(id == selectedItem )
        {
          selectedToolText = item.Text;
        }
        contextMenu.Items.Add(item);
      }

      selectedText = selectedToolText;
      return contextMenu; 
    }

    #endregion

    #region MenuStrip events
    /// <summary>
    /// Updates the view's text, then searches at once.
    /// </summary>
    internal void SetKeywordText(string keyword)
    {
      mView.SetKeywordText(keyword);
      Search(keyword);  
    }

    /// <summary>
    /// Only stores the new ID; no search is started.
    /// </summary>
    internal void SelectedOccurrenceTypeChanged(int newOccurrenceTypeID)
    {
      if (this.mOccurrenceTypeID != newOccurrenceTypeID)
      {
        mOccurrenceTypeID = newOccurrenceTypeID;
      }
    }

    private void ListType_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      // Tag holds the ID set in CreateMenu; the new value is used by the next Search and does not
      // rerun one.
      this.mListTypeID = (int) e.ClickedItem.Tag; 
    }

    private void OccurrenceType_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      this.mOccurrenceTypeID = (int)e.ClickedItem.Tag;
    }
    #endregion

    #region Public properties
    internal BusinessObjectSelection Selection { get { return mView.Selection; } }
    #endregion

    #region Local members 


    /// <summary>
    /// Both defaults of -1 are overwritten by the constructor.
    /// </summary>
    int mOccurrenceTypeID = -1;
    int mListTypeID = -1;

    #endregion

    #region search and delegates 

    internal void Search(string keyword)
    {
      ((Control)mView).Cursor = Cursors.WaitCursor;

      // Arguments are passed as keyword, list-type ID, occurrence-type ID, matching the type
      // array; the wait cursor stays until the completion handler resets it.
      WorkManager.Instance.DoBackgroundWorkNow(CAssemblyName, CListTypeName, CFetchMethodName, true, mClassificationSearchAgent.Guid,
         new ServiceAgentContext("WorkCompletedCallback"), new Type[] { typeof(string), typeof(int), typeof(int) }, //pass the types of parameters
         new object[] { keyword, mListTypeID, mOccurrenceTypeID }); 

      
    }

    private void ClassificationSearchAgent_WorkCompleted(object sender, WorkResultArgs args)
    {
      // An Exception result leaves the existing results unbound, but the cursor is still reset.
      if (args.Result is Exception == false)
      {
        mView.BindResults((ClassificationItemsList)args.Result);
      }
      ((Control)mView).Cursor = Cursors.Default;
    }
    #endregion
  }
}
