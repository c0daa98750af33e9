/*
 * Holds one type's name, the issues reported on the type itself and its members, filled by
 * FxCopReport.LoadNamespace from a Type element.
 */
using System.Collections.ObjectModel;

namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    /// <summary>
    /// Warnings for one type, with its members.
    /// </summary>
    public class TypeWarning {
        private Collection<FxCopIssue> issues = new Collection<FxCopIssue>();
        /// <summary>
        /// Members are added in document order, each after its own issues are loaded.
        /// </summary>
        private Collection<MemberWarning> members = new Collection<MemberWarning>();
        private string name;

        public string Name {
            get { return name; }
            internal set { name = value; }
        }

        public Collection<FxCopIssue> Issues {
            get { return this.issues; }
        }

        public Collection<MemberWarning> Members {
            get { return this.members; }
        }

        public override string ToString() {
            return this.name;
        }
    }
}
