using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace Jalnora.Common.Helpers.Xsl
{
	/// <summary>
	/// Compiled stylesheets are cached by file path in static fields shared by all callers.
	/// </summary>
	public class XslUtils
	{
		private static string m_CurrentTransformation = string.Empty;
		private static readonly XsltArgumentList m_Arguments;
		private static XslCompiledTransform m_XslTransformation = null;
		private static readonly IDictionary<string, XslCompiledTransform> m_Transformations;

		static XslUtils()
		{
			m_Arguments = new XsltArgumentList();
			m_Transformations = new Dictionary<string, XslCompiledTransform>();
		}

		public static XsltArgumentList Arguments
		{
			get { return m_Arguments; }
		}

		public static string ApplyXsl(string transformation, XPathNavigator nav)
		{
			//No tiene sentido intentar un transform;Devolvemos el valor
			if (!File.Exists(transformation))
				return nav.Value;

			// Loads and caches only on first use of a path; repeating the last path reuses the
			// current transform directly. A transform becomes current only once loaded.
			if (m_CurrentTransformation != transformation)
			{
				XslCompiledTransform loaded;
				if (!m_Transformations.TryGetValue(transformation, out loaded))
				{
					loaded = new XslCompiledTransform();
					loaded.Load(transformation);
					m_Transformations.Add(transformation, loaded);
				}
				m_XslTransformation = loaded;
			}
			m_CurrentTransformation = transformation;
			using (var s = new StringWriter())
			{

				// The shared Arguments list is passed to every transform, so parameters added
				// there apply to all stylesheets.
				m_XslTransformation.Transform(nav, m_Arguments, s);
				return s.ToString();
			}
		}
	}
}
