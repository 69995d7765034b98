/*
 * Holds switches for XPDL export: negative coordinates are allowed unless a caller turns them off,
 * and using the id as process name starts off.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Types;
using CaldaTro.Common.Layout;
using Jalnora.Aldanix.Parser;
using Jalnora.Aldanix.Common;
namespace Jalnora.Aldanix.Interop.Xpdl
{
   public class XpdlExportOptions
   {
      public XpdlExportOptions()
      {
         AllowNegativeCoordinates = true;
      }
      public bool UseIdAsProcessName
      { get; set; }
      public bool AllowNegativeCoordinates
      { get; set; }
   }
}
