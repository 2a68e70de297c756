/*
 * Shows the attachments of one incident stage in a grid and routes the toolbar and context-menu
 * commands to Controller. Setting Stage unbinds the old stage, loads the new one's actions and
 * binds its attachments through the binding source. Grid selection changes are copied into
 * mAttachmentsSelection, which the execute and update handlers and the command manager all share,
 * so every command acts on the selected attachments. SuspendBindings and ResumeBindings turn list
 * notifications off and back on, and resume resyncs the grid and the selection.
 */
using System;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public partial class IncidentStageAttachmentView : OblaVo.Bacchus.Common.Windows.Core.AppViewBase
	{
		#region Member Variables ////////////////////////////////////////////////////

		private OccurrenceIncidentStage mStage;
		/// <summary>
		/// Holds the current stage, zero or one item, kept in step by the Stage setter.
		/// </summary>
		private BusinessObjectSelection mStageSelection = new BusinessObjectSelection();
		/// <summary>
		/// Fed by grid selection changes and read by the command handlers and the command manager.
		/// </summary>
		private BusinessObjectSelection mAttachmentsSelection = new BusinessObjectSelection();
		#endregion Member Variables ///////////////////////////////////////////////////

		public IncidentStageAttachmentView()
		{
			InitializeComponent();
			SimpleXtraGridController.SetupGrid(mAttachmentsGrid);
		}

		#region Properties ////////////////////////////////////////////////////

		internal OccurrenceIncidentStage Stage
		{
			get
			{
				return mStage;
			}
			set
			{
				// The clear and the add happen between BeginUpdate and EndUpdate on the stage
				// selection.
				mStageSelection.BeginUpdate();
				// Bindings are cleared only if a stage was set; assigning null unbinds and leaves
				// the selection empty.
				if (mStage != null)
				{
					ClearBindings();
                    mStageSelection.Clear();
				}
				mStage = value;
				if (mStage != null)
				{
					// BindView reads mStage, so it must run after the assignment above.
					BindView();
                    mStageSelection.Add(mStage);
				}
				mStageSelection.EndUpdate();
			}
		}
		#endregion // Properties /////////////////////////////////////////////////

		#region Binding and Resuming //////////////////////////////////////////////

		private void BindView()
		{
			// Load any actions / attachments not yet loaded
            mStage.LoadActions();

			mAttachmentsBS.DataSource = mStage.Attachments;
			// Resyncs the selection with the newly bound rows so commands don't act on the old
			// stage's attachments; empty event args are passed because no real selection event
			// fired.
			XtraGridUtils.TransferViewToSelection(mAttachmentsGridView, mAttachmentsSelection, new DevExpress.Data.SelectionChangedEventArgs());
		}

		private void ClearBindings()
		{
			mAttachmentsBS.DataSource = null;
		}

		public override void SuspendBindings()
		{
			mAttachmentsBS.RaiseListChangedEvents = false;
		}

		public override void ResumeBindings()
		{
			mAttachmentsBS.RaiseListChangedEvents = true;
			// Notifications were off, so the whole list is reread; false means item values
			// changed, not the list's schema.
			mAttachmentsBS.ResetBindings(false);
			XtraGridUtils.TransferViewToSelection(mAttachmentsGridView, mAttachmentsSelection, new DevExpress.Data.SelectionChangedEventArgs());
		}
		#endregion // Binding and Resuming ////////////////////////////////////////

		#region CommandManager ////////////////////////////////////////////////////

		private void ExecuteHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			// Commands get the attachment selection, not the stage.
			Controller.ExecuteCommand(e.Command, mAttachmentsSelection);
		}

		private void UpdateHandler(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			Controller.UpdateCommand(e.Command, mAttachmentsSelection);
		}

		#endregion // CommandManager ////////////////////////////////////////////

		#region Other Events /////////////////////////////////////////////////////////

		public override void ActivateCore(bool makeActive)
		{
			base.ActivateCore(makeActive);
			// Activation points the command manager at the attachment selection.
			mCommandManager.Selection = mAttachmentsSelection;
		}

		private void mAttachmentsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
            XtraGridUtils.TransferViewToSelection(sender, mAttachmentsSelection, e);
		}

		private void mAttachmentsGridView_DoubleClick(object sender, EventArgs e)
		{
			GridView view = sender as GridView;
			GridHitInfo info = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
            // Clicks on headers or empty space are ignored, as is a double-click while Edit is
            // disabled.
            if (info.InRowCell && EditAttachment.Enabled)
			{
                EditAttachment.ExecuteCommand();
			}
		}
		
		private void mAttachmentsGridView_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			XtraGridUtils.ShowPopupMenu(sender, e, mAttachmentsContextMenu);
        }
		#endregion Other Events ///////////////////////////////////////////////////////

        public CommandManager CommandManager
        {
            get { return mCommandManager; }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					// Handlers are detached after the components are disposed.
					mAttachmentsGridView.SelectionChanged -= new DevExpress.Data.SelectionChangedEventHandler(this.mAttachmentsGridView_SelectionChanged);
                    mAttachmentsGridView.DoubleClick -= new EventHandler(this.mAttachmentsGridView_DoubleClick);
                    mAttachmentsGridView.PopupMenuShowing -= new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mAttachmentsGridView_ShowGridMenu);
				}
			}
			base.Dispose( disposing );
		}
	}
}
