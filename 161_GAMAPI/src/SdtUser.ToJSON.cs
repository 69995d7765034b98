/*
 * Serializes the user object to JSON through the parameterless call by passing true to the
 * overload that takes a flag.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Objects;
using GeneXus.Resources;
using GeneXus.Reorg;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Messaging;
using GeneXus.Utils;
using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using Newtonsoft.Json;
using GeneXus.Programs;
using GAM.API;
namespace GAM.API {
public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
{
		/// <summary>
		/// Overrides the base class method, so callers holding a GxSilentTrnSdt reference also
		/// reach this path.
		/// </summary>
		public override void ToJSON()
      {
         this.ToJSON( true) ;
         return  ;
      }

}
}
