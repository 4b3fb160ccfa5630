/*
 * First wizard step: it shows a welcome text, rewritten for upgrades to name the existing install
 * folder, and routes onward. A fresh install goes to folder selection; an upgrade, whose folder
 * came from the command line, skips straight to the installation progress step. Cancel marks the
 * model cancelled and jumps to the failure step.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace WeatherMatePortableInstaller {
    internal partial class InstallerStep0_Welcome : UserControl, IWizardStep<InstallerModel> {
        public InstallerStep0_Welcome() {
            InitializeComponent();
        }

        #region IWizardStep implementation

        private IWizard<InstallerModel> _wizard;
        private InstallerModel _model;

        /// <summary>
        /// Stores the wizard and model for the button handlers, which read _model.FreshInstall, so
        /// this must run before them.
        /// </summary>
        public void ShowStep(IWizard<InstallerModel> wizard, InstallerModel model, Type previousStep) {
            _wizard = wizard;
            _model = model;

            // Set the welcome per the fresh install flag
            if (!_model.FreshInstall) {
                // GetFullPath resolves a relative command-line folder against the current
                // directory, so the user sees an absolute path.
                string installPath = Path.GetFullPath(model.InstallDirectory);

                string welcome = "Welcome to the WeatherMate Portable Setup Wizard.\n\n" +
                    "This wizard will upgrade the WeatherMate Portable application\n" +
                    "located at " + installPath + ".\n\n" +
                    "Click Next to continue.";
                _lblIntroduction.Text = welcome;

                // Hide the portable app link
                _lnkPortableApp.Visible = false;

            }

            // Show the user control
            this.Visible = true;
        }

        public WizardNavigationButtonState GetNavigationButtonState(WizardNavigationButton button) {
            switch (button) {
                case WizardNavigationButton.Back:
                    return(new WizardNavigationButtonState { IsVisible = false });

                case WizardNavigationButton.Next:
                    return (new WizardNavigationButtonState { IsEnabled = true, IsVisible = true });

                case WizardNavigationButton.Finish:
                    // Finish is usable only on an upgrade, where no folder choice is needed; it
                    // leads to the same step as Next.
                    return (new WizardNavigationButtonState { IsEnabled = !_model.FreshInstall, IsVisible = true });

                case WizardNavigationButton.Cancel:
                    return (new WizardNavigationButtonState { IsEnabled = true, IsVisible = true });

                case WizardNavigationButton.Close:
                    return (new WizardNavigationButtonState { IsVisible = false });

                default:
                    return (new WizardNavigationButtonState { IsVisible = false });
            }
        }

        public Type NotifyNavigationButtonClicked(WizardNavigationButton button) {
            switch (button) {
                // Go to next step
                case WizardNavigationButton.Next:
                case WizardNavigationButton.Finish:
                    // Next and Finish share this routing; the fresh-install flag alone decides
                    // whether folder selection is shown.
                    if (_model.FreshInstall)
                        return (typeof(InstallerStep1_SelectDir));
                    else
                        return (typeof(InstallerStep2_InstallationProgress));

                // Cancel
                case WizardNavigationButton.Cancel:
                    _model.Cancelled = true;
                    return (typeof(InstallerStep3_Failure));
            }

            // Buttons other than Next, Finish and Cancel yield null, naming no target step.
            return (null);
        }

        #endregion

        #region Private methods

        void _lnkPortableApp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)  {
            // A web address given as FileName is handed to the shell, which opens it in the
            // default browser.
            new Process {
                EnableRaisingEvents = false,
                StartInfo = { FileName = "http://en.wikipedia.org/wiki/Portable_application" }
            }.Start();
        }

        #endregion
    }
}
