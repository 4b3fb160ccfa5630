/*
 * Installer stages from download to desktop shortcut, plus three end states.
 */
namespace WeatherMatePortableInstaller
{
	enum AsyncInstallerPhase
	{
		Downloading,
		VerifyingDownload,
		InstallingFiles,
		CreatingDesktopShortcut,
		Completed,
		Cancelled,
		Error
	}

}
