using System.Reflection;
using System.Runtime.CompilerServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("InstallResources")]
[assembly: AssemblyDescription("Install Resources on Client Machine")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Software Inc.")]
[assembly: AssemblyProduct("InstallResources")]
[assembly: AssemblyCopyright("Copyright © Example Software Inc. 1993-2016.")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("22.5.5.0")]
[assembly: AssemblyFileVersion("22.5.5.0")]
