/*
 * Shows an occurrence's properties as a tabbed dialog built on the shared properties dialog base.
 * The data constructors pass the occurrence and a starting page to the base, build the designer
 * controls, run the token customiser so their Text comes from token formats such as the caption,
 * and set the occurrence icon. GetPropertyPages supplies two tabs: attachments, then notes.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.PropertyPages;
using System.Collections;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties
{
    public partial class OccurrencePropertiesDialog : OblaVo.Bacchus.Common.Windows.PropertyPages.BasePropertiesDialog
    {
        public OccurrencePropertiesDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construct a property sheet for the Occurrence
        /// </summary>
        /// <param name="data">
        /// Occurrence object whose properties are to be reviewed
        /// </param>
        public OccurrencePropertiesDialog(Occurrence data)
            : this(data, 0)
        {
            // The chained (data, 0) constructor has already set this icon, so this line sets it
            // again.
            this.Icon = Windows.Occurrences.OccurrenceModuleResources.OccurrenceIcon;
        }

        public OccurrencePropertiesDialog(Occurrence data, string selectPage)
            : base(data, selectPage)
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the token formats are registered
            // there.
            mTextTokenCustomiser.ProcessControls();
            this.Icon = Windows.Occurrences.OccurrenceModuleResources.OccurrenceIcon;
        }
        public OccurrencePropertiesDialog(Occurrence data, int index)
            : base(data, index)
        {
            InitializeComponent();
            mTextTokenCustomiser.ProcessControls();
            this.Icon = Windows.Occurrences.OccurrenceModuleResources.OccurrenceIcon;

        }

        protected override System.Collections.ArrayList GetPropertyPages()
        {
            // The attachments page's second argument is true only when IncidentStatusID is not
            // Closed and the attachments tab command is allowed for this object, so a closed
            // occurrence gets false whatever the permission.
            ArrayList tabPages = new ArrayList
            {
                /* TabPage index 0 */
                new AttachmentsPropertyPage(this.EditObject,
                    ((((Occurrence)this.EditObject).IncidentStatusID != (int)IncidentStatuses.Closed) && OblaVo.Bacchus.Common.Security.AuthorisationManager.Instance.IsAllowed(OblaVo.Bacchus.Security.Common.SecurableCommandID.McrResource_Incident_tab_Attachments, this.EditObject)),
                    BusinessObjects.CommonTypes.ModuleKey.Occurrences),
                
                /* TabPage index 1 */
                new OccurrenceNotesPropertyPage(this.EditObject),
            };
            return tabPages;
        }
    }
}
