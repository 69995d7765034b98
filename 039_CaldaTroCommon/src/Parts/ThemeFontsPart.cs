/*
 * Holds a theme's font collection and marks the part modified whenever that collection raises
 * DataChanged. It refuses to save while two fonts share a name, and reports a hard reference from
 * the theme to each font's file entity. Serialization goes through ThemeFontsPartHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("ThemeFonts", "CaldaTro.Common.Resources.Images, ThemeFontsPart",
							Description = "Font",
							Visible = false)]
	[System.Runtime.InteropServices.Guid("43B86E51-163F-44af-AC5A-E101541B1A71")]
	public class ThemeFontsPart : KBObjectPart, IFontsContainer
	{
		// Fonts
		private ThemeFontCollection m_fonts;

		public ThemeFontsPart(KBObject kbObject)
			: this(typeof(ThemeFontsPart).GUID, kbObject)
		{
		}

		protected ThemeFontsPart(Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{
			Initialize();
		}

		internal void Initialize()
		{
			// The handler is removed from the previous collection before it is replaced, so a
			// discarded collection no longer marks this part modified when Initialize runs again.
			if (Fonts!=null)
			{
				Fonts.DataChanged -= OnDataChanged;
			}
			Fonts = new ThemeFontCollection();
			Fonts.DataChanged += OnDataChanged;
		}

		internal ThemeTypeInfo GeneralInfo
		{
			get
			{
				return ((Theme)KBObject).TypeInfo;
			}
		}

		internal void OnDataChanged(Object sender, EventArgs args)
		{
			SetModeModified(Jalnora.Udm.Framework.Entity.Modification.ModeModified, null);
		}

		[KmwCollection(CollectionName = "Fonts")]
		public ThemeFontCollection Fonts
		{
			get { return m_fonts; }
			private set { m_fonts = value; }
		}

		protected override void OnBeforeSaveEntity(EntityEventArgs args)
		{
			base.OnBeforeSaveEntity(args);

			// Fonts are grouped by Name and only groups with more than one member are kept. For
			// "Body", "Title", "Body", the group Body has a count of 2, so the save is stopped
			// with a ValidationException.
			var dupeNames =
				from f in GetAllFonts()
				group f by f.Name
				into g
				where g.Count() > 1
				select g;

			if (dupeNames.Any())
			{
				OutputMessages messages = new OutputMessages();
				messages.Add(new OutputError(Messages.DuplicateFontName));
				throw new ValidationException(Messages.CouldNotValidateThemeFonts, messages);
			}
		}

		/// <summary>
		/// The fonts are yielded lazily, so each enumeration sees the collection as it is at the
		/// time of iteration.
		/// </summary>
		public IEnumerable<ThemeFont> GetAllFonts()
		{
			foreach (ThemeFont font in Fonts)
			{
				yield return font;
			}
			yield break;
		}

		protected override byte[] SerializeData()
		{
			// The version id is set before the helper writes the bytes.
			TypeVersionId = 1;
			byte[] vr;
			ThemeFontsPartHelper.ToByteArray(this, out vr);
			return vr;
		}

		protected override void DeserializeData(byte[] data)
		{
			ThemeFontsPartHelper.FromByteArray(this, data);
		}

		public override IEnumerable<EntityReference> GetPartReferences()
		{
			foreach (ThemeFont font in Fonts)
			{
				// Fonts without a FileReference produce no reference.
				if (font.FileReference != null)
					yield return new EntityReference(Model, Key, new EntityReferenceTo(font.FileReference.EntityKey, 1, ReferenceType.Hard));

			}
		}
	}
}
