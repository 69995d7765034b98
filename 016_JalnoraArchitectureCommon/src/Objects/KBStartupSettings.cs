/*
 * Records the last-write times of files in a knowledge-base property so later runs can tell which
 * files changed. The constructor reads the stored XML into a path-to-time lookup and empties the
 * file list. Each IsNewer call checks one file against that lookup and adds it back to the list.
 * Dispose saves the rebuilt list, but only if some checked file was new or newer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Generics;

namespace Jalnora.Architecture.Common.Objects
{
    internal class KBStartupSettings : IDisposable
    {
        public KBStartupSettings(KnowledgeBase kb, string startupPath)
        {
            KB = kb;
            StartupPath = startupPath;
            LoadKBSettings();
        }

        KnowledgeBase KB { get; set; }
        string StartupPath { get; set; }
        StartupSettings CurrentSettings { get; set; }
        Dictionary<string, DateTime> CurrentFiles { get; set; }
        bool Dirty { get; set; }

        /// <summary>
        /// Adds the file to the startup settings and returns true if the file was updated (from last time)
        /// or if it the file is new.
        /// </summary>
        /// <param name="fullPathFile"></param>
        /// <returns></returns>
        public bool IsNewer(string fullPathFile)
        {
            bool newOrNewer = false;

            DateTime fileLastWriteTimeUtc = Directory.GetLastWriteTimeUtc(fullPathFile);

            // Drops the startup folder and its separator, so "C:\Kb\a\B.xml" under "C:\Kb" becomes
            // "a\B.xml", then "a\b.xml" once lowercased; keys therefore ignore case.
            if (fullPathFile.StartsWith(StartupPath))
                fullPathFile = fullPathFile.Substring(StartupPath.Length + 1);

            fullPathFile = fullPathFile.ToLower();
            // A file whose time is equal to or older than the stored one is not flagged and does
            // not set Dirty.
            if (!CurrentFiles.ContainsKey(fullPathFile) || CurrentFiles[fullPathFile] < fileLastWriteTimeUtc)
            {
                CurrentFiles[fullPathFile] = fileLastWriteTimeUtc;
                newOrNewer = Dirty = true;
            }

            // Every checked file is re-added, whether changed or not, so the saved list holds
            // exactly the files checked in this session.
            CurrentSettings.Files.Add(new StartupFile { Path = fullPathFile, LastWriteUTC = fileLastWriteTimeUtc });

            return newOrNewer;
        }

        void LoadKBSettings()
        {
            var settingsString = KB.Properties.GetPropertyValue<string>("KBStartupSettings");

            if (!string.IsNullOrEmpty(settingsString))
            {
                CurrentSettings = XmlSerializer<StartupSettings>.DeserializeFromString(settingsString);
            }
            if (CurrentSettings == null)
            {
                CurrentSettings = new StartupSettings();
            }

            CurrentFiles = new Dictionary<string, DateTime>();
            foreach (var startupFile in CurrentSettings.Files)
            {
                CurrentFiles[startupFile.Path] = startupFile.LastWriteUTC;
            }
            // The list is emptied so that IsNewer calls rebuild it; the old entries live only in
            // CurrentFiles.
            CurrentSettings.Files.Clear();
        }

        void SaveKBSettings()
        {
            // Dirty is set only by IsNewer, so a session where nothing changed leaves the stored
            // property as it was.
            if (Dirty)
            {
                KB.Properties.SetPropertyValue("KBStartupSettings", XmlSerializer<StartupSettings>.ToString(CurrentSettings));
                KB.Properties.Save();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose must be called for any changes to be written.
        /// </summary>
        public void Dispose()
        {
            SaveKBSettings();
            KB = null;
        }

        #endregion
    }

    public class StartupSettings
    {
        public StartupSettings()
        {
            Version = 1;
            Files = new List<StartupFile>();
        }

        public int Version { get; set; }

        [XmlArrayItem("File")]
        public List<StartupFile> Files { get; set; }
    }

    public class StartupFile
    {
        public string Path { get; set; }
        public DateTime LastWriteUTC { get; set; }
    }
}
