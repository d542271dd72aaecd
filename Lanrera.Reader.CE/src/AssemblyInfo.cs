using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;

[assembly:AssemblyConfiguration("Release")]
[assembly:AssemblyDefaultAlias("PInvoke.BCrypt")]
[assembly:AssemblyDescription("P/Invoke signatures for functions relating to the Win32 BCrypt header")]
[assembly:AssemblyFileVersion("8.1.14.0")]
[assembly:AssemblyInformationalVersion("8.1.14.0")]
[assembly:AssemblyProduct("P/Invoke.BCrypt")]
[assembly:AssemblyTitle("PInvoke.BCrypt")]
[assembly:AssemblyVersion("8.1.14.0")]

#pragma warning disable 1591
