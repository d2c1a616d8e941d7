[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PlaylistTools.Tests")]
