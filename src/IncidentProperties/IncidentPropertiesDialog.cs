using System.Collections;
using System.ComponentModel;
using DevExpress.XtraGrid;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.PropertyPages;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentProperties
{
    /// <summary>
    /// Tabbed dialog form for viewing and editing incident properties.
    /// </summary>
    public class IncidentPropertiesDialog : BasePropertiesDialog
    {
        TokenCustomiser mTextTokenCustomiser;
        private IContainer components = null;

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public IncidentPropertiesDialog()
        {
            InitializeComponent();
            Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Data to edit</param>
        public IncidentPropertiesDialog(OccurrenceIncident data) : this(data, 0, false)
        {
            // This chains to the index constructor with page 0 and not read-only, which already
            // sets the icon; setting it here again has no further effect.
            Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IncidentPropertiesDialog(OccurrenceIncident data, bool readOnly) : base(data, readOnly)
        {
            InitializeComponent();
            Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">The business object to edit.</param>
        /// <param name="selectPage">The name of the page to be initially selected. This is useful if we
        /// only want to see an attachment page, etc.</param>
        public IncidentPropertiesDialog(OccurrenceIncident data, string selectPage, bool readOnly) : base(data, selectPage)
        {
            InitializeComponent();
            Icon = OccurrenceModuleResources.IncidentsIcon;
            // The base constructor taking a page name has no read-only argument, so the flag is
            // stored here after it returns.
            mReadOnly = readOnly;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">The business object to edit.</param>
        /// <param name="index">The index of the page to go straight to.</param>
        public IncidentPropertiesDialog(OccurrenceIncident data, int index, bool readOnly) : base(data, index)
        {
            InitializeComponent();
            Icon = OccurrenceModuleResources.IncidentsIcon;
            mReadOnly = readOnly;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Method to return the pages that make up the incident properties dialog.
        /// </summary>
        protected override ArrayList GetPropertyPages()
        {
            // Add the tabs (controls) needed to the arraylist
            // The Pages collection of the PagesTabControl expects a collection containing System.Windows.Forms.Control
            // derived controls. (objects wouldn't suffice for the function of the control!!!)
            OccurrenceIncident data = EditObject as OccurrenceIncident;
            // Pages are added in a fixed order (notes, attachments, costs, then signatures), so
            // the costs page sits at index 2; OnClosing relies on that index when it selects the
            // costs page.
            ArrayList propertiesPages = new ArrayList
                                            {
                                                new IncidentNotesPropertyPage(data),
                                                new AttachmentsPropertyPage(data,
                                                                            AuthorisationManager.Instance.IsAllowed(
                                                                                SecurableCommandID.EditIncidentAttachments,
                                                                                data)&&!mReadOnly,
                                                                            ModuleKey.OccurrenceManagement),
                                                new IncidentCostsPage(data, AuthorisationManager.Instance.IsAllowed(
                                                                                SecurableCommandID.IncidentCosts)&&!mReadOnly),
                                            };

            // The signatures page is only offered when the signature feature is installed, and it
            // is added last so the earlier page indices stay the same.
            if (ConfigurationManager.Instance.FDAFeatures.IsSignatureFeatureInstalled)
            {
                propertiesPages.Add(new SignaturesPropertyPage(data));
            }

            return propertiesPages;
        }

        //Here we override the closing method of the dialog to determine if we can validly close the form,
        //example we check that the cost grid is valid (there is a bug in the grid that allows an incomplete row
        //to remain in edit state - this prevents us from saving data)
        protected override void OnClosing(CancelEventArgs e)
        {
            // A cancelled dialog discards edits, so no rule checks or cost validation run and the
            // close is never blocked.
            if (DialogResult == DialogResult.Cancel)
            {
                base.OnClosing(e);
                return;
            }

            if(EditObject != null)
            {
                // Rules are rechecked before Costs.IsValid is read, so the validity test reflects
                // the current edits rather than stale broken-rule state.
                EditObject.CheckAllRules();

                //Refresh the category name based on the category selected
                ResolveCostCategoryNames();

                //This test is because of a bug in the grid that when it is in edit state and 
                //the user chose an invalid value (i.e for insert new row, when the user type 'A' the row disappears)
                //it nevertheless remains in a kind of edit state.
                if(!((OccurrenceIncident)EditObject).Costs.IsValid)
                {
                    // Setting Cancel keeps the dialog open, and the user is taken to the costs
                    // page to correct the invalid row instead of losing the edit.
                    e.Cancel = true;
                    // Index 2 is the costs page in the order built by GetPropertyPages; reordering
                    // the pages there means this number must change with it.
                    mPropertiesPages.Select(2);
                    IncidentCostsPage page = ActivePage as IncidentCostsPage;
                    if(page != null)
                        page.Refresh();
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Name of the category is not part of e.OccurrenceIncident, so need to resolve (instead of 
        /// calling LookupListCache.Instance.GetItemByID each time user changes category (which would cause 
        /// a database round trip, just get the category list once when we've checked that one of the 
        /// costs need refreshing.
        /// </summary>
        void ResolveCostCategoryNames()
        {
            OccurrenceIncident  incident = (OccurrenceIncident)EditObject;
            if (incident != null)
            {
                IncidentCostCategoryLookupList categoryList = 
                    (IncidentCostCategoryLookupList) LookupListCache.Instance.GetList("IncidentCostCategory");

                // Only dirty costs are touched, so unchanged rows keep their stored name and the
                // lookup list is fetched once per close, not once per category change.
                foreach (OccurrenceIncidentCost cost in incident.Costs)
                {
                    if (cost.IsDirty) 
                    {
                        // A category ID missing from the cached list gives null, and the cost then
                        // keeps its previous name rather than being blanked.
                        ROIncidentCostCategory category = (ROIncidentCostCategory) categoryList.ItemByID(cost.CostCategoryID);
                        if (category != null)
                        {
                            cost.CostCategoryName = category.Name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates controls on the current displayed page of the dialog.
        /// 
        /// Call this whenever the selected page changes to update the ReadOnly state of the controls and their
        /// labels. If the command required to edit a page is not available, the controls on that page are
        /// disabled and the labels greyed out.
        /// </summary>
        protected override void UpdateControls()
        {
            // Token text is reprocessed on every page change so captions that use tokens, such as
            // the form title, stay current.
            mTextTokenCustomiser.ProcessControls();
            //Updated the controls on the pages
            foreach (PropertyPage page in mPropertiesPages.Pages)
            {
                // Every page is updated, not only the visible one, so each page picks up the
                // dialog's read-only state.
                page.UpdateControls( mReadOnly);
            }
        }
        #endregion

        /// <summary>
        /// Clean up resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing &&  components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new Container();
            this.mTextTokenCustomiser = new TokenCustomiser(this.components);
            this.mErrorProvider.BeginInit();
            this.mButtonPanel.BeginInit();
            this.SuspendLayout();
            // 
            // mPropertiesPages
            // 
            this.mPropertiesPages.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            this.mPropertiesPages.Dock = DockStyle.Fill;
            this.mPropertiesPages.Size = new System.Drawing.Size(592, 499);
            this.mTextTokenCustomiser.SetTokenFormat(this.mPropertiesPages, null);
            // 
            // mCancelButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);
            // 
            // mOkButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mOkButton, null);
            // 
            // mApplyButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // IncidentPropertiesDialog
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(592, 546);
            this.Name = "IncidentPropertiesDialog";
            this.Text = "Incident Properties Editor";
            this.mTextTokenCustomiser.SetTokenFormat(this, "{OccurrenceIncident} Properties Editor");
            this.mErrorProvider.EndInit();
            this.mButtonPanel.EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
