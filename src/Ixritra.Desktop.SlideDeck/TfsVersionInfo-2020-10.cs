using System.Reflection;

[assembly: AssemblyVersion("23.0.0.0")]
[assembly: AssemblyInformationalVersion("69830 - Modified 11914 Times")]
