/*
 * Paints a property section that lists an incident's costs as "category = amount currency" rows,
 * followed by a total row. The DataSource setter stores the incident and passes it to a
 * property-field list. DrawItems walks that list: it expands the field that holds the costs
 * collection into one row per cost and draws the total for the other fields. GetCount reports the
 * number of rows, including the total, and DoDrawItem paints the background and text of each row.
 */
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.PropertySections;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentProperties
{
	public class IncidentCostsSection : PropertySectionControl
	{
		/// <summary>
		/// Two-placeholder "name = value" pattern that GetDisplayString fills with a field's
		/// display name and value.
		/// </summary>
		private string mFormatString;
		private PropertyFieldsList mIncidentProperties;
		private System.ComponentModel.IContainer components;

		public IncidentCostsSection()
		{
			InitializeComponent();
			mFormatString = "{0} = {1}";
			// The field list is only built at run time, not in the designer. DrawItems returns
			// early while it is null.
			if (!DesignMode && System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
				mIncidentProperties = new IncidentPropertyFieldsList();
		}

		public override OblaVo.Bacchus.BusinessObjects.Core.IBacchusGenericBusinessBase DataSource
		{
			set
			{
				OccurrenceIncident incident = value as OccurrenceIncident;
				if (incident != null)
				{
					mDataSource = incident;
					// The field list shares the incident, so the rows drawn come from the same
					// object as mDataSource and mItemList.
					mIncidentProperties.DataSource = incident;
					mItemList = incident.Costs;
				}
				else
				{
					mIncidentProperties.DataSource = null;
				}
			}
		}

		public override string Text
		{
			get { return "Costs"; }
		}

		protected override void DrawItems(System.Windows.Forms.PaintEventArgs e)
		{
			if (mIncidentProperties == null) return;

			// Rows start 30 pixels down and each one takes ItemHeight plus one pixel for its
			// separator line. With an ItemHeight of 20, the rows start at 30, 51 and 72.
			int top = 30;
			int itemIndex = 0;
			foreach (PropertyListItem incidentProperty in mIncidentProperties)
			{
				if (incidentProperty.EditValue is OccurrenceIncidentCostsCollection)
				{
					foreach (OccurrenceIncidentCost incidentCost in ((OccurrenceIncident)mDataSource).Costs)
					{
						DrawItemState diState = DrawItemState.None;
						// A row shows as selected when its running index matches SelectedIndex.
						// Cost rows take indexes 0, 1, 2 in collection order.
						if (SelectedIndex == itemIndex)
							diState |= DrawItemState.Selected;
						if (Focused)
							diState |= DrawItemState.Focus;

						DrawItemEventArgs dia = new DrawItemEventArgs(e.Graphics, Font, new System.Drawing.Rectangle(0, top, Width, ItemHeight), itemIndex, diState);
						string itemText = string.Format("{0} = {1} {2}", incidentCost.CostCategoryName, incidentCost.Cost, ((OccurrenceIncident)mDataSource).CurrencyName);

						DoDrawItem(dia, itemText);
						e.Graphics.DrawLine(SystemPens.Control, 0, top + ItemHeight, Width, top + ItemHeight);
						++itemIndex;
						top += ItemHeight + 1;
					}
				}
				else
				{
					if (((OccurrenceIncident)mDataSource).Costs != null && ((OccurrenceIncident)mDataSource).Costs.Count > 0)
					{
						DrawItemState diState = DrawItemState.None;
						if (SelectedIndex == itemIndex)
							diState |= DrawItemState.Selected;
						if (Focused)
							diState |= DrawItemState.Focus;

						// The total row uses the current top and itemIndex without advancing them.
						// It therefore sits below the cost rows already drawn and takes the next
						// index.
						DrawItemEventArgs dia = new DrawItemEventArgs(e.Graphics, Font, new System.Drawing.Rectangle(0, top, Width, ItemHeight), itemIndex, diState);
						string itemText = string.Format("Total Cost : {0} {1}", ((OccurrenceIncident)mDataSource).TotalCost, ((OccurrenceIncident)mDataSource).CurrencyName);
						DoDrawItem(dia, itemText);
					}
				}
			}
		}

		protected void DoDrawItem(System.Windows.Forms.DrawItemEventArgs e, string itemText)
		{
			Brush backgroundColour = System.Drawing.SystemBrushes.Window;
			Brush textColour = System.Drawing.SystemBrushes.WindowText;

			// The highlight brushes are used only when the row is both selected and focused. A
			// selected row in an unfocused control keeps the window colours.
			if (((e.State & System.Windows.Forms.DrawItemState.Selected) != 0) && ((e.State & System.Windows.Forms.DrawItemState.Focus) != 0))
			{
				backgroundColour = System.Drawing.SystemBrushes.Highlight;
				textColour = System.Drawing.SystemBrushes.HighlightText;
			}
			e.Graphics.FillRectangle(backgroundColour, e.Bounds);
			var textBounds = new System.Drawing.RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
			// The text box is inset 4 pixels on each side, then shifted 22 pixels right and
			// limited to one font line. Bounds (0,30,200,20) become (4,34,192,12), and the text is
			// drawn in (26,34,170,Font.Height).
			textBounds.Inflate(-4, -4);
			var textDrawRectangle = new System.Drawing.RectangleF(textBounds.Left + 22, textBounds.Top, textBounds.Width - 22, Font.Height);
			e.Graphics.DrawString(itemText, Font, textColour, textDrawRectangle, Format);
		}

		protected override int GetCount()
		{
			int count = ((OccurrenceIncident)mDataSource).Costs.Count;
			// One extra row is counted for the total line. Three costs give 4 rows, and no costs
			// give 0, so no total is shown.
			return (count == 0) ? 0 : count + 1;
		}

		protected override string GetDisplayString(int rowIndex)
		{
			int index = 0;
			foreach (PropertyListItem incidentProperty in mIncidentProperties)
			{
				if (index == rowIndex)
				{
					string rowTextFormatString = mFormatString;
					// A non-string EditValue becomes null through the "as" cast, and string.Format
					// renders it as empty. A rowIndex past the end of the list falls through to
					// string.Empty.
					return string.Format(rowTextFormatString, incidentProperty.DisplayName, ((incidentProperty.EditValue) as string));
				}
				index++;
			}
			return string.Empty;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.pictExpand)).BeginInit();
			this.SuspendLayout();
			// 
			// IncidentCostsSection
			// 
			this.Name = "IncidentCostsSection";
			this.Size = new System.Drawing.Size(209, 54);
			((System.ComponentModel.ISupportInitialize)(this.pictExpand)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
