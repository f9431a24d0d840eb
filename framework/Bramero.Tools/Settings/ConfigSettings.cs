using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Bramero.Tools.Settings
{
    /// <summary>Settings held in the public fields of a subclass and kept as XML in the file &lt;name&gt;.&lt;ext&gt; beside the program.</summary>
    public abstract class ConfigSettings
    {
        private readonly string fileName;

        protected ConfigSettings(string name, string ext)
        {
            fileName = Path.Combine(Application.StartupPath, name + "." + ext);
        }

        /// <summary>Reads the fields from the file; without the file, or a field in it, the field keeps its value.</summary>
        public void Load()
        {
            if (!File.Exists(fileName)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                XmlNode node = doc.DocumentElement.SelectSingleNode(field.Name);
                if (node != null)
                    field.SetValue(this, Convert.ChangeType(node.InnerText, field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("settings");
            doc.AppendChild(root);
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                XmlElement node = doc.CreateElement(field.Name);
                string value = Convert.ToString(field.GetValue(this), CultureInfo.InvariantCulture);
                // An empty value is written as an empty element.
                if (value != "") node.InnerText = value;
                root.AppendChild(node);
            }
            doc.Save(fileName);
        }
    }

    /// <summary>The settings of one database profile, kept the same way as ConfigSettings.</summary>
    public abstract class ConfigSettingsDatabase : ConfigSettings
    {
        protected ConfigSettingsDatabase(string name, string ext) : base(name, ext) { }
    }
}
