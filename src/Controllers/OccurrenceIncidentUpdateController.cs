/*
 * Handles the file side of saving an occurrence incident, whose attachments sit at three levels:
 * on the incident itself, on each stage and on each occurrence. Each override walks those levels
 * and tags its work with the ListItemLocation of the level it came from, and GetAttachment and
 * GetAttachmentItem switch on those same values to pick which collection to search.
 * IsBackgroundSaveRequired decides whether a save must wait for file work, and as a side effect
 * stores managed delete paths on deleted non-conformance findings, which AddFileDeleteJobs later
 * turns into remove jobs. Transfer jobs create a target folder, then copy or move changed items
 * into managed storage, and upload providers are attached to attachments that need uploads and
 * cleared again by DetachFileProviders.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Csla.Core;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.ClientFileProviders;
using OblaVo.Bacchus.Common.Windows.File_Management;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using IContentProvider = OblaVo.Bacchus.BusinessObjects.Core.IContentProvider;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	public class OccurrenceIncidentUpdateController : UpdateController
	{
		public OccurrenceIncidentUpdateController(IWin32Window parentWindow) : base(parentWindow)
		{
		}

		/// <summary>
		/// Create a list of all attachments that have been created (marked for deletion) but not saved.
		/// Will mean they should be deleted if the user cancels the attachment
		/// </summary>
		/// <returns></returns>
		protected override List<string> AddAttachmentDeletePaths(IBacchusGenericBusinessBase busObj)
		{
			// The cast assumes the caller only passes an OccurrenceIncident; any other type throws
			// InvalidCastException here, unlike IsBackgroundSaveRequired, which returns false.
			OccurrenceIncident incident = (OccurrenceIncident)busObj;
			List<string> deletePaths = new List<string>();
			foreach (Attachment attachment in incident.Attachments)
			{
				// Only attachments flagged DeleteAfterUpload contribute, and within them only
				// items that are new and not URLs, because those are the only items with a local
				// source file to remove.
				if (attachment.AttachmentItems.DeleteAfterUpload)
				{
					foreach (AttachmentItem item in attachment.AttachmentItems)
					{
						if (item.IsNew && !item.IsURL)
						{
							deletePaths.Add(item.SourceLocation);
						}
					}
				}
			}

			// Stage and occurrence attachments get the same test as incident attachments, so a new
			// item is listed whichever level it was added at.
			foreach (OccurrenceIncidentStage stage in incident.Stages)
			{
				foreach (Attachment attachment in stage.Attachments)
				{
					if (attachment.AttachmentItems.DeleteAfterUpload)
					{
						foreach (AttachmentItem item in attachment.AttachmentItems)
						{
							if (item.IsNew && !item.IsURL)
							{
								deletePaths.Add(item.SourceLocation);
							}
						}
					}
				}
			}

			foreach (Occurrence occurrence in incident.Occurrences)
			{
				foreach (Attachment attachment in occurrence.Attachments)
				{
					if (attachment.AttachmentItems.DeleteAfterUpload)
					{
						foreach (AttachmentItem item in attachment.AttachmentItems)
						{
							if (item.IsNew && !item.IsURL)
							{
								deletePaths.Add(item.SourceLocation);
							}
						}
					}
				}
			}

			return deletePaths;
		}

		/// <summary>
		/// Check the object to see if a background save is required, used as an override by
		/// the update controller to wait for the operation to save before closing the form.
		/// </summary>
		/// <returns>true if a background save is required</returns>
		public override bool IsBackgroundSaveRequired(IBacchusGenericBusinessBase busObj)
		{
			// Any other business object type never needs a background save from this controller.
			if (!(busObj is OccurrenceIncident))
			{
				return false;
			}

			// Collects live and deleted attachments from all three levels so that a single
			// AttachmentStatusCheck call can judge them together.
			System.Collections.ArrayList attachments = new System.Collections.ArrayList();

			OccurrenceIncident incident = busObj as OccurrenceIncident;

			// This check runs before the base check because it also stores ManagedDeletePaths on
			// the findings; if the base returned true first, those paths would never be recorded
			// for AddFindingsDeleteJobs.
			if (incident.Stages != null && CheckForDeletedNonConformances(incident))
			{
				return true;
			}

			if (base.IsBackgroundSaveRequired(busObj))
			{
				return true;
			}

			if (incident.Attachments != null)
			{
				foreach (Attachment attachment in incident.Attachments)
				{
					attachments.Add(attachment);
				}

				// Deleted attachments are included too, so removing an attachment can still
				// require a background save to delete its files.
				attachments.AddRange(incident.Attachments.DeletedAttachmentsList);
			}

			if (incident.Stages != null)
			{
				foreach (OccurrenceIncidentStage stage in incident.Stages)
				{
					if (stage.Attachments != null)
					{
						foreach (Attachment attachment in stage.Attachments)
						{
							attachments.Add(attachment);
						}

						attachments.AddRange(stage.Attachments.DeletedAttachmentsList);
					}
				}
			}

			if (incident.Occurrences != null)
			{
				foreach (Occurrence occurrence in incident.Occurrences)
				{
					if (occurrence.Attachments != null)
					{
						foreach (Attachment attachment in occurrence.Attachments)
						{
							attachments.Add(attachment);
						}

						attachments.AddRange(occurrence.Attachments.DeletedAttachmentsList);
					}
				}
			}

			// Returns whatever AttachmentStatusCheck decides for the combined set; with no
			// attachments at any level the array passed is empty.
			return AttachmentStatusCheck.IsBackgroundSaveRequired(attachments.ToArray());
		}

		/// <summary>
		/// Checks to see if any non-conformances that are deleted require deletion of managed files
		/// </summary>
		/// <param name="incident">the Occurrence/Incident</param>
		/// <returns>true if a background save is required</returns>
		private bool CheckForDeletedNonConformances(OccurrenceIncident incident)
		{
			// Only findings already removed from the stages are considered; with none of them, the
			// method returns false without a status query.
			List<OccurrenceIncidentFinding> deletedFindings = incident.Stages.GetDeletedFindingList();
			if (deletedFindings.Count > 0)
			{
				System.Collections.ArrayList ids = new System.Collections.ArrayList();
				foreach (OccurrenceIncidentFinding finding in deletedFindings)
				{
					// A finding counts only when it is a non-conformance and its
					// DeleteNonConformanceRecord flag is set, so removing a finding without that
					// flag leaves its managed files alone.
					if (finding.FindingType == FindingType.NonConformance && ((OccurrenceIncidentNonConformance)finding).DeleteNonConformanceRecord)
					{
						ids.Add(finding.ID);
					}
				}

				if (ids.Count > 0)
				{
					// ToArray(typeof(int)) turns the collected IDs into an int[] for a single
					// status query covering all flagged findings, rather than one query per
					// finding.
					NonConformanceDeleteStatusCheck status = NonConformanceDeleteStatusCheck.GetNonConformanceDeleteStatusCheck((int[])ids.ToArray(typeof(int)));
					if (status.PathsCount > 0)
					{
						// The same filter as the first loop is applied again, so only the findings
						// whose IDs went into the query receive paths.
						foreach (OccurrenceIncidentFinding finding in deletedFindings)
						{
							if (finding.FindingType == FindingType.NonConformance && ((OccurrenceIncidentNonConformance)finding).DeleteNonConformanceRecord)
							{
								// The status result is keyed by finding ID; the stored list is
								// later read as PathDeleteInfo entries by AddFindingsDeleteJobs.
								finding.ManagedDeletePaths = status.ManagedAttachmentsToDelete[finding.ID] as System.Collections.ArrayList;
							}
						}
					}
					// True only when the status query found at least one managed path to delete.
					return status.PathsCount > 0;
				}

			}
			return false;
		}


		protected override void AddFileTransferJobs()
		{
			// OccurrenceIncident is null when the business object is not an incident, so no jobs
			// are queued.
			if (OccurrenceIncident == null)
				return;

			//Attachment Item of Incident
			if (OccurrenceIncident.Attachments != null)
			{
				foreach (Attachment attachment in OccurrenceIncident.Attachments)
				{
					AddFileTransferJob(attachment, (int) ListItemLocation.Incident);
				}
			}

			//Check for Occurrences
			if (OccurrenceIncident.Occurrences != null)
			{
				foreach (Occurrence occurr in OccurrenceIncident.Occurrences)
				{
					// Occurrence attachments are only visited once they are loaded, which also
					// keeps the loop from reading an unloaded collection.
					if (occurr.AttachmentsLoaded)
					{
						foreach (Attachment attachment in occurr.Attachments)
						{
							AddFileTransferJob(attachment, (int) ListItemLocation.Occurrence);
						}
					}
				}
			}

			//Check for Stages
			if (OccurrenceIncident.Stages != null)
			{
				foreach (OccurrenceIncidentStage stages in OccurrenceIncident.Stages)
				{
					if (stages.Attachments != null)
					{
						foreach (Attachment attachment in stages.Attachments)
						{
							AddFileTransferJob(attachment, (int) ListItemLocation.Stage);
						}
					}
				}
			}
		}
        
		/// <summary>
		/// Adds file jobs for folder creation, move/copy and tag for the 
		/// finding location
		/// </summary>
		/// <param name="attachment">the attachment to check for file transfers and tag jobs with</param>
		/// <param name="tag">the finding type</param>
		private void AddFileTransferJob(Attachment attachment, int tag)
		{
			// Nothing is queued for an attachment unless the status check reports at least one
			// transfer.
			if (AttachmentStatusCheck.FileTransfersRequired(attachment) > 0)
			{
				// This must run before the directory job is built, because a managed attachment
				// with a blank folder name gets its GUID name here and the path below uses that
				// name.
				CheckAttachmentFolderName(attachment);
				CreateDirectoryJob directoryJob = new CreateDirectoryJob(System.IO.Path.Combine(attachment.TargetLocation,attachment.TargetFolderName));
				directoryJob.ID = attachment.ID;
				// The tag records which level the attachment came from, so it matches the type
				// values that GetAttachment and GetAttachmentItem switch on.
				directoryJob.Tag = tag;
				mFileManager.AddJob(directoryJob);

				foreach (AttachmentItem item in attachment.AttachmentItems)
				{
					// Only items that changed, have a source path and have no absolute path yet
					// are transferred; items that already have an absolute path are skipped.
					if (item.IsDirty && item.SourceLocation.Length > 0 && item.AbsolutePath.Length == 0)
					{
						IFileJob job = PrepareJob(item, attachment, tag);
						// PrepareJob returns null for non-managed storage, so such items add no
						// job.
						if (job != null)
							mFileManager.AddJob(job);
					}
				}
			}
		}

		protected override void AddFileDeleteJobs()
		{
			if (OccurrenceIncident == null)
				return;

			// incident attachments
			if (OccurrenceIncident.Attachments != null)
			{
				foreach (Attachment attachment in OccurrenceIncident.Attachments)
				{
					AddFileDeleteJob(attachment, (int) ListItemLocation.Incident);
				}
				// Deleted attachments are visited as well, so their files can be removed on
				// commit.
				foreach (Attachment attachment in OccurrenceIncident.Attachments.DeletedAttachmentsList)
				{
					AddFileDeleteJob(attachment, (int) ListItemLocation.Incident);
				}
			}

			// stage attachments
			if (OccurrenceIncident.Stages != null)
			{
				List<OccurrenceIncidentFinding> deletedFindings = OccurrenceIncident.Stages.GetDeletedFindingList();
				if (deletedFindings.Count > 0)
				{
					// Remove jobs for non-conformance files are built from the ManagedDeletePaths
					// that CheckForDeletedNonConformances stored, so that check must already have
					// run for these jobs to have paths.
					AddFindingsDeleteJobs(deletedFindings);
				}

				foreach (OccurrenceIncidentStage stage in OccurrenceIncident.Stages)
				{
					if (stage.Attachments != null)
					{
						foreach (Attachment attachment in stage.Attachments)
						{
							AddFileDeleteJob(attachment, (int) ListItemLocation.Stage);
						}
						foreach (Attachment attachment in stage.Attachments.DeletedAttachmentsList)
						{
							AddFileDeleteJob(attachment, (int)ListItemLocation.Stage);
						}
					}
				}
			}

			// occurrence attachments
			if (OccurrenceIncident.Occurrences != null)
			{
				foreach (Occurrence occurrence in OccurrenceIncident.Occurrences)
				{
					if (occurrence.AttachmentsLoaded)
					{
						foreach (Attachment attachment in occurrence.Attachments)
						{
							AddFileDeleteJob(attachment, (int) ListItemLocation.Occurrence);
						}

						foreach (Attachment attachment in occurrence.Attachments.DeletedAttachmentsList)
						{
							AddFileDeleteJob(attachment, (int)ListItemLocation.Occurrence);
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds file jobs for attachment item deletions
		/// </summary>
		/// <param name="attachment">the attachment to check for file deletes</param>
		/// <param name="tag">the finding type</param>
		private void AddFileDeleteJob(Attachment attachment, int tag)
		{
			if (AttachmentStatusCheck.FileDeletesRequired(attachment) > 0)
			{
				System.Collections.ArrayList pathInfo = attachment.AttachmentItems.GetDeletedLinkedItemsList
					(true, attachment.IsDeleted && attachment.StorageType == FileStorageType.Managed);
				foreach (PathDeleteInfo info in pathInfo)
				{
					// Each path becomes its own remove job, and DeleteDirOnCommit is passed
					// through so the job knows whether the folder goes as well.
					FileRemoveJob removeJob = new FileRemoveJob(info.FilePath, info.DeleteDirOnCommit);
					removeJob.Tag = tag;
					mFileManager.AddJob(removeJob);
				}
			}
		}

		private void AddFindingsDeleteJobs(System.Collections.Generic.List<OccurrenceIncidentFinding> deletedFindings)
		{
			foreach (OccurrenceIncidentFinding finding in deletedFindings)
			{
				if (finding.FindingType == FindingType.NonConformance && ((OccurrenceIncidentNonConformance)finding).DeleteNonConformanceRecord)
				{
					foreach(PathDeleteInfo info in finding.ManagedDeletePaths)
					{
						FileRemoveJob removeJob = new FileRemoveJob(info.FilePath, info.DeleteDirOnCommit);
						// All finding remove jobs are tagged as stage work, because findings
						// belong to stages.
						removeJob.Tag = (int) ListItemLocation.Stage;
						mFileManager.AddJob(removeJob);
					}
				}
			}
		}

		/// <summary>
		/// the adds attach file providers for each attachment in the 
		/// finding object
		/// </summary>
		protected override void AddFileProviders()
		{
			if (OccurrenceIncident == null)
				return;

			// A new provider is created on each call and shared by every attachment that needs an
			// upload, so all of them report to the same progress object.
			mClientFileProvider = new ClientFileProvider();
			mClientFileProvider.Progress = mProgress;

			// Incident attachments are gated on AttachmentsLoaded here, whereas stage attachments
			// are gated only on a null check.
			if (OccurrenceIncident.AttachmentsLoaded)
			{
				foreach (Attachment attachment in OccurrenceIncident.Attachments)
				{
					if (AttachmentStatusCheck.FileUploadsRequired(attachment) > 0)
					{
						attachment.AttachmentProvider = mClientFileProvider;
					}
				}
			}

			//Check for Stages
			if (OccurrenceIncident.Stages != null)
			{
				foreach (OccurrenceIncidentStage stages in OccurrenceIncident.Stages)
				{
					if (stages.Attachments != null)
					{
						foreach (Attachment attachment in stages.Attachments)
						{
							CheckAttachFileProvider(attachment);
						}
					}
				}
			}

			//Check for Occurrences
			if (OccurrenceIncident.Occurrences != null)
			{
				foreach (Occurrence occurr in OccurrenceIncident.Occurrences)
				{
					if (occurr.AttachmentsLoaded)
					{
						foreach (Attachment attachment in occurr.Attachments)
						{
							CheckAttachFileProvider(attachment);
						}
					}
				}
			}
		}

		/// <summary>
		///Add a file provider to the attachment if it needs one 
		/// </summary>
		/// <param name="attachment">the attachment to check</param>
		private void CheckAttachFileProvider(Attachment attachment)
		{
			if (AttachmentStatusCheck.FileUploadsRequired(attachment) > 0)
			{
				attachment.AttachmentProvider = mClientFileProvider;
			}
		}

		/// <summary>
		/// Iterate the attachments to find the attachment item with the specified id.
		/// </summary>
		/// <param name="ID">the ID of the attachment item to find</param>
		/// <param name="Type">the type of the attachment</param>
		/// <returns>the attachment item or null if not found</returns>
		protected override AttachmentItem GetAttachmentItem(int ID, int Type)
		{
			AttachmentItem item = null;
			// Type is one of the ListItemLocation tags set when the jobs were queued; any other
			// value falls through and returns null.
			switch (Type)
			{
				case (int) ListItemLocation.Incident:
					foreach (Attachment att in OccurrenceIncident.Attachments)
					{
						// The search stops at the first attachment whose items contain the ID;
						// when nothing matches, the item is still null when returned.
						item = att.AttachmentItems.ItemByID(ID);
						if (item != null)
							return item;
					}
					break;
				case (int) ListItemLocation.Stage:
					foreach (OccurrenceIncidentStage stage in OccurrenceIncident.Stages)
					{
						foreach (Attachment att in stage.Attachments)
						{
							item = att.AttachmentItems.ItemByID(ID);
							if (item != null)
								return item;
						}
					}
					break;
				case (int) ListItemLocation.Occurrence:
					foreach (Occurrence occurr in OccurrenceIncident.Occurrences)
					{
						foreach (Attachment att in occurr.Attachments)
						{
							item = att.AttachmentItems.ItemByID(ID);
							if (item != null)
								return item;
						}
					}
					break;
			}
			return item;
		}

		protected override Attachment GetAttachment(int ID, int type)
		{
			Attachment attach;
			switch (type)
			{
				case (int) ListItemLocation.Incident:
					// Incident attachments are a single collection, so the lookup result is
					// returned directly, null included.
					return OccurrenceIncident.Attachments.ItemByID(ID);
				case (int) ListItemLocation.Stage:
					// Stages are searched in order and the first attachment with a matching ID
					// wins.
					foreach (OccurrenceIncidentStage stage in OccurrenceIncident.Stages)
					{
						attach = stage.Attachments.ItemByID(ID);
						if (attach != null)
							return attach;
					}
					break;
				case (int) ListItemLocation.Occurrence:
					foreach (Occurrence occurr in OccurrenceIncident.Occurrences)
					{
						attach = occurr.Attachments.ItemByID(ID);
						if (attach != null)
							return attach;
					}
					break;
			}
			return null;
		}

        protected override void DetachFileProviders(IBacchusGenericBusinessBase busObj)
        {
            OccurrenceIncident objFinding = busObj as OccurrenceIncident;
            if (objFinding.Attachments != null)
            {
                foreach (Attachment attach in objFinding.Attachments)
                {
                    // Clearing the provider on every attachment at each level undoes
                    // AddFileProviders; occurrences whose attachments were never loaded are
                    // skipped.
                    attach.AttachmentProvider = null;
                }
            }

			if (objFinding.Stages != null)
			{
				foreach (OccurrenceIncidentStage stage in objFinding.Stages)
				{
					if (stage.Attachments != null)
					{
						foreach (Attachment att in stage.Attachments)
						{
							att.AttachmentProvider = null;
						}
					}
				}
			}

			if (objFinding.Occurrences != null)
			{
				foreach (Occurrence occurrence in objFinding.Occurrences)
				{
					if (occurrence.AttachmentsLoaded)
					{
						foreach (Attachment att in occurrence.Attachments)
						{
							att.AttachmentProvider = null;
						}
					}
				}
			}
        }

		/// <summary>
		/// Checks the attachment and sets a folder name on the attachment if 
		/// required.
		/// </summary>
		/// <param name="attachment"></param>
		private void CheckAttachmentFolderName(Attachment attachment)
		{
			//protect against blank attachment record being passed.
			if (attachment != null && attachment.StorageType == FileStorageType.Managed)
			{
				if (attachment.TargetFolderName.Trim().Length == 0)
				{
					// Managed attachments that have a blank folder name (whitespace
					// counts as blank after Trim) get a new GUID name, so each one gets its own
					// folder.
					attachment.TargetFolderName = System.Guid.NewGuid().ToString();
				}
			}
		}

		private IFileJob PrepareJob(AttachmentItem item, Attachment attachment, int tag)
		{
			IFileJob job = null;
			// Only managed storage produces a job; any other storage type leaves the job null, so
			// the caller adds nothing.
			if (attachment.StorageType == FileStorageType.Managed)
			{
				// RemoveFiles chooses a move, which takes the source away, over a copy, which
				// leaves the source in place; both target TargetLocation combined with the item's
				// relative path.
				if (attachment.RemoveFiles)
				{
					job = new FileMoveJob(item.ID, item.SourceLocation, System.IO.Path.Combine(attachment.TargetLocation, item.RelativePath), attachment.TargetFolderName);
				}
				else
				{
					job = new FileCopyJob(item.ID, item.SourceLocation, System.IO.Path.Combine(attachment.TargetLocation, item.RelativePath), attachment.TargetFolderName);
				}
			}
			if (job != null)
				job.Tag = tag;
			return job;
		}

		#region [=== PROPERTIES ===]
		protected internal OccurrenceIncident OccurrenceIncident
		{
			// Yields null when the held business object is not an OccurrenceIncident, and callers
			// check for this before walking its collections.
			get { return this.mBusinessObject as OccurrenceIncident; }
		}
		#endregion
		protected override IBacchusGenericBusinessBase SaveBusinessObject()
		{
			return OccurrenceIncident.Save();
		}
	}
}
