/*
 * Turns the parser's token stream into OutputReference entries collected in Output, one per
 * referenced attribute, domain, object or structure type. Tokens build up a pending reference in
 * Current: a DIR token sets its class, a UDP token marks it as a call, and an AIDE, DOMAIN, PTA,
 * CGM, MGM or TYPEREF token completes it and appends it to Output. After that, a fresh reference
 * is created on next use. Context properties only matter for the IsAttribute flag, which turns an
 * IDE token into an attribute reference.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;

using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common;
using Jalnora.Common.Language.Services;
using Jalnora.Common.Helpers.Structures;

namespace Jalnora.Common.Language.ComponentModel
{
	internal class ReferenceTokenizer : IParserTokenizer
	{
		private OutputMessages m_Output;
		private OutputReference m_Current;
		private int m_InfoType;
		private int m_CurrentColumn;
		/// <summary>
		/// Context properties set by the parser; only IsAttribute is read.
		/// </summary>
		private Dictionary<string, object> m_CxtProps = new Dictionary<string, object>();

		public ReferenceTokenizer(int infoType)
		{
			m_InfoType = infoType;
		}

		public OutputMessages Output
		{
			get
			{
				if (m_Output == null)
				{
					m_Output = new OutputMessages();
				}

				return m_Output;
			}
			set { m_Output = value; }
		}

		/// <summary>
		/// The reference being assembled; it is created on first use as a plain Reference link and
		/// replaced by a fresh one after it is added to Output.
		/// </summary>
		private OutputReference Current
		{
			get
			{
				if (m_Current == null)
				{
					m_Current = new OutputReference(m_InfoType);
					m_Current.ReferenceLinkType = (int)ReferenceUsageType.Reference;
				}
				return m_Current;
			}

			set { m_Current = value; }
		}

		#region IParserTokenizer Members

		public void SetContextProperty(string name, object value)
		{
			// notes:
			// - must allow multiple puts on the same property!
			// - must allow put(null)
			if (value == null)
			{
				if (m_CxtProps.ContainsKey(name))
					m_CxtProps.Remove(name);
				return;
			}

			m_CxtProps[name] = value;
		}

		public bool NormalizeText
		{
			get { return false; }
		}

		public bool SupportsRedundancy
		{
			get { return false; }
		}

		public bool SetToken(int token, int row, int col, string text, int id)
		{
			// An IDE token under a true IsAttribute flag is treated as an attribute reference.
			if (token == (int)TokensIds.IDE &&
				(m_CxtProps.ContainsKey("IsAttribute"))
					&& m_CxtProps["IsAttribute"] is bool
					&& ((bool)m_CxtProps["IsAttribute"]))
			{
				token = (int)TokensIds.AIDE;
			}

			// Token ids outside TokensIds are ignored, and the method still returns true.
			if (Enum.IsDefined(typeof(TokensIds), token))
			{
				TokensIds tk = (TokensIds)token;
				switch (tk)
				{
					case TokensIds.AIDE:
					case TokensIds.DOMAIN:
						//Write in output window references to attributes and domains.
						//Create OutputReference object
						Current.ReferenceLinkType = (int)ReferenceUsageType.Reference;

						if (tk == TokensIds.AIDE)
							Current.ReferencedClass = ObjClass.Attribute;
						else
							Current.ReferencedClass = ObjClass.Domain;

						Current.ReferencedId = id;
						Current.Row = -1;
						Current.Column = id;
						// Text records the source position, e.g. row 12 and col 7 give
						// "00012.00007", while Column holds the id.
						Current.Text = String.Format("{0:D5}.{1:D5}", row, col);
						AddReference();
						break;

					case TokensIds.DIR:
						// The id must fit a short object class number; larger ids throw.
						if (id > Int16.MaxValue)
						{
							throw new GxException("ReferenceTokenizer::SetToken() value out of range");
						}

						Guid classType = Guid.Empty;
						if (String.IsNullOrEmpty(text))
						{
							// Debe venir asi!
							classType = ObjClass.FromShortObjClass(id);
						}
						else
						{
							// Por si el server lo esta enviando asi
							classType = new Guid(text);
						}

						Current.ReferencedClass = classType;
						break;

					case TokensIds.PTA:
					case TokensIds.CGM:
					case TokensIds.MGM:
						Current.ReferencedId = id;

						// A positive id refers to a known object; otherwise the reference is
						// marked as a missing object named by text.
						if (id > 0)
						{
							Current.Text = null;
						}
						else
						{
							Current.ReferencedClass = typeof(MissingKBObject).GUID;
							Current.Text = text;
						}

						Current.Row = 0;
						// References completed here and by TYPEREF get consecutive columns from a
						// running counter.
						Current.Column = m_CurrentColumn++;

						// Module references are discarded instead of being added.
						if (Current.ReferencedClass == KBObjectClasses.Module)
						{
							Current = null;
							break;
						}
						AddReference();
						break;

					case TokensIds.UDP:
						// Marks the pending reference as a call; it stays so until the reference
						// is added, unless an AIDE or DOMAIN token resets it.
						Current.ReferenceLinkType = (int)ReferenceUsageType.Call;
						break;

					case TokensIds.TYPEREF:
						StructureTypeReference str = StructureTypeReference.DeserializeFromString(text);
						Current.ReferencedClass = str.Type;
						Current.ReferencedId = str.Id;
						Current.Row = 0;
						Current.Column = m_CurrentColumn++;

						Current.Text = text;
						AddReference();
						break;
				}
			}

			return true;
		}
		#endregion

		private void AddReference()
		{
			Output.Add(Current);
			Current = null;
		}
	}
}
