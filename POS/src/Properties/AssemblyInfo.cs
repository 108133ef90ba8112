using System.Runtime.CompilerServices;

// NorlaDor (002) uses the POS's data classes; the tests drive them too.
[assembly: InternalsVisibleTo("NorlaDor")]
[assembly: InternalsVisibleTo("Tests")]
