using System.Runtime.CompilerServices;

// Ixritra.Map and Ixritra.Desk build on this assembly's internal implementation classes.
[assembly: InternalsVisibleTo("Ixritra.Map")]
[assembly: InternalsVisibleTo("Ixritra.Desk")]
// The test seams (static handler hooks such as SettingsImplementation.GetStringHandler) are internal.
[assembly: InternalsVisibleTo("Ixritra.Tests")]
