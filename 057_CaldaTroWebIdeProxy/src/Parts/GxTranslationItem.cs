/*
 * Read-only view of one translatable message, holding its text, its translation and its message
 * type, with flags that tell system (Internal) messages from user messages. Instances are filled
 * through the internal constructor.
 */
using System;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Strategies;
using Jalnora.Udm.Framework;
using Jalnora.Common.Framework.Entity;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Language.Services;
using CaldaTro.WebIdeProxy;

namespace CaldaTro.WebIdeProxy.Parts
{	
	public class GxTranslationItem 
	{
		Translation.MessageType m_type;
		string m_msg;
		string m_translation;

		/// <summary>
		/// Leaves every field unset, so Message and Translation return null.
		/// </summary>
		public GxTranslationItem() {}
		internal GxTranslationItem(Translation.MessageType type, string message, string translation)
		{
			m_type = type;
			m_msg = message;
			m_translation = translation;
		}

		public string Translation
		{
			get
			{
				return m_translation;
			}
		}
		public string Message
		{
			get
			{
				return m_msg;
			}
		}
		public string Type
		{
			get
			{
				// Returns the enum member name as text, for example User or Internal.
				return m_type.ToString();
			}
		}
        public bool IsSystemMessage
        {
            get
            {
                return m_type == CaldaTro.Common.Parts.Translation.MessageType.Internal;
            }
        }
        public bool IsUserType
        {
            get
            {
                return m_type == CaldaTro.Common.Parts.Translation.MessageType.User;
            }
        }
	}
}
