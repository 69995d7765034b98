using System.Runtime.CompilerServices;

// The SAP BAPI inspector (138, assembly EnterpriseInspector) starts its import behind the licence check of Protection.
[assembly: InternalsVisibleTo("EnterpriseInspector")]
