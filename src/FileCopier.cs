/*
 * Writes in-memory file contents into a target folder on a BackgroundWorker. It replaces existing
 * files, reports integer percent progress after each file and stops early when cancellation is
 * requested. It returns null on success, or the joined exception messages after the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace WeatherMatePortableInstaller
{
    internal class FileCopier
    {
        public String CopyFiles(IEnumerable<FileData> filesToCopy, String targetFolder, BackgroundWorker bkgWorker)
        {
            String errorMessage = null;

            //Copy files with progress reporting and cancellation support
            try
            {
                Int32 numOfFiles = filesToCopy.Count();
                // Cancellation is checked only after a file is written, so the current file is
                // completed. Files written before a failure stay on disk.
                for (Int32 i = 0; i < numOfFiles; i++)
                {
                    //Determine filename
                    FileData file = filesToCopy.ElementAt(i);
                    String targetFile = Path.Combine(targetFolder, file.FilenameAndExt);

                    //Delete file if it exists
                    if (File.Exists(targetFile))
                        File.Delete(targetFile);

                    //Copy file
                    File.WriteAllBytes(targetFile, file.Data);

                    //Update progress
                    bkgWorker.ReportProgress(((i + 1) * 100) / numOfFiles);

                    //Check for cancellation
                    if (bkgWorker.CancellationPending)
                        break;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.GetFullMessage();
            }

            return errorMessage;
        }
    }
}
