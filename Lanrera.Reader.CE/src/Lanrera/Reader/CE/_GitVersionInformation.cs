/*
 * Holds the assembly's version and source-control details as public static strings set by their
 * initializers, giving other code one place to read version numbers, branch and build metadata.
 */
namespace Lanrera.Reader.CE
{
    /// <summary>
    /// Being internal, these fields are visible only within this assembly.
    /// </summary>
    internal static class GitVersionInformation
    {
        public static string Major = "8";

        public static string Minor = "1";

        public static string Patch = "14";

        public static string PreReleaseTag = "";

        public static string PreReleaseTagWithDash = "";

        public static string PreReleaseLabel = "";

        public static string PreReleaseNumber = "";

        public static string BuildMetaData = "";

        public static string BuildMetaDataPadded = "";

        public static string FullBuildMetaData = "Branch.dev.Sha.7d2add01a1116495596b1d38145b1d321f7d7b52";

        /// <summary>
        /// The dotted form of Major, Minor and Patch, so 8, 1 and 14 give "8.1.14".
        /// </summary>
        public static string MajorMinorPatch = "8.1.14";

        public static string SemVer = "8.1.14";

        public static string LegacySemVer = "8.1.14";

        public static string LegacySemVerPadded = "8.1.14";

        /// <summary>
        /// Adds a fourth, zero component to MajorMinorPatch.
        /// </summary>
        public static string AssemblySemVer = "8.1.14.0";

        public static string FullSemVer = "8.1.14";

        /// <summary>
        /// SemVer and FullBuildMetaData joined with a plus sign.
        /// </summary>
        public static string InformationalVersion = "8.1.14+Branch.dev.Sha.7d2add01a1116495596b1d38145b1d321f7d7b52";

        public static string BranchName = "dev";

        public static string Sha = "7d2add01a1116495596b1d38145b1d321f7d7b52";

        public static string NuGetVersionV2 = "8.1.14";

        public static string NuGetVersion = "8.1.14";

        public static string CommitsSinceVersionSource = "";

        public static string CommitsSinceVersionSourcePadded = "";

        public static string CommitDate = "2023-08-29";
    }
}
