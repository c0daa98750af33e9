/*
 * Checks FxCopReport.Load against a Report.xml placed beside the test assembly, walking the tree
 * from the top-level namespace down to a member and then the rule table.
 */
using System;
using System.IO;
using System.Linq;

using Lordetec.QualityTools.DrFx.Explorer.Report;
using Xunit;

namespace Lordetec.QualityTools.DrFx.Explorer.Tests {
    public class FxCopReportTest {
        [Fact]
        public void LoadReadsTreeIssuesAndRules() {
            // The sample file must be in the test output directory, which is where BaseDirectory
            // points.
            var reportFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report.xml");

            var report = FxCopReport.Load(reportFile);

            Assert.Equal(reportFile, report.ReportFile);
            // This top-level Sample namespace is separate from the one under the module, though
            // both have the same name.
            Assert.Equal("Sample", report.Namespaces.Single().Name);
            Assert.Equal("CA1020", report.Namespaces.Single().Issues.Single().CheckId);
            var assembly = report.Assemblies.Single();
            Assert.Equal("sample.dll", assembly.ToString());
            Assert.Equal("CA2210", assembly.Issues.Single().CheckId);
            var nameSpace = assembly.Namespaces.Single();
            Assert.Equal("Sample", nameSpace.ToString());
            Assert.Empty(nameSpace.Issues);
            var type = nameSpace.Types.Single();
            Assert.Equal("Widget", type.ToString());
            Assert.Equal("CA1012", type.Issues.Single().CheckId);
            var member = type.Members.Single();
            Assert.Equal("#Run()", member.ToString());
            Assert.Equal("Method", member.Kind);
            // Both entries carry CA1822, since every Issue element becomes its own FxCopIssue even
            // when the CheckId repeats.
            Assert.Equal(new[] { "CA1822", "CA1822" }, member.Issues.Select(i => i.CheckId));
            var rule = report.Rules["CA1822"];
            Assert.Equal("Microsoft.Performance", rule.Category);
            Assert.Equal("Mark members as static", rule.Name);
            Assert.Equal("Members that use no instance data can be static.", rule.Description);
            // Four distinct CheckIds are expected, because a repeated CheckId would be counted
            // once.
            Assert.Equal(4, report.Rules.Count);
        }
    }
}
