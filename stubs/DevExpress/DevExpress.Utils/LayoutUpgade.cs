// Stand-in for DevExpress Utils: the LayoutUpgrade event that tells a restored layout's older version.
using System;

namespace DevExpress.Utils
{
    /// <summary>Data of a LayoutUpgrade event: the version string of the layout that was restored.</summary>
    public class LayoutUpgadeEventArgs : EventArgs
    {
        private readonly string mPreviousVersion;

        public LayoutUpgadeEventArgs(string previousVersion)
        {
            mPreviousVersion = previousVersion;
        }

        public string PreviousVersion
        {
            get { return mPreviousVersion; }
        }
    }

    public delegate void LayoutUpgadeEventHandler(object sender, LayoutUpgadeEventArgs e);
}
