/*
 * Base entity for the parts of an SDT structure. It keeps the SDTStructurePart it belongs to, and
 * the SDT object is reached through that part. It sets OBJ_TYPE when it is built and again on
 * every Reset. It also remembers the Guid it had before its first Guid change in Edit mode, so
 * that ResetGuid can restore that earlier Guid.
 */
using System;
using System.ComponentModel;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Properties;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using System.Runtime.InteropServices;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;
using CaldaTro.Common.Converters;
using CaldaTro.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.SDT
{
	public class SDTEntity : Entity
	{
		readonly SDTStructurePart m_Structure;
		/// <summary>
		/// Guid held before the first change made in Edit mode; Guid.Empty means no such change has
		/// been recorded yet.
		/// </summary>
		Guid m_OldGuid = Guid.Empty;

		protected SDTEntity(SDTStructurePart part, Guid typeId)
			: base(part.Model, typeId)
		{
			m_Structure = part;
			// This virtual call runs from the constructor, so a derived override executes before
			// the derived constructor body.
			SetInternalProperties();
		}

		#region properties

		[Browsable(false)]
		public CaldaTro.Common.Objects.SDT SDT
		{
			get { return SDTStructure.KBObject as CaldaTro.Common.Objects.SDT; }
		}

		[Browsable(false)]
		public SDTStructurePart SDTStructure
		{
			get { return m_Structure; }
		}

		#endregion


		#region Methods

		public override void Reset()
		{
			base.Reset();
			// Reapplies OBJ_TYPE and any derived internal properties after the base reset.
			SetInternalProperties();
		}

		protected virtual void SetInternalProperties()
		{
			SilentSetPropertyValue("OBJ_TYPE", "id_OTYPE_SDT");
		}

		#endregion


		#region Overwritten properties

		[KmwElement(Name = "guid", Type = KmwElementType.SimpleAttribute)]
		public override Guid Guid
		{
			get
			{
				return base.Guid;
			}
			set
			{
				// Only the first Edit-mode change is recorded, so later changes keep the earliest
				// Guid.
				if (this.Mode == Jalnora.Common.Mode.Edit && m_OldGuid == Guid.Empty)
				{
					m_OldGuid = this.Guid;
				}
				base.Guid = value;
			}
		}
		
		internal void ResetGuid()
		{
			// Example: a Guid of A is changed in Edit mode to B, so the setter records A and
			// ResetGuid sets A back; with nothing recorded, a new random Guid is assigned.
			this.Guid = (m_OldGuid == Guid.Empty ? Guid.NewGuid() : m_OldGuid);
		}
		#endregion
	}
}
