// Namespaces that 170's files import and that hold no type that 170 uses from outside (as 016's Namespaces.cs).
namespace Jalnora.Common.Threading { }
namespace Jalnora.Architecture.Common.Properties { }
