/*
 * Maps incident, stage and action folders to the dot-separated ID path used for their virtual
 * folders, and picks the folder type from the data provider's folder context.
 */
using System;

using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;

namespace OblaVo.Bacchus.Windows.Occurrences.Folders
{
	/// <summary>
	/// Folder provider for incident folders
	/// </summary>
	public class IncidentVirtualFolderProvider : VirtualFolderProvider
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="folderDataProvider"></param>
		public IncidentVirtualFolderProvider( IFolderDataProvider folderDataProvider )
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
			// The type checks run in order, and any other folder type gets an empty path.
			if( folder is OccurrenceIncidentFolder )
				return "OccurrenceIncident.OccurrenceIncidentFolderIncident.OccurrenceIncidentFolderID";
            else if (folder is OccurrenceIncidentStageFolder)
                return "OccurrenceIncidentStage.OccurrenceIncidentStageFolderStage.OccurrenceIncidentStageFolderID";
            else if (folder is OccurrenceIncidentActionFolder)
                return "OccurrenceIncidentAction.OccurrenceIncidentActionFolderAction.OccurrenceIncidentActionFolderID";
			return "";
		}

		/// <summary>
		/// Gets the folder type
		/// </summary>
		public override Type FolderObjectType
		{
			get
			{
				// The context is an int compared against the DataContext enum values. An unmatched
				// context falls back to the incident folder type, the same result as the Incident
				// case.
				switch( mFolderDataProvider.FolderContext )
				{
					case ( int )FolderDataProvider.DataContext.Incident:
						return typeof( OccurrenceIncidentFolder );
                    case (int)FolderDataProvider.DataContext.Stage:
                        return typeof(OccurrenceIncidentStageFolder);
                    case (int)FolderDataProvider.DataContext.Action:
                        return typeof(OccurrenceIncidentActionFolder);
				}
				return typeof( OccurrenceIncidentFolder );
			}
		}
	}
}
