/*
 * Base for parts whose content is source text, kept in two forms: the text and a parsed data
 * object built by SourceHelper. DataSynchronized records which form is authoritative: setting Data
 * marks it true and clears the cached text, while setting Source marks it false. The text is
 * rebuilt lazily from Data when needed. Storage serialization either uses a cached parser engine
 * or reparses, then replaces Data with the result. A custom serializer writes whichever form is
 * current, as a KMW or GUID string depending on the serialization options.
 */
using System;
using System.Xml.Schema;
using System.Runtime.InteropServices;

using Jalnora.Common;
using Jalnora.Common.Error;

using Jalnora.Common.Collections;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Io;
using Jalnora.Common.Helpers.Collections;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Structure;

using Jalnora.Common.Helpers;
using Jalnora.Common.Collections.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Expressions;
using Jalnora.Udm.Framework.Services;
using CaldaTro.Common.Services;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Language.Errors;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
namespace CaldaTro.Common.Parts
{
	#region CaldaTro.Common.Parts.SourcePart
	public class SourcePart : KBObjectPart, ISource
	{
		/// <summary>
		/// Parsed form of the source; it is authoritative only while DataSynchronized is true.
		/// </summary>
		private object m_Data;
		private string m_Source;
		/// <summary>
		/// Set and cleared by derived parts; SerializeData reuses it only while Data is
		/// synchronized.
		/// </summary>
		private IParserEngine m_ParserEngine;
		protected SourcePart(Guid partType, KBObject kbObject)
			: base(partType, kbObject)
		{
		}
		private bool DataSynchronized
		{
			get;
			set;
		}
		protected object Data
		{
			get
			{
				return m_Data;
			}
			set
			{
				m_Data = value;
				m_Source = null;
				DataSynchronized = true;
			}
		}
		protected internal IParserEngine Engine
		{
			get
			{
				return m_ParserEngine;
			}
			protected set
			{
				m_ParserEngine = value;
			}
		}

		[KmwElement(Type=KmwElementType.Transient, CustomSerializerType = typeof(SourcePartCustomSerializer))]
		public string Source
		{
			get
			{
				if (m_Source == null)
				{
					// Cached until Data or Source is set again. The Data setter resets this cache
					// to null, which forces a rebuild on the next read.
					m_Source = SourceHelper.ToString(m_Data, this);
				}

				return m_Source;
			}
			set
			{
				var oldValue = m_Source;
				// Line endings are normalized, so "a\r\nb" is stored as "a\nb". The change check
				// compares normalized values, but the event reports the raw value passed in.
				m_Source = (value == null) ? null : value.Replace("\r\n", "\n");
				DataSynchronized = false;
				if (oldValue != m_Source)
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Source", value, oldValue));
			}
		}

		protected override byte[] SerializeData()
		{
			object data;
			byte[] buffer = null;

			// When Data is authoritative and an engine exists, the engine's parse is serialized.
			// Otherwise the text is parsed again (built from Data when Data is authoritative, as
			// after a load that did not read it). Either way the result replaces Data, which marks
			// it synchronized.
			if (DataSynchronized && Engine != null)
			{
				buffer = SourceHelper.ToByteArray(Engine, this, out data);
			}
			else
				buffer = SourceHelper.ToByteArray(DataSynchronized ? Source : m_Source, this, out data);

			// Because the Data setter nulls m_Source, the next Source read regenerates the text
			// from the freshly parsed data.
			Data = data;
			return buffer;
		}

		protected override void DeserializeData(byte[] data)
		{
			// Loading sets Data, so after a load the text is rebuilt from the stored form on first
			// read.
			Data = SourceHelper.FromStorage(data, this);
		}

		#region Serializers
		public class SourcePartCustomSerializer : KmwDefaultSerializer
		{
			public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
			{
				string newValue = "";
				SourcePart sp = container as SourcePart;
				// When synchronized, the output is produced from Data. Otherwise the caller's text
				// value is used, tokenized first when references must be written as GUIDs.
				if (sp.DataSynchronized)
				{
					if (KmwObjectSerialization.HasOption(context, SerializationMode.OmitReferencesDescription))
						newValue = SourceHelper.ToGuidString(sp.Data, sp);
					else
						newValue = SourceHelper.ToKMW(sp.Data, sp);
				}
				else
				{
					if (KmwObjectSerialization.HasOption(context, SerializationMode.OmitReferencesDescription))
					{
						// This also replaces the part's cached Engine with a new one.
						sp.Engine = CalroRaServices.Language.CreateEngine();
						object tokens = SourceHelper.ToTokens(value as string, SourceHelper.GetParserInfo(sp));
						newValue = SourceHelper.ToGuidString(tokens, sp);
					}
					else
					{
						newValue = value as string;
					}
				}
				return base.Serialize(container, property, type, newValue, writer, options, context);
			}
		}
		#endregion
	}
	#endregion
}
