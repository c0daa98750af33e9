/*
 * Asks the user to pick an FxCop XML report file with a modal dialog and returns the chosen path.
 */
using System.Windows.Forms;

namespace Lordetec.QualityTools.DrFx.Explorer {
    internal static class DialogHelper {
        internal static string SelectFxCopReportFile() {
            using (var dialog = new OpenFileDialog()) {
                dialog.DefaultExt = ".xml";
                dialog.Filter = "FxCop レポート (*.xml)|*.xml";
                dialog.Title = "FxCop レポートファイルを開く";
                var result = dialog.ShowDialog();
                // Cancel or closing the dialog gives null, so callers must handle a null path.
                return result == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
