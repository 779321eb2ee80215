/*
 * Gives the program's data folder and the file helpers built on it: XML persistence for settings
 * objects, reading of project files as DataSets, and reapplying localized resources to a control
 * tree.
 */
using Common;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SimplePackingDesktop
{
    public static class Utils
    {
        /// <summary>The program's data folder, ApplicationData/SPD, created on use.</summary>
        public static string SPDDir
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SPD");
                // Runs on every access and does nothing when the folder exists, so callers can
                // write into it without checking.
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Reads a project file: one DataSet XML with its schema inline.</summary>
        public static Project LoadProject(string path)
        {
            var dataSet = new DataSet();
            // ReadSchema builds the tables and column types from the schema inside the file before
            // reading the rows.
            dataSet.ReadXml(path, XmlReadMode.ReadSchema);
            return new Project(path, dataSet);
        }

        /// <summary>Applies the control's resources for the current UI culture again.</summary>
        public static void ChangeLanguage(Control control)
        {
            var resources = new ComponentResourceManager(control.GetType());
            // "$this" is the resource key the WinForms designer uses for the control itself; its
            // children follow by Name, depth first.
            resources.ApplyResources(control, "$this");
            ApplyResources(resources, control);
        }

        private static void ApplyResources(ComponentResourceManager resources, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                resources.ApplyResources(control, control.Name);
                ApplyResources(resources, control);
            }
        }

        /// <summary>A missing file gives the defaults.</summary>
        internal static T LoadXml<T>(string fileName) where T : new()
        {
            // A file that is present but not valid for T makes Deserialize throw
            // InvalidOperationException.
            if (!File.Exists(fileName))
            {
                return new T();
            }
            using (var stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        internal static void SaveXml<T>(string fileName, T value)
        {
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
