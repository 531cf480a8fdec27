/*
 * Stores single setting values as plain text files. Each load overload returns the file's contents
 * when the file exists. Otherwise it creates the file from the default, refreshes the
 * AssetDatabase so the editor sees the new file, and returns the default. Save overloads only
 * overwrite files that already exist, so a load must create the file before any save has an
 * effect.
 */
using System.IO;
using UnityEngine;
using UnityEditor;

namespace Norsaza.Utility
{ 
    public class SettingsUtils
    {
        public static string LoadSettingsData(string settingsPath, string defaultData)
        {
            if (File.Exists(settingsPath))
            {
                return File.ReadAllText(settingsPath);
            }
            else
            {
                File.WriteAllText(settingsPath, defaultData);

                AssetDatabase.Refresh();

                return defaultData;
            }
        }

        public static int LoadSettingsData(string settingsPath, int defaultData)
        {
            if (File.Exists(settingsPath))
            {
                int output;

                // A failed parse leaves output at 0, so unreadable text returns 0 rather than
                // defaultData, and the file is left unchanged.
                int.TryParse(File.ReadAllText(settingsPath), out output);

                return output;
            }
            else
            {
                File.WriteAllText(settingsPath, defaultData.ToString());

                AssetDatabase.Refresh();

                return defaultData;
            }
        }

        public static float LoadSettingsData(string settingsPath, float defaultData)
        {
            if (File.Exists(settingsPath))
            {
                float output;

                // Float parsing here and the ToString used when writing both follow the current
                // culture, so the decimal separator in the file depends on the machine's settings.
                float.TryParse(File.ReadAllText(settingsPath), out output);

                return output;
            }
            else
            {
                File.WriteAllText(settingsPath, defaultData.ToString());

                AssetDatabase.Refresh();

                return defaultData;
            }
        }

        public static void SaveSettingsData(string settingsPath, string data)
        {
            // A missing file is skipped silently; nothing is written or refreshed.
            if (File.Exists(settingsPath))
            {
                File.WriteAllText(settingsPath, data);

                AssetDatabase.Refresh();
            }
        }

        public static void SaveSettingsData(string settingsPath, int data)
        {
            if (File.Exists(settingsPath))
            {
                File.WriteAllText(settingsPath, data.ToString());

                AssetDatabase.Refresh();
            }
        }

        public static void SaveSettingsData(string settingsPath, float data)
        {
            if (File.Exists(settingsPath))
            {
                File.WriteAllText(settingsPath, data.ToString());

                AssetDatabase.Refresh();
            }
        }
    }
}
