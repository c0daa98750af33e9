using System.Windows;

using Lordetec.QualityTools.DrFx.Explorer.Report;

namespace Lordetec.QualityTools.DrFx.Explorer {
    /// <summary>
    /// Starts the rule window with the argument /rules, else the report window on a report file
    /// that the user picks.
    /// </summary>
    public partial class App : Application {
        private void OnStartup(object sender, StartupEventArgs e) {
            if (e.Args.Length > 0 && e.Args[0] == "/rules") {
                new FxCopRuleWindow().Show();
                return;
            }
            var reportFile = DialogHelper.SelectFxCopReportFile();
            if (reportFile == null) {
                Shutdown();
                return;
            }
            var window = new FxCopReportWindow();
            window.FxCopReport = FxCopReport.Load(reportFile);
            window.Show();
        }
    }
}
