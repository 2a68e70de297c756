// Stand-in for the host application's framework: the installation's configuration (features, attachment storage).
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;

namespace OblaVo.Bacchus.Common
{
    /// <summary>How a module keeps the files attached to its records.</summary>
    public enum AttachmentOption
    {
        /// <summary>The file is copied into the attachment store.</summary>
        CopyToStore = 0,

        /// <summary>Only a link to the file is kept.</summary>
        LinkToFile = 1
    }

    /// <summary>The optional regulated-industry features of the installation.</summary>
    public class FDAFeatureSet
    {
        /// <summary>True when electronic signatures are installed (off unless set).</summary>
        public bool IsSignatureFeatureInstalled { get; set; }
    }

    /// <summary>The configuration of the installation: installed features and per-module attachment storage.</summary>
    public class ConfigurationManager
    {
        private static readonly ConfigurationManager sInstance = new ConfigurationManager();
        private readonly FDAFeatureSet mFDAFeatures = new FDAFeatureSet();
        private readonly Dictionary<ModuleKey, AttachmentOption> mAttachmentOptions = new Dictionary<ModuleKey, AttachmentOption>();

        public static ConfigurationManager Instance
        {
            get { return sInstance; }
        }

        public FDAFeatureSet FDAFeatures
        {
            get { return mFDAFeatures; }
        }

        /// <summary>How the module keeps attachments (copied into the store unless set otherwise).</summary>
        public AttachmentOption GetModuleAttachmentOption(ModuleKey moduleKey)
        {
            lock (mAttachmentOptions)
            {
                AttachmentOption option;
                return mAttachmentOptions.TryGetValue(moduleKey, out option) ? option : AttachmentOption.CopyToStore;
            }
        }

        public void SetModuleAttachmentOption(ModuleKey moduleKey, AttachmentOption option)
        {
            lock (mAttachmentOptions)
            {
                mAttachmentOptions[moduleKey] = option;
            }
        }
    }
}
