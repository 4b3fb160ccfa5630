/*
 * Hosts the installer wizard form. Every step control is created once and placed at the same
 * position, and the current step is brought to the front and made visible. Navigation clicks go to
 * the current step, which returns the type of the next step, or null to stay where it is. The form
 * then hides the current step, shows the next one and refreshes all five buttons from that step's
 * reported states. The final step is chosen from the model's Cancelled and Failed flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeatherMatePortableInstaller
{
    public partial class InstallerWizardDlg : Form, IWizard<InstallerModel>
    {
        /// <summary>
        /// Keyed by step type, the same value steps return from NotifyNavigationButtonClicked; Add
        /// throws if a type is registered twice.
        /// </summary>
        private Dictionary<Type, IWizardStep<InstallerModel>> _steps = new Dictionary<Type, IWizardStep<InstallerModel>>();
        private IWizardStep<InstallerModel> _currentStep;
        #region Public Methods
        public InstallerWizardDlg()
        {
            InitializeComponent();
        }
        public InstallerWizardDlg(InstallerModel model)
        {
            InitializeComponent();

            //Hide the border label (used only for positioning)
            _lblBorder.Visible = false;

            //Initialize steps
            _steps.Add(typeof(InstallerStep0_Welcome),new InstallerStep0_Welcome());
            _steps.Add(typeof(InstallerStep1_SelectDir), new InstallerStep1_SelectDir());
            _steps.Add(typeof(InstallerStep2_InstallationProgress), new InstallerStep2_InstallationProgress());
            _steps.Add(typeof(InstallerStep3_Failure), new InstallerStep3_Failure());
            _steps.Add(typeof(InstallerStep3_Success), new InstallerStep3_Success());

            //Place controls
            foreach (Type stepType in _steps.Keys)
            {
                // Each step must be both a Control and an IWizardStep, or the cast throws. All
                // steps share the border label's location, so they overlap.
                Control stepDlg = (Control)_steps[stepType];
                stepDlg.Location = _lblBorder.Location;
                this.Controls.Add(stepDlg);
            }

            //Tag buttons
            _btnBack.Tag = WizardNavigationButton.Back;
            // OnNavigationButtonClicked reads these tags back to tell the step which button was
            // pressed.
            _btnNext.Tag = WizardNavigationButton.Next;
            _btnFinish.Tag = WizardNavigationButton.Finish;
            _btnCancel.Tag = WizardNavigationButton.Cancel;
            _btnClose.Tag = WizardNavigationButton.Close;

            //Assign model
            this.Model = model;
        }
        #endregion

        #region Public Properties
        public InstallerModel Model { get; private set; }
        #endregion

        #region Public IWizard Interface Implementation
        /// <summary>
        /// Only the Enabled flag is changed here. The next UpdateNavigationButtons call resets it
        /// from the current step's state.
        /// </summary>
        public void DisableCancelButton()
        {
            _btnCancel.Enabled = false;
        }
        /// <summary>
        /// Shows the failure step if the model is cancelled or failed, and the success step
        /// otherwise. It passes the progress step as the previous step type whatever step is
        /// current.
        /// </summary>
        public void GoToFinalStep()
        {
            //Determine step
            Type nextStepType = (Model.Cancelled || Model.Failed) ? typeof(InstallerStep3_Failure) : typeof(InstallerStep3_Success);

            //Show final step (without animation)
            IWizardStep<InstallerModel> nextStep = _steps[nextStepType];
            nextStep.ShowStep(this, Model, typeof(InstallerStep2_InstallationProgress));

            //Make final step current
            _currentStep = nextStep;

            //Update buttons
            UpdateNavigationButtons();

            // Unlike button navigation, the previous step is not hidden here. BringToFront places
            // the final step above it.
            Control nextStepControl = (Control)nextStep;
            nextStepControl.BringToFront();
            nextStepControl.Visible = true;
        }
        public void CloseWizard()
        {
            this.Close();
        }
        #endregion

        #region Event Handlers
        #region Form Event Handlers
        /// <summary>
        /// The welcome step becomes current with no previous step type (null). The buttons are then
        /// set from its state before it is shown.
        /// </summary>
        private void InstallerWizardDlg_Load(object sender, EventArgs e)
        {
            //Add initial step
            IWizardStep<InstallerModel> welcomeStep = _steps[typeof(InstallerStep0_Welcome)];
            _currentStep = welcomeStep;
            welcomeStep.ShowStep(this, Model, null);

            //Update buttons
            UpdateNavigationButtons();

            Control welcomeStepControl = (Control)welcomeStep;
            welcomeStepControl.BringToFront();
            welcomeStepControl.Visible = true;
        }
        #endregion
        #region Control Event Handlers
        /// <summary>
        /// All five buttons share this handler.
        /// </summary>
        private void OnNavigationButtonClicked(object sender, EventArgs e)
        {
            //Determine button
            WizardNavigationButton button = (WizardNavigationButton)((Button)sender).Tag;

            //Notify current step about click
            Type nextStepType = _currentStep.NotifyNavigationButtonClicked(button);

            // With a null result, the current step stays visible and the buttons are left
            // unchanged.
            if (nextStepType == null) //Do nothing, step declined to process
                return;

            //Hide current step and show next step
            ((Control)_currentStep).Visible = false;

            IWizardStep<InstallerModel> nextStep = _steps[nextStepType];
            // ShowStep receives the type of the step being left, read before _currentStep is
            // replaced.
            nextStep.ShowStep(this, Model, _currentStep.GetType());

            // This must happen before UpdateNavigationButtons, which queries _currentStep.
            _currentStep = nextStep;

            //Update buttons
            UpdateNavigationButtons();

            Control nextStepControl = (Control)nextStep;
            nextStepControl.BringToFront();
            nextStepControl.Visible = true;
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// Asks the current step for the enabled and visible state of each of the five buttons in
        /// turn and applies it. Cancel and Close sit at the same location in the layout.
        /// </summary>
        private void UpdateNavigationButtons()
        {
            WizardNavigationButtonState buttonState = _currentStep.GetNavigationButtonState(WizardNavigationButton.Back);
            _btnBack.Enabled = buttonState.IsEnabled;
            _btnBack.Visible = buttonState.IsVisible;

            buttonState = _currentStep.GetNavigationButtonState(WizardNavigationButton.Next);
            _btnNext.Enabled = buttonState.IsEnabled;
            _btnNext.Visible = buttonState.IsVisible;

            buttonState = _currentStep.GetNavigationButtonState(WizardNavigationButton.Finish);
            _btnFinish.Enabled = buttonState.IsEnabled;
            _btnFinish.Visible = buttonState.IsVisible;

            buttonState = _currentStep.GetNavigationButtonState(WizardNavigationButton.Cancel);
            _btnCancel.Enabled = buttonState.IsEnabled;
            _btnCancel.Visible = buttonState.IsVisible;

            buttonState = _currentStep.GetNavigationButtonState(WizardNavigationButton.Close);
            _btnClose.Enabled = buttonState.IsEnabled;
            _btnClose.Visible = buttonState.IsVisible;
        }
        #endregion
    }
}
