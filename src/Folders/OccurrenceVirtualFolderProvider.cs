using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;

namespace OblaVo.Bacchus.Windows.Occurrences.Folders
{
	/// <summary>
	/// Folder provider for occurrence folders
	/// </summary>
	public class OccurrenceVirtualFolderProvider : VirtualFolderProvider
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="folderDataProvider"></param>
		public OccurrenceVirtualFolderProvider( IFolderDataProvider folderDataProvider )
			: base( folderDataProvider )
		{
		}

		/// <summary>
		/// Gets the virtual folder id path
		/// </summary>
		/// <param name="folder"></param>
		/// <returns></returns>
		public override string GetVirtualFolderIDPath( IFolder folder )
		{

			return "Occurrence.OccurrenceFolderOccurrence.OccurrenceFolderID";
		}
	}
}
