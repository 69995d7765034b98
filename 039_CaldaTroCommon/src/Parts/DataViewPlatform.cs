/*
 * Represents a data store platform that a knowledge base model can target. Setting a DBMS code
 * asks the subclass for that platform's property definitions, description and friendly name. It
 * then builds a property bag for the platform and carries over any values that can be moved from
 * the previous bag. Any change to a property value raises DataViewPlatformChanged. The class can
 * be written to XML and read back, and equality depends only on the DBMS code.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System.Xml;
using CaldaTro.Common.ModelParts;
using System.ComponentModel;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts
{
	[TypeDescriptionProvider( typeof( ExtenderTypeDescriptionProvider<DataViewPlatform> ) )]
	public abstract class DataViewPlatform : IExtendsProperties, IDescriptive
	{
		/// <summary>
		/// Set once by the constructor and used to seed each new property bag's "Model" value.
		/// </summary>
		KBModel m_Model;
		int m_DBMS;
		PropertiesObject m_Properties;
		string m_DataStoreDescription;
		string m_FriendlyName;

		[Browsable( false )]
		public abstract string Type { get; }
		/// <summary>
		/// Returning null means the platform does not support the given DBMS code, and the Dbms
		/// setter then throws.
		/// </summary>
		protected abstract PropDefinitionCollection GetPropDefinitionCollection( int dbms, out string dataStoreDescription, out string friendlyName );
		public event EventHandler DataViewPlatformChanged;

		public DataViewPlatform( KBModel model )
		{
			m_Model = model;
		}

		#region IDescriptive members
		public string Description
		{
			get { return m_FriendlyName; }
		}

		/// <summary>
		/// Reports read-only while the model's KB version is frozen.
		/// </summary>
		bool IDescriptive.IsReadOnly
		{
			get { return m_Model.KBVersion.IsFrozen; }
		}
		#endregion

		[Browsable( false )]
		public KBModel Model
		{
			get { return m_Model; }
		}

		[Browsable( false )]
		[KmwElement( Type = KmwElementType.Default )]
		public int Dbms
		{
			get { return m_DBMS; }
			set
			{
				// Setting the current value or 0 is ignored, so the property bag is rebuilt only
				// on a real change.
				if ( m_DBMS != value && value != 0 )
				{
					string dataStoreDescription;
					string friendlyName;
					PropDefinitionCollection propOfPlatform = GetPropDefinitionCollection( value, out dataStoreDescription, out friendlyName );
					if ( propOfPlatform != null )
					{
						m_DBMS = value;
						m_DataStoreDescription = dataStoreDescription;
						m_FriendlyName = friendlyName;
						string serializedProperties = null;
						// The old bag's values are captured as XML and its handler detached before
						// it is replaced, so the old bag no longer raises this platform's change
						// event.
						if ( m_Properties != null )
						{
							m_Properties.PropertyValueChanged -= new PropertyValueChangedHandler( m_Properties_PropertyValueChanged );
							serializedProperties = m_Properties.SerializeToXml();
						}
						m_Properties = new PropertiesObject( propOfPlatform );
						m_Properties.SilentSetPropertyValue( "Model", m_Model );
						m_Properties.PropertyValueChanged += new PropertyValueChangedHandler( m_Properties_PropertyValueChanged );
						if ( serializedProperties != null )
							m_Properties.DeserializeFromXml( serializedProperties );
					}
					else
					{
						DataStoreDefinition dsDefinition = ModelDefinitionsManager.GetDataStoreDefinition( value );

						// When no friendly name is known, the message shows the raw code, so 7
						// becomes "(7)".
						string dbname = (dsDefinition == null || string.IsNullOrEmpty( dsDefinition.FriendlyName )) ?
							string.Format( "({0})", value ) : dsDefinition.FriendlyName;

						throw new GxException( Messages.FormatDbmsIsNotDefinedInDataViewPlatform( dbname ) );
					}
				}
			}
		}

		private void m_Properties_PropertyValueChanged( object sender, PropertyValueChangedArgs e )
		{
			this.OnDataViewPlatformChanged();
		}

		private void OnDataViewPlatformChanged()
		{
			if ( DataViewPlatformChanged != null )
				DataViewPlatformChanged( this, new EventArgs() );
		}

		[Browsable( false )]
		[KmwElement( Name = "PlatformProperties" )]
		public PropertiesObject Properties
		{
			get { return m_Properties; }
		}

		public override bool Equals( object obj )
		{
			if ( base.Equals( obj ) )
				return true;
			if ( obj == null )
				return false;
			// Two platforms with the same code are equal even if their property values differ, and
			// two unset platforms (both 0) are also equal.
			return obj is DataViewPlatform && this.Dbms == ((DataViewPlatform)obj).Dbms;
		}

		public override int GetHashCode()
		{
			return this.Dbms;
		}

		public static bool operator ==( DataViewPlatform left, DataViewPlatform right )
		{
			// Both sides are cast to object so these null checks do not call this operator again.
			if ( ((object)left) == null && ((object)right) == null )
				return true;
			if ( ((object)left) == null )
				return false;
			return left.Equals( right );
		}

		public static bool operator !=( DataViewPlatform left, DataViewPlatform right )
		{
			return !(left == right);
		}

		public override string ToString()
		{
			return m_FriendlyName;
		}

		public void Serialize( XmlWriter writer )
		{
			writer.WriteStartElement( "Platform" );
			writer.WriteAttributeString( "Dbms", this.Dbms.ToString() );
			// The property bag exists only after Dbms has been set to a nonzero supported code, so
			// this requires a configured platform.
			writer.WriteRaw( m_Properties.SerializeToXml() );
			writer.WriteEndElement();
		}

		public void Deserialize( XmlNode node )
		{
			// Dbms is set first because that step creates the property bag that the stored
			// "Properties" element is loaded into.
			this.Dbms = int.Parse( node.Attributes[ "Dbms" ].Value );
			if ( m_Properties != null )
			{
				XmlNode serializedProperties = node.SelectSingleNode( "Properties" );
				m_Properties.DeserializeFromXml( serializedProperties.OuterXml );
			}
		}

		#region IExtendsProperties Members

		public ICustomTypeDescriptor GetPropertiesExtender()
		{
			// Stays null until a supported Dbms has been set.
			if ( m_Properties == null )
				return null;
			return m_Properties;
		}

		#endregion
	}
}
