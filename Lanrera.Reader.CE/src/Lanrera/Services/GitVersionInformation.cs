/*
 * Holds version-related values as public static string fields on an internal static class, so any
 * code in this assembly can read or write them. Nothing shown assigns any field, so each one reads
 * null until some code stores a value.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Lanrera.Services
{
    /// <summary>
    /// Being static, the class keeps one shared copy of each field, so a write by any caller is
    /// seen by all readers.
    /// </summary>
    internal static class GitVersionInformation
    {
        /// <summary>
        /// These fields are neither readonly nor const, so any code in the assembly may overwrite
        /// any of them at any time.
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
    }
}
