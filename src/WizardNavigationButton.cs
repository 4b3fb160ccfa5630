/*
 * The five wizard buttons whose state steps report and whose clicks they handle.
 */
namespace WeatherMatePortableInstaller
{
	public enum WizardNavigationButton
	{
		Back,
		Next,
		Finish,
		Cancel,
		Close
	}
}
