/*
 * Flattens a loaded FxCop report into one record per issue, then shows the subset that belongs to
 * whichever tree item is selected. The FxCopReport property must be set before the window renders;
 * on first render the window builds the full record list through recursive CreateRelationships
 * overloads that walk assembly, namespace, type and member levels. ShowIssues then picks a
 * predicate from the selected item's data context and refills CurrentRelationships, the collection
 * views bind to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Lordetec.QualityTools.DrFx.Explorer.Report;

namespace Lordetec.QualityTools.DrFx.Explorer
{
	/// <summary>
	/// FxCopReportWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class FxCopReportWindow : Window
	{
		public FxCopReport FxCopReport
		{
			get { return (FxCopReport)GetValue(FxCopReportProperty); }
			set { SetValue(FxCopReportProperty, value); }
		}
		/// <summary>
		/// Registered without metadata, so the default is null, which OnContentRendered rejects.
		/// </summary>
		public static readonly DependencyProperty FxCopReportProperty =
			DependencyProperty.Register("FxCopReport", typeof(FxCopReport), typeof(FxCopReportWindow));

		public ObservableCollection<FxCopIssueRelationship> CurrentRelationships
		{
			get { return currentRelationships; }
		}

		/// <summary>
		/// Holds every record built on render; currentRelationships below holds only the filtered
		/// subset on display.
		/// </summary>
		private List<FxCopIssueRelationship> relationships = new List<FxCopIssueRelationship>();

		private ObservableCollection<FxCopIssueRelationship> currentRelationships = new ObservableCollection<FxCopIssueRelationship>();

		public FxCopReportWindow()
		{
			InitializeComponent();
		}

		protected override void OnContentRendered(EventArgs e)
		{
			base.OnContentRendered(e);
			// Checked here rather than in the constructor because the property is assigned after
			// construction.
			if (FxCopReport == null)
				throw new InvalidOperationException("この画面を Open する前に、FxCopReport プロパティに値を設定してください。");
			this.Title = "FxCop レポート - " + FxCopReport.ReportFile;
			relationships.AddRange(CreateRelationships(FxCopReport));
		}

		internal static IEnumerable<FxCopIssueRelationship> CreateRelationships(FxCopReport report)
		{
			var results = new List<FxCopIssueRelationship>();
			foreach (var assembly in report.Assemblies)
				foreach (var result in CreateRelationships(assembly))
					results.Add(result);
			// Report-level namespaces yield records whose Assembly stays unset.
			foreach (var namespaceWarning in report.Namespaces)
				foreach (var result in CreateRelationships(namespaceWarning))
					results.Add(result);
			foreach (var result in results)
				result.Rule = report.Rules[result.Issue.CheckId];
			return results;
		}

		internal static IEnumerable<FxCopIssueRelationship> CreateRelationships(AssemblyWarning assembly)
		{
			foreach (var issue in assembly.Issues)
				yield return new FxCopIssueRelationship { Assembly = assembly, Issue = issue, Target = WarningTarget.Assembly };
			foreach (var namespaceWarning in assembly.Namespaces)
				foreach (var result in CreateRelationships(namespaceWarning))
				{
					// Each outer level stamps itself onto records from deeper levels; a member
					// issue ends with Member, Type, Namespace and Assembly all set, while Target
					// stays Member.
					result.Assembly = assembly;
					yield return result;
				}
		}

		internal static IEnumerable<FxCopIssueRelationship> CreateRelationships(NamespaceWarning nameSpace)
		{
			foreach (var issue in nameSpace.Issues)
				yield return new FxCopIssueRelationship { Namespace = nameSpace, Issue = issue, Target = WarningTarget.Namespace };
			foreach (var typeWarning in nameSpace.Types)
				foreach (var result in CreateRelationships(typeWarning))
				{
					result.Namespace = nameSpace;
					yield return result;
				}
		}

		internal static IEnumerable<FxCopIssueRelationship> CreateRelationships(TypeWarning type)
		{
			foreach (var issue in type.Issues)
				yield return new FxCopIssueRelationship { Type = type, Issue = issue, Target = WarningTarget.Type };
			foreach (var member in type.Members)
				foreach (var result in CreateRelationships(member))
				{
					result.Type = type;
					yield return result;
				}
		}
		internal static IEnumerable<FxCopIssueRelationship> CreateRelationships(MemberWarning member)
		{
			foreach (var issue in member.Issues)
				yield return new FxCopIssueRelationship { Member = member, Issue = issue, Target = WarningTarget.Member };
		}

		private void ShowIssues(object sender, RoutedEventArgs e)
		{
			TreeViewItem tviSelectedItem = (TreeViewItem)sender;
			Predicate<FxCopIssueRelationship> match = null;
			// Since records carry all their ancestors, selecting an assembly matches every issue
			// beneath it, not only its own.
			if (tviSelectedItem.DataContext is AssemblyWarning)
			{
				AssemblyWarning assembly = (AssemblyWarning)tviSelectedItem.DataContext;
				match = (r => r.Assembly == assembly);
			}
			else if (tviSelectedItem.DataContext is NamespaceWarning)
			{
				NamespaceWarning nameSpace = (NamespaceWarning)tviSelectedItem.DataContext;
				match = (r => r.Namespace == nameSpace);
			}
			else if (tviSelectedItem.DataContext is TypeWarning)
			{
				TypeWarning type = (TypeWarning)tviSelectedItem.DataContext;
				match = (r => r.Type == type);
			}
			else if (tviSelectedItem.DataContext is MemberWarning)
			{
				MemberWarning member = (MemberWarning)tviSelectedItem.DataContext;
				match = (r => r.Member == member);
			}
			// Cleared even when no predicate was chosen, so an unrecognised data context empties
			// the list.
			currentRelationships.Clear();
			if (match != null)
				foreach (var info in relationships.FindAll(match))
					currentRelationships.Add(info);
			// Marking the event handled keeps other handlers that skip handled events, such as
			// those on ancestor tree items, from replacing the list.
			e.Handled = true;
		}
	}
}
