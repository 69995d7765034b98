/*
 * Connects a typed import-action handler to the ExportAction objects that carry its settings.
 * KmwAction<TAction> implements the untyped IKmwAction by casting the ExportAction it receives to
 * TAction and passing it to its abstract typed methods. ExportAction in turn holds its handler and
 * forwards Execute and ReadFromXML to it, passing itself as the argument.
 * ExportActionPropertyFilter leaves default values out of serialized actions.
 */
using System;
using System.Xml;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers.Kmw;

namespace Jalnora.Architecture.Common.Services
{
	public abstract class KmwAction<TAction>: IKmwAction where TAction: ExportAction
	{
		#region IKmwAction Members

		public abstract Guid PackageGuid
		{
			get;
		}

		public abstract string Name
		{
			get;
		}

		ExportAction IKmwAction.CreateAction()
		{
			return this.CreateAction();
		}

		void IKmwAction.Execute(IKnowledgeManagerImport import, KBModel targetModel, ExportAction action)
		{
			// The as cast yields null when the action is not a TAction, so the typed method
			// receives null rather than this line throwing; ReadFromXML below behaves the same
			// way.
			this.Execute(import, targetModel, action as TAction);
		}

		void IKmwAction.ReadFromXML(XmlReader reader, ExportAction action)
		{
			this.ReadFromXml(reader, action as TAction);
		}

		#endregion

		#region Abstract methods
		public abstract TAction CreateAction();
		public abstract void Execute(IKnowledgeManagerImport import, KBModel targetModel, TAction action);
		public abstract void ReadFromXml(XmlReader reader, TAction action);
		#endregion
	}

	[KmwElement(Name = "Action", CustomPropertyFilterType = typeof(ExportActionPropertyFilter))]
	public class ExportAction: Jalnora.Common.Properties.PropertiesObject
	{
		#region Constructors
		/// <summary>
		/// An action can be built only for a handler that the registered IKnowledgeManagerService
		/// reports as defined. A null handler, a missing service or an undefined handler each throw
		/// before anything is stored.
		/// </summary>
		public ExportAction(IKmwAction kmwAction)
		{
			if(kmwAction == null)
			{
				throw new ArgumentNullException("kmwAction");
			}

			IKnowledgeManagerService service = Services.GetService<IKnowledgeManagerService>();
			if (service == null)
			{
				throw new GxException(Resources.Messages.ServiceNotFound);
			}

			if(!service.IsActionDefined(kmwAction))
			{
				throw new GxException(Resources.Messages.FormatActionNotDefined(kmwAction.Name));
			}

			m_KmwAction = kmwAction;
		}		
		#endregion

		protected override void ExtendObjectPropertyDefinition(Jalnora.Common.Properties.PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition (propDefinition);
			// BeforeImport defaults to false, so a new action runs after the import; it is hidden
			// from property grids.
			propDefinition.AddDefinition("BeforeImport", typeof(bool), false, new Attribute[]{System.ComponentModel.BrowsableAttribute.No});
		}

		#region Properties
		[KmwElement(Name = "name", Type = KmwElementType.Attribute)]
		public string Name
		{
			get{return m_KmwAction.Name;}
		}

		[KmwElement(Name = "packageGuid", Type = KmwElementType.Attribute)]
		public Guid PackageGuid
		{
			get{return m_KmwAction.PackageGuid;}
		}

		public virtual bool ApplyBeforeImport
		{
			get{return GetPropertyValue<bool>("BeforeImport");}
			set{SetPropertyValue("BeforeImport", value);}
		}

		public virtual bool ApplyAfterImport
		{
			// Has no storage of its own: it is the negation of BeforeImport, so setting
			// ApplyAfterImport to true writes BeforeImport as false.
			get{return !ApplyBeforeImport;}
			set{ApplyBeforeImport = !value;}
		}
		#endregion

		#region Methods

		public void Execute(IKnowledgeManagerImport import, KBModel targetModel)
		{
			m_KmwAction.Execute(import, targetModel, this);
		}

		public void ReadFromXML(XmlReader reader)
		{
			m_KmwAction.ReadFromXML(reader, this);
		}
		#endregion

		#region Members
		readonly IKmwAction m_KmwAction;
		#endregion
	}

	class ExportActionPropertyFilter : KmwPropertyFilter
	{
		public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
		{
			if (property == "packageGuid")
			{
				Guid nullGuid = Guid.Empty;
				return !nullGuid.Equals(value); // if it's empty, don't serialize
			}
			else if (property == "BeforeImport")
			{
				// BeforeImport is written only when true, so its false default is left out of the
				// output; the value is unboxed as bool.
				return (bool)value;
			}
			else
			{
				return base.ShouldSerialize(container, property, value, context);
			}
		}
	}
}
