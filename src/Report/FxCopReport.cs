/*
 * Reads an FxCop XML report into a tree of modules, namespaces, types and members, each holding
 * its own issues, plus a table of rule descriptions. Load walks the document from the root:
 * top-level namespaces first, then each Module under Targets/Target/Modules, then Rules.
 * LoadNamespace builds one namespace subtree, and LoadIssues turns every Issue element below an
 * element's Messages into one FxCopIssue. Each Load call returns a new report, so nothing is
 * shared between calls.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    /// <summary>
    /// An FxCop analysis report, read by Load from the XML file that FxCop writes.
    /// </summary>
    public class FxCopReport {
        /// <summary>
        /// The fields start empty, so a report lacking a section still exposes empty collections.
        /// </summary>
        private Collection<AssemblyWarning> assemblies = new Collection<AssemblyWarning>();
        private Collection<NamespaceWarning> namespaces = new Collection<NamespaceWarning>();
        private Dictionary<string, FxCopRule> rules = new Dictionary<string, FxCopRule>();
        private string reportFile;

        public string ReportFile {
            get { return reportFile; }
            internal set { reportFile = value; }
        }

        public Collection<AssemblyWarning> Assemblies {
            get { return this.assemblies; }
        }

        /// <summary>
        /// The namespaces at the report's top level, outside any module.
        /// </summary>
        public Collection<NamespaceWarning> Namespaces {
            get { return this.namespaces; }
        }

        /// <summary>
        /// The report's rules, keyed by CheckId.
        /// </summary>
        public Dictionary<string, FxCopRule> Rules {
            get { return this.rules; }
        }

        public static FxCopReport Load(string reportFile) {
            // Elements on a sequence yields nothing for absent elements, so a missing Namespaces,
            // Targets or Rules section leaves the matching collection empty instead of failing.
            var root = XDocument.Load(reportFile).Root;
            var report = new FxCopReport { ReportFile = reportFile };
            foreach (var element in root.Elements("Namespaces").Elements("Namespace"))
                report.Namespaces.Add(LoadNamespace(element));
            foreach (var module in root.Elements("Targets").Elements("Target").Elements("Modules").Elements("Module")) {
                // The explicit string cast gives null when the attribute is missing rather than
                // throwing.
                var assembly = new AssemblyWarning { Name = (string)module.Attribute("Name") };
                LoadIssues(module, assembly.Issues);
                foreach (var element in module.Elements("Namespaces").Elements("Namespace"))
                    assembly.Namespaces.Add(LoadNamespace(element));
                report.Assemblies.Add(assembly);
            }
            foreach (var element in root.Elements("Rules").Elements("Rule")) {
                var rule = new FxCopRule {
                    CheckId = (string)element.Attribute("CheckId"),
                    Category = (string)element.Attribute("Category"),
                    Name = (string)element.Element("Name"),
                    Description = (string)element.Element("Description")
                };
                // Indexer assignment lets a later Rule with the same CheckId replace an earlier
                // one; a Rule without a CheckId attribute gives a null key, which Dictionary
                // rejects with ArgumentNullException.
                report.Rules[rule.CheckId] = rule;
            }
            return report;
        }

        private static NamespaceWarning LoadNamespace(XElement element) {
            var nameSpace = new NamespaceWarning { Name = (string)element.Attribute("Name") };
            LoadIssues(element, nameSpace.Issues);
            foreach (var typeElement in element.Elements("Types").Elements("Type")) {
                var type = new TypeWarning { Name = (string)typeElement.Attribute("Name") };
                LoadIssues(typeElement, type.Issues);
                foreach (var memberElement in typeElement.Elements("Members").Elements("Member")) {
                    var member = new MemberWarning { Name = (string)memberElement.Attribute("Name"), Kind = (string)memberElement.Attribute("Kind") };
                    LoadIssues(memberElement, member.Issues);
                    type.Members.Add(member);
                }
                nameSpace.Types.Add(type);
            }
            return nameSpace;
        }

        /// <summary>
        /// Adds one issue for each Issue element of the element's messages, with its Message's CheckId.
        /// </summary>
        private static void LoadIssues(XElement element, Collection<FxCopIssue> issues) {
            // The CheckId comes from the Message, and each Issue child only adds one more copy: a
            // Message CA1822 with two Issue elements yields two FxCopIssue with CA1822, and a
            // Message with no Issue yields none.
            foreach (var message in element.Elements("Messages").Elements("Message"))
                foreach (var issue in message.Elements("Issue"))
                    issues.Add(new FxCopIssue { CheckId = (string)message.Attribute("CheckId") });
        }
    }
}
