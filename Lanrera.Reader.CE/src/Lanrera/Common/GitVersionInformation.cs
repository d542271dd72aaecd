/*
 * Holds the build's version numbers and source-control identifiers as public static string fields
 * on an internal class, next to an assembly version attribute that matches the major, minor and
 * patch values here.
 */
using System;
using System.Reflection;

[assembly: AssemblyVersionAttribute("8.1.14.0")]
namespace Lanrera.Common
{
    /// <summary>
    /// Provides details about the git branch and working directory that was used
    /// to build the containing assembly 
    /// </summary>
    internal static class GitVersionInformation
    { 
        /// <summary>
        /// These are mutable static fields, not constants, so any code in the assembly can reassign
        /// them at run time.
        /// </summary>
        public static String Major = "8";
        public static String Minor = "1";
        public static String Patch = "14";
        public static String PreReleaseTag = "";
        public static String PreReleaseTagWithDash = "";
        public static String PreReleaseLabel = "";
        public static String PreReleaseNumber = "";
        public static String BuildMetaData = "";
        public static String BuildMetaDataPadded = "";
        /// <summary>
        /// The branch label and commit hash are joined with dots, and InformationalVersion appends
        /// this string to the version after a plus sign.
        /// </summary>
        public static String FullBuildMetaData = "Branch.unknown.Sha.878f45ae1eb65cce52a58a8ca4a56378b62fc10c";
        public static String MajorMinorPatch = "8.1.14";
        public static String SemVer = "8.1.14";
        public static String LegacySemVer = "8.1.14";
        public static String LegacySemVerPadded = "8.1.14";
        public static String AssemblySemVer = "8.1.14";
        public static String FullSemVer = "8.1.14";
        public static String InformationalVersion = "8.1.14+Branch.unknown.Sha.878f45ae1eb65cce52a58a8ca4a56378b62fc10c";
        /// <summary>
        /// Several fields hold empty strings, so code that parses them as numbers must handle an
        /// empty value.
        /// </summary>
        public static String BranchName = "";
        public static String Sha = "878f45ae1eb65cce52a58a8ca4a56378b62fc10c";
        public static String NuGetVersionV2 = "8.1.14";
        public static String NuGetVersion = "8.1.14";
        public static String CommitsSinceVersionSource = "";
        public static String CommitsSinceVersionSourcePadded = "";
        public static String CommitDate = "";
    }
}
