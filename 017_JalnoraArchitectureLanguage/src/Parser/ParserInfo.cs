/*
 * Bundles what one parse needs: the object, module and model being parsed, the parser type and
 * part, flags, finders and a per-instance key/value context. Every public constructor ends up in
 * the ParserType constructor, which first runs the private one and then creates the context
 * dictionary. Later constructors only add the model, module, object or part. Object lookups raise
 * a static event; its handlers fill in the ResolvedObject of the ResolveObjectArgs they receive.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Language.Parser
{
  /// <summary>
  ///   Wrapper class that contains the parameter to the parser.
  /// </summary>
  public sealed class ParserInfo
  {
    public delegate ParserType MapGuid2Type(Guid partType);

    private KBObject m_CurrentObj;
    private Module m_CurrentModule;
    private Dictionary<String, Object> m_ParserContext;

    private static MapGuid2Type m_Mapper;

    private ParserInfo()
    {
      Environment = ParserEnvironments.All;
      Flags = new ParserFlags();
    }

    public ParserInfo(ParserType type)
      : this()
    {
      Type = type;
      // The dictionary is created only here, but every public constructor passes through this one,
      // so SetContextInfo and GetContextInfo always have a dictionary to use.
      m_ParserContext = new Dictionary<string, object>();
    }

    public ParserInfo(KBModel model, ParserType type)
      : this(type)
    {
      Model = model;
      // A null model throws here when RootModule is read.
      CurrentModule = Model.RootModule;
    }

    public ParserInfo(KBObject obj, ParserType type)
      : this(type)
    {
      CurrentModule = (obj != null) ? obj.Module : null;
      // Setting CurrentObject also replaces Model with the object's model, or with null when obj
      // is null.
      CurrentObject = obj;
    }

    public ParserInfo(KBObject obj, ParserType type, Guid partType)
      : this(obj, type)
    {
      PartType = partType;
    }

    /// <summary>
    /// Unlike the (obj, type) constructor, this one reads obj.Module directly, so obj must not be
    /// null. The type comes from Mapper, which gives ParserType.Unknown when no mapper has been
    /// assigned.
    /// </summary>
    public ParserInfo(KBObject obj, Guid partType)
      : this(Mapper(partType))
    {
      CurrentModule = obj.Module;
      CurrentObject = obj;
      PartType = partType;
    }

    public ParserInfo(KBObjectPart part)
      : this(part.KBObject, part.Type)
    {
    }

    public AttributeFinder AttributeFinder { get; set; }

    public ObjectFinder ObjectFinder { get; set; }

    public KBModel Model { get; set; }

    public Module CurrentModule
    {
      get { return m_CurrentModule; }
      private set { m_CurrentModule = value; }
    }

    public KBObject CurrentObject
    {
      get { return m_CurrentObj; }
      private set
      {
        // Model follows the object, so any Model set earlier is overwritten whenever CurrentObject
        // is assigned.
        m_CurrentObj = value;
        if (m_CurrentObj != null)
          Model = m_CurrentObj.Model;
        else
          Model = null;
      }
    }

    public Guid PartType { get; private set; }

    public ParserType Type { get; private set; }

    public ParserEnvironments Environment { get; set; }

    public ParserFlags Flags { get; private set; }

    public ICodeDocument CodeDocument { get; set; }

    public static MapGuid2Type Mapper
    {
      // Never returns null: if no mapper is set, it falls back to MapToUnknown.
      get
      {
        if (m_Mapper == null)
          return MapToUnknown;
        return m_Mapper;
      }
      set { m_Mapper = value; }
    }

    private static ParserType MapToUnknown(Guid partType)
    {
      return ParserType.Unknown;
    }

    /// <summary>
    /// The event is static, so a handler attached once serves lookups from every ParserInfo
    /// instance.
    /// </summary>
    public static event EventHandler<ResolveObjectArgs> ResolveObjectHandler;

    private void OnResolveObject(object sender, ResolveObjectArgs e)
    {
      if (ResolveObjectHandler != null)
        ResolveObjectHandler(sender, e);
    }

    /// <summary>
    /// Returns null if there are no handlers or none sets ResolvedObject. With several handlers,
    /// the last one to assign ResolvedObject wins.
    /// </summary>
    public KBObject ResolveObject(Module fromModule, Guid? type, String name)
    {
      ResolveObjectArgs args = new ResolveObjectArgs(fromModule, type, name);
      OnResolveObject(this, args);
      return args.ResolvedObject;
    }

    public void SetContextInfo(String key, Object data)
    {
      m_ParserContext[key] = data;
    }

    public TData GetContextInfo<TData>(String key)
    {
      Object o;
      // A missing key gives default(TData), for example null or 0. A stored value of another type
      // makes the cast throw.
      if (m_ParserContext.TryGetValue(key, out o))
        return (TData)o;
      return default(TData);
    }
  }

  public class ResolveObjectArgs : EventArgs
  {
    public ResolveObjectArgs(Module fromModule, Guid? type, String name)
    {
      FromModule = fromModule;
      // A null type is stored as Guid.Empty.
      if (!type.HasValue)
        ObjectType = Guid.Empty;
      else
        ObjectType = type.Value;
      ObjectName = name;
    }

    public KBModel Model
    {
      // Throws if FromModule was given as null.
      get { return FromModule.Model; }
    }

    public Module FromModule { get; private set; }

    public Guid ObjectType { get; private set; }

    public String ObjectName { get; private set; }

    public KBObject ResolvedObject { get; set; }
  }

  public class ResolveProgramArgs : EventArgs
  {
    private EntityKey m_ModelKey;
    private String m_ProgramName;
    private KBObject m_Program;

    public ResolveProgramArgs(EntityKey key, String name)
    {
      m_ModelKey = key;
      m_ProgramName = name;
    }

    public EntityKey ModelKey { get { return m_ModelKey; } }
    public String ProgramName { get { return m_ProgramName; } }

    public KBObject Program
    {
      get { return m_Program; }
      set { m_Program = value; }
    }
  }
}
