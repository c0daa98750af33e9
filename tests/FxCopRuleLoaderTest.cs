/*
 * Checks FxCopRuleLoader against the test assembly itself, which embeds a Rules XML resource and
 * is the only listed path, then applies the translation table.
 */
using Lordetec.QualityTools.DrFx.Explorer.Rule;
using Xunit;

namespace Lordetec.QualityTools.DrFx.Explorer.Tests {
    public class FxCopRuleLoaderTest {
        [Fact]
        public void LoadReadsEmbeddedRulesAndTranslateUsesTable() {
            var loader = new FxCopRuleLoader();
            // With the test assembly as the rule source, AssemblyName comes out as its simple
            // name, Explorer.Tests.
            loader.AssemblyPaths.Add(typeof(FxCopRuleLoaderTest).Assembly.Location);

            var rules = loader.Load();
            loader.Translate(rules);

            // Two rules in resource order: CA1012 has a table entry, so its Name and Reason are
            // replaced, while CA1020 has none and keeps the text read from its resource.
            Assert.Equal(2, rules.Count);
            var translated = rules[0];
            Assert.Equal("CA1012", translated.CheckId);
            Assert.Equal("Microsoft.Design", translated.Category);
            Assert.Equal("AbstractTypesShouldNotHaveConstructors", translated.TypeName);
            Assert.Equal("Explorer.Tests", translated.AssemblyName);
            Assert.Equal("抽象型にパブリック コンストラクターを置かないでください", translated.Name);
            Assert.Equal("抽象型はインスタンスを作れないので、パブリック コンストラクターは役に立ちません。protected にしてください。", translated.Reason);
            var untranslated = rules[1];
            Assert.Equal("CA1020", untranslated.CheckId);
            Assert.Equal("Microsoft.Design", untranslated.Category);
            Assert.Equal("AvoidNamespacesWithFewTypes", untranslated.TypeName);
            Assert.Equal("Explorer.Tests", untranslated.AssemblyName);
            Assert.Equal("Avoid namespaces with few types", untranslated.Name);
            Assert.Equal("A namespace should hold more than a few types.", untranslated.Reason);
        }
    }
}
