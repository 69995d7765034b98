/*
 * Lists the data types and domains a model offers for one base kind, using the DataTypeProvider of
 * the model's inner model. GxType wraps a System.Type, with one static property per supported
 * kind. GetTypes and GetDomains pass that type on to the provider. GetTypes returns a
 * GxTypedObjectEnumerator that converts each underlying entry to a GxTypedObject only when
 * MoveNext reaches it.
 */
using System;
using CaldaTro.Common.Types;
using System.Collections.Generic;
using CaldaTro.WebIdeProxy.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace CaldaTro.WebIdeProxy.Helpers
{
	public class GxDataTypeProvider
	{
		public static GxTypedObjectEnumerator GetTypes(GxKBModel model, GxType baseType)
		{
			// The provider is looked up from the model on every call. Nothing is enumerated here;
			// the work happens as the returned enumerator's MoveNext is called.
			return new GxTypedObjectEnumerator(DataTypeProvider.GetProvider(model.InnerModel).GetTypes(model.InnerModel, baseType.T).GetEnumerator()); 
		}

		public static List<string> GetDomains(GxKBModel model, GxType baseType)
		{
            List<string> domains = new List<string>();

            // Only each domain's name is kept. An empty provider result gives an empty list, never
            // null.
            foreach (Domain dom in DataTypeProvider.GetProvider(model.InnerModel).GetDomainsTypes(model.InnerModel, baseType.T))
            {
                domains.Add(dom.Name);
            }
            return domains;
		}
	}


	public class GxType
	{
		//used in GxDataTypeProvider.cs
		private Type m_gxtype;
		internal Type T
		{
			get { return m_gxtype; }
		}

		/// <summary>
		/// Tipo ATRIBUTOS
		/// Obtiene un objeto GxTypeds que represetan a los Atributos
		/// </summary>
		public static GxType Attribute
		{
			get
			{
				// Every read builds a new GxType, so two reads of the same kind are distinct
				// objects that carry the same T.
				return new GxType() { m_gxtype = typeof(CaldaTro.Common.Objects.Attribute) };
			}

		}

		/// <summary>
		/// Tipo DOMINIOS
		/// Obtiene un objeto GxTypeds que represetan a los Dominios
		/// </summary>
		public static GxType Domain
		{
			get
			{
				return new GxType() { m_gxtype = typeof(CaldaTro.Common.Objects.Domain) };
			}

		}

		/// <summary>
		/// Tipo SDT ITEM
		/// Obtiene un objeto GxTypeds que represetan a los Campos incluidos en SDT
		/// </summary>
		public static GxType SDTItem
		{
			get
			{
				return new GxType() { m_gxtype = typeof(SDTItemEntity) };
			}

		}

		/// <summary>
		/// Tipo SDT Level
		/// Obtiene un objeto GxTypeds que represetan a los niveles incluidos en SDT
		/// </summary>
		public static GxType SDTLevel
		{
			get
			{
				return new GxType() { m_gxtype = typeof(SDTLevelEntity) };
			}

		}

		/// <summary>
		/// Tipo VARIABLE
		/// Obtiene un objeto GxTypeds que represetan a las Variables
		/// </summary>
		public static GxType Variable
		{
			get
			{
				return new GxType() { m_gxtype = typeof(CaldaTro.Common.Variable) };
			}

		}

	}

	public class GxTypedObjectEnumerator
	{
		private GxTypedObject m_current;
		private IEnumerator<ITypedObjectInfo> m_innerCollection;

		/// <summary>
		/// Leaves the inner enumerator null; only the internal constructor produces an enumerator
		/// that MoveNext can advance.
		/// </summary>
		public GxTypedObjectEnumerator(){}
		internal GxTypedObjectEnumerator(IEnumerator<Jalnora.Architecture.Datatypes.ITypedObjectInfo> collection)
		{
			this.m_innerCollection = collection;
		}
		
		/// <summary>
		/// Null until the first successful MoveNext; it keeps the last item once MoveNext returns
		/// false.
		/// </summary>
		public GxTypedObject Current
		{
			get { return this.m_current; }
		}

		public bool MoveNext()
		{
			if(this.m_innerCollection.MoveNext())
			{
				// Each inner entry goes through DataTypeProvider.CreateAttCustomType and then
				// GxTypedObject.CreateFromObject, so the conversion is paid one step at a time.
				this.m_current = GxTypedObject.CreateFromObject(DataTypeProvider.CreateAttCustomType(this.m_innerCollection.Current));
				return true;
			}
			else
				return false;
		}
	}
}
