using System.Runtime.CompilerServices;

// Ixritra.Map (048) and Ixritra.Desk (040) build on this assembly's internal implementation classes.
[assembly: InternalsVisibleTo("Ixritra.Map")]
[assembly: InternalsVisibleTo("Ixritra.Desk")]
// The test seams (static handler hooks such as SettingsImplementation.GetStringHandler) are internal.
[assembly: InternalsVisibleTo("Ixritra.Tests")]
