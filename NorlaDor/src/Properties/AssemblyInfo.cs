using System.Runtime.CompilerServices;

// The tests drive the console's data exchange and its message filter.
[assembly: InternalsVisibleTo("Tests")]
