/*
 * Drives the incident stage register list. It pages ROIncidentStageInfoList data and owns grid
 * controllers for the stages, actions, findings and team members sub-views of an IStageListView.
 * The OpenIncident command is handled here by opening the incident details form at its Stages
 * section; every other command, and all command state updates, go to a StageRegisterCommandHelper
 * built in the constructor. The stages grid is the main grid, and it also supplies the navigation
 * rows when fewer than two stages are selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	public class IncidentStageListViewController : BaseListViewController
	{
		/// <summary>
		/// These use new to hide the base class constants, so the base class still sees its own
		/// values; GetPagingParams hands these ones over explicitly.
		/// </summary>
		public new const string C_List_Assembly = "Bacchus.BusinessObjects.Occurrences";
		public new const string C_List_ClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.ROIncidentStageInfoList";
		public new const string C_List_FetchMethodName = "PageROIncidentStageInfoList";

		public const string IncidentDetailsFormName = "Occurrences.OccurrenceIncidentDetailsForm";

		#region Fields
		private StageRegisterCommandHelper mRegisterCommandHelper;
		private readonly IStageListView mStageListView;
		private readonly IncidentStageGridViewController mStagesGridViewController;
		#endregion

		#region Constructor
		public IncidentStageListViewController(IStageListView listView, IBusinessObjectSaveHelper saveHelper)
			: base(listView, saveHelper)
		{
			mStageListView = listView;

			// The helper gets the view, authorisation manager, save helper, an incident fetcher
			// and identity utilities, and it handles every command except OpenIncident.
			mRegisterCommandHelper = new StageRegisterCommandHelper(listView, AuthorisationManager.Instance, saveHelper, new OccurrenceIncidentFetcher(), new IdentityUtilsWrapper());

			mStagesGridViewController = new IncidentStageGridViewController(listView.StagesView);

			// The stages controller is also kept in a field because it is the main grid and the
			// source of navigation rows.
			mGridViewControllers.Add(mStagesGridViewController);
			mGridViewControllers.Add(new StageActionsGridViewController(listView.ActionsView));
			mGridViewControllers.Add(new StageFindingsGridViewController(listView.FindingsView));
			mGridViewControllers.Add(new StageTeamMembersGridViewController(listView.TeamMembersView));
		}
		#endregion

		#region Public Properties
		public IStageListView StagesListView
		{
			get { return ListView as IStageListView; }
		}
		#endregion

		#region Override Methods
		public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
		{
			// The Tag is cast to IncidentStageRegisterCommandID. A disabled OpenIncident command
			// is consumed without any action rather than passed to the helper.
			if( command.Tag != null && ( IncidentStageRegisterCommandID ) command.Tag == IncidentStageRegisterCommandID.OpenIncident )
			{
				if( command.Enabled )
					OpenRecords( false, StageRegisterGridViewTag.Stages );

				return;
			}
			
			mRegisterCommandHelper.ExecuteCommand( command );
		}

		public override void UpdateCommand(Command command, BusinessObjectSelection selection)
		{
			mRegisterCommandHelper.UpdateCommand( command );
		}

		protected override IList GetPagingParams(out string assemblyName, out string className, out string methodName)
		{
			assemblyName = C_List_Assembly;
			className = C_List_ClassName;
			methodName = C_List_FetchMethodName;
			// The out names identify the list's assembly, class and paging fetch method, and a new
			// list instance is returned alongside them.
			return ROIncidentStageInfoList.NewROIncidentStageInfoList();
		}

		protected override void ApplyPageToData(IList page)
		{
			// Pages of any other type are ignored. A stage page is merged into mData, which must
			// already be a ROIncidentStageInfoList for the cast to succeed.
			if( page is ROIncidentStageInfoList )
				(( ROIncidentStageInfoList ) mData).MergeList(( ROIncidentStageInfoList ) page);
		}

		public override GridViewController GetMainGridViewController()
		{
			return mStagesGridViewController;
		}

		public override void OpenRecords(bool isNestedView, object gridViewTag)
		{
			ListView.Cursor = Cursors.WaitCursor;

			if( ( IncidentsRegisterGridViewTag ) gridViewTag == IncidentsRegisterGridViewTag.Main )
			{
				var lIncidentIDList = GetStagesNavigationList();
				BaseForm lForm = null;

				// With one stage selected, its incident opens with the Stages section focused on
				// that stage's ID. Otherwise the form gets the whole navigation list and focuses
				// the first ID in it.
				if( Selection.Count == 1 )
				{
					var lStageInfo = Selection[0] as ROIncidentStageInfo;
					if( lStageInfo != null )
						lForm = WindowManager.Instance.GetWindow( IncidentDetailsFormName, lStageInfo.IncidentID, null, lIncidentIDList, null, null, new IncidentDetailsContext { SectionType = IncidentSectionType.Stages, RecordID = lStageInfo.ID } ) as BaseForm;
				}
				else
					lForm = WindowManager.Instance.GetWindow( IncidentDetailsFormName, lIncidentIDList, new IncidentDetailsContext { SectionType =  IncidentSectionType.Stages, RecordID = lIncidentIDList[0] } ) as BaseForm;

				if( lForm != null )
					lForm.Show();
			}

			ListView.Cursor = Cursors.Default;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Returns distinct incident IDs in first-seen order. They come from the selection when
		/// more than one stage is selected, and from every stages grid row otherwise; for example,
		/// selected stages with incident IDs 7, 7, 9 give [7, 9].
		/// </summary>
		private List<int> GetStagesNavigationList()
		{
			var lIncidentIDs = new List<int>();

			if( Selection.Count > 1 )
			{
				foreach( ROIncidentStageInfo lStage in Selection )
				{
					if( !lIncidentIDs.Contains( lStage.IncidentID ) )
						lIncidentIDs.Add( lStage.IncidentID );
				}
			}
			else
			{
				for( int i = 0; i < mStagesGridViewController.DataRowCount; i++ )
				{
					for( int j = 0; j < mStagesGridViewController.DataRowCount; j++ )
					{
						ROIncidentStageInfo lStage = mStagesGridViewController.GetStage( j );

						if( !lIncidentIDs.Contains( lStage.IncidentID ) )
							lIncidentIDs.Add( lStage.IncidentID );
					}
				}
			}

			return lIncidentIDs;
		}

		protected override void DoBeginDragDrop(BusinessObjectSelection selection)
		{
			mStageListView.DoDragDrop( selection, DragDropEffects.Move );
		}
		#endregion
		
		public override OblaVo.Filters.Controls.FieldDefCollection GetAdvancedSearchFields()
		{
			return OccurrenceIncidentStageFields.Get();
		}
	}
}
