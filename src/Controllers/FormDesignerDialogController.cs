using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows;
using DevExpress.XtraBars;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Concurrency;
using OblaVo.Bacchus.Common.Windows.Rules;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	/// <summary>
	/// Controller for the FormDesignerDialog and its Views.
	/// AppController for any application that wishes to display the FormDesignerDialog.
	/// It will manages the lifetime of the Views.
	/// </summary>
    public class FormDesignerDialogController : AppControllerBase
    {
		#region Members
		/// <summary>
		/// The designer dialog is created once per controller and disposed at the end of
		/// ShowDialog, so each controller instance can show it only once.
		/// </summary>
		private FormDesignerDialog mFormDesignerDialog;
		private FieldListViewController mListViewController;
		private CanvasViewController mDetailViewController;
		private UsedFieldListView mUsedFieldListView;
		private System.Drawing.Image mIcon;
		private BusinessObjectSaveHelper mSaveHelper;
		private ReportForm mReportForm;
		private FormPropertiesDialog mPropertiesDialog;
		#endregion

		#region Construction
		/// <summary>
		/// Constructor
		/// </summary>
		public FormDesignerDialogController()
		{
			// The save helper is created and subscribed here rather than in initialization, so its
			// handlers stay attached for the controller's whole lifetime.
			mSaveHelper = new BusinessObjectSaveHelper();
			mSaveHelper.SaveFailure += mSaveHelper_SaveFailure;
			mSaveHelper.SaveSuccess += mSaveHelper_SaveSuccess;
			mSaveHelper.ConcurrencyErrorDetected += mSaveHelper_ConcurrencyErrorDetected;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Sets the icon to be used on the FormDesignerDialog.
		/// </summary>
		public System.Drawing.Image Icon
		{
			set { mIcon = value; }
		}
		#endregion

		#region Events

		/// <summary>
		/// FormDesignerDialogController AboutSelected event delegate
		/// </summary>
		public delegate void AboutSelectedEventDelegate(object sender, EventArgs e);

		/// <summary>
		/// Raised when the About item is clicked on the FormDesignerDialog
		/// </summary>
		public event AboutSelectedEventDelegate AboutSelected;

		/// <summary>
		/// Propogates the event from the AboutItemclicked from the FormDesignerDialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AboutItemClickedEventHandler(object sender, ItemClickEventArgs e)
		{
			if (AboutSelected != null)
				AboutSelected(this, new EventArgs());
		}
		#endregion

		#region IAppController Members
		/// <summary>
		/// Releases the View when the controller is deactivated
		/// </summary>
		/// <param name="makeActive">True or False</param>
		override public void ActivateCore(bool makeActive)
		{
			if (!makeActive)
			{
				// Unsubscribes the same handlers added in InitializeAppControllerCore, so the
				// dialog holds no references back to this controller after deactivation.
				mFormDesignerDialog.RemoveComboChangedEvent(CanvasSizeChangedEvent);
				mFormDesignerDialog.RemoveAboutItemClickedEvent(AboutItemClickedEventHandler);
				// The canvas view is detached before the detail controller is deactivated, so the
				// dialog no longer refers to a view that is being released.
				mFormDesignerDialog.CanvasView = null;
				mDetailViewController.Activate(false);
			}
		}

		#region IInitilize Members
		/// <summary>
		/// Initialises the controllers and views specific to the inspection view.
		/// </summary>
		override public void InitializeAppControllerCore()
		{
			mFormDesignerDialog = new FormDesignerDialog();
			mListViewController = new FieldListViewController();		//List of fields
			mDetailViewController = new CanvasViewController();			//Canvas (form viewer)
			mUsedFieldListView = new UsedFieldListView();				//List of fields used in the form

			//Where they belong on the screen
			mFormDesignerDialog.CanvasView = mDetailViewController.View;
			mFormDesignerDialog.AddAboutItemClickedEvent(AboutItemClickedEventHandler); 
			
			//needs to keep track of child views
			AppControllers.Add(mListViewController);	
			// Both child controllers are registered before they are initialized, so the base
			// controller tracks them from the start.
			AppControllers.Add(mDetailViewController); 
	
			mDetailViewController.InitializeAppController();
			mListViewController.InitializeAppController();
			// The used-field list shares the canvas layout control, which is only available after
			// the detail controller has been initialized on the line above.
			mUsedFieldListView.LayoutControl = ((CanvasView)mDetailViewController.View).LayoutControl;
			
			//Wire up the canvas size dropdown notifier
			mFormDesignerDialog.AddComboChangedEvent(CanvasSizeChangedEvent);

			//Assign a form icon from the Visio application.
			mFormDesignerDialog.Icon = GetIcon();
		}
		#endregion
		#endregion
		
		#region Methods
		/// <summary>
		/// Notifies the DetailViewController of the canvas size from the combobox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CanvasSizeChangedEvent(object sender, EventArgs e)
		{
			// The size is passed on as the combo's text value, unchanged.
			string size = mFormDesignerDialog.CanvasSize;
			mDetailViewController.CanvasSize = size;
		}
		
		/// <summary>
		/// Upcasts the icon from the Visio application so that it use used by the Report Designer.
		/// </summary>
		/// <returns>Report Designer icon.</returns>
		private System.Drawing.Icon GetIcon()
		{
			// Without an icon set through the Icon property, null is returned and the dialog keeps
			// its default icon.
			if (mIcon != null)
			{
				// GetHicon creates a native icon handle, and Icon.FromHandle does not take
				// ownership of it, so every call creates a new handle.
				return System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(mIcon).GetHicon());
			}
			return null;
		}

		/// <summary>
		/// Call to show the form designer form modally
		/// </summary>
		/// <param name="reportForm">The current form</param>
		/// <returns>DialogResult from the form</returns>
		public DialogResult ShowDialog(OblaVo.Bacchus.BusinessObjects.Occurrences.ReportForm reportForm)
		{
			Cursor.Current = Cursors.WaitCursor;
			DialogResult result;
			// Only a new form goes through the properties dialog first; an existing form opens the
			// designer directly, as if OK had been pressed.
			if (reportForm.IsNew)
			{
				// DialogClosing reads the form from this field, so it is set before the dialog is
				// shown and cleared once it has closed.
				mReportForm = reportForm;
				mPropertiesDialog = new FormPropertiesDialog();
				using (mPropertiesDialog)
				{
					mPropertiesDialog.DataSource = mReportForm;
					mPropertiesDialog.Icon = this.GetIcon();
					mPropertiesDialog.DialogClosing += DialogClosing;
					result = mPropertiesDialog.ShowDialog();
					mPropertiesDialog.DialogClosing -= DialogClosing;
					mPropertiesDialog.ClearDataBindings();
				}
				mReportForm = null;
			}
			else
			{
				result = DialogResult.OK;
			}

			// A cancelled properties dialog skips the designer, but the designer dialog is still
			// closed and disposed below.
			if(result == System.Windows.Forms.DialogResult.OK)
			{
				mFormDesignerDialog.AddListView(mListViewController.View);
				mFormDesignerDialog.AddDetailView(mDetailViewController.View);
				mFormDesignerDialog.AddUsedListView(mUsedFieldListView);
				// This data source is assigned again in BindReportForm, which is called a few
				// lines further down.
				mUsedFieldListView.DataSource = reportForm.ElementCollection;

				mDetailViewController.FieldListView = mListViewController.View;
				// The handler is removed below with a new delegate instance; this works because
				// delegate equality compares the target and the method.
				mFormDesignerDialog.SaveReport += new FormDesignerDialog.SaveDelegate(mFormDesignerDialog_SaveReport);
				mDetailViewController.IsDesignMode = true;
				this.BindReportForm(reportForm);
                
                // The wait cursor stays on until just before the modal designer is shown.
                Cursor.Current = Cursors.Arrow;
				result = mFormDesignerDialog.ShowDialog();
			}
			mFormDesignerDialog.SaveReport -= new FormDesignerDialog.SaveDelegate(mFormDesignerDialog_SaveReport);
            mFormDesignerDialog.Close();
		    mFormDesignerDialog.Dispose();
			return result;
		}

		/// <summary>
		/// Occurs on an attempt to close the properties window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DialogClosing(object sender, DialogClosingEventArgs e)
		{
			// Only OK is validated; any other result lets the dialog close without checking the
			// rules.
			if (e.Result == System.Windows.Forms.DialogResult.OK)
			{
				this.mReportForm.CheckAllRules();
				if (!this.mReportForm.IsValid)
				{
					this.mPropertiesDialog.ShowBrokenRules(this.mReportForm);
					// Cancelling keeps the properties dialog open, so an invalid new form can
					// never reach the designer.
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Binds the selected report form to the view.
		/// </summary>
		/// <param name="reportForm">ReportForm to bind</param>
		private void BindReportForm(OblaVo.Bacchus.BusinessObjects.Occurrences.ReportForm reportForm)
		{
			mListViewController.Activate(true);
			mDetailViewController.Activate(true); 
			mFormDesignerDialog.DataSource = reportForm;
			mDetailViewController.DataSource = reportForm;
			mUsedFieldListView.DataSource = reportForm.ElementCollection;
			// The field list is synchronized with the elements the form already uses.
			mListViewController.SyncFieldList(reportForm.GetFormElementListString());
		}

		/// <summary>
		/// A command is ready to save object space to a certain context on this controller.
		/// </summary>
		private void mFormDesignerDialog_SaveReport(object sender, EventArgs e)
		{
			Save();
		}
		
		/// <summary>
		/// Clears the binding to the business layer of associated data
		/// </summary>
		void ClearBindings()
		{
			mDetailViewController.ClearForm();
		}
		
		/// <summary>
		/// Calls the business layer on a save.
		/// </summary>
		private void Save()
		{
			// Nothing is saved until a form has been bound to the designer.
			if (mFormDesignerDialog.DataSource != null)
			{
				this.mSaveHelper.SaveBusinessObject(mFormDesignerDialog.DataSource as ReportForm);
			}
		}
		#endregion

		#region Event Handlers

		#region ISaveHelper Event Handling

		/// <summary>
		/// Handles the SaveSuccess event of mSaveHelper.SaveBusinessObject.
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments holding the business object being saved.</param>
		private void mSaveHelper_SaveSuccess(object sender, BusinessObjectSaveEventArgs e)
		{
			// While the dialog is exiting, the view is not rebound to the saved object.
			if (!mFormDesignerDialog.Exiting)
			{
				// The save result is rebound, so the views show the object the save returned
				// rather than the instance that was edited.
				this.BindReportForm((ReportForm)e.BusinessObject);
			}
		}

        /// <summary>
        /// Handle a SaveFailure Event
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments holding the business object being saved.</param>
        void mSaveHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
			// The failed object is rebound before the broken rules are shown, so the designer
			// displays the object those rules belong to.
			this.BindReportForm((ReportForm)e.BusinessObject);
			BrokenRulesProcessor.DisplayRemainingBrokenRules(e.BusinessObject, mFormDesignerDialog);
        }

		/// <summary>
		/// Handle a ConcurrencyErrorDetected Event
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The concurrency event arguments.</param>
		void mSaveHelper_ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
		{
			e.KeepUserChanges = ConcurrencyOptionsDialog.KeepUserChanges(this.mFormDesignerDialog, e.ConcurrencyRule);
		}
		#endregion
		#endregion

    }
}
