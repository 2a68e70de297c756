/*
 * Supplies the launchpad base tile with the occurrences module's host control, display name, list
 * form name, images, settings and list cache, most of them read from static members of
 * OccurrencesModule and OccurrenceModuleResources. The host control is created on first request
 * and then reused. Preference changes and data initialisation are passed to that host only while
 * the module button is expanded. The action total counts only metrics that belong to no group.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
    public class OccurrencesTile : OblaVo.Bacchus.Common.Windows.Launchpad.BaseTile
    {
        private System.ComponentModel.IContainer components;

        public OccurrencesTile()
            : base()
        {
            //This call is required by the designer.
            InitializeComponent();
        }

        protected override System.Windows.Forms.UserControl GetHost()
        {
            // The host is built once, on the first call, and the same instance is returned on
            // every later call.
            if (this.mHost == null)
            {
                this.mHost = new OccurrencesCommandButtonHost();
            }

            return mHost;
        }

        protected override string GetModuleDisplayName()
        {
            return OccurrencesModule.DisplayName;
        }

        protected override string GetListFormName()
        {
            return "Occurrences.OccurrencesListForm";
        }

        protected override System.Drawing.Bitmap GetModuleImage()
        {
            return OccurrenceModuleResources.ICO_C_001_32;
        }

        protected override OblaVo.Bacchus.BusinessObjects.CommonTypes.ISettingsBase GetModuleSettings()
        {
            return OccurrencesModule.OccurrencesModuleListCache.Settings;
        }

        protected override System.Drawing.Bitmap GetModuleWatermarkImage()
        {
            return OccurrenceModuleResources.occurrenceWatermark;
        }

        protected override OblaVo.Bacchus.NewCommonInterfaces.IModuleListCache GetModuleListCache()
        {
            return OccurrencesModule.OccurrencesModuleListCache;
        }

        public override void InitMetrics()
        {
            this.RefreshMetrics();
        }

        public override void PreferencesChanged()
        {
            // The cast relies on mHost holding the OccurrencesCommandButtonHost that GetHost
            // creates.
            if (ModuleButton.Expanded)
            {
                OccurrencesCommandButtonHost host = (OccurrencesCommandButtonHost)mHost;
                host.PreferencesChanged();
            }
        }

        protected override int CalculateSumOfActions()
        {
            int sum = 0;

            // A null action list gives a sum of 0.
            if (mActions != null)
                foreach (OblaVo.Bacchus.CommonTypes.TransformedNode node in mActions)
                {
                    OblaVo.Bacchus.CommonTypes.MetricClickThru met = this.mActions.MetricClickThruList.GetMetricClickThruByID(node.MetricClickThruID);
                    // Only ungrouped metrics count, those with both GroupID and SubGroupID equal
                    // to -1. For example, with node values 3 (ungrouped) and 5 (GroupID 2), the
                    // sum is 3.
                    if (met.GroupID == -1 && met.SubGroupID == -1)
                    {
                        sum += node.Value;
                    }
                }

            return sum;
        }

        public override void InitData()
        {
            // The expanded host is initialised before base.InitData runs.
            if (ModuleButton.Expanded)
            {
                OccurrencesCommandButtonHost host = (OccurrencesCommandButtonHost)mHost;
                host.Initialize();
            }

            base.InitData();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(264, 168);
        }
        #endregion
    }
}
