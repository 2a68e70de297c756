/*
 * Drives a dialog for editing one incident template stage, with a child controller that shows the
 * stage's actions and team members. Initialization creates and registers that child controller.
 * Activation binds the person and stage type lookup lists and embeds the child view; deactivation
 * unhooks events and clears the stage. Assigning a stage starts an edit on it and binds it to the
 * dialog. Closing with OK copies the target duration, checks rules, and applies the edit or keeps
 * the dialog open; any other result cancels the edit.
 */
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Core.Components;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Bacchus.Windows.Occurrences.StageData;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class AddEditIncidentTemplateStageDialogController : AppControllerBase
    {
        AddEditIncidentTemplateStageDialog mStageDialog;
        /// <summary>
        /// Stage being edited; its BeginEdit, ApplyEdit and CancelEdit calls bracket one dialog
        /// session.
        /// </summary>
        OccurrenceIncidentTemplateStage mTemplateStage;        

        IncidentTemplateStageChildDataController mStageChildDataController;

        #region Constructor

        public AddEditIncidentTemplateStageDialogController( AddEditIncidentTemplateStageDialog dialog )
        {
            mStageDialog = dialog;
            // Subscribed here and removed again only when the controller is deactivated.
            mStageDialog.DialogClosing += new DialogClosingEventHandler( mStageDialog_DialogClosing );
        }

        #endregion        

        #region AppControllerBase

        public override void  InitializeAppControllerCore()
        {
            mStageChildDataController = new IncidentTemplateStageChildDataController();
            // The child is fully initialized and its visibility event hooked before it joins
            // AppControllers.
            mStageChildDataController.InitializeAppControllerCore();
            mStageChildDataController.ViewVisibilityChanged +=new Bacchus.Windows.Occurrences.StageData.ViewVisibilityChangedEventHandler(mStageChildDataController_ViewVisibilityChanged);

            AppControllers.Add( mStageChildDataController );
        }

        public override void  ActivateCore( bool makeActive )
        {
            // The child is activated or deactivated before this controller does its own work, in
            // both directions.
            mStageChildDataController.ActivateCore( makeActive );
            
            if( makeActive )
            {
                BindLists();
                mStageDialog.AddChildDataView( mStageChildDataController.View );
            }
            else
            {
                mStageDialog.DialogClosing -= new DialogClosingEventHandler( mStageDialog_DialogClosing );
                mStageChildDataController.ViewVisibilityChanged -= new Bacchus.Windows.Occurrences.StageData.ViewVisibilityChangedEventHandler( mStageChildDataController_ViewVisibilityChanged );
                // Through the setter this unbinds the dialog and clears the child controller's
                // stage.
                TemplateStage = null;
            }

            base.ActivateCore( makeActive );
        }

        #endregion

        #region methods

        internal OccurrenceIncidentTemplateStage TemplateStage
        {
            set
            {
                // A previously assigned stage is unbound before the field is replaced.
                if( mTemplateStage != null ) AssignTemplate( null );
                
                mTemplateStage = value;

                // A non-null value starts an edit and binds; null only unbinds.
                AssignTemplate( mTemplateStage );
            }
        }

        private void AssignTemplate( OccurrenceIncidentTemplateStage templateStage )
        {
            // The child controller always receives the same stage as the dialog, including null on
            // close.
            mStageChildDataController.TemplateStage = templateStage;

            if( templateStage == null ) //we are closing
            {
                mStageDialog.UnbindObject();
            }
            else //we are opening
            {
                // Uses the field, which equals the argument when called from the setter or
                // BindLists.
                mTemplateStage.BeginEdit();
                mStageDialog.BindObject( templateStage );
            }
        }

        private void BindLists()
        {
            mStageDialog.SetOwnerList( ReferenceListCache.Instance.GetList( "Person" ) );

            OccurrenceIncidentStageTypeLookupList stageTypes = (OccurrenceIncidentStageTypeLookupList)LookupListCache.Instance.GetList( "OccurrenceIncidentStageType" );
            mStageDialog.SetStageTypeList( stageTypes );
            mStageChildDataController.AssignStageTypesList( stageTypes );

            // mTemplateStage must already be assigned before activation, or CancelEdit throws. The
            // edit begun at assignment is cancelled here, and the following call binds again and
            // starts a fresh edit.
            mStageDialog.UnbindObject();
            mTemplateStage.CancelEdit();

            AssignTemplate( mTemplateStage ); //so that we don't get serialisation exceptions when trying to attach undoable campaign to our command.
        }

        #endregion

        #region Events
        
        #region Commands

        public override void ExecuteCommand( Command command, BusinessObjectSelection selection )
        {
            switch( command.ID )
            {                                        
                case CommandLogicID.AddIncidentTemplateAction: AddAction(); break;
                case CommandLogicID.AddIncidentTemplateTeamMember: AddTeamMember(); break;
            }
        }

        public override void UpdateCommand( Command command, BusinessObjectSelection selection )
        {
            switch( command.ID )
            {
                case CommandLogicID.AddIncidentTemplateAction:
                // Both add commands are always enabled while this controller handles updates.
                case CommandLogicID.AddIncidentTemplateTeamMember: command.Enabled = true; break;                    
            }
        }

        #endregion

        /// <summary>
        /// Show the add action / team member view
        /// </summary>
        private void AddAction()
        {
            // A null second argument is passed for both add commands.
            mStageChildDataController.AddItem( StageDisplayOptions.Action, null );
        }

        /// <summary>
        /// Show the add action / team member view
        /// </summary>
        private void AddTeamMember()
        {
            mStageChildDataController.AddItem( StageDisplayOptions.TeamMember, null );
        }

        internal void ChangeStageType( int? stageType )
        {
            // A null stage type is passed on as is; the child decides visibility and reports back
            // through the handler below.
            mStageChildDataController.SetViewVisibility( stageType );
        }

        void mStageChildDataController_ViewVisibilityChanged( object sender, bool isVisible )
        {
            // Keeps the dialog's stage data area in step with the child controller's view.
            mStageDialog.StageDataVisible = isVisible;
        }

        void mStageDialog_DialogClosing( object sender, DialogClosingEventArgs e )
        {
            // Any result other than OK, including cancel, falls through to CancelEdit and discards
            // changes.
            if( e.Result == System.Windows.Forms.DialogResult.OK )
            {
                // The duration is copied before the rule check so it is validated with the rest of
                // the stage.
                mTemplateStage.TargetDateDuration = mStageDialog.GetTargetDateDuration();
                if( !mTemplateStage.CheckAllRules() )
                {
                    mStageDialog.ShowBrokenRules( mTemplateStage );
                    // Cancelling the close keeps the dialog open with the edit still pending so
                    // the broken rules can be corrected.
                    e.Cancel = true;
                }
                else mTemplateStage.ApplyEdit();
            }
            else mTemplateStage.CancelEdit();
        }

        #endregion
    }
}
