/*
 * Shows the FxCop rules found in the installed rule assemblies, grouped by category, in a hosted
 * page. Loading waits until the window content has rendered, and the page binds to the loaded
 * rules only after navigation completes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Navigation;

using Lordetec.QualityTools.DrFx.Core;
using Lordetec.QualityTools.DrFx.Explorer.Rule;

namespace Lordetec.QualityTools.DrFx.Explorer {
    /// <summary>
    /// Interaction logic for FxCopRuleWindow.xaml
    /// </summary>
    public partial class FxCopRuleWindow : Window {
        /// <summary>
        /// Null until OnContentRendered has loaded the rules.
        /// </summary>
        private Collection<FxCopRule> rules;

        public FxCopRuleWindow() {
            InitializeComponent();
        }

        public Collection<FxCopRule> Rules {
            get { return rules; }
            private set { rules = value; }
        }

        protected override void OnContentRendered(EventArgs e) {
            base.OnContentRendered(e);

            var fxCopConfig = new FxCopProcessConfiguration();
            var dir = Path.Combine(fxCopConfig.FxCopInstallDirectory, "Rules");

            var loader = new FxCopRuleLoader();
            // Every file in the Rules folder is passed to the loader, not only assemblies.
            foreach (var assemblyFile in Directory.GetFiles(dir)) {
                loader.AssemblyPaths.Add(assemblyFile);
            }
            this.Rules = loader.Load();
            // Translate runs on the loaded collection itself, so the page sees the translated
            // values.
            loader.Translate(this.Rules);

            // Navigation starts only after Rules is set, so the completion handler never binds a
            // null collection.
            this.frame.Navigate(new Uri("/FxCopRuleListPage.xaml", UriKind.Relative));
        }

        private void OnNavigateCompleted(object sender, NavigationEventArgs e) {
            var page = (Page)e.Content;
            page.DataContext = this.Rules;

            // The default view is shared by all bindings to this collection, so the category
            // grouping applies to each of them.
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(page.DataContext);
            collectionView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
        }
    }
}
