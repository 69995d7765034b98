/*
 * Saves settings objects as JSON files in the user's application data folder and loads them back,
 * using DataContractJsonSerializer.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Tracing;

namespace Jalnora.Common.Helpers.Settings
{
    public class SettingsManager
    {
        public static bool Serialize<T>(T settings, string fileName)
        {
            string path = Path.Combine(PathHelper.UserAppDataPath, fileName);
            DataContractJsonSerializer settingsSerializer = new DataContractJsonSerializer(typeof(T));

            // FileMode.Create overwrites any existing file. Failures surface as exceptions, so
            // true is the only value this method returns.
            using (FileStream writer = new FileStream(path, FileMode.Create))
            {
                settingsSerializer.WriteObject(writer, settings);
            }

            return true;
        }

        public static T Deserialize<T>(string fileName)
        {
            try
            {
                string path = Path.Combine(PathHelper.UserAppDataPath, fileName);
                DataContractJsonSerializer settingsSerializer = new DataContractJsonSerializer(typeof(T));

                // OpenOrCreate creates an empty file when none exists, instead of throwing a
                // file-not-found error.
                using (FileStream writer = new FileStream(path, FileMode.OpenOrCreate))
                {
                    T graph = (T)settingsSerializer.ReadObject(writer);
                    return graph;
                }
            }
            catch (SerializationException e)
            {
                // Only SerializationException is caught here and turned into a logged default(T);
                // other exceptions, such as I/O errors, reach the caller.
                TraceManager.Error("Could not deserialize " + fileName, e);
                return default(T);
            }
        }
    }
}
