using System;
using System.Windows.Forms;

namespace WeatherMatePortableInstaller {
    internal partial class InstallerStep3_Failure : UserControl, IWizardStep<InstallerModel> {
        public InstallerStep3_Failure() {
            InitializeComponent();
        }

        #region IWizardStep implementation

        private IWizard<InstallerModel> _wizard;

        public void ShowStep(IWizard<InstallerModel> wizard, InstallerModel model, Type previousStep) {
            _wizard = wizard;

            // Say whether the installation or upgrade was cancelled or failed, and why
            string message = "The " + (model.FreshInstall ? "installation" : "upgrade") + " " +
                (model.Cancelled ? "was cancelled." : "failed.");
            if (!string.IsNullOrEmpty(model.Error))
                message += "\n\n" + model.Error;
            _lblMessage.Text = message;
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
