/*
 * Connects the standard event template list form to a list view controller built from the form's
 * exposed view and the inherited save helper. Command execution and state updates from the form
 * are passed straight to that list view controller along with the same selection. No advanced
 * search fields are supplied, and the caption override does nothing.
 */
using OblaVo.Filters.Controls;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    /// <summary>
    /// Controller class to handle the data-bindings and user actions (links, menu-items, etc) for the Standard Event list.
    /// </summary>
    public class StandardEventTemplatesListFormController : BaseListFormController
    {

        #region Constructors

        public StandardEventTemplatesListFormController( IStandardEventTemplatesListForm form )
            : base( form ) {
            // Reads form.StandardEventTemplatesView, so the form must have assigned its view
            // before this controller is built.
            ListViewController = new StandardEventTemplatesListViewController( form.StandardEventTemplatesView, mSaveHelper );

        }
        #endregion

        #region IStandardEventTemplatesListFormController members
        protected override FieldDefCollection GetAdvancedSearchFields() {
            return null;
        }
        protected override ModuleKey ModuleKey {
            get { return ModuleKey.StandardEvents; }
        }


        public override void ExecuteCommand( CommandsCore.Command command, BusinessObjectSelection selection ) {
            ListViewController.ExecuteCommand(command, selection);
        }

        public override void UpdateCommand( CommandsCore.Command command, BusinessObjectSelection selection ) {
            ListViewController.UpdateCommand(command, selection);
        }

        #endregion

        protected override void SetFormCaption() { }
    }
}
