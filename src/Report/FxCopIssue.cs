namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    /// <summary>
    /// One Issue element of a report Message, with that Message's CheckId.
    /// </summary>
    public class FxCopIssue {
        private string checkId;

        public string CheckId {
            get { return checkId; }
            internal set { checkId = value; }
        }
    }
}
