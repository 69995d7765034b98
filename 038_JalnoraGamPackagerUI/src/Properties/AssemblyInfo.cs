using System.Runtime.CompilerServices;

// The editors' tests drive the wizard's window and steps, which are internal.
[assembly: InternalsVisibleTo("Jalnora.Editors.Tests")]
