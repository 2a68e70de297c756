using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	/// <summary>
	/// One occurrence of an incident: a collapsable panel with the occurrence's form (the canvas)
	/// under a header naming the occurrence, and a panel with its properties.
	/// </summary>
	public partial class OccurrenceDetailsView : AppViewBase
	{
		#region Fields

		private Occurrence mOccurrence;
		private AppViewBase mCanvasView;

		#endregion

		#region Construction

		public OccurrenceDetailsView()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The occurrence shown; setting it updates the header, which then follows the
		/// occurrence's number and title until DropEvents or the next occurrence.
		/// </summary>
		internal Occurrence Occurrence
		{
			get { return mOccurrence; }
			set
			{
				DropEvents();
				mOccurrence = value;
				if (mOccurrence != null)
				{
					mOccurrence.PropertyChanged += Occurrence_PropertyChanged;
				}
				UpdateHeader();
			}
		}

		internal ErrorProvider ErrorProvider
		{
			get { return mErrorProvider; }
		}

		#endregion

		#region View Management

		/// <summary>
		/// Places the canvas view, which shows the occurrence's form, in the form panel.
		/// </summary>
		internal void AddView(AppViewBase view)
		{
			mCanvasView = view;
			mFormPanel.BeginInit();
			mFormPanel.Controls.Add(view);
			mFormPanel.EndInit();
			view.Dock = DockStyle.Fill;
		}

		internal void AddPropertiesView(AppViewBase view)
		{
			mPropertiesPanel.BeginInit();
			mPropertiesPanel.Controls.Add(view);
			mPropertiesPanel.EndInit();
			view.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Makes the form panel tall enough to show the whole form below its header.
		/// </summary>
		internal void SetCanvasSize(Size minSize)
		{
			mFormPanel.Height = mFormPanel.HeaderHeight + minSize.Height + 2 * mFormPanel.BorderWidth;
			if (mCanvasView != null)
			{
				mCanvasView.MinimumSize = new Size(0, minSize.Height);
			}
		}

		/// <summary>
		/// Stops following the shown occurrence's changes.
		/// </summary>
		internal void DropEvents()
		{
			if (mOccurrence != null)
			{
				mOccurrence.PropertyChanged -= Occurrence_PropertyChanged;
			}
		}

		/// <summary>
		/// Makes the form's fields read-only unless the set allows editing them: office-use-only
		/// fields follow OfficeUseOnly, every other field follows Other.
		/// </summary>
		internal void UpdateControls(OccurrenceControlSet controlSet)
		{
			CanvasView canvas = mCanvasView as CanvasView;
			if (canvas == null || canvas.DataSource == null)
			{
				return;
			}
			bool canEditOther = (controlSet & OccurrenceControlSet.Other) == OccurrenceControlSet.Other;
			bool canEditOfficeUse = (controlSet & OccurrenceControlSet.OfficeUseOnly) == OccurrenceControlSet.OfficeUseOnly;
			foreach (UIElement element in canvas.DataSource.ElementCollection)
			{
				if (!canvas.Controllers.ContainsKey(element.ElementName))
				{
					continue;
				}
				BaseEdit edit = canvas.Controllers[element.ElementName].Control as BaseEdit;
				if (edit != null)
				{
					edit.Properties.ReadOnly = element.OfficeUseOnly ? !canEditOfficeUse : !canEditOther;
				}
			}
		}

		#endregion

		#region Helpers

		private void Occurrence_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateHeader();
		}

		private void UpdateHeader()
		{
			mFormLabel.Text = mOccurrence == null ? string.Empty
				: (string.IsNullOrEmpty(mOccurrence.Number) ? Strings.SAssignedOnSaveLabel : mOccurrence.Number) + " - " + mOccurrence.Title;
		}

		#endregion
	}
}
