/*
 * Saves an occurrence and works out which attachment files must be copied, moved, removed or
 * cleaned up around that save. Each override reads the occurrence from the inherited business
 * object field and queues jobs on the inherited file manager. Dirty attachment items get a
 * folder-creation job followed by copy or move jobs, and deleted linked items get remove jobs.
 * AddFileProviders gives one new client file provider, carrying the inherited progress object, to
 * attachments that still need uploads. DetachFileProviders clears the provider from every
 * attachment of the occurrence it is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.File_Management;
using OblaVo.Bacchus.Common.Windows.ClientFileProviders;
using System.Windows.Forms;
using System.IO;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
  public class OccurrenceUpdateController : UpdateController
  {
    public OccurrenceUpdateController(IWin32Window parentWindow)
      : base(parentWindow)
    {

    }


    #region Helper methods
    /// <summary>
    /// Yields null when the held business object is not an Occurrence, which is why the
    /// job-building overrides return early on null.
    /// </summary>
    protected internal Occurrence Occurrence
    {
      get { return mBusinessObject as Occurrence; }
    }
    #endregion

    #region Overriden Classification Methods

    protected override IBacchusGenericBusinessBase SaveBusinessObject()
    {
      return Occurrence.Save();  
    }

    /// <summary>
    /// The explicit cast throws for anything other than an Occurrence. For example, an attachment
    /// flagged delete-after-upload holding a new file, an existing file and a new URL contributes
    /// only the new file's SourceLocation.
    /// </summary>
    protected override List<string> AddAttachmentDeletePaths(IBacchusGenericBusinessBase busObj)
    {
      Occurrence occurrence = (Occurrence)busObj; 
      List<string> retList = new List<string>(); 

      // Delete any uploaded files that are deleted after upload 
      foreach(Attachment attachment in occurrence.Attachments)
      {
        // The flag is read on the item collection, so it covers every item of that attachment.
        if (attachment.AttachmentItems.DeleteAfterUpload)
        {
          foreach(AttachmentItem attachmentItem in attachment.AttachmentItems)
          {
            if(attachmentItem.IsNew && !attachmentItem.IsURL  )
            {
              retList.Add(attachmentItem.SourceLocation); 
            }
          }
        }  
      }

      return retList; 
    }

    /// <summary>
    /// Live and deleted attachments are both passed on, so pending work on removed attachments is
    /// weighed too; a null Attachments collection yields an empty array.
    /// </summary>
    public override bool IsBackgroundSaveRequired(IBacchusGenericBusinessBase busObj)
    {
      if ((busObj is Occurrence) == false)
        return false;

      if (base.IsBackgroundSaveRequired(busObj))
        return true;

      Occurrence occurrence = busObj as Occurrence;

      ArrayList attachments = new ArrayList();
      if (occurrence.Attachments != null)
      {
        foreach (Attachment attachment in occurrence.Attachments)
        {
          attachments.Add(attachment);
        }

        foreach (Attachment attachment in occurrence.Attachments.DeletedAttachmentsList)
        {
          attachments.Add(attachment);
        }
      }
      return AttachmentStatusCheck.IsBackgroundSaveRequired(attachments.ToArray()); 
    }

    /// <summary>
    /// The folder name is settled before the directory path is built from it, and the directory job
    /// is queued ahead of that attachment's item jobs.
    /// </summary>
    protected override void AddFileTransferJobs()
    {
      if (Occurrence == null)
        return;

      foreach (Attachment attachment in Occurrence.Attachments)
      {
        if (AttachmentStatusCheck.FileTransfersRequired(attachment) > 0)
        {
          // Check the folder name 
          CheckAttachmentFolderName(attachment);

          // Make sure we create the directory 
          CreateDirectoryJob folderItem = new CreateDirectoryJob(Path.Combine(attachment.TargetLocation, attachment.TargetFolderName));
          folderItem.ID = attachment.ID;
          folderItem.Tag = TransferJobType.FolderRelated;
          mFileManager.AddJob(folderItem);

          // Now sort out the attachment items specifics
          foreach (AttachmentItem item in attachment.AttachmentItems)
          {
            // An item qualifies only when it is dirty, has a non-empty source and has no
            // AbsolutePath yet; an item that already has an absolute path is skipped.
            if (item.IsDirty && item.SourceLocation.Length > 0 && item.AbsolutePath.Length == 0)
            {
              // Prepare the job 
              IFileJob job = PrepareJob(item, attachment);
              // PrepareJob returns null for storage other than the file system, so those
              // attachments get only the folder job.
              if (job != null)
                mFileManager.AddJob(job);
            }
          }
        }
      }
    }

    protected override void AddFileDeleteJobs()
    {
      if (Occurrence == null)
        return;

      ArrayList attachmentsToCheck = new ArrayList();
      foreach (Attachment attachment in Occurrence.Attachments)
      {
        attachmentsToCheck.Add(attachment);
      }
      // Deleted attachments are appended so the files behind them are also queued for removal.
      attachmentsToCheck.AddRange(Occurrence.Attachments.DeletedAttachmentsList);

      foreach (Attachment attachment in attachmentsToCheck)
      {
        if (AttachmentStatusCheck.FileDeletesRequired(attachment) > 0)
        {
          // The second argument is true only when the whole attachment is deleted and stored on
          // the file system; each PathDeleteInfo becomes a remove job that keeps its
          // DeleteDirOnCommit flag.
          ArrayList deletedItems = attachment.AttachmentItems.
                                        GetDeletedLinkedItemsList(true,
                                        attachment.IsDeleted && attachment.StorageType == FileStorageType.FileSystem);

          foreach (PathDeleteInfo pathInfo in deletedItems)
          {
            FileRemoveJob job = new FileRemoveJob(pathInfo.FilePath, pathInfo.DeleteDirOnCommit);
            // Remove jobs carry the folder-related tag, like directory jobs, not the file-related
            // tag used by copy and move jobs.
            job.Tag = TransferJobType.FolderRelated;
            mFileManager.AddJob(job);
          }
        }
      }
    }

    protected override void AddFileProviders()
    {
      if (Occurrence == null)
        return;

      // A fresh provider is created on every call, and attachments are only touched when they are
      // already loaded.
      mClientFileProvider = new ClientFileProvider();
      mClientFileProvider.Progress = mProgress;

      if (Occurrence.AttachmentsLoaded == true)
      {
        foreach (Attachment attachment in Occurrence.Attachments)
        {
          if (AttachmentStatusCheck.FileUploadsRequired(attachment) > 0)
          {
            attachment.AttachmentProvider = mClientFileProvider;
          }
        }
      }
    }

    /// <summary>
    /// Returns the first item with a matching ID across attachments in order, or null; Type is not
    /// used.
    /// </summary>
    protected override AttachmentItem GetAttachmentItem(int ID, int Type)
    {
      AttachmentItem attachmentItem = null;
      foreach (Attachment attachment in Occurrence.Attachments)
      {
        attachmentItem = attachment.AttachmentItems.ItemByID(ID);
        if (attachmentItem != null) break;
      }
      return attachmentItem; 
    }

    protected override Attachment GetAttachment(int ID, int type)
    {
      return Occurrence.Attachments.ItemByID(ID); 
    }

    /// <summary>
    /// Clears the provider from every loaded attachment, whether or not AddFileProviders assigned
    /// one to it.
    /// </summary>
    protected override void DetachFileProviders(IBacchusGenericBusinessBase busObj)
    {
      Occurrence occurrenceToDetach = busObj as Occurrence;
      if (occurrenceToDetach.AttachmentsLoaded == true)
      {
        foreach (Attachment attachment in occurrenceToDetach.Attachments)
        {
          attachment.AttachmentProvider = null;
        }
      }
    }
    #endregion

    #region Helper methods
    /// <summary>
    /// Only non-file-system attachments whose folder name is blank or whitespace get a new GUID
    /// string; file-system attachments keep their name.
    /// </summary>
    private void CheckAttachmentFolderName(Attachment attachment)
    {
      //Ensure each occurrence attachment uses a unique folder name. 
      if (attachment != null && attachment.StorageType != FileStorageType.FileSystem)
      {
        if (attachment.TargetFolderName.Trim().Length == 0)
        {
          // Where attachment has no folder name, assign a new guid
          // rather than rely on ID (which would mean checking fo an existing attachment). 
          attachment.TargetFolderName = System.Guid.NewGuid().ToString();
        }
      }    
    }

    /// <summary>
    /// File-system storage gives a move job when RemoveFiles is set and a copy job otherwise,
    /// targeting TargetLocation joined with the item's RelativePath; any other storage type gives
    /// null.
    /// </summary>
    private IFileJob PrepareJob(AttachmentItem item, Attachment attachment)
    {
      IFileJob job = null;

      // Stick in the now known ID for the event handler. 
      if (attachment.StorageType == FileStorageType.FileSystem)
      {
          if (attachment.RemoveFiles == true)
          {
              job = new FileMoveJob(item.ID, item.SourceLocation, Path.Combine(attachment.TargetLocation, item.RelativePath), attachment.TargetFolderName);
          }
          else
          {
              job = new FileCopyJob(item.ID, item.SourceLocation, Path.Combine(attachment.TargetLocation, item.RelativePath), attachment.TargetFolderName);
          }
      }
      if (job != null)
        job.Tag = TransferJobType.FileRelated;
      return job;
    }
    #endregion
  }
}
