// A namespace that the package names in a using directive but that holds none of the types it uses
// (an empty namespace of another assembly is not seen from this one). Declared so that the
// directive resolves.
namespace Jalnora.Architecture.BL.Framework.Model { }
