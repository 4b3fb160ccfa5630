using System.IO;
using System.Linq;
using Xunit;

namespace WeatherMatePortableInstaller.Tests
{
    public class AsyncInstallerTests
    {
        private static AsyncInstallerProgress Run(AsyncInstaller installer)
        {
            AsyncInstallerProgress result = null;
            installer.RunWorkerCompleted += (sender, e) => result = (AsyncInstallerProgress)e.Result;
            installer.RunWorkerAsync();
            Helpers.Until(() => result != null);
            return result;
        }

        private static string[] Served()
        {
            return Directory.GetFiles(StandIn.DataFolder).Select(Path.GetFileName).ToArray();
        }

        [Fact]
        public void InstallsTheServedFilesWithThePdfSavedAsPdb()
        {
            string folder = Helpers.NewFolder();
            using (StandIn standIn = new StandIn())
            {
                string[] served = Served();
                AsyncInstallerProgress result = Run(new AsyncInstaller(served.Select(standIn.Url), true, folder));

                Assert.Equal(AsyncInstallerPhase.Completed, result.Phase);
                foreach (string name in served)
                {
                    string installed = Path.Combine(folder, name.EndsWith(".pdf") ? Path.ChangeExtension(name, ".pdb") : name);
                    Assert.Equal(File.ReadAllBytes(Path.Combine(StandIn.DataFolder, name)), File.ReadAllBytes(installed));
                }
            }
        }

        [Fact]
        public void CancelDuringVerificationWritesNothing()
        {
            string folder = Helpers.NewFolder();
            using (StandIn standIn = new StandIn())
            {
                AsyncInstaller installer = new AsyncInstaller(Served().Select(standIn.Url), true, folder);
                installer.ProgressChanged += (sender, e) =>
                {
                    if (((AsyncInstallerProgress)e.UserState).Phase == AsyncInstallerPhase.VerifyingDownload)
                        installer.CancelAsync();
                };

                Assert.Equal(AsyncInstallerPhase.Cancelled, Run(installer).Phase);
                Assert.Empty(Directory.GetFiles(folder));
            }
        }
    }
}
