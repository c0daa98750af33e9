/*
 * Holds one namespace's name, the issues reported on the namespace itself and its types;
 * FxCopReport.LoadNamespace builds it the same way for top-level and module namespaces.
 */
using System.Collections.ObjectModel;

namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    /// <summary>
    /// Warnings for one namespace, with its types.
    /// </summary>
    public class NamespaceWarning {
        /// <summary>
        /// Issues of its types and members stay in Types, not here.
        /// </summary>
        private Collection<FxCopIssue> issues = new Collection<FxCopIssue>();
        private Collection<TypeWarning> types = new Collection<TypeWarning>();
        private string name;

        public string Name {
            get { return name; }
            internal set { name = value; }
        }

        public Collection<FxCopIssue> Issues {
            get { return this.issues; }
        }

        public Collection<TypeWarning> Types {
            get { return this.types; }
        }

        public override string ToString() {
            return this.name;
        }
    }
}
