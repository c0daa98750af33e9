/*
 * Groups the issues reported against one named member, together with the member's kind.
 */
using System.Collections.ObjectModel;

namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    public class MemberWarning {
        /// <summary>
        /// Created with the object and never replaced, so Issues is never null.
        /// </summary>
        private Collection<FxCopIssue> issues = new Collection<FxCopIssue>();
        private string name;
        private string kind;

        public string Name {
            get { return name; }
            internal set { name = value; }
        }

        public string Kind {
            get { return kind; }
            internal set { kind = value; }
        }

        public Collection<FxCopIssue> Issues {
            get { return this.issues; }
        }

        /// <summary>
        /// Lets list controls display the member by its name.
        /// </summary>
        public override string ToString() {
            return this.name;
        }
    }
}
