/*
 * Loads the Web.config file at the path in Program.mySettings into an XmlDocument, copies a
 * handful of its values into editable properties, and writes them back on Save. The constructor
 * reads the custom error settings, the APPCODE and APPTYPE app settings, the connection string
 * named ConnectionString and a list of every connectionStrings entry. Save pushes each property
 * back into the document, creating missing elements through createNodes and attributes through
 * addNodeAttribute, then overwrites the same file. AddConnString and DeleteConnString change the
 * in-memory list and call Save at once, so the file follows each edit.
 */
using System;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Windows;
using System.Windows.Forms;

namespace Bramero.VisionMan
{
    public class WebConfig
    {
        /// <summary>
        /// The loaded tree is kept for the object's lifetime so Save edits it in place, and every
        /// part of the file Save does not touch is written back unchanged.
        /// </summary>
        public XmlDocument doc;
        private string pConnectionString = "";
        private string pAPPCODE = "";
        private string pErrorMode = "";
        private string pErrorPage = "";
        private string pAPPTYPE = "";
        /// <summary>
        /// Every connectionStrings/add entry, in document order; it starts empty so a file with
        /// none still gives a zero-length array rather than null.
        /// </summary>
        private ConnString[] pConnStrings = new ConnString[] { };

        /// <summary>
        /// Program.mySettings must be set before construction; a load failure shows the error and
        /// ends the whole process with exit code 0, so callers never get a half-built object.
        /// </summary>
        public WebConfig()
        {
            this.doc = new XmlDocument();
            try
            {
                doc.Load(Program.mySettings.webConfigPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas wczytywania pliku Web.config o treści: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            //Szukam danych w pliku.
            if (doc.SelectSingleNode("configuration/system.web/customErrors/@mode") != null)
            {
                // Each value is copied only when its attribute exists; otherwise the field keeps
                // its empty default, and Save later creates the missing attribute with that empty
                // value.
                pErrorMode = doc.SelectSingleNode("configuration/system.web/customErrors/@mode").Value;
            }
            if (doc.SelectSingleNode("configuration/system.web/customErrors/@defaultRedirect") != null)
            {
                pErrorPage = doc.SelectSingleNode("configuration/system.web/customErrors/@defaultRedirect").Value;
            }
            if (doc.SelectSingleNode("configuration/appSettings/add[@key='APPCODE']/@value") != null)
            {
                pAPPCODE = doc.SelectSingleNode("configuration/appSettings/add[@key='APPCODE']/@value").Value;
            }
            if (doc.SelectSingleNode("configuration/connectionStrings/add[@name='ConnectionString']/@connectionString") != null)
            {
                // The entry named ConnectionString lands both here and in pConnStrings below; Save
                // writes the list first and this property last, so this value wins.
                pConnectionString = doc.SelectSingleNode("configuration/connectionStrings/add[@name='ConnectionString']/@connectionString").Value;
            }
            if (doc.SelectSingleNode("configuration/appSettings/add[@key='APPTYPE']/@value") != null)
            {
                pAPPTYPE = doc.SelectSingleNode("configuration/appSettings/add[@key='APPTYPE']/@value").Value;
            }

            // Every add element is listed, including the one named ConnectionString; GetAttribute
            // yields an empty string when a name or connectionString attribute is missing.
            XmlNodeList nodeList = doc.SelectNodes("configuration/connectionStrings/add");
            if (nodeList != null)
            {
                foreach (XmlElement connStringNode in nodeList)
                {
                    ConnString cs = new ConnString();
                    cs.ConnectionString = connStringNode.GetAttribute("connectionString");
                    cs.ConnectionName = connStringNode.GetAttribute("name");
                    // Grows the array by one per element; both branches of the condition equal
                    // Length + 1, so 0 becomes 1 and 3 becomes 4.
                    Array.Resize(ref pConnStrings, (this.pConnStrings.Length == 0 ? 1 : this.pConnStrings.Length + 1));
                    this.pConnStrings[this.pConnStrings.Length - 1] = cs;
                }
            }
        }

        /// <summary>
        /// Writes back in a fixed order: custom errors, APPCODE, APPTYPE, the security sections
        /// chosen by APPTYPE, the connection list, then the ConnectionString entry, and finally
        /// saves to the path the constructor loaded.
        /// </summary>
        public void Save()
        {
            XmlNode node;

            if (doc.SelectSingleNode("configuration/system.web/customErrors") != null)
            {
                if (doc.SelectSingleNode("configuration/system.web/customErrors/@mode") != null)
                {
                    doc.SelectSingleNode("configuration/system.web/customErrors/@mode").Value = this.ErrorMode;
                }
                else
                {
                    doc.SelectSingleNode("configuration/system.web/customErrors").Attributes.Append(this.addNodeAttribute("mode", this.ErrorMode));
                }
                if (doc.SelectSingleNode("configuration/system.web/customErrors/@defaultRedirect") != null)
                {
                    doc.SelectSingleNode("configuration/system.web/customErrors/@defaultRedirect").Value = this.ErrorPage;
                }
                else
                {
                    doc.SelectSingleNode("configuration/system.web/customErrors").Attributes.Append(this.addNodeAttribute("defaultRedirect", this.ErrorPage));
                }
            }
            else
            {
                this.createNodes("configuration/system.web/customErrors");
                node = doc.SelectSingleNode("configuration/system.web/customErrors");
                node.Attributes.Append(this.addNodeAttribute("mode", this.ErrorMode));
                node.Attributes.Append(this.addNodeAttribute("defaultRedirect", this.ErrorPage));
            }
            if (doc.SelectSingleNode("configuration/appSettings/add[@key='APPCODE']/@value") != null)
            {
                doc.SelectSingleNode("configuration/appSettings/add[@key='APPCODE']/@value").Value = this.APPCODE;
            }
            else
            {
                // createNodes makes sure configuration/appSettings exists before a new add element
                // with key APPCODE and the current value is appended to it.
                this.createNodes("configuration/appSettings");
                XmlNode childNode_4 = doc.CreateNode(XmlNodeType.Element, "add", null);
                childNode_4.Attributes.Append(this.addNodeAttribute("key", "APPCODE"));
                childNode_4.Attributes.Append(this.addNodeAttribute("value", this.APPCODE));
                XmlNode parentNode_4 = doc.SelectSingleNode("configuration/appSettings");
                parentNode_4.AppendChild(childNode_4);
            }
            if (doc.SelectSingleNode("configuration/appSettings/add[@key='APPTYPE']/@value") != null)
            {
                doc.SelectSingleNode("configuration/appSettings/add[@key='APPTYPE']/@value").Value = this.APPTYPE;
            }
            else
            {
                this.createNodes("configuration/appSettings");
                XmlNode childNode_5 = doc.CreateNode(XmlNodeType.Element, "add", null);
                childNode_5.Attributes.Append(this.addNodeAttribute("key", "APPTYPE"));
                childNode_5.Attributes.Append(this.addNodeAttribute("value", this.APPTYPE));
                XmlNode parentNode_5 = doc.SelectSingleNode("configuration/appSettings");
                parentNode_5.AppendChild(childNode_5);
            }
            // Only MASTER and SLAVE change the security sections; any other APPTYPE, including an
            // empty one, leaves authentication and authorization as they are.
            switch (this.APPTYPE)
            {
                case "MASTER":
                    //Dodaję wpisy dla authentication
                    this.createNodes("configuration/system.web/authentication/forms");
                    // MASTER fills in forms authentication defaults only where an attribute is
                    // missing, so values already in the file are kept: an existing timeout of 30
                    // stays 30 rather than becoming 600.
                    if (doc.SelectSingleNode("configuration/system.web/authentication/@mode") == null)
                    {
                        doc.SelectSingleNode("configuration/system.web/authentication").Attributes.Append(this.addNodeAttribute("mode", "Forms"));
                    }
                    if (doc.SelectSingleNode("configuration/system.web/authentication/forms/@name") == null)
                    {
                        doc.SelectSingleNode("configuration/system.web/authentication/forms").Attributes.Append(this.addNodeAttribute("name", ".VISION"));
                    }
                    if (doc.SelectSingleNode("configuration/system.web/authentication/forms/@loginUrl") == null)
                    {
                        doc.SelectSingleNode("configuration/system.web/authentication/forms").Attributes.Append(this.addNodeAttribute("loginUrl", "~/login.aspx"));
                    }
                    if (doc.SelectSingleNode("configuration/system.web/authentication/forms/@timeout") == null)
                    {
                        doc.SelectSingleNode("configuration/system.web/authentication/forms").Attributes.Append(this.addNodeAttribute("timeout", "600"));
                    }
                    //Dodaję wpisy dla authorization
                    this.createNodes("configuration/system.web/authorization/deny");
                    this.createNodes("configuration/system.web/authorization/allow");
                    // deny users ? refuses anonymous users and allow users * admits everyone else;
                    // createNodes above reuses existing deny and allow elements, so only missing
                    // users attributes are added.
                    if (doc.SelectSingleNode("configuration/system.web/authorization/deny/@users") == null)
                    {
                        doc.SelectSingleNode("configuration/system.web/authorization/deny").Attributes.Append(this.addNodeAttribute("users", "?"));
                    }
                    if (doc.SelectSingleNode("configuration/system.web/authorization/allow/@users") == null)
                    {
                        doc.SelectSingleNode("configuration/system.web/authorization/allow").Attributes.Append(this.addNodeAttribute("users", "*"));
                    }
                    break;
                case "SLAVE":
                    // SLAVE removes the first authentication and the first authorization element
                    // under system.web, if present, together with all their contents.
                    node = doc.SelectSingleNode("configuration/system.web/authentication");
                    if (node != null)
                    {
                        doc.SelectSingleNode("configuration/system.web").RemoveChild(node);
                    }
                    node = doc.SelectSingleNode("configuration/system.web/authorization");
                    if (node != null)
                    {
                        doc.SelectSingleNode("configuration/system.web").RemoveChild(node);
                    }
                    break;

            }
            // Each listed entry updates the add element with the same name or appends a new one;
            // when two entries share a name, the later one's value is written last.
            foreach (ConnString csElement in this.pConnStrings)
            {
                if ((doc.SelectSingleNode("configuration/connectionStrings/add[@name='" + csElement.ConnectionName + "']")) != null)
                {
                    doc.SelectSingleNode("configuration/connectionStrings/add[@name='" + csElement.ConnectionName + "']/@connectionString").Value = csElement.ConnectionString;
                }
                else
                {
                    this.createNodes("configuration/connectionStrings");
                    XmlNode xmlNode_0 = doc.CreateNode(XmlNodeType.Element, "add", null);
                    xmlNode_0.Attributes.Append(this.addNodeAttribute("name", csElement.ConnectionName));
                    xmlNode_0.Attributes.Append(this.addNodeAttribute("connectionString", csElement.ConnectionString));
                    XmlNode xmlNode_1 = doc.SelectSingleNode("configuration/connectionStrings");
                    xmlNode_1.AppendChild(xmlNode_0);
                }
            }
            // Written after the list, so this property overrides any listed entry named
            // ConnectionString, and it recreates that entry if it was deleted.
            if ((doc.SelectSingleNode("configuration/connectionStrings/add[@name='ConnectionString']/@connectionString")) != null)
            {
                doc.SelectSingleNode("configuration/connectionStrings/add[@name='ConnectionString']/@connectionString").Value = this.ConnectionString;
            }
            else
            {
                this.createNodes("configuration/connectionStrings");
                XmlNode childNode_0 = doc.CreateNode(XmlNodeType.Element, "add", null);
                childNode_0.Attributes.Append(this.addNodeAttribute("name", "ConnectionString"));
                childNode_0.Attributes.Append(this.addNodeAttribute("connectionString", this.ConnectionString));
                XmlNode parentNode_0 = doc.SelectSingleNode("configuration/connectionStrings");
                parentNode_0.AppendChild(childNode_0);
            }

            doc.Save(Program.mySettings.webConfigPath);
        }

        /// <summary>
        /// Creates an attribute owned by doc but not yet attached; callers append it to an
        /// element's Attributes collection.
        /// </summary>
        private XmlAttribute addNodeAttribute(string vAttributeName, string vValue)
        {
            XmlAttribute nodeAttribute = doc.CreateAttribute(vAttributeName); ;
            nodeAttribute.Value = vValue;
            return nodeAttribute;
        }
        /// <summary>
        /// Walks the prefixes of a slash-separated path and creates each missing level. For
        /// configuration/system.web/customErrors with only configuration/system.web present, the
        /// first two prefixes are found, and customErrors is created and appended to the node
        /// selected by the prefix up to the last slash. Levels that already exist are reused, never
        /// duplicated.
        /// </summary>
        private void createNodes(string vXPath)
        {
            string[] arrXPath = vXPath.Split('/');
            string strXPath = "";
            for (int i = 0; i < arrXPath.Length; i++)
            {
                strXPath += (i == 0 ? "" : "/") + arrXPath[i];
                if (doc.SelectSingleNode(strXPath) == null)
                {
                    //Tworzę węzeł
                    XmlNode newNode = doc.CreateNode(XmlNodeType.Element, arrXPath[i], null);
                    XmlNode selectedNode = doc.SelectSingleNode(strXPath.Substring(0, (strXPath.LastIndexOf("/"))));
                    selectedNode.AppendChild(newNode);
                }
            }
        }

        /// <summary>
        /// Appends the new entry and saves at once; Save then updates an existing add element with
        /// the same name or creates one.
        /// </summary>
        public void AddConnString(string vConnString, string vConnName)
        {
            ConnString cs = new ConnString();

            cs.ConnectionString = vConnString;
            cs.ConnectionName = vConnName;
            Array.Resize(ref this.pConnStrings, (this.pConnStrings.Length == 0 ? 1 : this.pConnStrings.Length + 1));
            this.pConnStrings[this.pConnStrings.Length - 1] = cs;
            this.Save();
        }
        /// <summary>
        /// vLength must be the count of entries that remain after removal, for example 2 when one
        /// of 3 entries has the given name, because the new array is sized by it and filled with
        /// each entry whose name differs.
        /// </summary>
        public void DeleteConnString(string vConnStringName, int vLength)
        {
            ConnString[] newConnsArray = new ConnString[vLength];
            int i = 0;
            foreach (ConnString cs in this.pConnStrings)
            {
                if (cs.ConnectionName != vConnStringName)
                {
                    newConnsArray[i] = cs;
                    i++;
                }
            }
            this.pConnStrings = new ConnString[vLength];
            this.pConnStrings = newConnsArray;

            // Removes only the first add element with that name from the document. Save does not
            // recreate it because the list no longer holds it, except for the entry named
            // ConnectionString, which Save rebuilds from the ConnectionString property.
            XmlNode root = doc.SelectSingleNode("configuration/connectionStrings");
            if (root.SelectSingleNode("add[@name='" + vConnStringName + "']") != null)
            {
                root.RemoveChild(root.SelectSingleNode("add[@name='" + vConnStringName + "']"));
            }
            this.Save();
        }

        public string APPCODE
        {
            get
            {
                return pAPPCODE;
            }
            set
            {
                pAPPCODE = value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return pConnectionString;
            }
            set
            {
                pConnectionString = value;
            }
        }

        public string ErrorMode
        {
            get
            {
                return pErrorMode;
            }
            set
            {
                pErrorMode = value;
            }
        }

        public string ErrorPage
        {
            get
            {
                return pErrorPage;
            }
            set
            {
                pErrorPage = value;
            }
        }

        /// <summary>
        /// Save compares this exactly with MASTER and SLAVE, so a value that differs only in case
        /// matches neither.
        /// </summary>
        public string APPTYPE
        {
            get
            {
                return pAPPTYPE;
            }
            set
            {
                pAPPTYPE = value;
            }
        }

        /// <summary>
        /// Returns the internal array itself, so editing an element's properties changes what the
        /// next Save writes.
        /// </summary>
        public ConnString[] ConnStrings
        {
            get
            {
                return pConnStrings;
            }
        }
    }

}
