/*
 * Picks the handler for a form's XML type, choosing between a built-in HTML handler and a layout
 * handler loaded by assembly name on first use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts.WebForm
{
	public class MultiForm
	{
		private const string ASSEMBLY = "Jalnora.Patterns.WorkWithDevices, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		private const string TYPE = "Jalnora.Patterns.WorkWithDevices.WebLayoutHandler";

		private static readonly IMultiFormHandler s_Html = new MultiFormWebHandler();
		private static IMultiFormHandler s_Layout;

		public static IMultiFormHandler Layout
		{
			get
			{
				if (s_Layout == null)
				{
					// Created once and cached; if the loaded type does not implement the
					// interface, the cast yields null and the next read tries again.
					s_Layout = Activator.CreateInstance(ASSEMBLY, TYPE).Unwrap() as IMultiFormHandler;
				}
				return s_Layout;
			}
		}

		public static IMultiFormHandler Html
		{
			get { return s_Html; }
		}

		public static IEnumerable<IMultiFormHandler> All
		{
			get
			{
				yield return Html;
				yield return Layout;
			}
		}

		/// <summary>
		/// The enumeration is lazy and lists HTML first, so asking for "html" never loads the
		/// layout assembly; unmatched names fall back to HTML.
		/// </summary>
		public static IMultiFormHandler Get(string xmlTypeName)
		{
			foreach (IMultiFormHandler handler in All)
			{
				if (handler.XmlTypeName == xmlTypeName)
				{
					return handler;
				}
			}
			return Html;
		}
	}
}
