/*
 * Two program kinds: StructureReorg with value 0 and DataReorg with value 1.
 */
namespace Jalnora.LibraryDeployer {
    public enum ProgramType {
        
        StructureReorg = 0,
        
        DataReorg = 1,
    }
}
