/*
 * Runs an occurrence detail screen made of a host view, a canvas controller that renders a report
 * form, and a properties controller. InitializeAppControllerCore must run before activation or
 * before an occurrence is assigned, because it creates the two child controllers that the other
 * members use. Activation adds the child views to the host and loads three lookup lists;
 * deactivation clears bindings and drops those lists. Assigning an occurrence picks its report
 * form, rebinds the canvas only when the form changes, validates data fields, passes the
 * occurrence to all three parts and then works out which control sets to enable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.CSLAUtils.ReferenceListCache;
using DevExpress.XtraDataLayout;
using DevExpress.XtraLayout;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{

    public class OccurrenceDetailViewController : AppControllerBase
    {
        private CanvasViewController mCanvasViewController;
        private OccurrencePropertiesViewController mOccurrencePropertiesViewController;
        private OccurrenceDetailsView mView;
        private Occurrence mOccurrence;

        public void Refresh()
        {
            mView.Refresh();
            mOccurrencePropertiesViewController.Refresh();
        }

        #region AppControllerBase overrides
        public override AppViewBase View
        {
            get
            {
                // The view is created lazily on first access and given a back-reference to this
                // controller.
                if (mView == null)
                {
                    mView = new OccurrenceDetailsView();
                    mView.Controller = this;
                }
                return mView;
            }
        }

        public int ListIndex { get; set; }

        public override void ActivateCore(bool makeActive)
        {
            // Going through View rather than mView makes sure the host view exists before the
            // AddView calls below use mView.
            View.Activate(makeActive);
            mCanvasViewController.Activate(makeActive);
            mOccurrencePropertiesViewController.Activate(makeActive);
            if (makeActive)
            {
                // The parent form is passed down again on each activation, in case it changed
                // while the controller was inactive.
                mOccurrencePropertiesViewController.ParentForm = this.ParentForm;
                mView.AddView(mCanvasViewController.View);
                mView.AddPropertiesView(mOccurrencePropertiesViewController.View);
                // The lists are taken from the caches synchronously, so they are set before
                // activation finishes.
                BeginFetchLookupLists();
            }
            else
            {
                mCanvasViewController.ClearAllDataBindings();
                mOccurrencePropertiesViewController.ClearAllDataBindings();
                // The lists are set to null here and loaded again on the next activation.
                this.ReportTypeLookupItemList = null;
                this.PersonLookupItemList = null;
                this.LocationLookupList = null;
            }
            base.ActivateCore(makeActive);
        }

        public System.Collections.IList ReportTypeLookupItemList { get; set; }
        public System.Collections.IList PersonLookupItemList { get; set; }
        public System.Collections.IList LocationLookupList { get; set; }

        private void BeginFetchLookupLists()
        {
            this.ReportTypeLookupItemList = ReportTypeLookupList.GetActiveReportTypesFilteredByJobRole();
            this.PersonLookupItemList = ReferenceListCache.Instance.GetList("Person");
            this.LocationLookupList = (System.Collections.IList)LookupListCache.Instance.GetList("Location");
        }

        public override void InitializeAppControllerCore()
        {
            // ParentForm may not be set yet at this point; OnParentFormSet passes it on to the
            // properties controller once it is set.
            mCanvasViewController = new CanvasViewController();
            mOccurrencePropertiesViewController = new OccurrencePropertiesViewController();
            mOccurrencePropertiesViewController.ParentForm = this.ParentForm;
            mCanvasViewController.InitializeAppController();
            mOccurrencePropertiesViewController.InitializeAppController();
            base.InitializeAppControllerCore();
        }

        public void ClearBindings()
        {
            mCanvasViewController.ClearErrors();
            mCanvasViewController.ClearAllDataBindings();
        }

        public override void OnParentFormSet()
        {
            mOccurrencePropertiesViewController.ParentForm = this.ParentForm;
            base.OnParentFormSet();
        }
        #endregion

        public Occurrence Occurrence
        {
            get { return mOccurrence; }
            set
            {
                // The field is stored before AssignOccurrence runs because that method reads
                // mOccurrence and Occurrence rather than its parameter.
                mOccurrence = value;
                AssignOccurrence(mOccurrence);
            }
        }

        private void AssignOccurrence(Occurrence occurrence)
        {
            this.mCanvasViewController.ClearDataBindings();
            // A report type ID of -1 counts as no report type: the view and properties lose their
            // occurrence and every control set is disabled.
            if (mOccurrence != null && mOccurrence.ReportTypeID != -1)
            {
                ReportForm reportForm = Occurrence.IsNew ? ReportForm.GetReportFormFromReportType(mOccurrence.ReportTypeID) : ReportForm.GetReportForm(mOccurrence.ReportFormID);

                mOccurrence.ReportFormID = reportForm.ID;

                // Event handlers are dropped before the canvas and view are rebound, so that
                // rebinding does not trigger them.
                mView.DropEvents();
                // The canvas is rebuilt only when it has no form yet or the form ID differs. For
                // example, two occurrences in a row on form 12 keep the same layout, and the
                // second is only validated against the elements already loaded.
                if (mCanvasViewController.DataSource == null || reportForm.ID != this.mCanvasViewController.DataSource.ID)
                {
                    mCanvasViewController.DataSource = reportForm;

                    // The minimum size of the layout root sets the canvas size, so the whole form
                    // fits.
                    Size minSize = (((CanvasView)mCanvasViewController.View).LayoutControl as LayoutControl).Root.MinSize;

                    mView.SetCanvasSize(minSize);
                    Occurrence.ValidateDataFields(reportForm.ElementCollection);
                }
                else
                {
                    Occurrence.ValidateDataFields((mCanvasViewController.DataSource as ReportForm).ElementCollection);
                }

                mCanvasViewController.Occurrence = occurrence;
                mView.Occurrence = occurrence;
                mOccurrencePropertiesViewController.Occurrence = occurrence;
                this.EnableControls(true);
            }
            else
            {
                mView.Occurrence = null;
                mOccurrencePropertiesViewController.Occurrence = null;
                this.UpdateControls(OccurrenceControlSet.None);
            }
        }

        /// <summary>
        /// makeReadOnly only seeds isDocument. When it is true, the only thing that can turn it
        /// false is an incident status of Closed.
        /// </summary>
        private void EnableControls(bool makeReadOnly)
        {
            OccurrenceControlSet enableSet = OccurrenceControlSet.None;

            if (Occurrence == null)
            {
                this.UpdateControls(enableSet);
                return;
            }

            bool isDocument = makeReadOnly;
            bool hasInvestigation = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.BusinessFunctionOccurrenceInvestigationEdit, this.Occurrence);
            bool occurrenceStatusIsNew = Occurrence.Status.Equals("New");

            // Without an incident status, an investigator gets the Other set only while the status
            // string is "New". isDocument keeps its seed, so the permission checks below can still
            // add more sets.
            if (Occurrence.IncidentStatusID != -1)
            {
                isDocument = isDocument && Occurrence.IncidentStatusID != (int)IncidentStatuses.Closed;
            }
            else
            {
                occurrenceStatusIsNew = Occurrence.Status.Equals("New");
                if (hasInvestigation)
                {
                    if (occurrenceStatusIsNew)
                    {
                        enableSet |= OccurrenceControlSet.Other;

                    }
                }
            }

            // For an editable occurrence, KeyFields needs reference-number rights and a saved
            // occurrence. OfficeUseOnly needs office-use rights. Other needs status-edit rights,
            // or investigator rights together with status "New". A Closed incident skips this
            // block, so it ends with None unless the branch above added Other.
            if (isDocument && Occurrence != null)
            {
                if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.BusinessFunctionOccurrenceRefNrEdit, this.Occurrence) &&
                    !this.Occurrence.IsNew)
                {
                    enableSet |= OccurrenceControlSet.KeyFields;
                }

                if (Occurrence != null && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.BusinessFunctionOccurrenceOfficeUseEditMode, this.Occurrence))
                {
                    enableSet |= OccurrenceControlSet.OfficeUseOnly;
                }

                if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.BusinessFunctionOccurrenceEditStatus, this.Occurrence))
                {
                    enableSet |= OccurrenceControlSet.Other;
                }
                else if (hasInvestigation)
                {
                    if (occurrenceStatusIsNew)
                    {
                        enableSet |= OccurrenceControlSet.Other;
                    }
                }
            }

            this.UpdateControls(enableSet);
        }

        /// <summary>
        /// Shows a report form with no occurrence bound, sizing the canvas the same way
        /// AssignOccurrence does and making the layout visible.
        /// </summary>
        public void PreviewOccurrenceForm(ReportForm form)
        {
            mCanvasViewController.DataSource = form;

            mView.Occurrence = null;
            Size minSize = (((CanvasView)mCanvasViewController.View).LayoutControl as LayoutControl).Root.MinSize;

            mView.SetCanvasSize(minSize);
            ((CanvasView)mCanvasViewController.View).LayoutControl.Visible = true;
        }

        #region IDataBindable

        /// <summary>
        /// The base values are committed before the canvas's own values.
        /// </summary>
        public override void CommitValues()
        {
            base.CommitValues();
            mCanvasViewController.CommitValues();
        }

        #endregion

        #region behaviour

        #region accessors

        public CanvasViewController CanvasViewController
        {
            get { return mCanvasViewController; }
            set { mCanvasViewController = value; }
        }

        #endregion

        public void UpdateAllCommands()
        {
            mOccurrencePropertiesViewController.UpdateAllCommands();
        }

        /// <summary>
        /// Field errors on the host controls are set first, then the canvas handles its own rules,
        /// then the base processing runs.
        /// </summary>
        public override void ProcessBrokenRules()
        {
            ProcessStaticBrokenRules(mView, mView.ErrorProvider, mOccurrence);
            mCanvasViewController.ProcessBrokenRules();
            base.ProcessBrokenRules();
        }

        /// <summary>
        /// Walks the control tree recursively but skips DataLayoutControl subtrees, which the
        /// canvas handles. For each binding it looks up the first broken rule on the bound field. A
        /// rule that is not a DataFieldBrokenRule is shown on the control and removed from the
        /// business object; otherwise the control's error is cleared. On a control with several
        /// bindings, the last binding decides what is shown.
        /// </summary>
        private static void ProcessStaticBrokenRules(Control control, ErrorProvider brokenRulesErrorProvider,
            IBacchusGenericBusinessBase businessObject)
        {
            Csla.Validation.BrokenRulesCollection brokenRulesCollection = businessObject.GetAllBrokenRules();
            Csla.Validation.BrokenRule gotBrokenRule;
            foreach (Control subControl in control.Controls)
            {
                if (!(subControl is DataLayoutControl))
                {
                    ProcessStaticBrokenRules(subControl, brokenRulesErrorProvider, businessObject);
                    foreach (Binding binding in subControl.DataBindings)
                    {
                        gotBrokenRule = brokenRulesCollection.GetFirstBrokenRule(binding.BindingMemberInfo.BindingField);
                        if (gotBrokenRule != null && !(gotBrokenRule is DataFieldBrokenRule))
                        {
                            businessObject.RemoveRule(gotBrokenRule);
                            brokenRulesErrorProvider.SetError(subControl, gotBrokenRule.Description);
                        }
                        else
                        {
                            brokenRulesErrorProvider.SetError(subControl, "");
                        }
                    }
                }
            }
        }

        #region private utilities

        /// <summary>
        /// Forwards the chosen control set to the host view, which enables or disables the matching
        /// controls.
        /// </summary>
        public void UpdateControls(OccurrenceControlSet controlSet)
        {
            mView.UpdateControls(controlSet);
        }

        #endregion

        #endregion

        /// <summary>
        /// The canvas layout is hidden while layout is suspended; ResumeLayout shows it again, so
        /// the two calls should be paired.
        /// </summary>
        internal void SuspendLayout()
        {
            mView.SuspendLayout();
            ((CanvasView)mCanvasViewController.View).LayoutControl.Visible = false;
        }

        internal void ResumeLayout()
        {
            mView.ResumeLayout();
            ((CanvasView)mCanvasViewController.View).LayoutControl.Visible = true;
        }
    }
}
