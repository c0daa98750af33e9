/*
 * Bundles one issue with the module, namespace, type and member that hold it, plus its target and
 * rule, so one flat object gives an issue's full position; each property can be set only within
 * this assembly.
 */
namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    /// <summary>
    /// One issue with the nodes of the tree above it and its rule, as the report window lists it.
    /// </summary>
    public class FxCopIssueRelationship {
        /// <summary>
        /// Each level above the issue is stored on its own, with no check that the levels belong
        /// together.
        /// </summary>
        private AssemblyWarning assembly;
        private NamespaceWarning nameSpace;
        private TypeWarning type;
        private MemberWarning member;
        private FxCopIssue issue;
        private WarningTarget target;
        /// <summary>
        /// FxCopReport.Rules keys rules by CheckId, the same value each FxCopIssue carries.
        /// </summary>
        private FxCopRule rule;

        public AssemblyWarning Assembly {
            get { return assembly; }
            internal set { assembly = value; }
        }

        public NamespaceWarning Namespace {
            get { return nameSpace; }
            internal set { nameSpace = value; }
        }

        public TypeWarning Type {
            get { return type; }
            internal set { type = value; }
        }

        public MemberWarning Member {
            get { return member; }
            internal set { member = value; }
        }

        public FxCopIssue Issue {
            get { return issue; }
            internal set { issue = value; }
        }

        public WarningTarget Target {
            get { return target; }
            internal set { target = value; }
        }

        public FxCopRule Rule {
            get { return rule; }
            internal set { rule = value; }
        }
    }
}
