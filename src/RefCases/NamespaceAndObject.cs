/*
 * Caches the namespaces and object files listed by ConfigFile and reads and writes those object
 * files as XML. objectsNamespace maps each namespace to its objects and their full file paths, and
 * is built in the constructor after the path separator is picked. nameElementAndCase holds the
 * element and test-case names of the object last loaded. They serve as name sets for duplicate
 * checks and tell AddCaseOrElement whether a container tag already exists. Adds, edits and deletes
 * load the object file, change one node and save it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeleniumForm.Config;
using System.IO;
using System.Xml;

namespace SeleniumForm.RefCases
{
    class NamespaceAndObject
    {
        /// <summary>
        /// Maps namespace name to object name to file path. For example, namespace a with object b
        /// gives the configured path + "a" + separator + "b".
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> objectsNamespace = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Keys "element" and "test-case" each map to a set of names, and every value is an empty
        /// string.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> nameElementAndCase = new Dictionary<string, Dictionary<string, string>>();
        private string separator = "";

        public NamespaceAndObject()
        {
            string osVersion = Environment.OSVersion.ToString().ToLower();
            // The lowered OS string contains "indows" exactly when splitting on it gives more than
            // one piece. That case selects a backslash, and any other system gets a slash.
            if (osVersion.Split(new String[] { "indows" }, StringSplitOptions.None).Length > 1)
            {
                separator = @"\";
            }
            else
            {
                separator = "/";
            }
            // Must run after separator is set, since every cached path includes it.
            UpdateObjects();
            // No object is chosen yet, so both name lists start empty
            ClearNameElementAndCase();
        }

        /// <summary>
        /// Template of an empty object file, where {0} takes the object name.
        /// </summary>
        private string defaultObject = "<object name=\"{0}\"></object>";
        /// <summary>
        /// Finds an element or test-case node by its name attribute: {0} is the tag and {1} is the
        /// name.
        /// </summary>
        private string xpathElementOrCase = "//{0}[@name='{1}']";

        /// <summary>
        /// Rebuilds the cache from scratch. A namespace or object name listed twice would make
        /// Dictionary.Add throw.
        /// </summary>
        private void UpdateObjects()
        {
            objectsNamespace.Clear();
            string[] namespaces = ConfigFile.GetNamespaces();
            for (int i = 0; i < namespaces.Length; i++)
            {
                objectsNamespace.Add(namespaces[i], new Dictionary<string, string>());
                string[] objects = ConfigFile.GetObjects(namespaces[i]);
                for (int j = 0; j < objects.Length; j++)
                {
                    objectsNamespace[namespaces[i]].Add(objects[j], ConfigFile.GetPathNamespace() + namespaces[i] + separator + objects[j]);
                }
            }
        }

        /// <summary>
        /// Call this before GetObjects, CheckObject and the other lookups, because they index
        /// objectsNamespace directly and throw KeyNotFoundException for an unknown namespace.
        /// </summary>
        public bool CheckNamespace(string namespaceName)
        {
            return objectsNamespace.ContainsKey(namespaceName);
        }

        public string[] GetNamespaces()
        {
            // Copies the keys in the dictionary's enumeration order.
            string[] namespaces = new string[objectsNamespace.Keys.Count];
            for (int i = 0; i < namespaces.Length; i++)
            {
                namespaces[i] = objectsNamespace.Keys.ElementAt(i);
            }
            return namespaces;
        }

        public bool CheckObject(string namespaceName, string objectName)
        {
            return objectsNamespace[namespaceName].ContainsKey(objectName);
        }

        public string[] GetObjects(string namespaceName)
        {
            string[] objects = new string[objectsNamespace[namespaceName].Count];
            for (int i = 0; i < objects.Length; i++)
            {
                objects[i] = objectsNamespace[namespaceName].Keys.ElementAt(i);
            }
            return objects;
        }

        /// <summary>
        /// Replaces the cached names with the name attributes of every element and test-case node
        /// in the chosen object file, wherever those nodes sit in the document. A node without a
        /// name attribute, or a name repeated within one type, makes the loop throw.
        /// </summary>
        public void FillNameElementAndCase(string namespaceName, string objectName)
        {
            nameElementAndCase.Clear();
            //Загрузка документа:
            XmlDocument selectObj = new XmlDocument();
            // With a null resolver, Load does not fetch external resources such as a referenced
            // DTD.
            selectObj.XmlResolver = null;
            selectObj.Load(objectsNamespace[namespaceName][objectName]);
            XmlNodeList elements = selectObj.GetElementsByTagName("element");
            XmlNodeList cases = selectObj.GetElementsByTagName("test-case");
            nameElementAndCase.Add("element", new Dictionary<string, string>());
            nameElementAndCase.Add("test-case", new Dictionary<string, string>());
            if (elements != null)
            {
                for (int i = 0; i < elements.Count; i++)
                {
                    nameElementAndCase["element"].Add(elements[i].Attributes["name"].Value, "");
                }
            }
            if (cases != null)
            {
                for (int i = 0; i < cases.Count; i++)
                {
                    nameElementAndCase["test-case"].Add(cases[i].Attributes["name"].Value, "");
                }
            }
        }

        public void ClearNameElementAndCase()
        {
            nameElementAndCase.Clear();
            nameElementAndCase.Add("element", new Dictionary<string, string>());
            nameElementAndCase.Add("test-case", new Dictionary<string, string>());
        }

        public bool CheckNameElementAndCase(string name, string type)
        {
            return nameElementAndCase[type].ContainsKey(name);
        }

        public void DeleteCaseOrElement(string namespaceName, string objectName, string type, string nameElement)
        {
            // The name leaves the cached list of its type.
            nameElementAndCase[type].Remove(nameElement);
            XmlDocument selectObj = new XmlDocument();
            selectObj.XmlResolver = null;
            selectObj.Load(ConfigFile.GetPathNamespace() + namespaceName + separator + objectName);
            // Finds the container by adding "s" to the type, so element becomes elements. It
            // removes the first node matching the name XPath and saves the change to the same
            // path.
            selectObj.GetElementsByTagName(type + "s")[0].RemoveChild(selectObj.SelectSingleNode(String.Format(xpathElementOrCase, type, nameElement)));
            selectObj.Save(ConfigFile.GetPathNamespace() + namespaceName + separator + objectName);
        }

        public void AddCaseOrElement(string type, string namespaceName, string objectName, string nameElement, Dictionary<string, string> dataElement)
        {
            XmlNode nodeParent = null;
            XmlDocument selectObj = new XmlDocument();
            selectObj.XmlResolver = null;
            selectObj.Load(ConfigFile.GetPathNamespace() + namespaceName + separator + objectName);
            // An empty cache for this type is read as the file having no container yet, so one is
            // created under the first object tag; FillNameElementAndCase must run first for an
            // object that already holds entries.
            if (nameElementAndCase[type].Count == 0)
            {
                XmlElement tags = null;
                if (type.Equals("element"))
                {
                    tags = selectObj.CreateElement("elements");
                }
                else
                {
                    tags = selectObj.CreateElement("test-cases");
                }
                selectObj.GetElementsByTagName("object")[0].AppendChild(tags);                
            }
            // Builds the new node with name, method and params. Test cases also get action, value,
            // and their text as inner text. The node goes into the first container of its type.
            XmlElement newElementOrCase = selectObj.CreateElement(type);
            newElementOrCase.SetAttribute("name", nameElement);
            newElementOrCase.SetAttribute("method", dataElement["method"]);
            newElementOrCase.SetAttribute("params", dataElement["params"]);
            if (type.Equals("test-case"))
            {
                newElementOrCase.SetAttribute("action", dataElement["action"]);
                newElementOrCase.SetAttribute("value", dataElement["value"]);
                newElementOrCase.InnerText = dataElement["text"];
                nodeParent = selectObj.GetElementsByTagName("test-cases")[0];   //объект всегда первый
            }
            else
            {
                nodeParent = selectObj.GetElementsByTagName("elements")[0];   //объект всегда первый
            }            
            nodeParent.AppendChild(newElementOrCase);            
            selectObj.Save(ConfigFile.GetPathNamespace() + namespaceName + separator + objectName);
        }

        public void CreateNamespace(string namespaceName)
        {
            // Creates the namespace directory under the configured path, and an existing directory
            // is left as it is.
            Directory.CreateDirectory(ConfigFile.GetPathNamespace() + namespaceName);
        }

        public void CreateNewObject(string namespaceName, string objectName)
        {
            XmlDocument xDoc = new XmlDocument();                        
            // Saves the template as the new object file, replacing any file already at that path.
            xDoc.LoadXml(String.Format(defaultObject, objectName));
            xDoc.Save(ConfigFile.GetPathNamespace() + namespaceName + separator + objectName);            
            // A new object holds no entries yet
            ClearNameElementAndCase();
        }

        /// <summary>
        /// Returns, for each type, one array per attribute, indexed by node position. With two
        /// element nodes, result["element"]["method"][1] is the second node's method. For test
        /// cases the last tag, text, is read from the inner text rather than from an attribute.
        /// </summary>
        public Dictionary<string, Dictionary<string, string[]>> GetValueElementOrCase(string namespaceName, string objectName, string type)
        {
            Dictionary<string, Dictionary<string, string[]>> selectDataElementAndCase = new Dictionary<string, Dictionary<string, string[]>>();
            XmlDocument selectObj = new XmlDocument();
            selectObj.XmlResolver = null;
            selectObj.Load(objectsNamespace[namespaceName][objectName]);
            XmlNodeList elements = selectObj.GetElementsByTagName("element");
            XmlNodeList cases = selectObj.GetElementsByTagName("test-case");
            selectDataElementAndCase.Add("element", new Dictionary<string, string[]>());
            selectDataElementAndCase.Add("test-case", new Dictionary<string, string[]>());
            string[] tags = null;
            if (elements != null)
            {
                tags = new string[] { "name", "method", "params" };                
                for (int i = 0; i < tags.Length; i++)
                {
                    selectDataElementAndCase["element"].Add(tags[i], new string[elements.Count]);
                    for (int j = 0; j < elements.Count; j++)
                    {
                        selectDataElementAndCase["element"][tags[i]][j] = elements[j].Attributes[tags[i]].Value;
                    }
                }
            }
            if (cases != null)
            {
                tags = new string[] { "name", "method", "params", "action", "value", "text" };
                for (int i = 0; i < tags.Length; i++)
                {
                    selectDataElementAndCase["test-case"].Add(tags[i], new string[cases.Count]);
                    for (int j = 0; j < cases.Count; j++)
                    {
                        if ((i + 1) == tags.Length)
                        {
                            selectDataElementAndCase["test-case"][tags[i]][j] = cases[j].InnerText;
                        }
                        else
                        {
                            selectDataElementAndCase["test-case"][tags[i]][j] = cases[j].Attributes[tags[i]].Value;
                        }
                    }
                }
            }
            return selectDataElementAndCase;
        }

        public void EditObject(string namespaceName, string objectName, string nameElement, string attribute, string value, string type)
        {
            XmlDocument selectObj = new XmlDocument();
            selectObj.XmlResolver = null;
            selectObj.Load(objectsNamespace[namespaceName][objectName]);
            // Edits only the first node of the given type with that name. An attribute of "text"
            // sets the inner text, and any other attribute name sets that attribute, which must
            // already exist on the node.
            XmlNode select = selectObj.SelectSingleNode(String.Format(xpathElementOrCase, type, nameElement));
            if (attribute.Equals("text"))
            {
                select.InnerText = value;
            }
            else
            {
                select.Attributes[attribute].Value = value;
            }
            // Saves to the cached path the file was loaded from.
            selectObj.Save(objectsNamespace[namespaceName][objectName]);
        }
    }
}
