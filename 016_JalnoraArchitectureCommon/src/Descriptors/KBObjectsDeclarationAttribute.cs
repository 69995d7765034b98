/*
 * Assembly-level attributes that list the types an assembly declares; several may be applied to
 * one assembly. The five subclasses differ only in their type, which tells a reader whether the
 * listed types are objects, object parts, models, model parts or entities.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Jalnora.Architecture.Common.Descriptors
{
  /// <summary>
  /// This will be used to declare all KBObjects under the same assembly. All types in the declaration MUST chain from KBObjects
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
  [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "GCHP-341")]
  public abstract class BaseDeclarationAttribute : Attribute
  {
    /// <summary>
    /// The params array is stored as given, and Types can be set only here.
    /// </summary>
    public BaseDeclarationAttribute(params Type[] types)
    {
      Types = types;
    }
    public Type[] Types
    {
      get;
      private set;
    }
  }

  /// <summary>
  /// The subclasses declare no AttributeUsage of their own, so they take the base's: assembly-only,
  /// multiple allowed.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "GCHP-341")]
  public class KBObjectsDeclarationAttribute : BaseDeclarationAttribute
  {
    public KBObjectsDeclarationAttribute(params Type[] types)
      : base(types)
    {
    }
  }

  [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "GCHP-341")]
  public class KBObjectPartsDeclarationAttribute : BaseDeclarationAttribute
  {
    public KBObjectPartsDeclarationAttribute(params Type[] types)
      : base(types)
    {
    }
  }

  [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "GCHP-341")]
  public class KBModelDeclarationAttribute : BaseDeclarationAttribute
  {
    public KBModelDeclarationAttribute(params Type[] types)
      : base(types)
    {
    }
  }

  [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "GCHP-341")]
  public class KBModelPartsDeclarationAttribute : BaseDeclarationAttribute
  {
    public KBModelPartsDeclarationAttribute(params Type[] types)
      : base(types)
    {
    }
  }
  [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "GCHP-341")]
  public class KBEntitiesDeclarationAttribute : BaseDeclarationAttribute
  {
    public KBEntitiesDeclarationAttribute(params Type[] types)
      : base(types)
    {
    }
  }
}
