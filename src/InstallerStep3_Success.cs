using System;
using System.Windows.Forms;

namespace WeatherMatePortableInstaller {
    internal partial class InstallerStep3_Success : UserControl, IWizardStep<InstallerModel> {
        public InstallerStep3_Success() {
            InitializeComponent();
        }

        #region IWizardStep implementation

        private IWizard<InstallerModel> _wizard;

        public void ShowStep(IWizard<InstallerModel> wizard, InstallerModel model, Type previousStep) {
            _wizard = wizard;

            _lblMessage.Text = "The " + (model.FreshInstall ? "installation" : "upgrade") + " completed successfully.\n\n" +
                "The application is in " + model.InstallDirectory + ".";
        }

        public WizardNavigationButtonState GetNavigationButtonState(WizardNavigationButton button) {
            // Only Close is offered on the last page
            bool close = button == WizardNavigationButton.Close;
            return (new WizardNavigationButtonState { IsEnabled = close, IsVisible = close });
        }

        public Type NotifyNavigationButtonClicked(WizardNavigationButton button) {
            if (button == WizardNavigationButton.Close)
                _wizard.CloseWizard();

            return (null);
        }

        #endregion
    }
}
