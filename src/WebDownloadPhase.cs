/*
 * Download states in progress snapshots: still running, or one of three outcomes.
 */
namespace WeatherMatePortableInstaller
{
	public enum WebDownloadPhase
	{
		InProgress,
		Completed,
		Cancelled,
		Error
	}
}
