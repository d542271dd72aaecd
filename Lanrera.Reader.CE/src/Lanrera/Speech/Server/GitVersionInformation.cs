/*
 * Holds build version details as public static string fields, all assigned by the static
 * constructor before any field is first read. Nothing is computed: the combined fields such as
 * SemVer and InformationalVersion are stored text of their own, not built from Major, Minor and
 * Patch, so changing one value leaves the others unchanged.
 */
namespace Lanrera.Speech.Server
{
    internal static class GitVersionInformation
    {
        /// <summary>
        /// These are writable statics, not constants or readonly fields, so code that can reach
        /// this internal class may overwrite them after the static constructor has run.
        /// </summary>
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
        /// Runs once, before the first field access; pre-release and build metadata get empty
        /// strings rather than null, so callers can join them into text without null checks.
        /// </summary>
        static GitVersionInformation()
        {
            Major = "8";
            Minor = "1";
            Patch = "14";
            PreReleaseTag = "";
            PreReleaseTagWithDash = "";
            PreReleaseLabel = "";
            PreReleaseNumber = "";
            BuildMetaData = "";
            BuildMetaDataPadded = "";
            FullBuildMetaData = "Branch.master.Sha.3f33e8ab2fdbc49bc00c6a1ee2dfcea5d5194be3";
            MajorMinorPatch = "8.1.14";
            SemVer = "8.1.14";
            LegacySemVer = "8.1.14";
            LegacySemVerPadded = "8.1.14";
            AssemblySemVer = "8.1.14";
            FullSemVer = "8.1.14";
            // Joins MajorMinorPatch and FullBuildMetaData with a plus sign, yet both pieces are
            // also stored on their own lines, so editing either means editing this line as well.
            InformationalVersion = "8.1.14+Branch.master.Sha.3f33e8ab2fdbc49bc00c6a1ee2dfcea5d5194be3";
            BranchName = "master";
            Sha = "3f33e8ab2fdbc49bc00c6a1ee2dfcea5d5194be3";
            NuGetVersionV2 = "8.1.14";
            NuGetVersion = "8.1.14";
            CommitsSinceVersionSource = "0";
            // The padded count is the same count written with four digits, so 0 becomes "0000".
            CommitsSinceVersionSourcePadded = "0000";
            CommitDate = "2016-01-05";
        }
    }
}
