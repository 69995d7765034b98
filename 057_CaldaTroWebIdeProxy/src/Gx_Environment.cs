/*
 * Wraps a GxEnvironment and adds display fields (description, type, id, icon, default flag) that
 * are set independently of it. The Is* flags and CategoryId read straight from the wrapped
 * environment. Only the internal constructor supplies that environment.
 */
using System;
using gxproperties = CaldaTro.WebIdeProxy.GxProperties;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;

namespace CaldaTro.WebIdeProxy
{
	public class Gx_Environment
	{
		gxproperties.GxPropertiesObject m_properties;
		string m_description;
		string m_type;
		string m_id;
		string m_icon;
		GxEnvironment m_environment = null;

		bool m_defaultenvironment;

		internal Gx_Environment(GxEnvironment env)
		{
			this.m_environment = env;
		}

		public Gx_Environment()
		{
		}

		internal GxEnvironment InnerEnvironment
		{
			get { return m_environment; }
		}

	
		public gxproperties.GxPropertiesObject Properties
		{
			get
			{
				// The properties object is built from the wrapped environment on first read and
				// then cached. A value assigned through the setter is returned unchanged, and
				// assigning null makes the next read build a new one.
				if (m_properties == null)
				{
					m_properties = new gxproperties.GxPropertiesObject(m_environment);
				}
				return m_properties;
			}
			set { m_properties = value; }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public string Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public string Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public string Icon
		{
			get { return m_icon; }
			set { m_icon = value; }
		}

		public bool DefaultEnvironment
		{
			get { return m_defaultenvironment; }
			set { m_defaultenvironment = value; }
		}

		public bool IsNull
		{
			// Casting to object forces a reference comparison, bypassing any == overload on
			// GxEnvironment.
			get { return ((object)m_environment == null); }
		}

		public bool IsDefault
		{
			// This property, IsReorg, IsUser and CategoryId throw NullReferenceException when
			// IsNull is true.
			get { return this.m_environment.EnvironmentCategory.IsDefault; }
		}

		public bool IsReorg
		{
			get { return this.m_environment.IsReorgGen; }
		}

		public bool IsUser
		{
			get { return this.m_environment.EnvironmentCategory.IsUser; }
		}

		public int CategoryId
		{
			// The category is cast to Entity to read its Id.
			get { return ((Entity)this.m_environment.EnvironmentCategory).Id; }
		}

	}
}
