/*
 * Callbacks a download reports through: repeated progress updates, then one completion snapshot.
 */
namespace WeatherMatePortableInstaller
{
	public interface IWebDownloaderListener
	{
		void NotifyDownloadProgress(WebDownloadProgress downloadProgress);
		void NotifyDownloadCompleted(WebDownloadProgress downloadProgress);
	}
}
