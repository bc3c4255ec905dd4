// The tests reach the editor's internal classes (the data package lists).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Ixritra.Tests")]
