using System.Configuration;

namespace Lordetec.QualityTools.DrFx.Core {
    /// <summary>
    /// Where FxCop is installed, read from the appSettings of the program's configuration file.
    /// </summary>
    public class FxCopProcessConfiguration {
        private string fxCopInstallDirectory = ConfigurationManager.AppSettings["FxCopInstallDirectory"];

        public string FxCopInstallDirectory {
            get { return fxCopInstallDirectory; }
        }
    }
}
