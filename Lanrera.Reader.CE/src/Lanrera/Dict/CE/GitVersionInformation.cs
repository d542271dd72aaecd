#pragma warning disable 1591

namespace Lanrera.Dict.CE
{

    internal static class GitVersionInformation
    {
        public const string Major = "8"
        ;

        public const string Minor = "1"
        ;

        public const string Patch = "14"
        ;

        public const string PreReleaseTag = ""
        ;

        public const string PreReleaseTagWithDash = ""
        ;

        public const string PreReleaseLabel = ""
        ;

        public const string PreReleaseNumber = ""
        ;

        public const string BuildMetaData = ""
        ;

        public const string BuildMetaDataPadded = ""
        ;

        /// <summary>
        /// Built from the branch name and Sha below, each after its label.
        /// </summary>
        public const string FullBuildMetaData = "Branch.master.Sha.7960cb41e91ca4dfad950ed8b72b0acfea4babf7"
        ;

        public const string MajorMinorPatch = "8.1.14"
        ;

        public const string SemVer = "8.1.14"
        ;

        public const string LegacySemVer = "8.1.14"
        ;

        public const string LegacySemVerPadded = "8.1.14"
        ;

        /// <summary>
        /// MajorMinorPatch with a fourth ".0" component added for the four-part form.
        /// </summary>
        public const string AssemblySemVer = "8.1.14.0"
        ;

        public const string FullSemVer = "8.1.14"
        ;

        /// <summary>
        /// SemVer, then '+', then FullBuildMetaData.
        /// </summary>
        public const string InformationalVersion = "8.1.14+Branch.master.Sha.7960cb41e91ca4dfad950ed8b72b0acfea4babf7"
        ;

        public const string BranchName = "master"
        ;

        public const string Sha = "7960cb41e91ca4dfad950ed8b72b0acfea4babf7"
        ;

        public const string NuGetVersionV2 = "8.1.14"
        ;

        public const string NuGetVersion = "8.1.14"
        ;

        public const string CommitsSinceVersionSource = "294"
        ;

        /// <summary>
        /// The commit count zero-filled to four digits, so 294 becomes 0294.
        /// </summary>
        public const string CommitsSinceVersionSourcePadded = "0294"
        ;

        public const string CommitDate = "2022-03-14"
        ;
    }
}
#pragma warning restore 1591
