/*
 * Dialog for editing an incident reaction time, with a spin editor and a unit lookup data-bound to
 * an IncidentReactionTime. Callers pass the unit list through SetDurationList and bind the object
 * with BindReactionTime. Unbind then clears the bindings and detaches the list listener. If the
 * unit list is still empty when passed in, binding the lookup waits until the list raises a Reset.
 */
using System.Windows.Forms;

using CSLA;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	public partial class EditIncidentReactionTimeDialog : BaseDialog
	{
		/// <summary>
		/// Unit list kept so the ListChanged handler and Unbind can reach it.
		/// </summary>
		private FilterableCollectionBase mDurationList;

		public EditIncidentReactionTimeDialog()
		{
			InitializeComponent();			
			Icon = OccurrenceModuleResources.IncidentsIcon;
            mTextTokenCustomiser.ProcessControls();
		}

		public void BindReactionTime(IncidentReactionTime incidentReactionTime)
		{
			mReactionTimeEdit.DataBindings.Add("EditValue", incidentReactionTime, "ReactionTime");
			mDurationEdit.DataBindings.Add("EditValue", incidentReactionTime, "ReactionTimeUnitID");
		}

		public void Unbind()
		{
			mReactionTimeEdit.DataBindings.Clear();
			mDurationEdit.DataBindings.Clear();

			mDurationEdit.Properties.DataSource = null;
			// SetDurationList must have run first, or mDurationList is null here.
			mDurationList.Source.ListChanged -= new System.ComponentModel.ListChangedEventHandler(EditIncidentReactionTimeDialog_ListChanged);
		}

		public void SetDurationList(FilterableCollectionBase durationList)
		{
			mDurationList = durationList;
			if (mDurationList.Source.Count == 0)
			{
				mDurationList.Source.ListChanged += new System.ComponentModel.ListChangedEventHandler(EditIncidentReactionTimeDialog_ListChanged);
			}
			else
			{
				XtraEditorUtils.BindLookupControlToList(mDurationEdit, mDurationList, "ID", "Name");
			}
		}

		private void EditIncidentReactionTimeDialog_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// Only a Reset triggers filtering and binding; other change types, such as single
			// adds, are ignored.
			if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
			{
				mDurationList.ApplyFilter();
				XtraEditorUtils.BindLookupControlToList(mDurationEdit, mDurationList, "ID", "Name");
			}
		}

		private void EditIncidentReactionTimeDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/SETTING INCIDENT RESPONSE TIMES.htm");
		}
	}
}
