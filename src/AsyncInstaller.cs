/*
 * Downloads a list of URLs on a BackgroundWorker thread and writes them into an install folder,
 * reporting each stage as an AsyncInstallerProgress object. DoWork runs three stages on one 0–100
 * scale: downloads fill the first third, a timed pause reported as verification fills the second,
 * and file writes fill the last. Every exit, whether success, cancellation, no connection or an
 * exception, stores an AsyncInstallerProgress in e.Result and also reports it, so the UI can read
 * the outcome from either event.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.Threading;
using System.IO;

namespace WeatherMatePortableInstaller {
	/// <summary>
	/// Runs the whole job from the constructor's arguments; the caller only wires ProgressChanged
	/// and RunWorkerCompleted and then calls RunWorkerAsync.
	/// </summary>
	class AsyncInstaller : BackgroundWorker {
		#region Internal fields

		bool _freshInstall;
		string _installFolder;
		/// <summary>
		/// Download URLs in order; the last segment of each URL's path becomes the installed file
		/// name.
		/// </summary>
		List<string> _files = new List<string>();

		#endregion

		#region Constructor

		public AsyncInstaller(IEnumerable<string> resourceUrls, bool freshInstall, string installFolder) {
			_files.AddRange(resourceUrls);
			_freshInstall = freshInstall;
			_installFolder = installFolder;

			// Both flags must be set here, because BackgroundWorker throws
			// InvalidOperationException from ReportProgress or CancelAsync when the matching flag
			// is off.
			this.WorkerSupportsCancellation = true;
			this.WorkerReportsProgress = true;
			this.DoWork += new DoWorkEventHandler(AsyncInstaller_DoWork);
		}

		#endregion

		#region Private methods

		void AsyncInstaller_DoWork(object sender, DoWorkEventArgs e) {
			List<FileData> files = new List<FileData>();
			int progressPct = 0;
			AsyncInstallerProgress progress = null;
			string tempFile = null;

			try {
				// With no connection the job ends without throwing, as an Error-phase result at
				// 100%.
				if (!NetworkHelper.IsConnectedToInternet()) {
					progress = new AsyncInstallerProgress("An internet connection is required to " + (_freshInstall ? "install" : "upgrade") + " WeatherMate.");
					e.Result = progress;
					this.ReportProgress(100, progress);
					return;
				}

				// Download the files
				for (int i = 0; i < _files.Count; i++) {
					// Every file is held in memory before any is written, so a failed or cancelled
					// download leaves the install folder untouched.
					Uri url = new Uri(_files[i]);

					// Get a response from the url
					WebResponse response = WebRequest.Create(url).GetResponse();

					// Create the buffer for saving the response
					byte[] buffer = new byte[32768];

					// Save the response into a file
					tempFile = Path.GetTempFileName();
					using (Stream st = response.GetResponseStream())
					using (FileStream fs = new FileStream(tempFile, FileMode.Create)) {
						int read;
						// Cancellation is checked after each chunk of up to 32 KB, so a cancel
						// takes effect within one read.
						while ((read = st.Read(buffer, 0, buffer.Length)) > 0) {
							// Write to the file
							fs.Write(buffer, 0, read);

							// Cancel downloading if the user requested the cancel
							if (this.CancellationPending) {
								progress = new AsyncInstallerProgress(AsyncInstallerPhase.Cancelled, 100, null);
								this.ReportProgress(100, progress);
								e.Result = progress;
								return;
							}
						}
					}

					files.Add(new FileData {
						FilenameAndExt = Path.GetFileName(url.LocalPath),
						Data = File.ReadAllBytes(tempFile)
					});
					// tempFile keeps its path after this delete, so the finally block deletes it
					// again; File.Delete does not throw for a missing file.
					File.Delete(tempFile);

					// Report progress
					progressPct = ((i + 1) * 100 / _files.Count) / 3;
					// Downloads map to 0–33: with 4 files, (i+1)*100/4 gives 25, 50, 75, 100, and
					// dividing by 3 yields 8, 16, 25, 33.
					progress = new AsyncInstallerProgress(AsyncInstallerPhase.Downloading, progressPct, null);
					this.ReportProgress(progressPct, progress);
				}

				// Report the verification phase
				TimeSpan waitTime = TimeSpan.FromSeconds(2.0);
				int numSteps = 5;
				for (int i = 0; i < numSteps; i++) {
					// Five sleeps of 400 ms fill the 2 seconds, and progress moves to 33 + 6, 13,
					// 20, 26, 33, so from 39 up to 66.
					Thread.Sleep((int)(waitTime.TotalMilliseconds / numSteps));

					// Report progress
					progressPct = 33 + (((i + 1) * 100) / numSteps) / 3;
					progress = new AsyncInstallerProgress(AsyncInstallerPhase.VerifyingDownload, progressPct, null);
					this.ReportProgress(progressPct, progress);

					// Cancel downloading if the user requested the cancel
					if (this.CancellationPending) {
						progress = new AsyncInstallerProgress(AsyncInstallerPhase.Cancelled, 100, null);
						this.ReportProgress(100, progress);
						e.Result = progress;
						return;
					}
				}

				// Install the files
				progress = new AsyncInstallerProgress(AsyncInstallerPhase.InstallingFiles, 66, null);
				this.ReportProgress(66, progress);

				// No cancellation check runs from here on, so once writing starts it goes on to
				// the end or to an exception.
				for (int i = 0; i < files.Count; i++) {
					// Save the file
					string fileToInstall = Path.Combine(_installFolder, files[i].FilenameAndExt);

					// Change .pdf to .pdb
					if (fileToInstall.EndsWith(".pdf")) {
						fileToInstall = fileToInstall.Replace(".pdf", ".pdb");
					}

					// Delete the existing file
					if (File.Exists(fileToInstall)) {
						File.Delete(fileToInstall);
					}

					// Save the new file
					File.WriteAllBytes(fileToInstall, files[i].Data);

					// Pause for a bit
					Thread.Sleep(1000);

					// Report progress
					progressPct = 66 + (((i + 1) * 100) / files.Count) / 3;
					// Writes map to 66–99: with 4 files, 66 + 8, 16, 25, 33; Filename carries the
					// file just written.
					progress = new AsyncInstallerProgress(AsyncInstallerPhase.InstallingFiles, progressPct, files[i].FilenameAndExt);
					this.ReportProgress(progressPct, progress);
				}

				// Set the result
				progress = new AsyncInstallerProgress(AsyncInstallerPhase.Completed, 100, null);
				e.Result = progress;
				// The Completed report carries the last install percentage; the outcome itself is
				// read from e.Result.
				this.ReportProgress(progressPct, progress);

				// Pause for a bit
				Thread.Sleep(500);
			}
			catch (Exception ex) {
				// An exception from a download, file I/O or a write becomes an Error-phase result
				// with the full message, and nothing is rethrown.
				progress = new AsyncInstallerProgress(ExceptionHelper.GetFullMessage(ex));
				e.Result = progress;
				this.ReportProgress(100, progress);
			}
			finally {
				// Delete the temp file that a cancel or an error mid-download left behind
				if (tempFile != null) File.Delete(tempFile);
			}
		}

		#endregion

	}
	/// <summary>
	/// Read-only snapshot passed both as the ProgressChanged UserState and as the final e.Result.
	/// </summary>
	class AsyncInstallerProgress {
		#region Constructor

		public AsyncInstallerProgress(AsyncInstallerPhase phase, int progressPct, string filename) {
			this.Phase = phase;
			this.ProgressPct = progressPct;
			this.Filename = filename;
		}

		/// <summary>
		/// Error results always have phase Error and 100%, with Filename left null.
		/// </summary>
		public AsyncInstallerProgress(string error) {
			this.Phase = AsyncInstallerPhase.Error;
			this.ProgressPct = 100;
			this.Error = error;
		}

		#endregion

		#region Public properties

		public AsyncInstallerPhase Phase { get; private set; }
		public int ProgressPct { get; private set; }
		public string Filename { get; private set; }
		public string Error { get; private set; }

		#endregion

	}
}
