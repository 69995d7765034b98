// Stand-in for the specifier engine (not in this tree): the ISpecifierWrapper that AbstractSpecifierService drives.
// It does not analyse an object's navigation; it reports each object it is given, reads it from the KB and writes
// the object list (nav_objs.xml) that SpecResultInterpreter reads after a specification.
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using Jalnora.Packages.Specifier.Common;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Specifier
{
	public class SpecifierEngine : ISpecifierWrapper
	{
		private static volatile bool s_Canceled;
		private string m_OutputFile;

		public void Initialize(string kblocation, string username, string outputfile)
		{
			m_OutputFile = outputfile;
			s_Canceled = false;
		}

		/// <summary>
		/// One line per object given, and its entry in the object list with the status that asks for its
		/// generation; an object that is no longer in the model is reported as not found.
		/// </summary>
		public bool Specify(KBModel model, IEnumerable<EntityKey> keys)
		{
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, ConformanceLevel = ConformanceLevel.Fragment };
			bool success = true;
			using (XmlWriter writer = XmlWriter.Create(m_OutputFile, settings))
			{
				foreach (EntityKey key in keys)
				{
					if (s_Canceled)
						return false;
					KBObject obj = model.Objects.Get(key);
					if (obj == null)
					{
						CommonServices.Output.AddErrorLine(string.Format("Object {0} not found", key));
						success = false;
						continue;
					}
					CommonServices.Output.AddLine(string.Format("Specifying {0} {1}", obj.TypeDescriptor.Name, obj.Name));
					writer.WriteStartElement("Object");
					writer.WriteElementString("ObjId", obj.Id.ToString());
					writer.WriteElementString("ObjClsGuid", obj.Type.ToString());
					writer.WriteElementString("ObjName", obj.Name);
					writer.WriteElementString("ObjNavig", "");
					writer.WriteElementString("ObjStatus", SpecificationResult.SPEC_RESULT_OK);
					writer.WriteEndElement();
				}
			}
			return success;
		}

		public bool IsCanceled()
		{
			return s_Canceled;
		}

		public void Cancel()
		{
			s_Canceled = true;
		}

		public void Dispose()
		{
		}
	}
}
