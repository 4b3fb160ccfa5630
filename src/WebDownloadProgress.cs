using System;

namespace WeatherMatePortableInstaller
{
	public class WebDownloadProgress
	{
		#region public properties

		public WebDownloadProgress(string url,
									WebDownloadPhase phase,
									long fileSize,
									long bytesDownloaded,
									DateTime timeDownloadStarted,
									DateTime timeDownloadEnded,
									byte[] data,
									Exception error)
		{
			Url = url;
			DownloadPhase = phase;
			FileSize = fileSize;
			BytesDownloaded = bytesDownloaded;
			TimeDownloadStarted = timeDownloadStarted;
			TimeDownloadEnded = timeDownloadEnded;
			Data = data;
			Error = error;
		}

		/// <summary>
		/// URL of the file to download.
		/// </summary>
		public string Url { get; private set; }

		/// <summary>
		/// High level description of the current phase of the download.
		/// </summary>
		public WebDownloadPhase DownloadPhase { get; private set; }

		/// <summary>
		/// A string version of the current download phase.
		/// </summary>
		public string DownloadPhaseString
		{
			get
			{
				switch (DownloadPhase)
				{
					case WebDownloadPhase.Cancelled:
						return "Download cancelled";
					case WebDownloadPhase.Completed:
						return "Download completed";
					case WebDownloadPhase.Error:
						return "A download error occured";
					case WebDownloadPhase.InProgress:
						return "Downloading...";
					default:
						return string.Empty;
				}
			}
		}

		/// <summary>
		/// Number of bytes downloaded so far.
		/// </summary>
		public long BytesDownloaded { get; private set; }

		/// <summary>
		/// Size of the file, in bytes.
		/// </summary>
		public long FileSize { get; private set; }

		/// <summary>
		/// Time the download started, or <see cref="DateTime.MinValue"/> if the download has not been started.
		/// </summary>
		public DateTime TimeDownloadStarted { get; private set; }

		/// <summary>
		/// Time the download ended, or <see cref="DateTime.MinValue"/> if the download has not ended yet.
		/// </summary>
		public DateTime TimeDownloadEnded { get; private set; }

		/// <summary>
		/// The downloaded data.
		/// </summary>
		public byte[] Data { get; private set; }

		/// <summary>
		/// If an error occured, this is the error.
		/// </summary>
		public Exception Error { get; private set; }

		/// <summary>
		/// Calculates and returns the current download rate.
		/// </summary>
		public double DownloadRate
		{
			get
			{
				// Returns 0 until the size, progress and start time are all known, so callers
				// never divide by an unset value.
				if (FileSize > 0 && BytesDownloaded > 0 && TimeDownloadStarted > DateTime.MinValue)
				{
					// use time download ended if it was set, otherwise use current time.
					if (TimeDownloadEnded > DateTime.MinValue)
					{
						// Example: 500,000 bytes over 10 seconds gives 50,000 bytes per second.
						return BytesDownloaded / (TimeDownloadEnded - TimeDownloadStarted).TotalSeconds;
					}
					else
					{
						return BytesDownloaded / (DateTime.Now - TimeDownloadStarted).TotalSeconds;
					}
				}

				return 0d;
			}
		}

		/// <summary>
		/// Calculates and returns the estimated time remaining.
		/// </summary>
		public TimeSpan TimeRemaining
		{
			get
			{
				// A rate of 0 means not enough is known yet, and this guard also prevents dividing
				// by zero.
				if (FileSize == 0 || DownloadRate <= 0)
				{
					// we don't know yet
					return new TimeSpan(0, 0, 0);
				}

				// calc seconds remaining
				int secondsRemaining = (int)((FileSize - BytesDownloaded) / DownloadRate);
				int minutesRemaining = 0;
				// Example: 3,725 seconds becomes 62 minutes and 5 seconds, then 1 hour, 2 minutes
				// and 5 seconds. At exactly 60 the value stays as 60 seconds, which TimeSpan still
				// accepts.
				if (secondsRemaining > 60d)
				{
					minutesRemaining = secondsRemaining / 60;
					secondsRemaining = secondsRemaining % 60;
				}
				int hoursRemaining = 0;
				if (minutesRemaining > 60)
				{
					hoursRemaining = minutesRemaining / 60;
					minutesRemaining = minutesRemaining % 60;
				}

				return new TimeSpan(hoursRemaining, minutesRemaining, secondsRemaining);
			}
		}
		#endregion
	}
}
