using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Lordetec.QualityTools.DrFx.Explorer.Rule {
    /// <summary>
    /// Reads the rules that FxCop's rule assemblies describe in their embedded XML resources.
    /// </summary>
    public class FxCopRuleLoader {
        private Collection<string> assemblyPaths = new Collection<string>();

        public Collection<string> AssemblyPaths {
            get { return assemblyPaths; }
        }

        /// <summary>
        /// The assemblies are loaded for reflection only, so none of their code runs.
        /// </summary>
        public Collection<FxCopRule> Load() {
            var rules = new Collection<FxCopRule>();
            foreach (var path in assemblyPaths) {
                var assembly = Assembly.ReflectionOnlyLoadFrom(path);
                var assemblyName = assembly.GetName().Name;
                foreach (var resourceName in assembly.GetManifestResourceNames()) {
                    if (!resourceName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                        continue;
                    XElement root;
                    using (var stream = assembly.GetManifestResourceStream(resourceName)) {
                        root = XDocument.Load(stream).Root;
                    }
                    if (root.Name != "Rules")
                        continue;
                    foreach (var element in root.Elements("Rule")) {
                        rules.Add(new FxCopRule {
                            Name = (string)element.Element("Name"),
                            CheckId = (string)element.Attribute("CheckId"),
                            Category = (string)element.Attribute("Category"),
                            Reason = (string)element.Element("Description"),
                            AssemblyName = assemblyName,
                            TypeName = (string)element.Attribute("TypeName")
                        });
                    }
                }
            }
            return rules;
        }

        /// <summary>
        /// Replaces Name and Reason with the Japanese text of the embedded translation table.
        /// A rule with no entry there keeps its text.
        /// </summary>
        public void Translate(Collection<FxCopRule> rules) {
            XElement table;
            using (var stream = typeof(FxCopRuleLoader).Assembly.GetManifestResourceStream(typeof(FxCopRuleLoader), "FxCopRuleTranslations.xml")) {
                table = XDocument.Load(stream).Root;
            }
            foreach (var rule in rules) {
                var entry = table.Elements("Rule").FirstOrDefault(e => (string)e.Attribute("CheckId") == rule.CheckId);
                if (entry == null)
                    continue;
                rule.Name = (string)entry.Element("Name");
                rule.Reason = (string)entry.Element("Reason");
            }
        }
    }
}
