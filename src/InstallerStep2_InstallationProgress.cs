/*
 * Runs the install itself: when shown it builds a fixed list of four download URLs and starts an
 * AsyncInstaller with the model's mode and folder. The worker's progress reports drive a label and
 * a progress bar. Its final result sets the model's Cancelled, Failed and Error fields before the
 * wizard moves to its final step. Cancel is offered only until the worker reports the install
 * stage, at which point the wizard's Cancel button is disabled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace WeatherMatePortableInstaller {
    internal partial class InstallerStep2_InstallationProgress : UserControl, IWizardStep<InstallerModel>  {
        public InstallerStep2_InstallationProgress() {
            InitializeComponent();
        }

        #region IWizardStep implementation

        private InstallerModel _model;
        private IWizard<InstallerModel> _wizard;
        private AsyncInstaller _installer;

        /// <summary>
        /// Each call builds and starts a new worker; the handlers are wired before RunWorkerAsync
        /// so that no report is missed.
        /// </summary>
        public void ShowStep(IWizard<InstallerModel> wizard, InstallerModel model, Type previousStep) {
            _wizard = wizard;
            _model = model;

            // Kick off the background installer
            List<string> files = new List<string>();
            files.Add(@"https://downloads.example/wm/data/WeatherMate4.exe");
            files.Add(@"https://downloads.example/wm/data/Interop.Shell32.dll");
            // AsyncInstaller saves this file with a .pdb ending.
            files.Add(@"https://downloads.example/wm/data/WeatherMate4.pdf");
            files.Add(@"https://downloads.example/wm/data/ReadMe.txt");

            _installer = new AsyncInstaller(files, model.FreshInstall, model.InstallDirectory);
            _installer.ProgressChanged += new ProgressChangedEventHandler(_installer_ProgressChanged);
            _installer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_installer_RunWorkerCompleted);
            _installer.RunWorkerAsync();
        }

        public WizardNavigationButtonState GetNavigationButtonState(WizardNavigationButton button) {
            switch (button) {
                case WizardNavigationButton.Cancel:
                    return (new WizardNavigationButtonState { IsEnabled = true, IsVisible = true });

                default:
                    return (new WizardNavigationButtonState { IsVisible = false });
            }
        }

        public Type NotifyNavigationButtonClicked(WizardNavigationButton button) {
            // Cancel button - cancel installation
            if (button == WizardNavigationButton.Cancel) {
                // CancelAsync only sets a flag; the worker stops at its next check, during
                // download or verification, and the outcome arrives through RunWorkerCompleted.
                _installer.CancelAsync();
            }

            return (null);
        }

        #endregion

        #region Private methods

        void _installer_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // In a WinForms app BackgroundWorker raises this on the UI thread that started it, so
            // controls are set directly.
            AsyncInstallerProgress progress = (AsyncInstallerProgress)e.UserState;

            // Save the error
            _model.Error = progress.Error;

            // Set the action
            string action = String.Empty;
            // Completed, Cancelled and Error reports reach the default branch and return, leaving
            // the labels to RunWorkerCompleted; the error text is already copied above.
            switch (progress.Phase) {
                case AsyncInstallerPhase.Downloading:
                    action = "Downloading files...";
                    break;
                case AsyncInstallerPhase.VerifyingDownload:
                    action = "Verifying download...";
                    break;
                case AsyncInstallerPhase.InstallingFiles:
                    action = "Installing files...";
                    // The worker stops checking for cancellation once installing starts, so the
                    // button is turned off to match.
                    _wizard.DisableCancelButton();
                    break;
                case AsyncInstallerPhase.CreatingDesktopShortcut:
                    action = "Creating desktop shortcut...";
                    _wizard.DisableCancelButton();
                    break;
                default:
                    return;
            }
            if (_lblAction.Text != action) _lblAction.Text = action;

            // Set progress percentage
            string progressPct = String.Format("{0}%", progress.ProgressPct);
            // Comparing label text skips redundant updates when a percentage repeats; reported
            // values stay within the bar's default 0–100 range.
            if (_lblProgress.Text != progressPct) {
                _progBar.Value = progress.ProgressPct;
                _lblProgress.Text = progressPct;
            }
        }

        void _installer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // DoWork catches exceptions and sets e.Result on every return path, so the cast gets a
            // progress object.
            AsyncInstallerProgress progress = (AsyncInstallerProgress)e.Result;
            _model.Error = progress.Error;

            string msg = "The WeatherMate " + (_model.FreshInstall ? "installation" : "upgrade") + " ";
            switch (progress.Phase) {
                case AsyncInstallerPhase.Completed:
                    msg += "completed successfully.";
                    break;
                case AsyncInstallerPhase.Cancelled:
                    _model.Cancelled = true;
                    msg += "was cancelled.";
                    break;
                case AsyncInstallerPhase.Error:
                    _model.Failed = true;
                    msg += "failed.";
                    break;
            }
            _lblAction.Text = msg;

            // The bar is filled to 100 whatever the outcome, before handing over to the final
            // step.
            _progBar.Value = 100;

            // Go to final step
            _wizard.GoToFinalStep();
        }

        #endregion
    }
}
