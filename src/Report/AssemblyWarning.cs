/*
 * Holds one module's name, the issues reported on the module itself and the namespaces inside it;
 * FxCopReport.Load fills all three while reading the report.
 */
using System.Collections.ObjectModel;

namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    /// <summary>
    /// Warnings for one module of the report, with its namespaces.
    /// </summary>
    public class AssemblyWarning {
        /// <summary>
        /// Only issues from the module's own Messages; issues further down stay in Namespaces.
        /// </summary>
        private Collection<FxCopIssue> issues = new Collection<FxCopIssue>();
        private Collection<NamespaceWarning> namespaces = new Collection<NamespaceWarning>();
        private string name;

        public string Name {
            get { return name; }
            internal set { name = value; }
        }

        public Collection<FxCopIssue> Issues {
            get { return this.issues; }
        }

        public Collection<NamespaceWarning> Namespaces {
            get { return this.namespaces; }
        }

        public override string ToString() {
            return this.name;
        }
    }
}
