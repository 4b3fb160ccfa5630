using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WeatherMatePortableInstaller.Tests
{
    public class WizardTests
    {
        private static InstallerWizardDlg Open(InstallerModel model)
        {
            InstallerWizardDlg dlg = new InstallerWizardDlg(model);
            dlg.Show();
            return dlg;
        }

        private static Button Button(Form dlg, string name)
        {
            return (Button)dlg.Controls[name];
        }

        /// <summary>
        /// The steps lie stacked; the page that shows is the front-most visible one.
        /// </summary>
        private static Control Page(Form dlg)
        {
            return dlg.Controls.Cast<Control>().First(c => c is IWizardStep<InstallerModel> && c.Visible);
        }

        private static void RunToFinalPage(Form dlg)
        {
            Helpers.Until(() => Page(dlg) is InstallerStep3_Success || Page(dlg) is InstallerStep3_Failure);
        }

        [Fact]
        public void FreshInstallWelcomeOffersNextToTheFolderPage()
        {
            using (InstallerWizardDlg dlg = Open(new InstallerModel { FreshInstall = true }))
            {
                Assert.IsType<InstallerStep0_Welcome>(Page(dlg));
                Assert.True(Button(dlg, "_btnNext").Enabled);
                Assert.False(Button(dlg, "_btnFinish").Enabled);

                Button(dlg, "_btnNext").PerformClick();
                Assert.IsType<InstallerStep1_SelectDir>(Page(dlg));
            }
        }

        [Fact]
        public void UpgradeWelcomeNamesTheFullPathAndOffersFinish()
        {
            using (InstallerWizardDlg dlg = Open(new InstallerModel { FreshInstall = false, InstallDirectory = "portable" }))
            {
                Assert.Contains(Path.GetFullPath("portable"), Page(dlg).Controls["_lblIntroduction"].Text);
                Assert.True(Button(dlg, "_btnFinish").Enabled);
            }
        }

        [Fact]
        public void FolderPageRefusesAnEmptyOrMissingFolder()
        {
            InstallerModel model = new InstallerModel { FreshInstall = true };
            using (InstallerWizardDlg dlg = Open(model))
            {
                Button(dlg, "_btnNext").PerformClick();
                foreach (string folder in new[] { " ", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) })
                {
                    Page(dlg).Controls["_editInstallFolder"].Text = folder;
                    Button(dlg, "_btnNext").PerformClick();

                    Assert.IsType<InstallerStep1_SelectDir>(Page(dlg));
                    Assert.Null(model.InstallDirectory);
                }
            }
        }

        [Fact]
        public void CancelOnWelcomeShowsTheCancelledPageWhoseCloseEndsTheWizard()
        {
            InstallerModel model = new InstallerModel { FreshInstall = true };
            InstallerWizardDlg dlg = Open(model);
            Button(dlg, "_btnCancel").PerformClick();

            Assert.IsType<InstallerStep3_Failure>(Page(dlg));
            Assert.Equal("The installation was cancelled.", Page(dlg).Controls["_lblMessage"].Text);
            string[] buttons = { "_btnBack", "_btnNext", "_btnFinish", "_btnCancel", "_btnClose" };
            Assert.Equal(new[] { "_btnClose" }, buttons.Where(name => Button(dlg, name).Visible));

            Button(dlg, "_btnClose").PerformClick();
            Assert.True(dlg.IsDisposed);
        }

        [Fact]
        public void FreshInstallRunsThroughTheProgressPageToSuccess()
        {
            string folder = Helpers.NewFolder();
            InstallerModel model = new InstallerModel { FreshInstall = true };
            using (new StandIn())
            using (InstallerWizardDlg dlg = Open(model))
            {
                Button(dlg, "_btnNext").PerformClick();
                Page(dlg).Controls["_editInstallFolder"].Text = folder;
                Button(dlg, "_btnNext").PerformClick();
                Assert.IsType<InstallerStep2_InstallationProgress>(Page(dlg));

                RunToFinalPage(dlg);
                Assert.IsType<InstallerStep3_Success>(Page(dlg));
                Assert.Equal(folder, model.InstallDirectory);
                Assert.Equal(4, Directory.GetFiles(folder).Length);
            }
        }

        [Fact]
        public void UpgradeWithAFileMissingOnTheServerShowsTheError()
        {
            InstallerModel model = new InstallerModel { FreshInstall = false, InstallDirectory = Helpers.NewFolder() };
            using (new StandIn("ReadMe.txt"))
            using (InstallerWizardDlg dlg = Open(model))
            {
                Button(dlg, "_btnFinish").PerformClick();

                RunToFinalPage(dlg);
                Assert.IsType<InstallerStep3_Failure>(Page(dlg));
                Assert.True(model.Failed);
                Assert.Equal("The remote server returned an error: (404) Not Found.", model.Error);
                Assert.Equal("The upgrade failed.\n\n" + model.Error, Page(dlg).Controls["_lblMessage"].Text);
                Assert.Empty(Directory.GetFiles(model.InstallDirectory));
            }
        }
    }
}
