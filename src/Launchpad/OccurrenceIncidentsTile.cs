/*
 * Defines the launchpad tile for the occurrence incidents module by filling in the hooks of
 * BaseTile. Most hooks return fixed values: the display name, settings and list cache come from
 * OccurrenceIncidentsModule's static members, and the images come from OccurrenceModuleResources.
 * The command-button host is created lazily and kept in mHost. Preference changes and data
 * initialisation are passed on to that host only while the module button is expanded, so they
 * depend on GetHost having created it first.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Launchpad;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
    public class OccurrenceIncidentsTile : BaseTile
    {
        private IContainer components;

        public OccurrenceIncidentsTile()
        { 
            InitializeComponent();
        } 

        /// <summary>
        /// Creates the host on the first call and returns the same instance after that, so the
        /// host's state survives later calls.
        /// </summary>
        protected override UserControl GetHost()
        {
            if (mHost == null)
            {
                mHost = new OccurrenceIncidentsCommandButtonHost();
            }
            return mHost as UserControl;
        }

        protected override string GetModuleDisplayName()
        {
            return OccurrenceIncidentsModule.DisplayName;
        }

        protected override string GetListFormName()
        {
            return "Occurrences.OccurrenceIncidentListForm";
        }

        protected override Bitmap GetModuleImage()
        {
            return OccurrenceModuleResources.ICN_C_001_32;
        }

        protected override Bitmap GetModuleWatermarkImage()
        {
            return OccurrenceModuleResources.IncidentWatermark;
        }

        protected override ISettingsBase GetModuleSettings()
        {
            return OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.Settings;
        }
        public override void PreferencesChanged()
        {
            // A collapsed tile skips the host call; the cast assumes mHost holds the host that
            // GetHost created.
            if (ModuleButton.Expanded)
            {
                var hostView = mHost as OccurrenceIncidentsCommandButtonHost;
                hostView.PreferencesChanged();
            }
        }
        protected override IModuleListCache GetModuleListCache()
        {
            return OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache;
        }
        public override void InitMetrics()
        {
            RefreshMetrics();
        }
        /// <summary>
        /// Adds up Value only for nodes whose click-through has GroupID and SubGroupID both -1. For
        /// example, values 3 and 2 at -1/-1 plus 5 in group 4 give 5; a null mActions gives 0.
        /// </summary>
        protected override int CalculateSumOfActions()
        {
            int overdueActions = 0;
            if (mActions != null)
            {
                Bacchus.CommonTypes.MetricClickThru mcThru;
                foreach (Bacchus.CommonTypes.TransformedNode tn in mActions)
                {
                    mcThru = mActions.MetricClickThruList.GetMetricClickThruByID(tn.MetricClickThruID);
                    if (mcThru.GroupID == -1 && mcThru.SubGroupID == -1)
                    {
                        overdueActions += tn.Value;
                    }
                }
            }
            return overdueActions;
        }
        public override void InitData()
        {
            if (ModuleButton.Expanded)
            {
                var hostView = mHost as OccurrenceIncidentsCommandButtonHost;
                hostView.Initialize();
            }
        }

        /// <summary>
        /// Disposes the container made in InitializeComponent before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
