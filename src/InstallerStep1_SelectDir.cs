/*
 * Folder-selection step for fresh installs: it prefills a text box from the model and lets the
 * user browse. On Next or Finish it checks that the trimmed folder exists and accepts a new file,
 * then saves it to the model. A failed check shows an ErrorProvider message beside the folder
 * label and returns null, and the model is updated only after every check passes. Cancel marks the
 * model cancelled and goes to the failure step.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WeatherMatePortableInstaller {
    internal partial class InstallerStep1_SelectDir : UserControl, IWizardStep<InstallerModel>  {
        public InstallerStep1_SelectDir() {
            InitializeComponent();
        }

        #region IWizardStep implementation

        private InstallerModel _model;

        public void ShowStep(IWizard<InstallerModel> wizard, InstallerModel model, Type previousStep) {
            _model = model;

            // On a fresh install Program leaves InstallDirectory unset, so the box starts empty.
            _editInstallFolder.Text = model.InstallDirectory;
        }

        public WizardNavigationButtonState GetNavigationButtonState(WizardNavigationButton button) {
            switch (button) {
                case WizardNavigationButton.Back:
                    return (new WizardNavigationButtonState { IsVisible = false });

                case WizardNavigationButton.Next:
                    return (new WizardNavigationButtonState { IsEnabled = true, IsVisible = true });

                case WizardNavigationButton.Finish:
                    return (new WizardNavigationButtonState { IsEnabled = true, IsVisible = true });

                case WizardNavigationButton.Cancel:
                    return (new WizardNavigationButtonState { IsEnabled = true, IsVisible = true });

                case WizardNavigationButton.Close:
                    return (new WizardNavigationButtonState { IsVisible = false });

                default:
                    return (new WizardNavigationButtonState { IsVisible = false });
            }
        }

        public Type NotifyNavigationButtonClicked(WizardNavigationButton button) {
            // Clear any existing errors
            _errProvider.Clear();

            switch (button) {
                // Go to next step
                case WizardNavigationButton.Next:
                case WizardNavigationButton.Finish:
                    // Validate the install folder
                    string installFolder = _editInstallFolder.Text.Trim();

                    if (installFolder.Length == 0 || !Directory.Exists(installFolder)) {
                        // Empty input gets its own message and is tested before existence.
                        string err = (installFolder.Length == 0 ? "Please specify the installation folder." : "The folder you specified does not exist.");
                        _errProvider.SetError(_lblInstallFolder, err);
                        return (null);
                    }

                    // Make sure we can write to it
                    try {
                        // A GUID-based name avoids clashing with existing files; writing and
                        // deleting an empty file proves both create and delete rights, and any
                        // exception from either counts as not writable.
                        string testFile = Path.Combine(installFolder, Guid.NewGuid().ToString().ToLower() + ".tmp");
                        File.WriteAllText(testFile, string.Empty);
                        File.Delete(testFile);
                    }
                    catch {
                        _errProvider.SetError(_lblInstallFolder, "The folder you specified cannot be written to.");
                        return (null);
                    }

                    // Store the install folder
                    _model.InstallDirectory = installFolder;
                    // The trimmed path is what gets stored, so later steps never see surrounding
                    // spaces.
                    return (typeof(InstallerStep2_InstallationProgress));

                // Cancel
                case WizardNavigationButton.Cancel:
                    _model.Cancelled = true;
                    return (typeof(InstallerStep3_Failure));
            }

            return (null);
        }

        #endregion

        #region Private methods

        void _lnkSelectFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Select the install folder
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            dlg.Description = "Select the WeatherMate installation folder.";
            // Seeds the dialog with the typed path when there is one.
            if (!string.IsNullOrEmpty(_editInstallFolder.Text))
                dlg.SelectedPath = _editInstallFolder.Text;

            // Cancelling the dialog leaves the typed text unchanged.
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            _editInstallFolder.Text = dlg.SelectedPath;
        }

        #endregion
    }
}
