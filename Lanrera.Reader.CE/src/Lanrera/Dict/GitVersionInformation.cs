/*
 * Holds the build's version and source-control details as static strings, each set to a fixed
 * literal by the static constructor. Callers read the fields directly; nothing is computed or
 * parsed at run time.
 */
namespace Lanrera.Dict
{
    /// <summary>
    /// The fields are not readonly, so code in the same assembly can reassign them after the static
    /// constructor runs, and later reads see that value.
    /// </summary>
    internal static class GitVersionInformation
    {
        public static string Major;

        public static string Minor;

        public static string Patch;

        public static string PreReleaseTag;

        public static string PreReleaseTagWithDash;

        public static string PreReleaseLabel;

        public static string PreReleaseNumber;

        public static string BuildMetaData;

        public static string BuildMetaDataPadded;

        public static string FullBuildMetaData;

        public static string MajorMinorPatch;

        public static string SemVer;

        public static string LegacySemVer;

        public static string LegacySemVerPadded;

        public static string AssemblySemVer;

        public static string FullSemVer;

        public static string InformationalVersion;

        public static string BranchName;

        public static string Sha;

        public static string NuGetVersionV2;

        public static string NuGetVersion;

        public static string CommitsSinceVersionSource;

        public static string CommitsSinceVersionSourcePadded;

        public static string CommitDate;

        /// <summary>
        /// The runtime runs this once, before any field is first read. The order of assignments
        /// does not matter because each is a literal that depends on no other field.
        /// </summary>
        static GitVersionInformation()
        {
            NuGetVersion = "8.1.14-devel-prim-0012";

            FullSemVer = "8.1.14-devel-prim-0012";

            BuildMetaData = "";

            CommitsSinceVersionSource = "12";

            Patch = "0";

            // The legacy forms drop the dot before the prerelease number and left-pad it to four
            // digits, so ".12" in SemVer becomes "0012" here.
            NuGetVersionV2 = "8.1.14-devel-prim0012";

            BranchName = "main";

            Minor = "1";

            PreReleaseTagWithDash = "";

            PreReleaseLabel = "";

            SemVer = "8.1.14-devel-prim.12+Sha.7c6d31ced8b65c7e48d7f1c425b074f7bd799a04.Date.2024-05-03";

            Sha = "7c6d31ced8b65c7e48d7f1c425b074f7bd799a04";

            PreReleaseNumber = "";

            Major = "8";

            MajorMinorPatch = "8.1.14-devel-prim.12+Sha.7c6d31ced8b65c7e48d7f1c425b074f7bd799a04.Date.2024-05-03";

            PreReleaseTag = "";

            LegacySemVer = "8.1.14-devel-prim0012";

            CommitDate = "2024-05-03";

            LegacySemVerPadded = "8.1.14-devel-prim0012";

            CommitsSinceVersionSourcePadded = "0012";

            FullBuildMetaData = "Sha.7c6d31ced8b65c7e48d7f1c425b074f7bd799a04.Date.2024-05-03";

            // This alone has four dot-separated numeric parts, so it parses with System.Version
            // where the labelled strings would not.
            AssemblySemVer = "8.1.14.0";

            InformationalVersion = "8.1.14+Branch.main.Sha.7c6d31ced8b65c7e48d7f1c425b074f7bd799a04.Date.2024-05-03";

            BuildMetaDataPadded = "";
        }
    }
}
