/*
 * Enabled and visible flags a step returns for one navigation button.
 */
namespace WeatherMatePortableInstaller
{
	public class WizardNavigationButtonState
	{
		public bool IsEnabled { get; set; }
		public bool IsVisible { get; set; }
	}
}
