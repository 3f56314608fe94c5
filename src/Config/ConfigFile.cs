using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using selen_form_lib;

namespace SeleniumForm.Config
{
    /// <summary>
    /// Static holder of the single in-memory XML settings document; every public method works on it
    /// and most write it back to disk right away, so callers never save explicitly.
    /// </summary>
    static class ConfigFile
    {
        private static XmlDocument configDoc = new XmlDocument();
        /// <summary>
        /// Both separators, backslash first: code indexes separators[0] as '\\' and separators[1]
        /// as '/', so reordering this array swaps every normalisation in the class.
        /// </summary>
        public static readonly char[] separators = { '\\','/' };
        private static string error = "";
        /// <summary>
        /// Matches a file entry by namespace path and file name; the path must match the stored
        /// attribute exactly, which is why callers try it with both slash styles.
        /// </summary>
        private static string xpathCheckFile = "//namespaces/namespace[@name=\"{0}\"]/object[text()=\"{1}\"]";
        private static string xpathNamespaces = "//namespaces";
        private static string xpathNamespace = "//namespace[@name=\"{0}\"]";
        //Конфигурация
        private static string pathConfig = "config/config.cfg";
        private static string tmpPathConfig = "";
        //Пространства имен
        private static string pathNamespaces = "config/namespaces/";
        private static string tmpPathNamespaces = "";
        //Браузеры
        private static string xpathBrowsers = "//browsers";
        private static string xpathBrowser = "//browsers/browser[@name='{0}']";
        /// <summary>
        /// Ends with a trailing '/', so this expression is unusable on its own until a step is
        /// appended to it.
        /// </summary>
        private static string xpathBrowserOptions = "//browsers/browser[@name='{0}']"+separators[1];
        //Дефолтная конфигурация
        private static string defaultConfig = "<config><namespaces></namespaces><browsers></browsers></config>";
        private const string optionText = "option";
            
        /// <summary>
        /// Reusable templates: only clones of them are ever appended, and the name attribute is
        /// removed after use so the next clone starts bare.
        /// </summary>
        private static XmlElement namespaceElement;
        private static XmlElement objectElement;

        /// <summary>
        /// Проверка ошибки
        /// </summary>
        /// <returns>ошибку</returns>
        public static string ReturnError()
        {
            return error;
        }
        /// <summary>
        /// Загрузка конфигурационного файла
        /// </summary>
        /// <returns>true - успешно, false - ошибка выполнения</returns>
        public static bool LoadConfigFile()
        {
            // Any failure here, including a malformed config file, is caught and stored in error,
            // so callers must check the return value and then ReturnError.
            try
            {
                #region Проверка существует ли папка с пространствами имен
                //если папка с пространствами имен не найдена, создаем ее
                if (!Directory.Exists((tmpPathNamespaces = pathNamespaces))
                     && !Directory.Exists((tmpPathNamespaces = pathNamespaces.Replace(separators[1], separators[0]))))
                {
                    // Reached only when neither slash form exists; the backslash form is the one
                    // created, and tmpPathNamespaces keeps that form for later lookups.
                    Directory.CreateDirectory(tmpPathNamespaces);
                }
                #endregion
                #region Работа с конфигурационным файлом

                // The backslash path is tried first; if neither exists, tmpPathConfig is left as
                // the forward-slash path and the default document is saved there.
                if (!(File.Exists((tmpPathConfig = pathConfig.Replace(separators[1],separators[0])))
                     || File.Exists((tmpPathConfig = pathConfig))))
                {
                    configDoc.LoadXml(defaultConfig);
                    // The config directory is expected to exist already, because the namespaces
                    // folder under it was created just above.
                    configDoc.Save(tmpPathConfig);
                }
                else
                    configDoc.Load(tmpPathConfig); //загружаем конфигурационный файл

                #endregion

                #region Инициализация элементов
                // Created after loading because elements must belong to the document they will be
                // appended to; a reload would need these rebuilt.
                namespaceElement = configDoc.CreateElement(Const.atrNamespace);
                objectElement = configDoc.CreateElement("object");
                #endregion

                //проверяем, нет ли в конфигурации ссылок на несуществующие файлы, и нет ли файлов в пространствах, которых нет в конфигурации
                UpdateLinkToFile();
                //если все успешно возвращаем true
                return true;
            }
            catch (Exception e) //если что-то пошло не так сохраняем ошибку и возвращаем false
            {
                error = e.ToString();
                return false;
            }

        }
        /// <summary>
        /// Возвращает путь до пространств имен
        /// </summary>
        /// <returns>путь до пространств имен</returns>
        public static string GetPathNamespace()
        {
            return tmpPathNamespaces;
        }
        /// <summary>
        /// Возвращает объекты из указанного пространства имен
        /// </summary>
        /// <param name="nameNamespace">имя пространства имен</param>
        /// <returns>массив объектов</returns>
        public static string[] GetObjects(string nameNamespace)
        {
            // The lookup key is the stored full path, for example "config/namespaces/login", not
            // the short name, so only the forward-slash form is found; an unknown name gives a
            // null node and throws.
            XmlNode namespaceNode = configDoc.SelectSingleNode(string.Format(xpathNamespace, (pathNamespaces + nameNamespace))); //находим узел
            string[] objects = new string[namespaceNode.ChildNodes.Count]; //объявляем массив строк необходимого размера
            //заполняем массив объектами из данного пространства имен
            for (int i = 0; i < objects.Length; i++)
                objects[i] = namespaceNode.ChildNodes[i].InnerText;
            return objects;
        }
        /// <summary>
        /// Полуняет список пространств имен
        /// </summary>
        /// <returns>список пространств имен</returns>
        public static string[] GetNamespaces()
        {
            XmlNode namespacesNode = configDoc.SelectSingleNode(xpathNamespaces);
            //выбираем в список всех детей узла, указывающего на пространство имен, после этого выбираем только имена пространств имен
            //для этого разделяем путь из атрибута имени по разделителям и выбираем только имя пространства
            string[] result = new string[namespacesNode.ChildNodes.Count];
            for(int i =0;i < result.Length;i++)
            {
                // Keeps only the last path segment, so "config/namespaces/login" and
                // "config\namespaces\login" both yield "login".
                result[i] = namespacesNode.ChildNodes[i].Attributes[Const.atrName].Value.Split(separators).Last();
            }
            return result;
        }
        /// <summary>
        /// Обновление конфигурации, проверка не указывают ли ссылки на несуществующие файлы
        /// </summary>
        private static void UpdateLinkToFile()
        {
            bool needUpdate = false;
            XmlNode namespacesNode = configDoc.SelectSingleNode(xpathNamespaces);
            
            //проверка существования файла в конфигурации и корректности пространства имен
            for(int i =0;i < namespacesNode.ChildNodes.Count;i++)
            {
                //если пространство имен не найдено, удаляем его
                if(!(Directory.Exists(namespacesNode.ChildNodes[i].Attributes.GetNamedItem(Const.atrName).Value)))
                {
                    namespacesNode.RemoveChild(namespacesNode.ChildNodes[i]);
                    if (!needUpdate)
                        needUpdate = true;
                    // Removing shifts the later children down one place, so the index steps back
                    // to avoid skipping the next namespace.
                    i--;
                    continue;
                }
                XmlNode namespaceNode = namespacesNode.ChildNodes[i];
                for (int j = 0; j < namespaceNode.ChildNodes.Count; j++)
                {
                    string strFile = namespacesNode.ChildNodes[i].Attributes.GetNamedItem(Const.atrName).Value
                        + separators[1] + namespaceNode.ChildNodes[j].InnerText;
                    // A file counts as present if it exists under either separator style.
                    if (!File.Exists(strFile.Replace(separators[0], separators[1])) && !File.Exists(strFile.Replace(separators[1], separators[0])))
                    {
                        namespaceNode.RemoveChild(namespaceNode.ChildNodes[j]);
                        if (!needUpdate)
                            needUpdate = true;
                        // Same index correction as for namespaces after RemoveChild.
                        j--;
                    }
                }
            }
            //добавить в конфигурацию
            if (Directory.Exists(tmpPathNamespaces))
            {
                //берем все папки с пространствами имен внутри config
                string[] namespaceDirs = Directory.GetDirectories(tmpPathNamespaces);
                //проверяем их наличие в конфигурации
                for (int i = 0; i < namespaceDirs.Length; i++)
                {
                    string[] files = Directory.GetFiles(namespaceDirs[i]);
                    //Заполняем пространство имен
                    string namespaceDir = namespaceDirs[i];      //берем полное имя папки пространства имен, такое что  config/namespaces/<namespace>
                    //нормализуем разделители слешей
                    string tmpNameNamespace = namespaceDir.Replace(separators[0], separators[1]); //нормализованный прямыми слешами
                    string tmpNameNamespaceBack = namespaceDir.Replace(separators[1], separators[0]); //нормализованный обратными
                    
                    // Stored names may use either separator, so both forms are checked before a
                    // namespace is added.
                    if (configDoc.SelectSingleNode(string.Format(xpathNamespace, tmpNameNamespace)) == null
                        && configDoc.SelectSingleNode(string.Format(xpathNamespace, tmpNameNamespaceBack)) == null) //проверяем записи в файле конфигурации
                    {//если нам не удалось найти указанную директорию, то добавляем ее
                        namespaceElement.SetAttribute(Const.atrName, tmpNameNamespace);
                        // New namespace entries are always stored with forward slashes.
                        configDoc.SelectSingleNode(xpathNamespaces).AppendChild(namespaceElement.Clone());//добавляем копию пространства имен
                        namespaceElement.Attributes.RemoveNamedItem(Const.atrName);
                    }
                    //Заполняем страницы
                    for (int j = 0; j < files.Length; j++)
                    {
                        string fileName = Path.GetFileName(files[j]); // получаем имя файла со страницей которую нужно проверить
                        tmpNameNamespace = namespaceDir.Replace(separators[1],separators[0]);
                        tmpNameNamespaceBack = namespaceDir.Replace(separators[0], separators[1]);
                        //если файла нет в конфигурации ни при одном варианте разделителей, добавляем его
                        if (namespacesNode.SelectSingleNode(string.Format(xpathCheckFile, tmpNameNamespace, fileName)) == null 
                            && namespacesNode.SelectSingleNode(string.Format(xpathCheckFile, tmpNameNamespaceBack, fileName)) == null)
                        {
                            objectElement.InnerText = fileName;
                            // Appends to the forward-slash namespace entry; if that entry is
                            // stored only in the backslash form, this lookup returns null and
                            // throws.
                            configDoc.SelectSingleNode(string.Format(xpathNamespace, namespaceDir.Replace(separators[0], separators[1])))
                                .AppendChild(objectElement.Clone());
                            if (!needUpdate)
                                needUpdate = true;
                        }
                    }

                }

            }
            if (needUpdate)
                configDoc.Save(tmpPathConfig);
        }
        
        /// <summary>
        /// Проверяет записан ли в конфигурацию указанный файл
        /// </summary>
        /// <param name="pathFile">путь до проверяемого файла</param>
        /// <returns>true - указан, false - не указан</returns>
        public static bool CheckFile(string pathFile)
        {
            // The namespace is rebuilt from the parent folder name, so a file "C:\x\login\a.html"
            // maps to "config/namespaces/login".
            string nameNamespace = pathNamespaces + Directory.GetParent(pathFile).Name;//получаем имя родительского каталога для указанного файла
            string fileName = Path.GetFileName(pathFile);//получаем имя файла
            if(configDoc.SelectSingleNode(string.Format(xpathCheckFile,nameNamespace.Replace(separators[0],separators[1]),fileName)) != null
                || configDoc.SelectSingleNode(string.Format(xpathCheckFile,nameNamespace.Replace(separators[1],separators[0]),fileName)) != null)
                return true;
            return false;

        }
        
        /// <summary>
        /// Returns the namespace entry, recorded under either separator, or adds it.
        /// </summary>
        private static XmlNode GetOrAddNamespace(string nameNamespace)
        {
            XmlNode namespaceNode = configDoc.SelectSingleNode(string.Format(xpathNamespace, nameNamespace))
                ?? configDoc.SelectSingleNode(string.Format(xpathNamespace, nameNamespace.Replace(separators[1], separators[0])));
            if (namespaceNode == null)
            {
                namespaceElement.SetAttribute(Const.atrName, nameNamespace);
                namespaceNode = configDoc.SelectSingleNode(xpathNamespaces).AppendChild(namespaceElement.Clone());
                namespaceElement.Attributes.RemoveNamedItem(Const.atrName);
            }
            return namespaceNode;
        }

        /// <summary>
        /// Добавляет страницу в конфигурацию
        /// </summary>
        /// <param name="pathFile">путь до файла</param>
        public static void AddFile(string pathFile)
        {
            string nameNamespace = pathNamespaces + Directory.GetParent(pathFile).Name;
            string fileName = Path.GetFileName(pathFile);
            objectElement.InnerText = fileName;
            GetOrAddNamespace(nameNamespace).AppendChild(objectElement.Clone());
            Directory.CreateDirectory(nameNamespace);
            fileName = nameNamespace + separators[1] + fileName;
            //копируем в папку config, если такой страницы еще нет
            if (!File.Exists(fileName.Replace(separators[1], separators[0])) && !File.Exists(fileName.Replace(separators[0], separators[1])))
                File.Copy(pathFile, fileName);
            
            // Uses tmpPathConfig, the path found at load time, while the browser methods below
            // save to pathConfig directly.
            configDoc.Save(tmpPathConfig);
        }
        /// <summary>
        /// Добавляет страницы в конфигурацию
        /// </summary>
        /// <param name="pathFiles">список имен файлов</param>
        public static void AddFile(string[] pathFiles)
        {
            for (int i = 0; i < pathFiles.Length; i++)
            {
                string nameNamespace = pathNamespaces + Directory.GetParent(pathFiles[i]).Name;
                string fileName = Path.GetFileName(pathFiles[i]);
                objectElement.InnerText = fileName;
                GetOrAddNamespace(nameNamespace).AppendChild(objectElement.Clone());
                Directory.CreateDirectory(nameNamespace);
                fileName = nameNamespace + separators[1] + fileName;
                //копируем в папку config, если такой страницы еще нет
                if (!File.Exists(fileName.Replace(separators[1], separators[0])) && !File.Exists(fileName.Replace(separators[0], separators[1])))
                    File.Copy(pathFiles[i], fileName);
            }
            // Saved once after the whole batch, so an exception part-way through leaves earlier
            // changes only in memory while earlier copies stay on disk.
            configDoc.Save(tmpPathConfig);
        }
        /// <summary>
        /// Возвращает символ для ссылок на кейсы
        /// </summary>
        /// <returns></returns>
        public static string ReturnRefCase()
        {
            return "";
        }
        /// <summary>
        /// Возвращает символ для ссылок на элементы
        /// </summary>
        /// <returns></returns>
        public static string ReturnRefElement()
        {
            return "";
        }
       
        /// <summary>
        /// Добавляет новую опцию для браузера
        /// </summary>
        /// <param name="browserName">имя браузера</param>
        /// <param name="parameter">имя опции</param>
        public static void AddBrowserOption(string browserName, string parameter)
        {
            XmlElement optionNode = configDoc.CreateElement(optionText);
            optionNode.InnerText = parameter;

            // Throws NullReferenceException when no browser with this name exists.
            configDoc.SelectSingleNode(string.Format(xpathBrowser, browserName)).AppendChild(optionNode);

            configDoc.Save(pathConfig);
        }
        /// <summary>
        /// Добавляет новый браузер
        /// </summary>
        /// <param name="browserName">имя добавляемого браузера</param>
        public static void AddBrowser(string browserName)
        {
            // если нет браузера с указанным именем, то добавляем его
            if (configDoc.SelectSingleNode(string.Format(xpathBrowser, browserName)) == null)
            {
                // Both OS path attributes are created empty so GetBrowserPath and SetBrowserPath
                // can later index them by name.
                XmlElement browserNode = configDoc.CreateElement("browser");
                browserNode.SetAttribute(Const.atrName, browserName);

                browserNode.SetAttribute("windowspath", "");
                browserNode.SetAttribute("linuxpath", "");
                
                configDoc.SelectSingleNode(xpathBrowsers).AppendChild(browserNode);

                configDoc.Save(pathConfig);
            }
        }
        /// <summary>
        /// Возвращает путь до указанного браузера, в соответсвии с ОС
        /// </summary>
        /// <param name="nameBrowser">имя браузера</param>
        /// <param name="os">имя ОС</param>
        /// <returns>путь до браузера</returns>
        public static string GetBrowserPath(string nameBrowser, string os)
        {
            // os must be an existing attribute name such as Const.windowsPath or Const.linuxPath;
            // any other value gives null and throws.
            return configDoc.SelectSingleNode(string.Format(xpathBrowser,nameBrowser)).Attributes[os].Value;
        }
        /// <summary>
        /// Задает значение пути до браузера в соответсвии с указанной ОС
        /// </summary>
        /// <param name="nameBrowser">имя браузера</param>
        /// <param name="os">имя ОС</param>
        /// <param name="value">значение пути</param>
        public static void SetBrowserPath(string nameBrowser, string os, string value)
        {
            configDoc.SelectSingleNode(string.Format(xpathBrowser, nameBrowser)).Attributes[os].Value = value;
            configDoc.Save(pathConfig);
        }
        /// <summary>
        /// Удаляет опцию из браузера
        /// </summary>
        /// <param name="browserName">имя браузера</param>
        /// <param name="indexOptions">имя опции</param>
        public static void DeleteBrowserOption(string browserName, int indexOptions)
        {
            // indexOptions counts all child nodes of the browser element, not just option
            // elements.
            configDoc.SelectSingleNode(string.Format(xpathBrowser, browserName)).RemoveChild
                (configDoc.SelectSingleNode(string.Format(xpathBrowser, browserName)).ChildNodes[indexOptions]);

            configDoc.Save(pathConfig);
        }
        /// <summary>
        /// Редактирует опцию браузера
        /// </summary>
        /// <param name="browserName">имя браузера</param>
        /// <param name="nameOption">новое имя опции</param>
        /// <param name="indexOption">старое имя опции</param>
        public static void EditBrowserOption(string browserName,string nameOption,int indexOption)
        {
            // indexOption is a position among child nodes, matching the order returned by
            // GetBrowserOptions.
            XmlNodeList optionList = configDoc.SelectSingleNode(string.Format(xpathBrowser, browserName)).ChildNodes;
            optionList[indexOption].InnerText = nameOption;
            configDoc.Save(pathConfig);
        }
        /// <summary>
        /// Возвращает список опций браузера
        /// </summary>
        /// <param name="browserName">имя браузера</param>
        /// <returns>список опций</returns>
        public static string[] GetBrowserOptions(string browserName)
        {
            XmlNode optionsNode = configDoc.SelectSingleNode(string.Format(xpathBrowser, browserName));
            // An unknown browser yields an empty array rather than an error, unlike the other
            // browser methods.
            if (optionsNode != null)
            {
                string[] options = new string[optionsNode.ChildNodes.Count];
                for (int i = 0; i < options.Length; i++)
                    options[i] = optionsNode.ChildNodes[i].InnerText;
                return options;
            }
            else
                return new string[0];
        }
        /// <summary>
        /// Добавляет параметры теста в конфигурацию
        /// </summary>
        /// <param name="testName">имя теста</param>
        /// <param name="browserName">имя браузера</param>
        /// <param name="parameters">список параметров</param>
        /// <param name="values">список значений</param>
        public static void AddBrowserOptions(string testName, string browserName, string[] parameters, string values)
        {
            
        }
    }
}
