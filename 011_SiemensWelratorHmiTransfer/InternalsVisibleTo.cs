// The start and the tests join the plug-in's internal classes as the host does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Start")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
