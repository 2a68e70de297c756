/*
 * Loads the list of UI elements into a FieldListView on a background worker and lets callers push
 * updates into that view. The request is queued under the Guid of a GenericUIWorkResponseAgent,
 * and that agent's WorkCompleted event hands the result to FetchUIElementAgentWorkCompleted, which
 * makes it the view's data source. Deactivation detaches the agent, removes it from the registry
 * and sets it to null; activation rebuilds it when needed and then fetches. View must be read
 * before FieldCollection, GridHandle, SyncFieldList or a completed fetch, since they all use
 * mListView, which View creates on first access.
 */
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;

using DevExpress.XtraGrid;
using Alsavia.Threading;
using Alsavia.Threading.ServiceAgentManagement;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class FieldListViewController : AppControllerBase
    {
        /// <summary>
        /// Assembly, class and method names that WorkMethodProxyContext receives, naming
        /// GetUIElementList on UIElementList as the background work to run.
        /// </summary>
        private const string C_Assembly_Common = "Bacchus.BusinessObjects.Occurrences";
        private const string C_Class_UIElementList = "OblaVo.Bacchus.BusinessObjects.Occurrences.UIElementList";
        private const string C_Method_GetUIElementList = "GetUIElementList";

        private FieldListView mListView;
        /// <summary>
        /// Null from deactivation until the next activation.
        /// </summary>
        private GenericUIWorkResponseAgent mFetchUIElementListAgent;

        public UIElementList FieldCollection
        {
            get { return mListView.DataSource; }
        }

        #region AppControllerBase Methods

        public override AppViewBase View
        {
            get
            {
                if (mListView == null)
                {
                    mListView = new FieldListView();
                }
                return mListView;
            }
        }

        /// <summary>
        /// Gets the grid control associated with the List view
        /// </summary>
        public GridControl GridHandle
        {
            get
            {
                return mListView.GridControl;
            }
        }
              
        public FieldListViewController()
        {
            // Built in the constructor too, so the first activation skips the rebuild in
            // ActivateCore.
            mFetchUIElementListAgent = new GenericUIWorkResponseAgent(WorkManager.Instance.MyServiceAgentRegistry);
            mFetchUIElementListAgent.WorkCompleted += new WorkCompletedHandler(FetchUIElementAgentWorkCompleted);
        }

        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
            {
                // Once deactivated, the agent is null, so it is rebuilt here before
                // BeginFetchFieldList reads mFetchUIElementListAgent.Guid.
                if (mFetchUIElementListAgent == null)
                {
                    mFetchUIElementListAgent = new GenericUIWorkResponseAgent(WorkManager.Instance.MyServiceAgentRegistry);
                    mFetchUIElementListAgent.WorkCompleted += new WorkCompletedHandler(FetchUIElementAgentWorkCompleted);
                }
                BeginFetchFieldList();
            }
            else
            {
                if (mFetchUIElementListAgent != null)
                {
                    // Removing a new delegate instance works because delegates compare equal by
                    // target and method; the agent is then dropped from the registry by its Guid.
                    mFetchUIElementListAgent.WorkCompleted -= new WorkCompletedHandler(FetchUIElementAgentWorkCompleted);
                    WorkManager.Instance.MyServiceAgentRegistry.Remove(mFetchUIElementListAgent.Guid);
                }
                // Nulled so the next activation registers a fresh agent.
                mFetchUIElementListAgent = null;
            }

        }

        public override void InitializeAppControllerCore()
        {
        }

        #endregion

        private void FetchUIElementAgentWorkCompleted(object sender, WorkResultArgs args)
        {
            // A failure arrives as an Exception result; returning here keeps the current data
            // source.
            if (args.Result is Exception)
            {
                //Problem...
                return;
            }

            // Any result that is not a UIElementList becomes null and clears the view's data
            // source.
            UIElementList elementCollection = args.Result as UIElementList;

            mListView.DataSource = elementCollection;
        }

        /// <summary>
        /// Initiates the retrieval of the field list
        /// </summary>
        public void BeginFetchFieldList()
        {
            // Queued at medium priority with no arguments (empty type and value arrays); call it
            // only while active, since the agent field is null after deactivation.
            WorkManager.Instance.DoBackgroundWorkQueued(
                        OblaVo.CommonStructures.RequestPriority.Medium,
                        new WorkMethodProxyContext(C_Assembly_Common, C_Class_UIElementList, C_Method_GetUIElementList, true),
                        mFetchUIElementListAgent.Guid,
                        new ServiceAgentContext("WorkCompletedCallback"),
                        new Type[] { }, new object[] { }
                    );
        }


        /// <summary>
        /// The three overloads pass a list, a collection or a string to the matching sync method on
        /// the view.
        /// </summary>
        public void SyncFieldList(UIElementList elementCollection)
        {
            mListView.SyncFieldList(elementCollection);
        }

        public void SyncFieldList(UIElementCollection collection)
        {
            mListView.SyncFieldCollection(collection);
        }

        public void SyncFieldList(string list)
        {
            mListView.SyncFieldList(list);
        }
    }
}
