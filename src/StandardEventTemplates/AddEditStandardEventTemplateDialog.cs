using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Concurrency;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    /// <summary>
    /// The controls and business logic of the Add/Edit <see cref="StandardEventTemplate"/> dialog.
    /// </summary>
    public partial class AddEditStandardEventTemplateDialog : BaseDialog, IStandardEventTemplateDetailsView
    {
        #region Variables

        // local variables
        private StandardEventTemplateDetailsController mController;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEditStandardEventTemplateDialog"/> class.
        /// </summary>
        public AddEditStandardEventTemplateDialog()
        {
            //Do the visual components initialisation
            InitializeComponent();

            //Initialise the views that may be used by this dialog
            InitViews();
        }

        /// <summary>
        /// Initialises the view controls
        /// </summary>
        private void InitViews()
        {
            //Embed the classifications view inside the Classifications tab page
            var classificationsView = new StandardEventTemplateClassificationsView();
            // The view must sit inside the tab page before docking so that Fill sizes it to that
            // page rather than to the dialog.
            mClassificationsPage.Controls.Add(classificationsView);
            classificationsView.Dock = DockStyle.Fill;
            // Exposed through the interface so the controller can reach the embedded view without
            // knowing its concrete type.
            ClassificationsView = classificationsView;

            //Embed the risk assessments view inside the Risk Assessments tab page
            var riskAssessmentView = new StandardEventTemplateRiskAssessmentsView();
            mRiskAssessmentsPage.Controls.Add(riskAssessmentView);
            riskAssessmentView.Dock = DockStyle.Fill;
            RiskAssessmentsView = riskAssessmentView;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Opens a <see cref="AddEditStandardEventTemplateDialog"/> to edit the details of
        /// an existing <see cref="StandardEventTemplate"/>.
        /// </summary>
        public static bool EditStandardEvent(IWin32Window parent, StandardEventTemplate standardEvent)
        {
            // The using block disposes the dialog once the result has been read, so the controller
            // must be deactivated before leaving it.
            using (var dialog = new AddEditStandardEventTemplateDialog())
            {
                // The controller is created and given the template before ShowDialog, because the
                // Load handler activates it and expects it to exist.
                dialog.InitialiseController(standardEvent);

                bool success = dialog.ShowDialog(parent) == DialogResult.OK;
                // Deactivation runs whether the user pressed OK or cancelled; only the returned
                // flag tells them apart.
                dialog.ActivateController(false);

                return success;
            }
        }

        #endregion

        #region IStandardEventTemplateDetailsView implementation

        /// <summary>
        /// Binds each editor to the named property of the template; the property names are matched
        /// by string, so renaming a property breaks the binding silently.
        /// </summary>
        public void BindObject(StandardEventTemplate standardEvent)
        {
            //Bind all the controls to the respective StandardEventTemplate properties
            mTitleEdit.DataBindings.Add("EditValue", standardEvent, "Title");
            mDescriptionEdit.DataBindings.Add("EditValue", standardEvent, "Description");
            mOwnerEdit.DataBindings.Add("EditValue", standardEvent, "OwnerPersonID");
            mDeptTreeViewLookupEdit.DataBindings.Add("EditValue", standardEvent, "DepartmentID");
            mPriorityLookupEdit.DataBindings.Add("EditValue", standardEvent, "PriorityID");
        }

        /// <summary>
        /// Clears every binding that BindObject added; calling BindObject twice without this would
        /// throw on the duplicate EditValue binding.
        /// </summary>
        public void UnbindObject()
        {
            mTitleEdit.DataBindings.Clear();
            mDescriptionEdit.DataBindings.Clear();
            mOwnerEdit.DataBindings.Clear();
            mDeptTreeViewLookupEdit.DataBindings.Clear();
            mPriorityLookupEdit.DataBindings.Clear();
        }

        /// <summary>
        /// Bind the list of Persons to the Owner controls
        /// </summary>
        public void SetOwnerList(IList ownerList)
        {
            // The controller is created only for its effect on the control it is given; no
            // reference is kept.
            new PersonLookupController(mOwnerEdit);
            mOwnerEdit.BindLookupControlToList(ownerList, "ID", "Name");
        }

        /// <summary>
        /// Bind the list of Priorities to the Priority control
        /// </summary>
        public void SetPriorityList(IList priorityList)
        {
            new LookupEditController(mPriorityLookupEdit);
            mPriorityLookupEdit.BindLookupControlToList(priorityList,
                                                        "ID",
                                                        "Name",
                                                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name"));
        }

        /// <summary>
        /// ParentID lets the department list be shown as a tree rather than a flat list.
        /// </summary>
        public void SetDepartmentList(System.Collections.IList departmentList)
        {
            new TreeViewLookupEditController(mDeptTreeViewLookupEdit);
            mDeptTreeViewLookupEdit.BindLookupTreeViewToList(departmentList,
                                                        "ID",
                                                        "Name",
                                                        "ParentID");
        }


        /// <summary>
        /// Returns true when the user chooses to keep their own changes after a concurrency
        /// conflict reported by the business rule.
        /// </summary>
        public bool PromptForConcurrency(Csla.Validation.BrokenRule concurrencyRule)
        {
            return ConcurrencyOptionsDialog.KeepUserChanges(this, concurrencyRule);
        }


        /// <summary>
        /// Gets the <see cref="IStandardEventTemplateClassificationsView"/> associated with this dialog.
        /// </summary>
        public IStandardEventTemplateClassificationsView ClassificationsView
        {
            get; private set;
        }

        /// <summary>
        /// Gets the <see cref="IStandardEventTemplateRiskAssessmentsView"/> associated with this dialog.
        /// </summary>
        public IStandardEventTemplateRiskAssessmentsView RiskAssessmentsView
        {
            get; private set;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds the controller against this dialog as its view; the template is assigned only
        /// after the application controller is initialised.
        /// </summary>
        private void InitialiseController(StandardEventTemplate standardEventTemplate)
        {
            mController = new StandardEventTemplateDetailsController(this, new BusinessObjectSaveHelper());
            
            mController.InitializeAppController();

            mController.StandardEvent = standardEventTemplate;
        }

        private void ActivateController(bool makeActive)
        {
            mController.Activate(makeActive);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Raised when the dialog is being loaded
        /// </summary>
        private void AddEditStandardEventTemplateDialog_Load(object sender, EventArgs e)
        {
            // Focus goes to the title field before activation so the user can type straight away.
            mTitleEdit.Select();

            // Activation happens on Load rather than in the constructor so the controls exist and
            // are visible when the controller binds to them.
            ActivateController(true);
        }

        private void AddEditStandardEventTemplateDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/Standard_Events.htm");
            // Marking the event handled stops the request from bubbling up to parent windows.
            hlpevent.Handled = true;
        }

        #endregion
    }
}
