using System.Runtime.CompilerServices;

// The earlier KB's glue (174, assembly SqlLegacyWrapper) sets the id of the entities it reads from the earlier
// records (Module1.FillTableFromObjToRec), through Entity.Id's internal setter.
[assembly: InternalsVisibleTo("SqlLegacyWrapper")]
