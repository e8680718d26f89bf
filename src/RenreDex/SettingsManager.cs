/*
 * Loads the defaults into a dictionary, then lets each line of the settings file, if present,
 * override or add a key. Only the reminder-note methods write the file back, and they write every
 * setting, defaults included.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace RenreDex
{
    /// <summary>
    /// Keeps the settings, the pinned reminder notes among them, in one plain "key=value" file in
    /// the program's folder. A new file starts from SettingDefaults.Values.
    /// </summary>
    internal class SettingsManager
    {
        private const string SETTINGS_FILE = "RenreDex.settings";
        private Dictionary<string, string> m_mapSettings = new Dictionary<string, string>();

        public SettingsManager()
        {
            for (int i = 0; i < SettingDefaults.Values.GetLength(0); i++)
            {
                m_mapSettings[SettingDefaults.Values[i, 0]] = SettingDefaults.Values[i, 1];
            }

            string strFile = Path.Combine(GetAppFolder(), SETTINGS_FILE);
            if (File.Exists(strFile))
            {
                foreach (string strLine in File.ReadAllLines(strFile))
                {
                    int iSep = strLine.IndexOf('=');
                    // iSep > 0 skips lines without '=' and lines with an empty key; the value is
                    // everything after the first '=', so it may hold more '=' signs, and a
                    // repeated key keeps its last line.
                    if (iSep > 0)
                        m_mapSettings[strLine.Substring(0, iSep)] = strLine.Substring(iSep + 1);
                }
            }
        }

        public static string GetAppFolder()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// The pinned notes' file names, in the order they were pinned.
        /// </summary>
        public List<string> RemindersNotes
        {
            // Builds a fresh list on each read, so editing the returned list changes nothing until
            // it goes through SaveReminders; an empty value gives an empty list rather than one
            // empty name.
            get
            {
                List<string> lstNotes = new List<string>();
                string strValue;
                if (m_mapSettings.TryGetValue(SettingKeys.RemindersNotes, out strValue) && strValue != "")
                    lstNotes.AddRange(strValue.Split('|'));
                return lstNotes;
            }
        }

        public void AddReminderNote(string strFile)
        {
            List<string> lstNotes = RemindersNotes;
            // An already pinned name leaves the file unwritten.
            if (lstNotes.Contains(strFile))
                return;
            lstNotes.Add(strFile);
            SaveReminders(lstNotes);
        }

        public void RemoveReminderNote(string strFile)
        {
            List<string> lstNotes = RemindersNotes;
            // Writes only when the name was actually in the list.
            if (lstNotes.Remove(strFile))
                SaveReminders(lstNotes);
        }

        private void SaveReminders(List<string> lstNotes)
        {
            m_mapSettings[SettingKeys.RemindersNotes] = string.Join("|", lstNotes.ToArray());

            List<string> lstLines = new List<string>();
            foreach (KeyValuePair<string, string> setting in m_mapSettings)
            {
                lstLines.Add(setting.Key + "=" + setting.Value);
            }
            // Overwrites the whole file with the in-memory map, in the dictionary's enumeration
            // order.
            File.WriteAllLines(Path.Combine(GetAppFolder(), SETTINGS_FILE), lstLines.ToArray());
        }
    }
}
