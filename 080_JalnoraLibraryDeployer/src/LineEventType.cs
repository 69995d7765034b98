/*
 * Five line kinds numbered 0 to 4, plus three aliases that reuse the values 0, 1 and 2, so an
 * alias and its target compare equal.
 */
namespace Jalnora.LibraryDeployer {
    public enum LineEventType {
        
        Info = 0,
        
        StartSection = 1,
        
        EndSection = 2,
        
        Warning = 3,
        
        Error = 4,

        // The names the library BL (079) reads.
        Normal = Info,

        SectionBegin = StartSection,

        SectionEnd = EndSection,
    }
}
