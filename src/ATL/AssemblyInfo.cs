using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ATL.Tests")]
