/*
 * Decides whether a knowledge base folder needs conversion and runs the conversion through a
 * converter type loaded by name at run time. The converter's task, step and interactive events are
 * relayed to this service's own events while a conversion runs. Registered IKBConverter instances
 * are kept without duplicates and handed to each conversion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using System.IO;
using CaldaTro.Common.Services;


namespace Jalnora.Packages.CalroRa.Services
{
    public class KBConversionService : AbstractService, IKBConversionService
    {
		private readonly List<IKBConverter> m_Converters = new List<IKBConverter>();

        public override Guid Id
        {
            get { return CalroRaServicesGuid.SKBConversionService; }
        }

        public bool NeedConversion(string location, out SourceKBVersion fromVersion)
        {
            // Set first so the out parameter has a value on the path that returns false.
            fromVersion = 0;

            // Checks run in order: MODEL.DAT without KBVersion.xml gives Unknown; otherwise a
            // missing knowledge base.connection gives the older version value. An empty folder
            // fails the first check, since MODEL.DAT is absent, and reaches the second.
            if (!File.Exists(Path.Combine(location, "KBVersion.xml")) && File.Exists(Path.Combine(location, "MODEL.DAT")))
            {
                fromVersion = SourceKBVersion.Unknown;
                return true;
            }

            if(!File.Exists(Path.Combine(location, "knowledgebase.connection")))
            {
                fromVersion = SourceKBVersion.GeneXusV9;
                return true;
            }

            return false;
        }

		public bool Convert(SourceKBVersion fromVersion, Udm.Layers.Common.KBConnectionInfo info)
		{
			// The using block disposes the converter after the conversion, also when it throws.
			using (IKBConversion converter = GetConverter(fromVersion, info))
			{
				converter.NewTask += new KBConversionNewTaskHandler(converter_NewTask);
				converter.Step += new KBConversionTaskStepHandler(converter_Step);
				converter.InteractiveRequest += new KBConversionInteractiveHandler(converter_InteractiveRequest);
				try
				{
					return converter.Convert();
				}
				finally
				{
					// Handlers are detached in finally so the converter keeps no reference to this
					// service once Convert returns or throws.
					converter.NewTask -= new KBConversionNewTaskHandler(converter_NewTask);
					converter.Step -= new KBConversionTaskStepHandler(converter_Step);
					converter.InteractiveRequest -= new KBConversionInteractiveHandler(converter_InteractiveRequest);
				}
			}
		}
		private IKBConversion GetConverter(SourceKBVersion fromVersion, Udm.Layers.Common.KBConnectionInfo info)
		{
            // The created object receives the source version, the connection info and the shared
            // list of registered converters.
            return Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.KbConversion.BL.KBConversion, Jalnora.KbConversion.BL, PublicKeyToken=6f5bf81c27b6b8aa"), fromVersion, info, m_Converters) as IKBConversion;
		}


		void converter_InteractiveRequest(IKBConversionInteractiveArgs request)
		{
			// Raised only when something has subscribed to the relayed event.
			if (InteractiveRequest != null)
			{
				InteractiveRequest(request);
			}
		}

		void converter_Step(IKBConversionStep step)
		{
			if (Step != null)
			{
				Step(step);
			}
		}

		void converter_NewTask(IKBConversionTask task)
		{
			if (NewTask != null)
			{
				NewTask(task);
			}
		}
		public bool ConvertKBTablesFromYi(string kbLocation)
		{
			return true;
		}
        public event KBConversionNewTaskHandler NewTask;

        public event KBConversionTaskStepHandler Step;

        public event KBConversionInteractiveHandler InteractiveRequest;

		public void AddConverter(IKBConverter converter)
		{
			// A converter already in the list, by equality, is not added again.
			if (!m_Converters.Contains(converter))
			{
				m_Converters.Add(converter);
			}
		}
    }
}
