/*
 * Minimal ITypeDescriptorContext whose Instance exposes an IModelable carrying the KBModel given
 * to the constructor. Every other member returns null or false, or does nothing. The diagram
 * serializer passes it to a KBObjectReference TypeConverter so the conversion has a model to work
 * against.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization
{
	internal class BasicTypeDescriptorContext : ITypeDescriptorContext
	{
		#region Modelable

		/// <summary>
		/// Private holder so the context's Instance can present the model through IModelable.
		/// </summary>
		private class Modelable : IModelable
		{

			public KBModel Model
			{
				get;
				set;
			}
		}
		#endregion

		private Modelable m_Modelable;

		public BasicTypeDescriptorContext(KBModel model)
		{
			m_Modelable = new Modelable();
			m_Modelable.Model = model;
		}


		#region IServiceProvider Members

		public object GetService(Type serviceType)
		{
			// No services are offered; callers asking for any service get null.
			return null;
		}

		#endregion

		#region ITypeDescriptorContext Members

		public IContainer Container
		{
			get { return null; }
		}

		public bool OnComponentChanging()
		{
			return false;
		}

		public void OnComponentChanged()
		{
		}

		public object Instance
		{
			get { return m_Modelable; }
		}

		public PropertyDescriptor PropertyDescriptor
		{
			get { return null; }
		}

		#endregion        
	}
}
