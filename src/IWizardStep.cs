/*
 * A step is shown with its predecessor's type, reports button states, and answers each click with
 * a step type.
 */
using System;

namespace WeatherMatePortableInstaller
{
	public interface IWizardStep<T>
	{
		void ShowStep(IWizard<T> wizard, T model, Type previousStep);
		WizardNavigationButtonState GetNavigationButtonState(WizardNavigationButton button);
		Type NotifyNavigationButtonClicked(WizardNavigationButton button);
	}
}
