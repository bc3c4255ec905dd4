using System.Runtime.CompilerServices;

// The test seams (HelpMethodsImplementation.StartProcess/ShowHelpTopic, ProjectImplementation.CreateIINI) are internal.
[assembly: InternalsVisibleTo("Ixritra.Tests")]
