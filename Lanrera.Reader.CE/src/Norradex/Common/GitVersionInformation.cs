#pragma warning disable 1591

namespace Norradex.Common
{
    /// <summary>
    /// Information about the git version of the code that generated this assembly. This is only valid while the code is compiled.
    /// </summary>
    internal static class GitVersionInformation
    {
        
        /// <summary>
        /// The major version number of this build.
        /// </summary>
        public static string Major = "8";
        
        /// <summary>
        /// The minor version number of this build.
        /// </summary>
        public static string Minor = "1";
        
        /// <summary>
        /// The patch number of this build.
        /// </summary>
        public static string Patch = "14";
        
        /// <summary>
        /// The pre-release version tag of this build (uncooked).
        /// </summary>
        public static string PreReleaseTag = "";
        
        /// <summary>
        /// The full pre-release tag for this build.
        /// Will be empty if this is not a pre-release build.
        /// </summary>
        public static string PreReleaseTagWithDash = "";
        
        /// <summary>
        /// The sortable pre-release tag for this build.
        /// </summary>
        public static string PreReleaseLabel = "";
        
        /// <summary>
        /// The sortable pre-release tag number of this build.
        /// </summary>
        public static string PreReleaseNumber = "";
        
        /// <summary>
        /// The build metadata for this build (uncooked).
        /// </summary>
        public static string BuildMetaData = "";
        
        /// <summary>
        /// The full sortable build metadata for this build.
        /// </summary>
        public static string BuildMetaDataPadded = "";

        /// <summary>
        /// The full build metadata for this build.
        /// Will be empty if there is no build metadata for this build.
        /// </summary>
        public static string FullBuildMetaData = "Branch.Trunk2.Sha.9d60686e652eb7e81a41dbbf1c86e5fafcef0522";
            
        /// <summary>
        /// The full semantic version of this build without build meta data.
        /// </summary>
        public static string MajorMinorPatch = "8.1.14";

        /// <summary>
        /// The full semantic version of this build with build metadata.
        /// </summary>
        public static string SemVer = "8.1.14";

        /// <summary>
        /// The legacy semantic version of this build..
        /// </summary>
        public static string LegacySemVer = "8.1.14";
            
        /// <summary>
        /// The legacy semantic version of this build padded with zeroes.
        /// </summary>
        public static string LegacySemVerPadded = "8.1.14";

        /// <summary>
        /// The semantic version of this build for use in a .NET AssemblyVersion.
        /// </summary>
        public static string AssemblySemVer = "8.1.14.0";

        /// <summary>
        /// The semantic version of this build without build metadata for use in a .NET AssemblyFileVersion.
        /// </summary>
        public static string FullSemVer = "8.1.14";

        /// <summary>
        /// The full version of this build.
        /// Same as AssemblySemVer but with build and branch metadata if the working directory is dirty.
        /// </summary>
        public static string InformationalVersion = "8.1.14+Branch.Trunk2.Sha.9d60686e652eb7e81a41dbbf1c86e5fafcef0522";
            
        /// <summary>
        /// The current branch name used for this build.
        /// </summary>
        public static string BranchName = "Trunk2";
            
        /// <summary>
        /// The build or commit SHA for this build if available.
        /// </summary>
        public static string Sha = "9d60686e652eb7e81a41dbbf1c86e5fafcef0522";

        /// <summary>
        /// The legacy SemVer compliant version for this build for for use in NuGet package versions.
        /// </summary>
        public static string NuGetVersionV2 = "8.1.14";

        /// <summary>
        /// The SemVer compliant version for this build for for use in NuGet package versions.
        /// </summary>
        public static string NuGetVersion = "8.1.14";
            
        /// <summary>
        /// The number of commits since the last tag version.
        /// </summary>
        public static string CommitsSinceVersionSource = "8";
            
        /// <summary>
        /// The number of commits since the last tag version padded with zeros to produce a sortable pre-release number.
        /// </summary>
        public static string CommitsSinceVersionSourcePadded = "14";

        /// <summary>
        /// Returns the date (YYYY-MM-DD) of the commit if the working directory is clean. 
        /// Otherwise returned the date of build.
        /// </summary>
        public static string CommitDate = "2018-01-30";

    }
}
