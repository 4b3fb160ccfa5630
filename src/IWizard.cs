/*
 * Actions a step may ask of its wizard, plus the shared model.
 */
namespace WeatherMatePortableInstaller
{
	public interface IWizard<T>
	{
		void DisableCancelButton();
		void GoToFinalStep();
		void CloseWizard();
		T Model { get; }
	}
}
