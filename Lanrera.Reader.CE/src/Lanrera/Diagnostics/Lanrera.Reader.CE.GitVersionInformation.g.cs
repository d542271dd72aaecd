namespace Lanrera.Diagnostics
{
    internal static class GitVersionInformation
    {
        #region Version
        public static string Major;
        public static string Minor;
        public static string Patch;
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
        #endregion
    }
}
