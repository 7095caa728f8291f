// Lets the tests reach the plug-in's internal Module1 glue.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("LanmeZo.Tests")]
