// Stand-in for the application's business objects: a business object that can hold attachments.
namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>A business object with a collection of attachments (loaded on demand).</summary>
    public interface ISupportAttachment : IBacchusGenericBusinessBase
    {
        /// <summary>The object's attachments (LoadAttachments fills it).</summary>
        AttachmentsCollection Attachments { get; }

        /// <summary>Whether the attachments have been loaded.</summary>
        bool AttachmentsLoaded { get; }

        /// <summary>Loads the object's attachments.</summary>
        void LoadAttachments();
    }
}
