/*
 * Writes the Documents XML element: one ContentType record per document, then ContentTemplate
 * records for a fixed set of built-in templates and for each distinct template file that the
 * documents reference. Referenced template files are also written into a Templates folder under
 * the deploy path. In a full deploy, the bundled template files are copied there as well and the
 * record paths become relative to that folder name; otherwise the paths stay absolute. A document
 * record names its template by id. GetDocumentTemplateId and ExportTemplates both derive a
 * referenced template's id as 100 plus its id, which keeps these ids apart from the built-in ids,
 * all of which are below 100.
 */
namespace Jalnora.Aldanix.Interop.Deploy
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections.Generic;

    using Jalnora.Common;
    using Jalnora.Udm.Framework;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Common.Helpers.IO;
    using Jalnora.Aldanix.Common.Objects;
    using CaldaTro.Common.Errors;
    using CaldaTro.Common.Wiki;
    using Jalnora.Common.Exceptions;
    using Jalnora.Common.Helpers.Streams;

    class ExportDocumentsCommand : ExportEntityCommand<DocumentObject>
    {
        public ExportDocumentsCommand(KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, output)
        { }

        public ExportDocumentsCommand(KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, IEnumerable<DocumentObject> entities, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, entities, output)
        { }

        /// <summary>
        /// Templates go inside the same Documents element after all document records. If a cancel
        /// happens during the documents, the templates are skipped, but the element is still
        /// closed.
        /// </summary>
        public override bool Do()
        {
            Writer.WriteStartElement(TAG_DOCUMENTS);
            ExportDocuments();
            if (!CancelPending) { ExportTemplates(); }
            Writer.WriteEndElement();

            return true;
        }

        void ExportDocuments()
        {
            DataLines dataLines;
            string booleanValue;

            foreach (DocumentObject document in Entities)
            {
                if (CancelPending) { break; }

                // Each record carries both its own id and its template's id, and both are paired
                // with the same app id constant.
                dataLines = new DataLines();
                dataLines.Type = TYPE_DOCUMENT;
                dataLines.Add(DocumentDeployProperties.ID, document.Id.ToString());
                dataLines.Add(DocumentDeployProperties.APP_ID, PELNODOR_APP_ID);
                // May throw when the document has no resolvable template and its type property
                // cannot be parsed as an int (see GetDocumentTemplateId), which ends the whole
                // export.
                dataLines.Add(TemplateDeployProperties.ID, GetDocumentTemplateId(document).ToString());
                dataLines.Add(TemplateDeployProperties.APP_ID, PELNODOR_APP_ID);
                dataLines.Add(DocumentDeployProperties.NAME, document.Name);
                dataLines.Add(DocumentDeployProperties.STORAGE, "1");
                dataLines.Add(DocumentDeployProperties.RSS_REQUIRED, "0");
                dataLines.Add(DocumentDeployProperties.AUDITORY_REQUIRED, "1");
                dataLines.Add(DocumentDeployProperties.VERSIONING_REQUIRED, "2");
                dataLines.Add(DocumentDeployProperties.TIMEOUT, "0");
                dataLines.Add(DocumentDeployProperties.PATH_FOLDER, "");
                dataLines.Add(DocumentDeployProperties.TYPE_APP_ID, PELNODOR_APP_ID);

                // Written as the raw property string; GetDocumentTemplateId parses the same value
                // as an int.
                dataLines.Add(DocumentDeployProperties.TYPE_ID, document.GetPropertyValue<string>("PWFDocType"));

                // Boolean properties are encoded as the text "1" or "0".
                booleanValue = document.GetPropertyValue<bool>("PWFDocFullTextSearch") ? "1" : "0";
                dataLines.Add(DocumentDeployProperties.SEARCH_REQUIRED, booleanValue);

                booleanValue = document.GetPropertyValue<bool>("PWFDocDigSigReq") ? "1" : "0";
                dataLines.Add(DocumentDeployProperties.DIGITAL_SIGNATURE_REQUIRED, booleanValue);

                DataLines.Serialize(Writer, dataLines);
            }
        }

        void ExportTemplates()
        {
            // The bundled templates live under the application's startup path; the relative part
            // uses backslash separators.
            string defaultTemplatesPath = Path.Combine(Jalnora.Common.Helpers.IO.PathHelper.StartupPath, RELATIVE_DEFAULT_TEMPLATES_PATH);
            string templatesPath = Path.Combine(DeployPath, TEMPLATES_DIR_NAME);
            // Created even outside a full deploy, because referenced template files are always
            // written into this folder.
            if (!Directory.Exists(templatesPath))
                Directory.CreateDirectory(templatesPath);

            // en un Full Deploy copiamos los templates de AldaNix
            if (Options.CreateFullDeployFile)
            {
                foreach (string sourceFile in Directory.GetFiles(defaultTemplatesPath))
                {
                    if (CancelPending) { return; }
                    // Copy is called without the overwrite flag, so an existing file of the same
                    // name makes it throw. Unlike the later template writes, this copy is not
                    // inside a try.
                    File.Copy(sourceFile, Path.Combine(templatesPath, new FileInfo(sourceFile).Name));
                }
                // After the copy, the built-in records point at the relative folder name. Outside
                // a full deploy they keep the absolute startup path.
                defaultTemplatesPath = TEMPLATES_DIR_NAME;  // directorio relativo dentro del .zip
            }

            if (CancelPending) { return; }

            // These built-in records are written whether or not any document uses them.
            ExportTemplate("1", "word.dot", "Microsoft Word", defaultTemplatesPath);
            ExportTemplate("2", "excel.xlt", "Microsoft Excel", defaultTemplatesPath);
            ExportTemplate("3", "powerpoint.ppt", "Microsoft PowerPoint", defaultTemplatesPath);
            ExportTemplate("31", "openw.stw", "OpenOffice Text Document", defaultTemplatesPath);
            ExportTemplate("32", "opens.stc", "OpenOffice Spreadsheet", defaultTemplatesPath);
            ExportTemplate("33", "openp.spc", "OpenOffice Spreadsheet", defaultTemplatesPath);
            ExportTemplate("41", "starw.vor", "StarWriter", defaultTemplatesPath);
            ExportTemplate("42", "starc.vor", "StartCalc", defaultTemplatesPath);
            ExportTemplate("43", "stari.vor", "StartImpress", defaultTemplatesPath);

            // obtenemos los templates de documentos
            Dictionary<EntityKey, WikiFileKBObject> wikiFilesByKey = new Dictionary<EntityKey, WikiFileKBObject>();
            foreach (DocumentObject document in Entities)
            {
                KBObjectReference templateReference = document.GetPropertyValue<KBObjectReference>("PWFDocTpl");
                if (templateReference != null)
                {
                    WikiFileKBObject template = KBObject.Get(document.Model, templateReference.EntityKey) as WikiFileKBObject;
                    if (template != null) { wikiFilesByKey[template.Key] = template; }
                }
            }

            // deploy
            foreach (WikiFileKBObject template in wikiFilesByKey.Values)
            {
                if (CancelPending) { return; }

                // Each template has its own try, so a failure is logged and the loop moves on.
                // Because ExportTemplate runs after the file write, a template whose write failed
                // gets no record.
                try
                {
                    // volcamos el contenido del template al directorio de deploy
                    byte[] templateData;
                    using (Stream templateStream = template.BlobPart.Data.GetStream())
                        templateData = StreamHelper.GetBytes(templateStream);
                    // FileMode.Create replaces an existing file. If two templates share a name,
                    // the file keeps the last one's content while each still gets its own record.
                    using (FileStream newTemplate = new FileStream(Path.Combine(templatesPath, template.Name), FileMode.Create, FileAccess.Write))
                        newTemplate.Write(templateData, 0, templateData.Length);

                    // For example, a template with Id 7 gets record id "107".
                    int id = template.Id + 100;
                    // A full deploy records the path relative to the folder name; otherwise it
                    // records the absolute deploy templates path.
                    if (Options.CreateFullDeployFile)
                    {
                        ExportTemplate(id.ToString(), template.Name, template.Description, TEMPLATES_DIR_NAME);
                    }
                    else
                    {
                        ExportTemplate(id.ToString(), template.Name, template.Description, templatesPath);
                    }
                }
                catch (Exception ex) { ExceptionManager.LogException(ex); }
            }
        }

        /// <summary>
        /// The blob value is fileDir combined with name; for example, "Templates" and "word.dot"
        /// give Templates\word.dot on Windows. The lvch and URL values are always empty.
        /// </summary>
        void ExportTemplate(string id, string name, string description, string fileDir)
        {
            DataLines dataLines = new DataLines();
            dataLines.Type = TYPE_TEMPLATE;
            dataLines.Add(TemplateDeployProperties.ID, id);
            dataLines.Add(TemplateDeployProperties.APP_ID, PELNODOR_APP_ID);
            dataLines.Add(TemplateDeployProperties.DESC, description);
            dataLines.Add(TemplateDeployProperties.BLOB, Path.Combine(fileDir, name));
            dataLines.Add(TemplateDeployProperties.LVCH, "");
            dataLines.Add(TemplateDeployProperties.FILE_NAME, name);
            dataLines.Add(TemplateDeployProperties.URL, "");

            DataLines.Serialize(Writer, dataLines);
        }

        /// <summary>
        /// If the template reference resolves in the target's design model, the result is 100 plus
        /// the reference key's id. Otherwise the document type is parsed as an int and kept only if
        /// it equals one of the nine listed DocumentType values; any other type gives 0.
        /// </summary>
        int GetDocumentTemplateId(DocumentObject document)
        {
            KBObjectReference templateReference = document.GetPropertyValue<KBObjectReference>("PWFDocTpl");
            KBObject template = null;
            if (templateReference != null)
                template = KBObject.Get(TargetModel.GetDesignModel(), templateReference.EntityKey);

            int id;
            // A reference that does not resolve takes this path, exactly as if the document had no
            // template.
            if (template == null)
            {
                int typeId = int.Parse(document.GetPropertyValue<string>("PWFDocType"));

                // if (typeId isn not a valid Document Type for PelnoDor)
                if (typeId != (int)DocumentType.WORD && typeId != (int)DocumentType.EXCEL &&
                    typeId != (int)DocumentType.POWERPOINT && typeId != (int)DocumentType.OPEN_TEXT &&
                    typeId != (int)DocumentType.OPEN_CALC && typeId != (int)DocumentType.OPEN_IMPRESS &&
                    typeId != (int)DocumentType.STAR_WRITER && typeId != (int)DocumentType.STAR_CALC &&
                    typeId != (int)DocumentType.STAR_STAR_IMPRESS
                    )
                {
                    typeId = 0; 
                }
                id = typeId;
            }
            else { id = 100 + templateReference.EntityKey.Id; }

            return id;
        }

        /// <summary>
        /// Key names written inside each document record.
        /// </summary>
        class DocumentDeployProperties
        {
            public const string ID = "PCACtypId";
            public const string APP_ID = "PCACtypAppId";
            public const string NAME = "PCACtypDsc";
            public const string STORAGE = "PCACtypSto";
            public const string RSS_REQUIRED = "PCACtypRssReq";
            public const string AUDITORY_REQUIRED = "PCACtypAudReq";
            public const string VERSIONING_REQUIRED = "PCACtypVerReq";
            public const string TIMEOUT = "PCACtypTmeOut";
            public const string PATH_FOLDER = "PCACtypPathFdr";
            public const string TYPE_APP_ID = "PCATypAppId";
            public const string TYPE_ID = "PCATypId";
            public const string SEARCH_REQUIRED = "PCACtypSchReq";
            public const string DIGITAL_SIGNATURE_REQUIRED = "PCACtypSigReq";
        }

        /// <summary>
        /// Key names written inside each template record; ID and APP_ID are also written into
        /// document records to name their template.
        /// </summary>
        class TemplateDeployProperties
        {
            public const string ID = "PCATplId";
            public const string APP_ID = "PCATplAppId";
            public const string DESC = "PCATplDsc";
            public const string BLOB = "PCATplBlob";
            public const string LVCH = "PCATplLvch";
            public const string FILE_NAME = "PCATplFleNme";
            public const string URL = "PCATplURL";
        }

        const string TYPE_DOCUMENT = "ContentType";
        const string TYPE_TEMPLATE = "ContentTemplate";
        const string TAG_DOCUMENTS = "Documents";

        const string PELNODOR_APP_ID = "1";
        const string TEMPLATES_DIR_NAME = "Templates";

        /// <summary>
        /// Relative to the startup path and combined with it in ExportTemplates.
        /// </summary>
        const string RELATIVE_DEFAULT_TEMPLATES_PATH = "Packages\\ALDANIX\\Tools\\Templates";
    }
}
