/*
 * Settings page holding one number, the My Actions metric look-ahead, on the incidents module's
 * OccurrenceIncidentSettings. Initialize fetches that object from the module's list cache and must
 * run before LoadFromSettings or SaveToSettings. Those two copy the value between the settings and
 * a spin editor bounded from 1 to 365 that starts at 7.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.CommonTypes;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
	public class OccurrenceIncidentsModuleSettingsPanel : DevExpress.XtraEditors.XtraUserControl , ISettingsPanel
	{
		private OccurrenceIncidentSettings mOccurrenceIncidentSettings;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SpinEdit MyActionsSpinEdit;
		private DevExpress.XtraEditors.LabelControl MyActionsMetricsLabel;

		public OccurrenceIncidentsModuleSettingsPanel()
		{			
			InitializeComponent();
		}		

		#region ISettingsPanel Members

		public void SaveToSettings()
		{
			// Convert.ToInt32 rounds the decimal editor value to the nearest integer, with halves
			// going to the even one.
			this.mOccurrenceIncidentSettings.MetricLookAhead = Convert.ToInt32(this.MyActionsSpinEdit.Value);
		}

		public void LoadFromSettings()
		{
			this.MyActionsSpinEdit.Value= (Decimal)this.mOccurrenceIncidentSettings.MetricLookAhead;
		}

		#endregion

		public void Initialize(ModuleSettingsList moduleSettingsList)
		{
			// The as cast leaves the field null when the cached settings are not
			// OccurrenceIncidentSettings.
			this.mOccurrenceIncidentSettings = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.Settings as OccurrenceIncidentSettings; 
		}	

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.MyActionsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.MyActionsMetricsLabel = new DevExpress.XtraEditors.LabelControl();
			// 
			// MyActionsSpinEdit
			// 
			this.MyActionsSpinEdit.Location = new System.Drawing.Point(8, 16);
			this.MyActionsSpinEdit.Properties.MaxValue = new decimal(new int[] {
																				   365,
																				   0,
																				   0,
																				   0});
			this.MyActionsSpinEdit.Properties.MinValue = new decimal(new int[] {
																				   1,
																				   0,
																				   0,
																				   0});
			this.MyActionsSpinEdit.Name = "MyActionsSpinEdit";
			this.MyActionsSpinEdit.Size = new System.Drawing.Size(40, 20);
			this.MyActionsSpinEdit.TabIndex = 5;
			this.MyActionsSpinEdit.Value = new decimal(new int[] {
																	 7,
																	 0,
																	 0,
																	 0});
			// 
			// MyActionsMetricsLabel
			// 
			this.MyActionsMetricsLabel.Location = new System.Drawing.Point(8, 0);
			this.MyActionsMetricsLabel.Name = "MyActionsMetricsLabel";
			this.MyActionsMetricsLabel.Size = new System.Drawing.Size(368, 16);
			this.MyActionsMetricsLabel.TabIndex = 4;
			this.MyActionsMetricsLabel.Text = "My Actions metrics should look ahead";
			// 
			// OccurrenceIncidentsModuleSettingsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.MyActionsSpinEdit);
			this.Controls.Add(this.MyActionsMetricsLabel);
			this.Name = "OccurrenceIncidentsModuleSettingsPanel";
			this.Size = new System.Drawing.Size(497, 48);

		}
		#endregion
	}
}
