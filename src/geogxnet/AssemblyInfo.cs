using System.Reflection;

[assembly: AssemblyVersion("23.0.0.0")]
