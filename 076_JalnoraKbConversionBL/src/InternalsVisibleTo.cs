using System.Runtime.CompilerServices;

// The tests reach the conversion's passes (CTConversion) and its target-table writer.
[assembly: InternalsVisibleTo("KbConversion.Tests")]
