using System.Runtime.CompilerServices;

// NorlaDor uses the POS's data classes; the tests drive them too.
[assembly: InternalsVisibleTo("NorlaDor")]
[assembly: InternalsVisibleTo("Tests")]
