// The namespace of the business layer's topology that setkbincontext opens with a using directive and calls
// nothing from; one empty marker so the directive resolves.
namespace Jalnora.Architecture.BL.Framework.Topology { internal static class NamespaceMarker { } }
