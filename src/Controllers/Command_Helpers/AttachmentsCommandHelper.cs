/*
 * Opens the attachment editor on a business object inside an edit session. A true result from the
 * dialog commits with ApplyEdit; any other result rolls back with CancelEdit. Objects without
 * ISupportAttachment return false without starting an edit.
 */
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Attachments;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class AttachmentsCommandHelper
    {
        public static bool AddAttachment(IWin32Window parent, IBacchusGenericBusinessBase businessBase, ModuleKey moduleKey)
        {
            if (!(businessBase is ISupportAttachment))
                return false;

            // BeginEdit comes first so CancelEdit can undo any changes the dialog made.
            businessBase.BeginEdit();
            if (EditAttachmentDialog.EditAttachment(businessBase as ISupportAttachment, OblaVo.Bacchus.Common.ConfigurationManager.Instance.GetModuleAttachmentOption(moduleKey), parent, false))
            {
                businessBase.ApplyEdit();
                return true;
            }
            else
            {
                businessBase.CancelEdit();                
                return false;
            }
        }
    }
}
