/*
 * Writes the knowledge base's model.ini file, an INI-style text listing of categories, data
 * stores, environments and preferences for every non-replication model. The public Generate opens
 * the file and retries while it is locked, and the private Generate walks the models and emits the
 * sections. WriteProperties turns each object's properties into key=value lines, using
 * ConvertValue, the colour palette, and Encrypt for password values.
 */
using System.IO;
using System.Threading;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using System.Drawing;
using System.ComponentModel;
using System;
using static Jalnora.Common.Properties.PropertyManager;

namespace CaldaTro.Common
{
    public class ModelIniGen
    {
        /// <summary>
        /// A palette of sixteen colours; a colour's index here is the number written for TextColor
        /// values and the number ColorFromInteger reads back.
        /// </summary>
        private static readonly Color[] s_ColorMap = {
            Color.Black,
            Color.Maroon, 
            Color.Green, 
            Color.Olive, 
            Color.Navy, 
            Color.Purple, 
            Color.Teal, 
            Color.Gray, 
            Color.Silver, 
            Color.Red, 
            Color.Lime, 
            Color.Yellow, 
            Color.Blue, 
            Color.Fuchsia, 
            Color.Aqua, 
            Color.White
        };

        const string CRIPKEY = "CRYPT_KEY_PLACEHOLDER";

        public void Generate(KnowledgeBase kb)
        {
			int tries = 0;
			// Up to eleven attempts are made: each IOException waits half a second before
			// retrying, and the eleventh failure is rethrown. File.CreateText replaces any
			// existing file.
			while (true)
			{
				tries++;
				try
				{
					using (StreamWriter file = File.CreateText(kb.Location + "\\model.ini"))
					{
						if (file != null)
						{
							Generate(kb, file);
						}
					}
					break;
				}
				catch (IOException)
				{
					if (tries > 10) throw;
					Thread.Sleep(500);
				}
			}
		}

        private void Generate(KnowledgeBase kb, StreamWriter fs)
        {
            KBModel targetModel = kb.DesignModel.Environment.TargetModel;

            foreach(KBModel model in kb.Models)
            {
                GxModel gxModel = model.GetAs<GxModel>();
            
                // Replication models produce no sections at all.
                if (model.Type != ModelType.ForReplication)
                {
                    // Sección: GenTypes - GUID Correspondiente al modelo de uno o varios generadores
                    if (model.Type == ModelType.Standard)
                    {
                        // Only standard models list generator and data store categories. Example:
                        // for model Id 3, category 2 named X that is the target model's default
                        // environment but not its reorg environment writes [GenTypes0003] and
                        // GenType0002=X 1 0.
                        int maxId = 0;

                        fs.WriteLine(string.Format("[GenTypes{0:D4}]", model.Id));
                        foreach (GeneratorCategory cat in GeneratorCategory.GetCategories(model))
                        {
                            fs.WriteLine(string.Format("GenType{0:D4}={1} {2} {3}",
                                cat.Id,
                                cat.Name,
                                (targetModel.GetPropertyValue<GxEnvironmentReference>("DefaultEnvironment").Id == cat.Id) ? 1 : 0,
                                (targetModel.GetPropertyValue<GxEnvironmentReference>("ReorgEnvironment").Id == cat.Id) ? 1 : 0));
                            maxId = Math.Max(maxId, cat.Id);
                        }
                        // Last holds the highest category Id seen, or 0 when there are none.
                        fs.WriteLine(string.Format("Last={0}", maxId));

                        maxId = 0;
                        // Sección: DataStores - GUID Correspondiente a las diferentes Bases de Datos
                        fs.WriteLine(string.Format("[DataStores{0:D4}]", model.Id));
                        foreach (DataStoreCategory cat in DataStoreCategory.GetCategories(model))
                        {
                            fs.WriteLine(string.Format("DataStore{0:D4}={1} {2}", cat.Id, cat.Name, (cat.IsDefault)?1:0));
                            if (maxId < cat.Id)
                                maxId = cat.Id;
                        }
                        fs.WriteLine(string.Format("LastDS={0}", maxId));
                    }
                    // Ids are padded to three digits here and to four in the other headers, so
                    // model 3 gives [MODEL 003] but [Dss0003].
                    fs.WriteLine(string.Format("[MODEL {0:D3}]", model.Id));
                    WriteProperties(fs, gxModel, model);   // Propiedades a nivel de modelo

                    fs.WriteLine(string.Format("[Dss{0:D4}]", model.Id));
                    foreach (GxDataStore ds in gxModel.DataStores)
                    {
                        fs.WriteLine(string.Format("DatSto{0:D4}={1}", ds.DataStoreCategory.Id, ds.Dbms));
                    }
                    fs.WriteLine(string.Format("[PREFERENCES {0:D3}]", model.Id));

                    // The model's own properties are written again under PREFERENCES, followed by
                    // those of the default data store and the default environment.
                    WriteProperties(fs, gxModel, model);   // Propiedades a nivel de modelo
                    WriteProperties(fs, gxModel.DataStore, model);   // Propiedades del datastore Default

                    WriteProperties(fs, gxModel.Environment, model);
                    foreach (GxDataStore ds in gxModel.DataStores)
                    {
                        // Each non-default data store gets its own section keyed by category Id,
                        // for example [PREFERENCES 003 DS:02].
                        if (!ds.DataStoreCategory.IsDefault)
                        {
                            fs.WriteLine(string.Format("[PREFERENCES {0:D3} DS:{1:D2}]", model.Id, ds.DataStoreCategory.Id));
                            WriteProperties(fs, ds, model);   // Propiedades del datastore
                        }
                    }

                    fs.WriteLine(string.Format("[Gens{0:D4}]", model.Id));
                    foreach (GxEnvironment env in gxModel.Environments)
                    {

                        fs.WriteLine(string.Format("Gen{0:D4}={1}", env.EnvironmentCategory.Id, env.Generator));
                    }
                    foreach (GxEnvironment env in gxModel.Environments)
                    {
                        if (!env.EnvironmentCategory.IsDefault)
                        {
                            // Each non-default environment gets a section named by its generator
                            // value.
                            fs.WriteLine(string.Format("[PREFERENCES {0:D3} {1:D2}]", model.Id, env.Generator));
                            WriteProperties(fs, env, model);   // Propiedades del generador
                        }
                    }     
                }
            }
            // Flushed before the caller's using block disposes the writer.
            fs.Flush();
        }

        private static void WriteProperties(TextWriter fs, object obj, KBModel model)
        {
            // Every descriptor property is considered; those marked IgnoreModelIniGeneration or
            // holding null are skipped.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(obj);

            foreach(PropertyDescriptor prop in props)
            {
                if (prop.Attributes[typeof(IgnoreModelIniGenerationAttribute)] != null)
                    continue;

                object value = prop.GetValue(obj);
                if (value == null)
                    continue;

                // A property named Generator is not written from its own value. It always becomes
                // two lines: GeneratorReorg from the model's reorg environment and Generator from
                // its default environment.
                if (prop.Name == "Generator")
                {
                    GxModel gxModel = model.GetAs<GxModel>();

                    // Generator Reorg
                    value = (gxModel.ReorgEnvironment.Generator);
                    fs.WriteLine(string.Format("{0}Reorg={1}", prop.Name, value));

                    // Generator
                    value = (gxModel.Environment.Generator);
                    fs.WriteLine(string.Format("{0}={1}", prop.Name, value));
                    continue;
                }

                string modelIniOutputName = prop.Name;
                PropertySpecDescriptor propSpec = prop as PropertySpecDescriptor;
                if (propSpec != null)
                {
                    string exportFlagValue;
                    string propNameValue;

                    // ModelIniIfApply drops a property when the flag is false or the property does
                    // not apply, and ModelIniName replaces the key that is written.
                    if (propSpec.HasFlag("ModelIniIfApply", out exportFlagValue) &&
                        (exportFlagValue == "false" || !propSpec.IsApplicable))
                    { continue; }

                    if (propSpec.HasFlag("ModelIniName", out propNameValue))
                    {
                        modelIniOutputName = propNameValue;
                    }
                }

                // A reference is written as the referenced object's Guid from the design model. A
                // reference with an empty type is skipped, and one that cannot be resolved keeps
                // the reference object as its value.
                if (model != null && value is KBObjectReference)
                {
                    KBObjectReference reference = (KBObjectReference)value;
                    Guid objectType = reference.EntityKey.Type;
                    if (objectType.Equals(Guid.Empty))
                        continue;

                    KBObject refObj = model.GetDesignModel().Objects.Get<KBObject>(reference.EntityKey);
                    if (refObj != null)
                        value = refObj.Guid.ToString();
                }
                else
                {
                    value = ConvertValue(prop, obj, value);
                }

                //  Se fuerza encripcion del pwd por no pasar el valor en texto normal
                if ( prop.Name.Contains("PASSWORD") && value is string)
                {
                    value = Encrypt(value.ToString());
                }

                fs.WriteLine(string.Format("{0}={1}", modelIniOutputName, value));
            }
        }

        private static object ConvertValue(PropertyDescriptor prop, object obj, object value)
        {
            TypeDescriptorContext context = new TypeDescriptorContext(prop, obj);
            
            // Order matters: a converter able to produce StringStorage is used first, with the
            // invariant culture, before the bool and TextColor rules. Booleans become -1 or 0, and
            // a TextColor becomes its palette index.
            if (prop.Converter.CanConvertTo(context, typeof(StringStorage)))
                return prop.Converter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, value, typeof(StringStorage));
            if (value is bool)
                return (bool) value ? "-1" : "0";
            if (value is TextColor)
                return ColorToInteger(((TextColor)value).Color);           
            return value;

        }

        #region Color methods

        /// <summary>
        /// Turns a palette index into the colour's name; an out-of-range index gives Black's name.
        /// </summary>
        public static string StringColorFromInteger(int nColorId)
        {
            return ColorFromInteger(nColorId).Name;
        }

        /// <summary>
        /// Converts an integer (0-15) to a Color
        /// </summary>
        private static Color ColorFromInteger(int nColorId)
        {
            if (nColorId < 0 || nColorId > 15)
                return Color.Black; // default value

            return s_ColorMap[nColorId];
        }

        private static int ColorToInteger(Color color)
        {
            for (int i = 0; i < s_ColorMap.Length; i++)
            {
                if (s_ColorMap[i] == color)
                {
                    return i;
                }
            }

            // Colours outside the palette map to 0, the index of Black.
            return 0;
        }

        #endregion

        /// <summary>
        /// Each character is cut to a byte, the matching key character's byte is subtracted, and
        /// the result is XORed with that same key byte and cut to a byte again; the key index
        /// wraps, so the key repeats along the input.
        /// </summary>
        private static string Encrypt(string s)
        {
            string encrypted = string.Empty;
            int keyIndex = 0;
            foreach (char ch in s)
            {
                encrypted = encrypted + ((char)(byte)(((byte)ch - (byte)CRIPKEY[keyIndex]) ^ (byte)CRIPKEY[keyIndex])).ToString();
                keyIndex = (keyIndex + 1) % CRIPKEY.Length;
            }
            return encrypted;
        }
    }
}
