/*
 * Entry point: builds the shared model from the command line and shows the installer wizard
 * modally.
 */
using System;
using System.Windows.Forms;

namespace WeatherMatePortableInstaller {
	static class Program {
		#region Constants

		internal const string AppTitle = "WeatherMate Portable Installer";

		#endregion

		#region Entry point

		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			InstallerModel model = new InstallerModel();

            string[] args = Environment.GetCommandLineArgs();
            // The first element is the program path, so exactly one argument means upgrading that
            // folder; any other count means a fresh install.
            model.FreshInstall = args.Length != 2;
            if (args.Length == 2)
                model.InstallDirectory = args[1];
            
			InstallerWizardDlg wizardDlg = new InstallerWizardDlg(model);
			wizardDlg.ShowDialog();
		}

		#endregion

	}
}
