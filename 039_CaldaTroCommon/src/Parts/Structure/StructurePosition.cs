/*
 * Marks a position inside a transaction structure that points at one attribute or level. The
 * owning structure goes to the base position, and the caption is formatted from the item's name by
 * the message resources.
 */
using Jalnora.Architecture.Common.Location;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Resources;


namespace CaldaTro.Common.Parts.Structure
{
	public class StructurePosition : KBObjectPosition
	{
		private readonly IStructureItem m_Item;
		private readonly string m_Caption;

		internal StructurePosition(TransactionAttribute trnAttribute) : base(trnAttribute.Structure)
		{
			m_Item = trnAttribute;
			m_Caption = Messages.FormatTrnAttribute(trnAttribute.Name);
		}

		internal StructurePosition(TransactionLevel trnLevel) : base(trnLevel.Structure)
		{
			m_Item = trnLevel;
			m_Caption = Messages.FormatTrnLevel(trnLevel.Name);
		}

		/// <summary>
		/// The formatted attribute or level caption is used as the display text.
		/// </summary>
		public override string ToString()
		{
			return m_Caption;
		}

		public IStructureItem Item
		{
			get{return m_Item;}
		}
	}
}
