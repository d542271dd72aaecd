/*
 * A store of named string fields with no methods or logic, read by name from code in the same
 * assembly.
 */
namespace Lanrera.Services.Amazon
{
    /// <summary>
    /// Internal limits the class to this assembly even though each field is public.
    /// </summary>
    internal static class GitVersionInformation
    {
        /// <summary>
        /// Fields are static but neither readonly nor const, so code in the assembly can reassign
        /// them at run time for every later reader.
        /// </summary>
        public static string Major = "";
        public static string Minor = "";
        public static string Patch = "";
        public static string PreReleaseTag = "";
        public static string PreReleaseTagWithDash = "";
        public static string PreReleaseLabel = "";
        public static string PreReleaseNumber = "";
        public static string BuildMetaData = "";
        public static string BuildMetaDataPadded = "";
        public static string FullBuildMetaData = "";
        public static string MajorMinorPatch = "";
        public static string SemVer = "";
        public static string LegacySemVer = "";
        public static string LegacySemVerPadded = "";
        public static string AssemblySemVer = "";
        public static string FullSemVer = "";
        public static string InformationalVersion = "";
        public static string BranchName = "";
        public static string Sha = "";
        public static string NuGetVersionV2 = "";
        public static string NuGetVersion = "";
        public static string CommitsSinceVersionSource = "";
        public static string CommitsSinceVersionSourcePadded = "";
        public static string CommitDate = "";
    }
}
