using CaldaTro.Common.Services;

// The external-object inspector service loads each assembly of the IDE's Inspectors folder and creates the
// inspectors its Inspector attributes name.
[assembly: Inspector(typeof(Jalnora.EldeRen.Inspectors.EnterpriseInspector))]
