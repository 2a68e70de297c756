using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.StageData
{
	/// <summary>
	/// Parent controller of the stage child data tabs (actions, findings, team members, ...). Each
	/// sub-controller in AppControllers that supports a stage data view gets a tab in the
	/// <see cref="StageChildDataView"/>; a tab shows when the stage type's display options include
	/// the sub-controller's option, or when the sub-controller overrides them (it already holds
	/// data).
	/// </summary>
	public abstract class StageChildDataViewController : AppControllerBase
	{
		#region Fields

		/// <summary>
		/// The tabbed view; created with the controller, so subclasses can return it at once.
		/// </summary>
		protected StageChildDataView mView;

		/// <summary>
		/// The sub-controllers in tab order; a sub-controller's index is its tab's index.
		/// </summary>
		private List<ISupportsStageDataView> mStageDataControllers = new List<ISupportsStageDataView>();

		private OccurrenceIncidentStageTypeLookupList mStageTypes;

		/// <summary>
		/// The stage type last given to SetViewVisibility; -1 means none.
		/// </summary>
		private int mStageTypeID = -1;

		#endregion

		#region Construction

		protected StageChildDataViewController()
		{
			mView = new StageChildDataView();
			mView.Controller = this;
		}

		#endregion

		#region AppControllerBase Overrides

		public override AppViewBase View
		{
			get { return mView; }
		}

		/// <summary>
		/// Adds the tabs of sub-controllers added since the last call, activates the view and the
		/// sub-controllers, and shows the tabs the current stage type asks for.
		/// </summary>
		public override void ActivateCore(bool makeActive)
		{
			EnsureStageDataViews();
			mView.Activate(makeActive);
			foreach (AppControllerBase controller in AppControllers)
			{
				controller.Activate(makeActive);
			}
			if (makeActive)
			{
				SetViewVisibility();
			}
			base.ActivateCore(makeActive);
		}

		#endregion

		#region Visibility

		/// <summary>
		/// Raised with true when at least one tab is visible, and false when none is.
		/// </summary>
		public event ViewVisibilityChangedEventHandler ViewVisibilityChanged;

		/// <summary>
		/// Gets the type of the stage being shown; the base gives the type last passed to
		/// SetViewVisibility, or -1.
		/// </summary>
		protected virtual int CurrentStageTypeID
		{
			get { return mStageTypeID; }
		}

		/// <summary>
		/// Gives the list the stage types' display options are read from, and applies them.
		/// </summary>
		public void AssignStageTypesList(OccurrenceIncidentStageTypeLookupList stageTypes)
		{
			mStageTypes = stageTypes;
			SetViewVisibility();
		}

		/// <summary>
		/// Shows the tabs of the current stage type.
		/// </summary>
		public void SetViewVisibility()
		{
			ApplyVisibility(CurrentStageTypeID);
		}

		/// <summary>
		/// Shows the tabs of the given stage type, which is remembered as the current one; null
		/// keeps the current stage type.
		/// </summary>
		public void SetViewVisibility(int? stageTypeID)
		{
			if (stageTypeID.HasValue)
			{
				mStageTypeID = stageTypeID.Value;
				ApplyVisibility(stageTypeID.Value);
			}
			else
			{
				ApplyVisibility(CurrentStageTypeID);
			}
		}

		/// <summary>
		/// Called by the view once its deferred tabs are in place.
		/// </summary>
		internal void OnViewVisibilityChanged(bool isVisible)
		{
			if (ViewVisibilityChanged != null)
			{
				ViewVisibilityChanged(this, isVisible);
			}
		}

		private void ApplyVisibility(int stageTypeID)
		{
			EnsureStageDataViews();
			StageDisplayOptions options = GetDisplayOptions(stageTypeID);
			bool anyVisible = false;
			for (int index = 0; index < mStageDataControllers.Count; index++)
			{
				ISupportsStageDataView controller = mStageDataControllers[index];
				bool visible = controller.OverrideDisplayOptions
					|| (options & controller.AssociatedDisplayValue) == controller.AssociatedDisplayValue;
				mView.SetPageVisibility(index, visible);
				anyVisible |= visible;
			}
			OnViewVisibilityChanged(anyVisible);
		}

		/// <summary>
		/// The display options of a stage type; a type that is not in the list shows no tab.
		/// </summary>
		private StageDisplayOptions GetDisplayOptions(int stageTypeID)
		{
			ROOccurrenceIncidentStageType stageType = mStageTypes != null ? mStageTypes.ItemByID(stageTypeID) : null;
			return stageType != null ? stageType.StageDisplayOptions : (StageDisplayOptions)0;
		}

		#endregion

		#region Commands

		/// <summary>
		/// Shows and selects the tab of the sub-controller tied to the option, and has it add an
		/// item; an option no sub-controller is tied to does nothing.
		/// </summary>
		public void AddItem(StageDisplayOptions option, object additionalData)
		{
			EnsureStageDataViews();
			int index = mStageDataControllers.FindIndex(controller => controller.AssociatedDisplayValue.Equals(option));
			if (index < 0)
			{
				return;
			}
			mView.SetPageVisibility(index, true);
			if (mView.IsHandleCreated)
			{
				mView.SelectPage(index);
			}
			mStageDataControllers[index].AddItem(additionalData);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Gives each sub-controller not yet shown a tab, in the order of AppControllers.
		/// </summary>
		protected void EnsureStageDataViews()
		{
			foreach (AppControllerBase controller in AppControllers)
			{
				ISupportsStageDataView stageDataController = controller as ISupportsStageDataView;
				if (stageDataController != null && !mStageDataControllers.Contains(stageDataController))
				{
					mStageDataControllers.Add(stageDataController);
					mView.AddNewView(stageDataController.DisplayName, stageDataController.View);
				}
			}
		}

		#endregion
	}
}
