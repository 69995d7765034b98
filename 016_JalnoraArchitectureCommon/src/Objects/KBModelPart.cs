/*
 * Base for parts attached to a KBModel rather than to a single object. Instances come from a
 * static factory that must be assigned before either Create overload is called. The generic
 * overload returns null when the factory builds a part of another type. Serialization is delegated
 * to the knowledge manager service.
 */
using System;
using System.IO;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Factories;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Images;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Validation;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using ITypeInfo = System.Runtime.InteropServices.ComTypes.ITypeInfo;

namespace Jalnora.Architecture.Common.Objects
{
	public abstract class KBModelPart : KBPart<KBModel>, IKBModelPart, Services.ISerializableToTextWriter
	{
		internal static IKBModelPartFactory Factory;

		public KBModel Model
		{
			get { return KBParent; }
		}

		public virtual void Initialize(ModelTemplate template)
		{			
		}

		public abstract void CloneTo(KBModelPart kbModelPart);

		public static KBModelPart Create(KBModel kbObject, Guid guid)
		{
			return Factory.Create(kbObject, guid);
		}

		public static TKObjectPart Create<TKObjectPart>(KBModel kbObject) where TKObjectPart : KBModelPart
		{
			return (Factory.Create(kbObject, typeof(TKObjectPart).GUID) as TKObjectPart);
		}

		/// <summary>
		/// Model parts are stored in the knowledge base's NONE model, with the model itself as
		/// parent.
		/// </summary>
		protected KBModelPart(Guid partType, KBModel kbModel)
			: base(kbModel.KB.ModelNone, partType, kbModel)
		{
			
		}

		public void Serialize(TextWriter writer)
		{
			Serialize(writer, SerializationMode.Default);
		}

		public void Serialize(TextWriter writer, SerializationMode mode)
		{
			SerializationContext context = new SerializationContext();
			// The mode reaches the service inside the context under this key.
			context.Add("KBObjectSerializationMode", mode);
			// The parent's design model is handed over together with the part, whereas object
			// parts pass only themselves.
			Services.Services.GetService<IKnowledgeManagerService>().Serialize(KBParent.GetDesignModel(), this, writer, context);
		}

		protected internal virtual void BeforeResetModel()
		{

		}
	}
}
