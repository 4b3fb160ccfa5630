using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace WeatherMatePortableInstaller.Tests
{
    public class WebDownloaderTests : IWebDownloaderListener
    {
        private readonly List<WebDownloadProgress> _progress = new List<WebDownloadProgress>();
        private readonly List<WebDownloadProgress> _completed = new List<WebDownloadProgress>();

        void IWebDownloaderListener.NotifyDownloadProgress(WebDownloadProgress downloadProgress)
        {
            lock (_progress) _progress.Add(downloadProgress);
        }

        void IWebDownloaderListener.NotifyDownloadCompleted(WebDownloadProgress downloadProgress)
        {
            lock (_completed) _completed.Add(downloadProgress);
        }

        [Fact]
        public void DownloadsOneFileAtATime()
        {
            WebDownloader downloader = new WebDownloader();
            Assert.False(downloader.StopDownload());

            using (StandIn standIn = new StandIn())
            {
                Assert.True(downloader.StartDownload(standIn.Url("ReadMe.txt"), this));
                Assert.False(downloader.StartDownload(standIn.Url("ReadMe.txt"), this));

                Helpers.Until(() => _completed.Count > 0);
                Assert.NotEmpty(_progress);
                WebDownloadProgress completed = Assert.Single(_completed);
                Assert.Equal(WebDownloadPhase.Completed, completed.DownloadPhase);
                Assert.Equal(File.ReadAllBytes(Path.Combine(StandIn.DataFolder, "ReadMe.txt")), completed.Data);
            }
        }

        [Fact]
        public void AMissingFileCompletesWithAnError()
        {
            WebDownloader downloader = new WebDownloader();
            using (StandIn standIn = new StandIn())
            {
                downloader.StartDownload(standIn.Url("Missing.txt"), this);

                Helpers.Until(() => _completed.Count > 0);
                WebDownloadProgress completed = Assert.Single(_completed);
                Assert.Equal(WebDownloadPhase.Error, completed.DownloadPhase);
                Assert.NotNull(completed.Error);
                Assert.Null(completed.Data);
            }
        }

        [Fact]
        public void RateAndTimeRemainingFollowTheBytesAndTimes()
        {
            DateTime started = new DateTime(2026, 1, 1);
            WebDownloadProgress progress = new WebDownloadProgress("url", WebDownloadPhase.InProgress, 200000000, 500000, started, started.AddSeconds(10), null, null);
            Assert.Equal(50000d, progress.DownloadRate);
            // 199,500,000 bytes left at 50,000 a second: 3,990 seconds
            Assert.Equal(new TimeSpan(1, 6, 30), progress.TimeRemaining);

            WebDownloadProgress notStarted = new WebDownloadProgress("url", WebDownloadPhase.InProgress, 200000000, 500000, DateTime.MinValue, DateTime.MinValue, null, null);
            Assert.Equal(0d, notStarted.DownloadRate);
            Assert.Equal(TimeSpan.Zero, notStarted.TimeRemaining);
        }
    }
}
