/*
 * Builds screen specifications for KB objects and hands out integer handles to them, keeping each
 * spec in a dictionary until its handle is released. Create picks the spec kind from the object
 * type, the generator and the form parts the object has; Get and Release then work by handle.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Specifier.Helper.Helpers;

namespace Jalnora.Specifier.Helper
{
	internal class ScreenSpecifierManager : IScreenSpecManager
	{
		/// <summary>
		/// Handles start at 1 so that 0 can mean that no spec was created.
		/// </summary>
		private int m_NextId = 1;
		private readonly IDictionary<int, IScreenSpec> m_ScreenSpecs = new Dictionary<int, IScreenSpec>();

		public IScreenSpec Get(int handle)
		{
			// Unknown or released handles give null rather than an exception.
			if (m_ScreenSpecs.ContainsKey(handle))
			{
				return m_ScreenSpecs[handle];
			}
			return null;
		}

		public int Create(KBModel model, EntityKey objKey, int genNro)
		{
			IScreenSpec screenSpec = null;
			// Work-with-devices objects take their spec from the parser's current panel state
			// instead of from the model.
			if (objKey.Type == ObjClass.WorkWithDevices)
			{
				screenSpec = new SDScreenSpec(ParserHelper.GetCurrentPanelRootControl(),
											  ParserHelper.GetCurrentPanelObject(),
											  ParserHelper.GetCurrentPanelIdentifier());
			}
			else
			{
				KBObject obj = model.Objects.Get(objKey);
				if (obj != null)
				{
					WebFormPart webFormPart = obj.Parts.Get<WebFormPart>();
					// A Win generator, or an object without a web form, uses the Win form; a
					// non-Win generator on a Win-only object gets a WinScreenSpec with generator
					// 0.
					if (GeneratorHelper.IsWinGenerator(genNro) || webFormPart == null)
					{
						WinFormPart winFormPart = obj.Parts.Get<WinFormPart>();
						if (winFormPart != null)
						{
							if (!GeneratorHelper.IsWinGenerator(genNro))
								genNro = 0;
							screenSpec = new WinScreenSpec(winFormPart, genNro);
						}

					}
					else
					{
						screenSpec = new WebScreenSpec(webFormPart);
					}
				}
			}

			// No handle is used up when no spec could be built, such as a missing object or one
			// with no usable form.
			if (screenSpec == null)
				return 0;
			m_ScreenSpecs.Add(m_NextId, screenSpec);
			return m_NextId++;
		}

		public void Release(int handle)
		{
			m_ScreenSpecs.Remove(handle);
		}
	}
}
