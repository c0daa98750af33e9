/*
 * Lists the levels of code that a warning can target.
 */
namespace Lordetec.QualityTools.DrFx.Explorer.Report {
    public enum WarningTarget {
        /// <summary>
        /// First member, so an unset value defaults to Unknown.
        /// </summary>
        Unknown,
        Assembly,
        Namespace,
        Type,
        Member
    }
}
