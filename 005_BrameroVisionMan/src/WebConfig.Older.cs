/*
 * Reads an ASP.NET web.config file named by WebConfigPath and exposes its database connection
 * settings and customErrors mode as properties. The constructor sets the defaults, and Load then
 * fills Server, Database, UserName and UserPwd from the connection string and CustomErrorsMode
 * from system.web, so WebConfigPath must be set before calling Load. Load reports success as a
 * bool and turns every exception into false.
 */
using System;
using System.Web;
using System.Xml;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace Bramero.VisionMan
{
    public class WebConfig
    {
        private System.Xml.XmlDocument myXmlConfig;
        private System.Xml.XmlNode myNodeAppSetting;

        /// <summary>
        /// Nazwa pliku zapisującego tabelę nagłówków
        /// <para>Domyślna Name = "VisionMan"</para>
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Ścieżka do pliku Web config'a
        /// </summary>
        public string WebConfigPath { get; set; }
        public string Server { get; set; }
        public string Database { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        /// <summary>
        /// Off by default; Load replaces it only when the customErrors mode matches one of the
        /// three names exactly, case included.
        /// </summary>
        public CustomErrorsMode CustomErrorsMode { get; set; }

        public WebConfig()
        {
            Name = "VisionMan";
            WebConfigPath = null;
            Server = null;
            Database = null;
            UserName = null;
            UserPwd = null;
            CustomErrorsMode = Bramero.VisionMan.CustomErrorsMode.Off;
        }

        public bool Load()
        {
            try
            {
                System.Xml.XmlDocument myXmlConfig = new System.Xml.XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while loading.
                myXmlConfig.XmlResolver = null;
                myXmlConfig.Load(WebConfigPath);
                for (int i = 0; i < myXmlConfig.ChildNodes.Count; i++)
                {
                    if (myXmlConfig.ChildNodes[i].Name == "configuration")
                    {
                        for (int i2 = 0; i2 < myXmlConfig.ChildNodes[i].ChildNodes.Count; i2++)
                        {
                            if (myXmlConfig.ChildNodes[i].ChildNodes[i2].Name == "connectionStrings")
                            {
                                System.Xml.XmlNode localAdd;
                                localAdd = myXmlConfig.ChildNodes[i].SelectSingleNode("connectionStrings");
                                if (localAdd != null)
                                {
                                    // Only the first child is examined, so a leading comment or a
                                    // later add entry is never parsed; an empty connectionStrings
                                    // element makes this null, and the catch returns false.
                                    var localWith = localAdd.FirstChild;
                                    if (localWith.Name == "add")
                                    {
                                        // For example, "Data Source=srv;Initial Catalog=db;User
                                        // ID=u;Password=p" splits into four key=value pieces. Keys
                                        // are lowercased before matching, so casing does not
                                        // matter but surrounding spaces do, and unknown keys are
                                        // ignored.
                                        var oDB = localWith.Attributes.GetNamedItem("connectionString").Value.Split(';');
                                        foreach (var s in oDB)
                                        {
                                            var DBAttr = s.Split('=');
                                            switch (DBAttr[0].ToLower())
                                            {
                                                case "data source":
                                                    // Only the text between the first and second '=' is
                                                    // kept; a matched key with no '=' throws, and Load
                                                    // returns false.
                                                    Server = DBAttr[1];
                                                    break;
                                                case "initial catalog":
                                                    Database = DBAttr[1];
                                                    break;
                                                case "user id":
                                                    // The User ID and Password values are passed through
                                                    // TripleDes.Decode, so the properties hold the
                                                    // decoded text rather than the raw attribute.
                                                    UserName = Bramero.Tools.Crypt.TripleDes.Decode(DBAttr[1]);
                                                    break;
                                                case "password":
                                                    UserPwd = Bramero.Tools.Crypt.TripleDes.Decode(DBAttr[1]);
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (myXmlConfig.ChildNodes[i].ChildNodes[i2].Name == "system.web")
                            {
                                // A system.web element without customErrors or without a mode
                                // attribute throws here, ending Load with false; an unrecognised
                                // mode leaves the current value.
                                switch (myXmlConfig.ChildNodes[i].ChildNodes[i2].SelectSingleNode("customErrors").Attributes.GetNamedItem("mode").Value)
                                {
                                    case "RemoteOnly":
                                        CustomErrorsMode = CustomErrorsMode.RemoteOnly;
                                        break;
                                    case "On":
                                        CustomErrorsMode = CustomErrorsMode.On;
                                        break;
                                    case "Off":
                                        CustomErrorsMode = CustomErrorsMode.Off;
                                        break;
                                }
                            }
                        }
                    }
                }
                // True only if configuration/connectionStrings has an add child with a
                // connectionString attribute, checked by XPath separately from the parsing above.
                return ((myXmlConfig.SelectSingleNode("configuration/connectionStrings") != null) && (myXmlConfig.SelectSingleNode("configuration/connectionStrings")).SelectSingleNode("add/@connectionString") != null);
            }
            catch
            {
                // A missing file, malformed XML and any parse error all land here; properties set
                // before the failure keep their new values.
                return false;
            }
        }

        public void Save()
        {
        }
    }
}
