/*
 * Dialog asking whether related non-conformances are deleted or disassociated from the incident.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;
using System.Collections;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	public partial class DeleteOrDisassociateNCFindingPrompt : BaseDialog
	{
		public DeleteOrDisassociateNCFindingPrompt()
		{
			InitializeComponent();
			Icon = OccurrenceModuleResources.IncidentsIcon;

			// Resolves tokens in each radio item's Description, such as the incident placeholder.
			TokenCustomiser.ResolveTokens(mDeleteDisassociateRadioGroup.Properties.Items as IList, "Description");
		}

		public bool DeleteNonConformances
		{
			get
			{
				// Starts false, meaning disassociate; only the Delete item carries true.
				return (bool)mDeleteDisassociateRadioGroup.EditValue;
			}
		}
	}
}
