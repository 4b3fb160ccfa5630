using System.ComponentModel;
using System.IO;
using Xunit;

namespace WeatherMatePortableInstaller.Tests
{
    public class FileCopierTests
    {
        private static readonly FileData[] Files =
        {
            new FileData { FilenameAndExt = "first.txt", Data = new byte[] { 1, 2 } },
            new FileData { FilenameAndExt = "second.txt", Data = new byte[] { 3 } }
        };

        /// <summary>
        /// Copies inside a background worker, as a caller would, with a cancellation pending when asked.
        /// </summary>
        private static string Copy(string folder, bool cancel = false)
        {
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.DoWork += (sender, e) =>
            {
                if (cancel)
                    worker.CancelAsync();
                e.Result = new FileCopier().CopyFiles(Files, folder, worker);
            };
            bool done = false;
            string error = null;
            worker.RunWorkerCompleted += (sender, e) => { error = (string)e.Result; done = true; };
            worker.RunWorkerAsync();
            Helpers.Until(() => done);
            return error;
        }

        [Fact]
        public void CopiesTheFilesIntoTheFolder()
        {
            string folder = Helpers.NewFolder();
            Assert.Null(Copy(folder));
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(folder, "first.txt")));
            Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(Path.Combine(folder, "second.txt")));
        }

        [Fact]
        public void AMissingFolderGivesTheErrorMessage()
        {
            Assert.Contains("Could not find a part of the path", Copy(Path.Combine(Helpers.NewFolder(), "missing")));
        }

        [Fact]
        public void APendingCancellationStopsAfterTheFirstFile()
        {
            string folder = Helpers.NewFolder();
            Assert.Null(Copy(folder, cancel: true));
            Assert.Equal(new[] { Path.Combine(folder, "first.txt") }, Directory.GetFiles(folder));
        }
    }
}
