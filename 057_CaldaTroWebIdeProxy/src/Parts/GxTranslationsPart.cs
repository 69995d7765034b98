/*
 * Exposes a KB object's translation part as a list of GxTranslationItem, built on the first read
 * of Translations. The list pairs every TranslationMessage entity in the owning KB with the
 * translated text stored in the part, matching on message text. Messages with no stored
 * translation get an empty string. Once built, the list is cached and is not rebuilt.
 */
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.WebIdeProxy;
using Jalnora.Udm.Framework;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxTranslationsPart : GxKBObjectPart	
	{
		GxKBObject m_owner;
		LNGStructurePart m_part;
        List<GxTranslationItem> m_translations;

		public GxTranslationsPart() : base (null) {}
		internal GxTranslationsPart(LNGStructurePart part, GxKBObject owner) : base(part)		
		{
			m_owner = owner;
			m_part = part;
		}

		#region GxTranslationsPart Members
        public List<GxTranslationItem> Translations
		{
			get
			{
				OnBeforeReadData();
                return m_translations;
			}
		}

		void OnBeforeReadData()
		{
			// Runs only while the cache is empty, so the first read of Translations does all the
			// work.
			if(m_translations == null)
			{
                m_translations = new List<GxTranslationItem>();

                Dictionary<string, Translation> translatedTranslations = new Dictionary<string, Translation>();

                foreach (Translation translation in m_part.Translations)
                {
                    // Indexes the part's translations by message text, and Dictionary.Add throws
                    // if two translations share the same message.
                    translatedTranslations.Add(translation.Message, translation);
                }

                IEnumerable<Entity> translations = m_owner.InnerKBObject.KB.GetEntitiesByType(typeof(CaldaTro.Common.Entities.TranslationMessage).GUID);

                CaldaTro.Common.Entities.TranslationMessage message;

                foreach (Entity entity in translations)
                {
                    message = new CaldaTro.Common.Entities.TranslationMessage(m_owner.InnerKBObject.KB.ModelNone);
                    Entity.LoadFrom<CaldaTro.Common.Entities.TranslationMessage>(message, entity);

                    // For example, a message X with a stored translation Y yields the item (X, Y),
                    // and without one it yields (X, "").
                    if (translatedTranslations.ContainsKey(message.FullName))
                    {
                        this.m_translations.Add(new GxTranslationItem(message.MessageType, message.FullName, translatedTranslations[message.FullName].TranslatedMsg));
                    }
                    else
                    {
                        this.m_translations.Add(new GxTranslationItem(message.MessageType, message.FullName, string.Empty));
                    }
                }
            }
		}
		#region Key
		
		public override GxEntityKey OwnerKey
		{
			get 
			{
				return base.OwnerKey;
			}
		}
		#endregion

		#endregion
	}
}
