/*
 * A menu command that finds the first ReportYourBug.html anywhere under the working directory,
 * replaces its {0} placeholder with a fixed address, and opens the result in a browser as a base64
 * data URI.
 */
using System;
using UnityEngine;
using UnityEditor;
using System.IO;

public class BugReporter : EditorWindow
{
    [MenuItem("Window/NORSAZA/Report Bug", false, 9999)]

    public static void ShowWindow()
    {
        string path;
        StreamReader reader;

        path = Directory.GetFiles(Directory.GetCurrentDirectory(), "ReportYourBug.html", SearchOption.AllDirectories)[0];
        reader = new StreamReader(path);

        path = reader.ReadToEnd();
        reader.Dispose();
        path = path.Replace("{0}", "https://bug-reporter.example/");

        Application.OpenURL("data:text/html;base64," + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(path)));
    }
}
