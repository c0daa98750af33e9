/*
 * Holds one rule entry from a report: its check id, category, name and description.
 */
namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    /// <summary>
    /// The setters are internal, so code outside this assembly can only read these values.
    /// </summary>
    public class FxCopRule {
        private string checkId;
        private string category;
        private string name;
        private string description;

        public string CheckId {
            get { return checkId; }
            internal set { checkId = value; }
        }

        public string Category {
            get { return category; }
            internal set { category = value; }
        }

        public string Name {
            get { return name; }
            internal set { name = value; }
        }

        public string Description {
            get { return description; }
            internal set { description = value; }
        }
    }
}
