/*
 * Describes a rule loaded from an FxCop rule assembly: its name, check id, category, reason, and
 * the assembly and type that define it.
 */
namespace Lordetec.QualityTools.DrFx.Explorer.Rule {
    /// <summary>
    /// Shares its name with the report rule class in another namespace, so files that import both
    /// must qualify it.
    /// </summary>
    public class FxCopRule {
        private string name;
        private string checkId;
        private string category;
        private string reason;
        private string assemblyName;
        /// <summary>
        /// Unlike the report rule, every setter is public, so the loader and Translate can fill or
        /// rewrite these values.
        /// </summary>
        private string typeName;

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public string CheckId {
            get { return checkId; }
            set { checkId = value; }
        }

        public string Category {
            get { return category; }
            set { category = value; }
        }

        public string Reason {
            get { return reason; }
            set { reason = value; }
        }

        public string AssemblyName {
            get { return assemblyName; }
            set { assemblyName = value; }
        }

        public string TypeName {
            get { return typeName; }
            set { typeName = value; }
        }
    }
}
