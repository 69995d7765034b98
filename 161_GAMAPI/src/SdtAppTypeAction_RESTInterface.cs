/*
 * Exposes an SdtAppTypeAction as a data-contract REST item whose members are all strings. Numeric
 * IDs are formatted to and parsed from text, dates go through DateTimeUtil conversions, and text
 * fields pass through, some right-trimmed. Each property reads and writes the wrapped object that
 * the base collection item holds, reached through the sdt property. Before deserialization,
 * checkSdt makes sure a wrapped instance exists, and Hash is computed lazily on first read unless
 * it was set.
 */
using System.Runtime.Serialization;

using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using System.Web.SessionState;

namespace GAM.API
{
  [DataContract(Name = @"AppTypeAction", Namespace = "GAM")]
  public class SdtAppTypeAction_RESTInterface : GxGenericCollectionItem<SdtAppTypeAction>, IRequiresSessionState
  {
    public SdtAppTypeAction_RESTInterface() : base()
    {
    }

    public SdtAppTypeAction_RESTInterface(SdtAppTypeAction psdt) : base(psdt)
    {
    }

    #region Rest Properties
    [DataMember(Name = "RepId", Order = 0)]
           [GxSeudo()]
    public  string gxTpr_Repid
    {
      get {
        // Formats the int with no decimals in a width of 9 and then left-trims the padding, so 42
        // is sent as "42".
        return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
      }
      set {
        // Parses the text with "." as the decimal point and casts the result to int.
        sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
      }
    }

    [DataMember(Name = "AppTypeId", Order = 1)]
           [GxSeudo()]
    public  string gxTpr_Apptypeid
    {
      get {
        // Same scheme as RepId, but with a width of 12 to fit the long ID.
        return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0)) ;
      }
      set {
        sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
      }
    }

    [DataMember(Name = "AppTypeActId", Order = 2)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactid
    {
      get {
        return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeactid), 12, 0)) ;
      }
      set {
        sdt.gxTpr_Apptypeactid = (long)(NumberUtil.Val( value, "."));
      }
    }

    [DataMember(Name = "AppTypeActGUID", Order = 3)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactguid
    {
      get {
        // RTrim drops trailing padding on output, while the setter stores the value as given.
        return StringUtil.RTrim( sdt.gxTpr_Apptypeactguid);
      }
      set {
        sdt.gxTpr_Apptypeactguid = value;
      }
    }

    [DataMember(Name = "AppTypeActName", Order = 4)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactname
    {
      get {
        return StringUtil.RTrim( sdt.gxTpr_Apptypeactname);
      }
      set {
        sdt.gxTpr_Apptypeactname = value;
      }
    }

    [DataMember(Name = "AppTypeActDsc", Order = 5)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactdsc
    {
      get {
        return StringUtil.RTrim( sdt.gxTpr_Apptypeactdsc);
      }
      set {
        sdt.gxTpr_Apptypeactdsc = value;
      }
    }

    [DataMember(Name = "AppTypeActDscLocalized", Order = 6)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactdsclocalized
    {
      get {
        // Unlike the name and description, this text is passed through without trimming.
        return sdt.gxTpr_Apptypeactdsclocalized;
      }
      set {
        sdt.gxTpr_Apptypeactdsclocalized = value;
      }
    }

    [DataMember(Name = "AppTypeActCreDate", Order = 7)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactcredate
    {
      get {
        // TToC2 and CToT2 convert between the stored date-time and its text form in both
        // directions.
        return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeactcredate);
      }
      set {
        sdt.gxTpr_Apptypeactcredate = DateTimeUtil.CToT2( value);
      }
    }

    [DataMember(Name = "AppTypeActCreUser", Order = 8)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactcreuser
    {
      get {
        return sdt.gxTpr_Apptypeactcreuser;
      }
      set {
        sdt.gxTpr_Apptypeactcreuser = value;
      }
    }

    [DataMember(Name = "AppTypeActUpdDate", Order = 9)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactupddate
    {
      get {
        return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeactupddate);
      }
      set {
        sdt.gxTpr_Apptypeactupddate = DateTimeUtil.CToT2( value);
      }
    }

    [DataMember(Name = "AppTypeActUpdUser", Order = 10)]
           [GxSeudo()]
    public  string gxTpr_Apptypeactupduser
    {
      get {
        return sdt.gxTpr_Apptypeactupduser;
      }
      set {
        sdt.gxTpr_Apptypeactupduser = value;
      }
    }


    #endregion

    /// <summary>
    /// Typed view over the base item's Sdt, which every REST property goes through.
    /// </summary>
    public SdtAppTypeAction sdt
    {
      get {
        return (SdtAppTypeAction)Sdt;
      }
      set {
        Sdt=value;
      }
    }

    /// <summary>
    /// DataContractSerializer does not run constructors, so without this step sdt would be null and
    /// the property setters would fail during deserialization.
    /// </summary>
    [OnDeserializing]
    void checkSdt( StreamingContext ctx )
    {
      if ( sdt == null )
      {
        sdt = new SdtAppTypeAction() ;
      }
    }

    #region Rest parameters
    [DataMember(Name = "gx_md5_hash", Order = 29)]
    public  string Hash
    {
      get {
        // Computes the hash only once via getHash and caches it, so later reads return the cached
        // value even after fields change.
        if (StringUtil.StrCmp(md5Hash, null) == 0)
        {
          md5Hash = (string)(getHash());
        }
        return md5Hash ;
      }

      set {
        md5Hash = value ;
      }
    }
    #endregion

     /// <summary>
     /// Null until Hash is first read or assigned.
     /// </summary>
     string md5Hash;
  }
}
