/*
 * Thin wrapper holding a KB object's web form part and its owner, with the inner part exposed only
 * inside the assembly through InnerPart.
 */
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.WebIdeProxy;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxWebFormPart : GxKBObjectPart
	{
		WebFormPart m_part;
		GxKBObject m_owner;

		internal GxWebFormPart(WebFormPart part, GxKBObject owner) : base(part) 
		{
			m_part = part;
			m_owner = owner;
		}
		public GxWebFormPart() : base (null) {}
        internal CaldaTro.Common.Parts.WebFormPart InnerPart
        {
            get 
            {
                return m_part;
            }
        }

	}
}
