/*
 * Shared wizard state: Program sets the install mode and folder, and the steps record
 * cancellation, failure and the last error text.
 */
namespace WeatherMatePortableInstaller {
    public class InstallerModel {
        #region Public properties

        public bool FreshInstall { get; set; }
        public string InstallDirectory { get; set; }
        public bool Cancelled { get; set; }
        public bool Failed { get; set; }
        public string Error { get; set; }

        #endregion
    }
}
