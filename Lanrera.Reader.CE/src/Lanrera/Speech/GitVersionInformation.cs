/*
 * Holds version details as public static string fields in one internal class with no methods, so
 * any code in the assembly can read or overwrite them.
 */
using System.Diagnostics.CodeAnalysis;

namespace Lanrera.Speech
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    internal static class GitVersionInformation
    {
        /// <summary>
        /// Major starts as null, as does every field here with no initializer, so readers must
        /// handle null until something assigns a value.
        /// </summary>
        public static string Major;

        public static string Minor;

        public static string Patch;

        /// <summary>
        /// The pre-release and build metadata fields start as empty strings instead, so code can
        /// compare or concatenate them without a null check.
        /// </summary>
        public static string PreReleaseTag = "";

        public static string PreReleaseTagWithDash = "";

        public static string PreReleaseLabel = "";

        public static string PreReleaseNumber = "";

        public static string BuildMetaData = "";

        public static string BuildMetaDataPadded = "";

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
    }
}
