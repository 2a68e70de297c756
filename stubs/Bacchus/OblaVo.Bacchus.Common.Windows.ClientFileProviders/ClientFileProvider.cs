// Stand-in for the host application's framework: the provider that hands attachment file contents to the store while saving.
using System.IO;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Common.Windows.ClientFileProviders
{
    /// <summary>
    /// Reads attachment files from the client's disk for the save; Progress is the caller's
    /// progress display, kept for the transfer.
    /// </summary>
    public class ClientFileProvider : IContentProvider
    {
        /// <summary>The progress display of the save in progress.</summary>
        public object Progress { get; set; }

        /// <summary>Bytes read so far.</summary>
        public long BytesRead { get; private set; }

        /// <summary>The content of a client file.</summary>
        public byte[] GetContent(string sourceLocation)
        {
            byte[] content = File.ReadAllBytes(sourceLocation);
            BytesRead += content.Length;
            return content;
        }
    }
}
