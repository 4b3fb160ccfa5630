using System;
using System.ComponentModel;
using System.Net;
using System.IO;

namespace WeatherMatePortableInstaller
{
	/// <summary>
	/// Wraps one WebClient download at a time into a temp file and reports progress and the outcome
	/// to a listener.
	/// </summary>
	class WebDownloader
	{
		#region variables

		private WebClient _webClient = null;
		private string _url = null;
		private string _filename = null;
		private long _totalBytesToDownload = 0;
		private long _bytesDownloaded = 0;
		private DateTime _tmStarted = DateTime.MinValue;
		private IWebDownloaderListener _listener = null;

		#endregion

		#region public properties

		public bool IsDownloading
		{
			// A non-null client means a download is running; the completion handler clears it, so
			// a new download can start afterwards.
			get { return _webClient != null; }
		}

		#endregion

		#region public methods

		/// <summary>
		/// Download a file asynchronously from a url.
		/// </summary>
		/// <param name="url">URL of the file to download</param>
		/// <param name="listener">listener that will be notified when the download is complete or when a significant event occurs.</param>
		/// <returns></returns>
		public bool StartDownload(string url, IWebDownloaderListener listener)
		{
			// Only one download at a time; a second call returns false and leaves the running
			// download alone.
			if (_webClient != null)
			{
				// already downloading
				return false;
			}

			// create a unique temp file name
			_filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
			if (File.Exists(_filename))
			{
				File.Delete(_filename);
			}

			_url = url;
			_listener = listener;

			_webClient = new WebClient();
			// A null proxy makes the request go out directly instead of through the system proxy
			// settings.
			_webClient.Proxy = null;
			_webClient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.0.3705");
			_webClient.DownloadProgressChanged += DownloadProgressChanged;
			_webClient.DownloadFileCompleted += DownloadFileCompleted;
			_tmStarted = DateTime.Now;
			// Returns as soon as the download starts; the data arrives later through the
			// completion handler.
			_webClient.DownloadFileAsync(new Uri(_url), _filename);
			return true;
		}

		/// <summary>
		/// Stop the current download.
		/// </summary>
		/// <returns>true if the download could be stopped, or false if we are not currently downloading anything.</returns>
		public bool StopDownload()
		{
			if(!IsDownloading)
			{
				return false;
			}
			else
			{
				try
				{
					// Cancelling is asynchronous; the outcome still reaches the listener through
					// DownloadFileCompleted with the Cancelled phase.
					_webClient.CancelAsync();
					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		#endregion

		#region private methods

		private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			if(_listener == null)
			{
				return;
			}

			// TotalBytesToReceive is -1 when the server sends no length, so FileSize can be
			// negative.
			_totalBytesToDownload = e.TotalBytesToReceive;
			_bytesDownloaded = e.BytesReceived;

			// An end time of MinValue tells WebDownloadProgress to measure the rate against the
			// current time.
			WebDownloadProgress status = new WebDownloadProgress(_url, WebDownloadPhase.InProgress, _totalBytesToDownload, _bytesDownloaded, _tmStarted, DateTime.MinValue, null, null);
			_listener.NotifyDownloadProgress(status);
		}

		private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// The client is released before the listener runs, so a listener can call
			// StartDownload again from its callback.
			_webClient.Dispose();
			_webClient = null;

			if(_listener == null)
			{
				return;
			}

			// Cancellation is checked before the error, so a cancelled download reports Cancelled
			// even if an error is also set.
			WebDownloadPhase phase = WebDownloadPhase.Completed;
			if (e.Cancelled)
			{
				phase = WebDownloadPhase.Cancelled;
			}
			else if(e.Error != null)
			{
				phase = WebDownloadPhase.Error;
			}

			byte[] data = null;
			if(phase == WebDownloadPhase.Completed)
			{
				// Only a completed download is read into memory; after a cancel or error Data stays
				// null. The temp file is deleted either way.
				if(System.IO.File.Exists(_filename))
				{
					data = System.IO.File.ReadAllBytes(_filename);
					System.IO.File.Delete(_filename);
				}
			}
			else if(System.IO.File.Exists(_filename))
			{
				System.IO.File.Delete(_filename);
			}

			WebDownloadProgress status = new WebDownloadProgress(_url, phase, _totalBytesToDownload, _bytesDownloaded, _tmStarted, DateTime.Now, data, e.Error);
			_listener.NotifyDownloadCompleted(status);
		}

		#endregion
	}
}
