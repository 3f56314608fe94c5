/*
 * Holds a suite of browser tests as XML in three in-memory documents and edits them on behalf of
 * the form. The main document is what Save writes to disk. The snapshot holds the state at the
 * last Load or Save; Compare checks for unsaved changes against it and CancelSave restores from
 * it. The expanded copy is rebuilt from the main document by EditDocument, which fills ref-case
 * and ref-element entries from the namespace files they point to and gives each browser a
 * windowspath from ConfigFile. Most setters write the same change to the main and expanded
 * documents, and most getters read the expanded one, so positional indexes must mean the same
 * child in both. Load must run first, because every other method expects a tests root with at
 * least one test.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace SeleniumForm.Config
{
    /// <summary>
    /// All members are static, so the three documents are shared by every caller in the process,
    /// and each call acts on whatever was loaded last.
    /// </summary>
    internal static class TestFile
    {
        /// <summary>
        /// Main document. References stay as written here, for example a ref-case added by
        /// AddRefCase carries only namespace, object and name. Save writes this document,
        /// GetVariables and GetNamesVariables read from it, and AddBrowser takes its positions from
        /// it.
        /// </summary>
        private static XmlDocument testDoc = new XmlDocument { XmlResolver = null };
        /// <summary>
        /// Snapshot of the main document taken at Load and refreshed by Save. Of the editing
        /// methods, only EditTestsName also writes into it, so every other edit shows up as a
        /// difference in Compare.
        /// </summary>
        private static XmlDocument clonTestDoc = new XmlDocument { XmlResolver = null };
        /// <summary>
        /// Expanded working copy produced by EditDocument. Some methods change only this document
        /// (EditBrowserPathInEditDoc, GetSelectedTests, DeleteNotSelectedCase), so ReloadEdit,
        /// CancelSave or Load discard those changes when they rebuild it.
        /// </summary>
        private static XmlDocument editTestDoc = new XmlDocument { XmlResolver = null };
        /// <summary>
        /// Index 0 is a backslash and index 1 a forward slash. EditDocument uses them to join the
        /// namespace and object attributes into a file path.
        /// </summary>
        private static readonly char[] separators = {'\\', '/'};
        /// <summary>
        /// Run against a namespace file. It finds the test-case whose name attribute equals the
        /// name on a ref-case.
        /// </summary>
        private const string xpathTestCaseObject = "//test-cases/test-case[@name='{0}']";
        /// <summary>
        /// Run against a namespace file. It finds the element whose name attribute equals the name
        /// on a ref-element.
        /// </summary>
        private const string xpathElement = "//elements/element[@name='{0}']";
        /// <summary>
        /// The double slash lets test-cases sit at any depth under the named test. Callers use
        /// SelectSingleNode, so the first match in document order is taken.
        /// </summary>
        private const string xpathTestCases = "//test[@name='{0}']//test-cases";
        /// <summary>
        /// Matches any element whose namespace attribute contains a forward slash, which includes
        /// the "config/namespaces/..." values written by AddRefCase and AddRefElement. A namespace
        /// written only with backslashes is not matched and is left unexpanded.
        /// </summary>
        private const string xpathRef = "//*[contains(@namespace,'/')]";
        /// <summary>
        /// The placeholders in this and the following paths are the test name ({0}), the browser
        /// name ({1}) and the option name ({2}), inserted as plain text.
        /// </summary>
        private const string xpathBrowsers = "//test[@name='{0}']/browsers";
        private const string xpathBrowser = "//test[@name='{0}']/browsers/browser[@name='{1}']";
        private const string xpathOption = "//test[@name='{0}']/browsers/browser[@name='{1}']/option[@name='{2}']";
        /// <summary>
        /// Has no test filter, so it matches the browser of that name in every test.
        /// EditBrowserPathInEditDoc relies on this.
        /// </summary>
        private const string xpathAllBrowserOneName = "//browser[@name='{0}']";
        private const string xpathTest = "//test[@name='{0}']";
        /// <summary>
        /// Default suite used when Load gets null: root name "test", one test "test1" with both
        /// flags "true", a browsers element with wait 5 and empty test-cases. Browsers comes before
        /// test-cases, and AddTest and ApplySettingBrowserAllTests depend on that order because
        /// they read them as ChildNodes[0] and ChildNodes[1].
        /// </summary>
        private const string testXml = "<tests name=\"test\"><test name=\"test1\" screen_error=\"true\" close_browser=\"true\"><browsers wait=\"5\"></browsers><test-cases></test-cases></test></tests>";
        /// <summary>
        /// Element name given to each option stored under a browser.
        /// </summary>
        private const string optionText = "option";

        /// <summary>
        /// Берет обьекты из айла обьектов и вставляет в нужный тест-кейс
        /// </summary>
        /// <param name="xmlTestFile">Строка где содержиться тест-кейс</param>
        /// <returns>строка отредактированного теста-кейса</returns>
        private static string EditDocument(string xmlTestFile)
        {
            // получить все refCase и refElement

            var editDoc = new XmlDocument { XmlResolver = null };
            // Works on a fresh document parsed from the string, so the document the XML came from
            // is not touched. Each reference gets values copied from the namespace file it names,
            // then every browser gets its windowspath. Load, ReloadEdit and CancelSave load the
            // returned XML into editTestDoc.
            editDoc.LoadXml(xmlTestFile);
            // The loop never changes a namespace attribute, so the matched set stays the same
            // while attributes are added to its members.
            XmlNodeList refElements = editDoc.SelectNodes(xpathRef);
            for (int i = 0; i < refElements.Count; i++)
            {
                var configNameSpaceDoc = new XmlDocument { XmlResolver = null };
                var attrColl = refElements[i].Attributes;
                // Example: namespace "config\namespaces\site" with object "page.xml" gives
                // "config/namespaces/site/page.xml", and the next step loads it as
                // "config\namespaces\site\page.xml". The file is read again for each reference,
                // even when several references name the same file.
                var nameRef = attrColl.GetNamedItem("namespace").Value.Replace(separators[0], separators[1]) + separators[1] +
                              attrColl.GetNamedItem("object").Value;
                // XmlDocument.Load throws if the file is missing or malformed, so one bad
                // reference stops the whole expansion.
                configNameSpaceDoc.Load(nameRef.Replace(separators[1], separators[0]));
                XmlAttributeCollection refAttributes = null;
                // An element with a slashed namespace that is neither ref-case nor ref-element
                // still has its file loaded, but nothing is copied into it.
                switch (refElements[i].Name)
                {
                    case "ref-case":
                        {
                            // The test-case named by the reference must exist in the file and
                            // carry action, method, params and value. The Attributes indexer
                            // returns null for a missing attribute, so reading its Value would
                            // throw.
                            XmlNode testCaseNode = configNameSpaceDoc.SelectSingleNode(String.Format(
                                xpathTestCaseObject, attrColl.GetNamedItem("name").Value));
                            refAttributes = testCaseNode.Attributes;
                            ((XmlElement) refElements[i]).SetAttribute("action", refAttributes["action"].Value);
                            ((XmlElement) refElements[i]).SetAttribute("method", refAttributes["method"].Value);
                            ((XmlElement) refElements[i]).SetAttribute("params", refAttributes["params"].Value);
                            ((XmlElement) refElements[i]).SetAttribute("value", refAttributes["value"].Value);
                            // Assigning InnerText replaces all children of the ref-case with one
                            // text node holding the source test-case's text.
                            refElements[i].InnerText = testCaseNode.InnerText;
                            break;
                        }
                    case "ref-element":
                        // For a ref-element only method and params come from the file. Action,
                        // value and text keep whatever the test file holds, which AddRefElement
                        // writes into both documents.
                        refAttributes =
                            configNameSpaceDoc.SelectSingleNode(String.Format(xpathElement,
                                                                              attrColl.GetNamedItem("name").Value)).
                                Attributes;
                        ((XmlElement) refElements[i]).SetAttribute("method", refAttributes["method"].Value);
                        ((XmlElement) refElements[i]).SetAttribute("params", refAttributes["params"].Value);
                        break;
                }
            }
            // GetElementsByTagName matches browser elements in every test, however deeply they are
            // nested.
            XmlNodeList xnlBrowsers = editDoc.GetElementsByTagName("browser");
            for (int i = 0; i < xnlBrowsers.Count; i++)
            { // переставляем путь к браузерам
                XmlElement elbrowser = (XmlElement)xnlBrowsers[i];
                // Replaces any windowspath already in the XML, so the expanded copy always shows
                // the path ConfigFile gives at expansion time.
                elbrowser.SetAttribute("windowspath", ConfigFile.GetBrowserPath(xnlBrowsers[i].Attributes["name"].Value,"windowspath"));
            }
            return editDoc.OuterXml;
        }

        /// <summary>
        /// Подгружает файл с тестами
        /// </summary>
        /// <param name="pathTestFile">Путь к этому файлу</param>
        public static void Load(string pathTestFile)
        {
            // With no path, all three documents start from the default suite, so Compare returns
            // true until something is edited.
            if(pathTestFile == null)
            {
                testDoc.LoadXml(testXml);
                clonTestDoc.LoadXml(testXml);
                editTestDoc.LoadXml(testXml);
            }
            else
            {
                // testDoc and clonTestDoc are replaced before the expansion runs. If a referenced
                // namespace file fails to load, those two already hold the new file while
                // editTestDoc keeps its old content.
                testDoc.Load(pathTestFile);
                clonTestDoc.LoadXml(testDoc.OuterXml);
                editTestDoc.LoadXml(EditDocument(testDoc.OuterXml));
            }
        }

        /// <summary>
        ///  Перезагружает документ есди в основном дкументе измененилось поле namespace или object а ести name и macrodocument не изменялось
        /// </summary>
        public static void ReloadEdit()
        {
           // Rebuilds the expanded copy from testDoc. References are re-read from their files and
           // paths from ConfigFile, and any change made only to editTestDoc is lost.
           editTestDoc.LoadXml(EditDocument(testDoc.OuterXml));
        }

        /// <summary>
        /// Получает все назвиния тестов
        /// </summary>
        /// <returns>Массив строк имен тестов</returns>
        public static string[] GetNamesTests()
        {
            // Names come from the expanded copy in document order. That is the same order UpTest
            // and DownTest count in, as long as both documents hold the same tests.
            XmlNodeList tests = editTestDoc.GetElementsByTagName("test");
            string[] namesTests = new string[tests.Count];
            for (int i = 0; i < tests.Count; i++)
            {
                namesTests[i] = tests[i].Attributes["name"].Value;
            }
            return namesTests;
        }

        /// <summary>
        /// Получаем обьект что бы изменить его параметры в forme
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="indexTestCase"></param>
        /// <param name="nameAttribute"></param>
        /// <returns></returns>
        public static string GetTestCaseAttributeValue(string nameTest, int indexTestCase, string nameAttribute)
        {
            // The index counts every child of test-cases (test-case, ref-case and ref-element
            // alike), matching the positions returned by GetTextTestCases and
            // GetAllAttributesValuesAndTextWithTestsCases. The named attribute must exist on that
            // child.
            return editTestDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest)).ChildNodes[indexTestCase].Attributes[nameAttribute].Value;
        }

        /// <summary>
        /// Берем все переменные и их значения
        /// </summary>
        /// <returns>Строки переменных и их значения</returns>
        public static Dictionary<string, string[]> GetVariables()
        {
            // Returns three parallel arrays under the keys "name", "method" and "text". Position i
            // in each array belongs to the same variable, and the same number is what EditVariable
            // and DelVariable expect.
            var dictionary = new Dictionary<string, string[]>();
            // Variables are read from testDoc, not from the expanded copy. The setters below keep
            // both documents in step.
            var variables = testDoc.GetElementsByTagName("variable");
            if (variables.Count > 0)
            {
                dictionary.Add("name",new string[variables.Count]);
                dictionary.Add("method",new string[variables.Count]);
                dictionary.Add("text",new string[variables.Count]);
                for (int i = 0; i < variables.Count; i++)
                {
                    dictionary["name"][i] = variables[i].Attributes["name"].Value;
                    dictionary["method"][i] = variables[i].Attributes["method"].Value;
                    dictionary["text"][i] = variables[i].InnerText;
                }
                return dictionary;
            }
            // With no variables the result is null rather than an empty dictionary, unlike
            // GetNamesVariables, which returns an empty array.
            return null;
        }

        /// <summary>
        /// Добавляет новую переменную
        /// </summary>
        /// <param name="name"></param>
        /// <param name="method"></param>
        /// <param name="text"></param>
        public static void AddVariable(string name, string method, string text)
        {           
            XmlElement variable = null;
            XmlDocument document = null;
            // Only editTestDoc is checked, and the container is then created in both documents.
            // This assumes both documents already agree on whether it exists, which AddVariable
            // and DelVariable maintain.
            if (editTestDoc.GetElementsByTagName("variables").Count == 0)
            {
                // PrependChild makes variables the first child of the tests root, ahead of every
                // test element.
                editTestDoc.GetElementsByTagName("tests")[0].PrependChild(editTestDoc.CreateElement("variables"));
                testDoc.GetElementsByTagName("tests")[0].PrependChild(testDoc.CreateElement("variables"));
            }
            // Pass 0 works on testDoc and pass 1 on editTestDoc. Each pass builds the element with
            // that document's own CreateElement, because a node created by one XmlDocument cannot
            // be inserted into another.
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                         {
                             case 0:
                                     document = testDoc;
                                     break;
                            case 1:
                                    document = editTestDoc;
                                     break;
                }
                variable = document.CreateElement("variable");
                variable.SetAttribute("name", name);
                variable.SetAttribute("method", method);
                variable.InnerText = text;
                // Appended at the end, so the new variable takes the highest number in the
                // numbering used by EditVariable and DelVariable.
                document.GetElementsByTagName("variables")[0].AppendChild(variable.Clone());
            }
        }

        /// <summary>
        /// Редактирует переменную
        /// </summary>
        /// <param name="attrName">Имя атрибута</param>
        /// <param name="value">Значение на которое хотим поменять</param>
        /// <param name="number">Номер переменной в порядке следования в файле конфигурации</param>
        public static void EditVariable(string attrName, string value, int number)
        {
            // The value "text" targets the inner text. Any other name must be an attribute that
            // already exists on the variable, such as name or method. The number counts all
            // variable elements in document order.
            if (!attrName.Equals("text"))
            {
                editTestDoc.GetElementsByTagName("variable")[number].Attributes[attrName].Value = value;
                testDoc.GetElementsByTagName("variable")[number].Attributes[attrName].Value = value;

            }
            else
            {
                editTestDoc.GetElementsByTagName("variable")[number].InnerText = value;
                testDoc.GetElementsByTagName("variable")[number].InnerText = value;
            }
        }

        /// <summary>
        /// Удаление переменной
        /// </summary>
        /// <param name="number"></param>
        public static void DelVariable(int number)
        {
            // The variable at the same position is removed from both documents, so their variable
            // lists must be in the same order.
            editTestDoc.GetElementsByTagName("variables")[0].RemoveChild(editTestDoc.GetElementsByTagName("variable")[number]);
            testDoc.GetElementsByTagName("variables")[0].RemoveChild(testDoc.GetElementsByTagName("variable")[number]);
            // When the last variable is gone, the empty container is removed from both documents.
            // AddVariable creates it again when it is next needed.
            if (editTestDoc.GetElementsByTagName("variables")[0].ChildNodes.Count == 0)
            {
                editTestDoc.GetElementsByTagName("tests")[0].RemoveChild(editTestDoc.GetElementsByTagName("variables")[0]);
                testDoc.GetElementsByTagName("tests")[0].RemoveChild(testDoc.GetElementsByTagName("variables")[0]);
            }
        }

        /// <summary>
        /// Получаем имена всех переменных
        /// </summary>
        /// <returns>Массив с именами переменных</returns>
        public static string[] GetNamesVariables()
        {
            XmlNodeList variables = testDoc.GetElementsByTagName("variable");
            // Starts as an empty array, so a suite without variables yields zero names and not
            // null.
            string[] names = new string[0];
            if (variables.Count > 0)
            {
                names = new string[variables.Count];
                for (int i = 0; i < variables.Count; i++)
                {
                    names[i] = variables[i].Attributes["name"].Value;
                }
            }
            return names;
        }

        /// <summary>
        /// Получаем текст Элементов в тесте
        /// </summary>
        /// <param name="testName"></param>
        /// <returns></returns>
        public static string[] GetTextTestCases(string testName)
        {
            // Reads the expanded copy, so a ref-case contributes the text copied from its
            // namespace file and not its stored reference.
            XmlNodeList testcases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, testName)).ChildNodes;
            String[] texts = new string[testcases.Count];
            for (int i = 0; i < testcases.Count; i++)
            {
                texts[i] = testcases[i].InnerText;
            }
            return texts;
        }

        /// <summary>
        /// Получаем все имена браузеров 
        /// </summary>
        /// <param name="nameTest"></param>
        /// <returns></returns>
        public static string[] GetAllBrowsersName(string nameTest)
        {
            // One name per child of browsers, in document order. That order follows AddBrowser's
            // fixed browser ordering unless the file or ApplySettingBrowserAllTests placed
            // browsers differently.
            XmlNode browsers = editTestDoc.SelectSingleNode(String.Format(xpathBrowsers, nameTest));
            string[] namesBrowsers = new string[browsers.ChildNodes.Count];
            for (int i = 0; i < browsers.ChildNodes.Count; i++)
            {
                namesBrowsers[i] = browsers.ChildNodes[i].Attributes["name"].Value;
            }
            return namesBrowsers;
        }

        /// <summary>
        /// Пптучаем опции браузера в тестах
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="nameBrowser"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetBrowserOptions(string nameTest, string nameBrowser)
        {
            // The children of the chosen browser element are read as options, each with a name and
            // a value attribute.
            XmlNodeList options =
                editTestDoc.SelectSingleNode(String.Format(xpathBrowser, nameTest, nameBrowser)).ChildNodes;
            Dictionary<string, string> listOption = new Dictionary<string, string>(); 
            for (int i = 0; i < options.Count; i++)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so option names must
                // be unique within one browser. AddBrowserOptions and EditBrowserOptions do not
                // check this.
                listOption.Add(options[i].Attributes["name"].Value, options[i].Attributes["value"].Value);
            }
            return listOption;
        }

        /// <summary>
        /// Устанавливает браузер и его опции во всех тестах
        /// </summary>
        /// <param name="nameTest">Имя теста к которому причисляется браузер</param>
        /// <param name="nameBrowser">Имя Браузера</param>
        public static void ApplySettingBrowserAllTests(string nameTest, string nameBrowser)
        {
           // Copies the browser as configured in nameTest, including its options and size, into
           // every test. The path locates that source browser in each document.
           string xpath = String.Format(xpathBrowser, nameTest, nameBrowser);
           XmlNodeList tests = null; // заглушка
           XmlNode browser = null;  // заглушку
            // Pass 0 handles editTestDoc, whose source clone includes windowspath, and pass 1
            // handles testDoc, so each document receives a copy of its own version of the browser.
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        tests = editTestDoc.GetElementsByTagName("test");
                        browser = editTestDoc.SelectSingleNode(xpath).Clone();
                        break;
                    case 1:
                        tests = testDoc.GetElementsByTagName("test");
                        browser = testDoc.SelectSingleNode(xpath).Clone();
                        break;
                }
                for (int j = 0; j < tests.Count; j++)
                {
                    // ChildNodes[0] is taken to be the browsers element, as in the default suite.
                    // The source test itself is included and gets its browser replaced by an
                    // identical copy.
                    XmlNodeList browsersInTest = tests[j].ChildNodes[0].ChildNodes;
                    if (browsersInTest.Count > 0)
                    {
                        for (int k = 0; k < browsersInTest.Count; k++)
                        {
                            if (browsersInTest[k].Attributes["name"].Value.Equals(nameBrowser))
                            {
                                // Insert first, then remove. After the insert the old entry has
                                // shifted one place later. Example: [chrome, opera] with opera at
                                // k=1 becomes [chrome, copy, opera], and removing k+1=2 leaves
                                // [chrome, copy].
                                tests[j].ChildNodes[0].InsertBefore(browser.Clone(), browsersInTest[k]);
                                tests[j].ChildNodes[0].RemoveChild(browsersInTest[k+1]); // так как после вставки браузер встает на одно место вперед
                                break;
                            }
                            // If the scan reaches the end without a match, AddBrowser adds a
                            // default browser to this test in both documents at its ordered
                            // position. Setting k to -1 restarts the scan at 0, where the browser
                            // is now found and replaced with the copy. Because both documents were
                            // updated, pass 1 finds it without adding again.
                            if (k + 1 == browsersInTest.Count)
                            {
                                AddBrowser(tests[j].Attributes["name"].Value, nameBrowser); // если не найдет по браузеру то добавить его с настригками по умолчанию и настроить заново
                                k = -1;
                            }
                        }
                    }
                    else
                    {
                      // An empty browsers element receives the copy by a plain append, without
                      // AddBrowser's ordering.
                      tests[j].ChildNodes[0].AppendChild(browser.Clone());  // если тест пустой то добавит скопированный браузер
                    }
                }

            }
        }

        /// <summary>
        /// очищает все настрйоки браузеров в основном и редктируемом документе
        /// </summary>
        public static void CleanAllSetting()
        {
            // Resets every test in both documents: both flags become true, all browsers are
            // removed and wait goes back to 5, matching the default suite.
            XmlNodeList browsers = null; // заглушка
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0: browsers = editTestDoc.GetElementsByTagName("browsers");
                        break;
                    case 1: browsers = testDoc.GetElementsByTagName("browsers");
                        break;
                }
                for (int j = 0; j < browsers.Count; j++)
                {
                    // Convert.ToString(true) gives "True", and lowering it gives "true", the form
                    // the other setters write. Both attributes must already exist on the test
                    // element.
                    browsers[j].ParentNode.Attributes["screen_error"].Value = Convert.ToString(true).ToLower();
                    browsers[j].ParentNode.Attributes["close_browser"].Value = Convert.ToString(true).ToLower();
                    // RemoveAll drops the attributes of browsers as well as its children, which is
                    // why wait has to be set again afterwards.
                    browsers[j].RemoveAll();
                    ((XmlElement)browsers[j]).SetAttribute("wait","5");
                }
            }
        }

        /// <summary>
        /// Добавляет в конкретный тест и браузер новую опцию с занчением
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="nameBrowser"></param>
        /// <param name="options"></param>
        /// <param name="value"></param>
        public static void AddBrowserOptions(string nameTest, string nameBrowser, string options, string value)
        {
            XmlNode browser = null; // заглушка
            XmlElement elem = null; // заглушка
            // Appends a new option at the end of the browser in both documents, without checking
            // whether that name is already present.
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0: elem = testDoc.CreateElement(optionText);
                            browser = testDoc.SelectSingleNode(String.Format(xpathBrowser, nameTest,nameBrowser));
                        break;
                    case 1: elem = editTestDoc.CreateElement(optionText);
                            browser = editTestDoc.SelectSingleNode(String.Format(xpathBrowser, nameTest, nameBrowser));
                        break;
                }
                elem.SetAttribute("name",options);
                elem.SetAttribute("value",value);
                // The element comes from the same document's CreateElement, so its clone can be
                // appended there.
                browser.AppendChild(elem.Clone());
            }
        }

        /// <summary>
        /// Удаляет Выбранную опцию в тесте и браузере
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="nameBrowser"></param>
        /// <param name="options"></param>
        public static void DeleteBrowserOptions(string nameTest,string nameBrowser, string options)
        {
            XmlNode option = null; // заглшука
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    // The option is found by name under the given test and browser and removed
                    // from that browser. Only the first option with that name is removed.
                    case 0: option =  testDoc.SelectSingleNode(String.Format(xpathOption, nameTest, nameBrowser,options)); 
                            testDoc.SelectSingleNode(String.Format(xpathBrowser, nameTest, nameBrowser)).RemoveChild(option);
                        break;
                    case 1: option = editTestDoc.SelectSingleNode(String.Format(xpathOption, nameTest, nameBrowser, options));
                            editTestDoc.SelectSingleNode(String.Format(xpathBrowser, nameTest, nameBrowser)).RemoveChild(option);
                        break;
                }
            }
        }

        /// <summary>
        /// Метод редактирующий обе переменные 
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="nameBrowser"></param>
        /// <param name="options"></param>
        /// <param name="value"></param>
        public static void EditBrowserOptions(string nameTest, string nameBrowser, string options, string value, string oldNameOptions)
        {
            XmlNode option = null; // заглшука
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    // The option is looked up by its old name, so a single call can rename it and
                    // change its value. The new name is not checked against the other options.
                    case 0: option = testDoc.SelectSingleNode(String.Format(xpathOption, nameTest, nameBrowser, oldNameOptions));
                        break;
                    case 1: option = editTestDoc.SelectSingleNode(String.Format(xpathOption, nameTest, nameBrowser, oldNameOptions));
                        break;
                }
                option.Attributes["name"].Value = options;
                option.Attributes["value"].Value = value;
            }
        }

        /// <summary>
        /// метод редактирующий путь к браузеру в дефолтной конфигурации 
        /// так как в основном документе оно не будет отражаться вообще
        /// а в редактируемом надо поменять как обновление путей браузера 
        /// </summary>
        /// <param name="browserName"></param>
        /// <param name="value"></param>
        public static void EditBrowserPathInEditDoc(string browserName, string value)
        {
            // Updates the named browser in every test, but only in the expanded copy. testDoc is
            // left as is, so the path is not saved, and ReloadEdit, CancelSave or Load take the
            // path from ConfigFile again.
            XmlNodeList browserlist = editTestDoc.SelectNodes(String.Format(xpathAllBrowserOneName, browserName));
            for (int j = 0; j < browserlist.Count; j++)
            {
                browserlist[j].Attributes["windowspath"].Value = value;
            }
        }

        /// <summary>
        /// метод получает размер браузера для конкретного теста
        /// </summary>
        /// <param name="testName"></param>
        /// <param name="browserName"></param>
        /// <returns></returns>
        public static string[] GetBrowserSize(string testName, string browserName)
        {
           // Size is read from the expanded copy.
           XmlNode browser = editTestDoc.SelectSingleNode(String.Format(xpathBrowser, testName, browserName));
            // If either attribute is missing, both are set to "0" in both documents, overwriting
            // one that was present. Example: width="800" with no height returns ["0", "0"]. This
            // changes testDoc, so Compare will then report a change.
            if(browser.Attributes["width"] == null || browser.Attributes["height"] == null) // либо если вдруг атрибута нет в тесте. 
                                                                                            // подстраховка
            {
                for (int i = 0; i < 2; i++)
                {
                    switch (i)
                    {
                        case 0:
                            browser = testDoc.SelectSingleNode(String.Format(xpathBrowser, testName, browserName));
                            break;
                        case 1:
                            browser = editTestDoc.SelectSingleNode(String.Format(xpathBrowser, testName, browserName));
                            break;
                    }
                    ((XmlElement) browser).SetAttribute("width", "0");
                    ((XmlElement) browser).SetAttribute("height", "0");
                }
            }
            // After the repair loop, browser points at the editTestDoc node from pass 1. Otherwise
            // it is still the node read first. Either way the result is [width, height] as
            // strings.
            string[] size = new string[2];
            size[0] = browser.Attributes["width"].Value;
            size[1] = browser.Attributes["height"].Value;
            return size;
        }

        /// <summary>
        /// метот редактирует ширину и высоту браузера которые назначены на определеный тест
        /// </summary>
        /// <param name="testName"></param>
        /// <param name="browserName"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public static void EditBrowserSize(string testName, string browserName, string width, string height)
        {
            // Both attributes must already exist on the browser in both documents. AddBrowser
            // creates them as "0", and GetBrowserSize adds them when one is missing.
            XmlNode browser = null; //заглушка
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        browser = testDoc.SelectSingleNode(String.Format(xpathBrowser, testName, browserName));
                        break;
                    case 1:
                        browser = editTestDoc.SelectSingleNode(String.Format(xpathBrowser, testName, browserName));
                        break;
                }
                browser.Attributes["width"].Value = width;
                browser.Attributes["height"].Value = height;
            }
        }

        /// <summary>
        /// Добавляет браузер выбранный в тест
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="nameBrowser"></param>
        public static void AddBrowser(string nameTest, string nameBrowser)
        {
            // index is the number of existing browsers that stay in front of the new one. Zero
            // means the new browser goes first.
            int index = 0; // позиция с которой добавлять браузер
            // Counted in testDoc and reused for editTestDoc, so both documents must list the same
            // browsers in the same order.
            int allBrowsers = testDoc.SelectSingleNode(String.Format(xpathBrowsers,nameTest)).ChildNodes.Count;
            // Keeps the order chrome, firefox, opera, ie, phantomjs. A name not listed here keeps
            // index 0 and is put first. A browser already in the test is not checked for, so it
            // can be added twice.
            switch (nameBrowser)
            {
                case "chrome":
                    index = 0;
                    break;
                case "firefox":
                    // Firefox goes after chrome when the test has chrome, otherwise it goes first.
                    if (testDoc.SelectSingleNode(String.Format(xpathBrowser, nameTest,"chrome")) != null)
                        index = 1;
                    break;
                case "opera":
                    // Opera goes in front of any ie and phantomjs. Example: [chrome, firefox, ie,
                    // phantomjs] gives allBrowsers 4 and browsersAfter 2, so index is 2 and opera
                    // is inserted after ChildNodes[1], giving chrome, firefox, opera, ie,
                    // phantomjs.
                    int browsersAfter = testDoc.SelectNodes(String.Format(xpathBrowser, nameTest, "ie")).Count;
                    browsersAfter += testDoc.SelectNodes(String.Format(xpathBrowser, nameTest, "phantomjs")).Count;
                    if (browsersAfter > 0)
                        index = allBrowsers - browsersAfter;
                    else
                        index = allBrowsers;
                    break;
                case "ie":
                    // ie goes just before phantomjs when phantomjs is present, otherwise at the
                    // end.
                    if (testDoc.SelectSingleNode(String.Format(xpathBrowser, nameTest, "phantomjs")) != null)
                        index = allBrowsers - 1;
                    else
                        index = allBrowsers;

                    break;
                case "phantomjs":
                    // phantomjs always goes last.
                    index = allBrowsers;
                    break;
            }
            XmlDocument document = null; //заглушка
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0: document = testDoc;
                        break;
                    case 1: document = editTestDoc;
                        break;
                }

                XmlElement elem = document.CreateElement("browser");
                elem.SetAttribute("name", nameBrowser);
                // A new browser starts with size "0" by "0", which gives EditBrowserSize
                // attributes it can overwrite.
                elem.SetAttribute("width", "0");
                elem.SetAttribute("height", "0");
                // Only the expanded copy (pass 1) gets windowspath, taken from ConfigFile as
                // EditDocument would set it, so the saved testDoc never stores it.
                if (i == 1)
                {
                    elem.SetAttribute("windowspath", ConfigFile.GetBrowserPath(nameBrowser, "windowspath"));
                }
                // Index 0 uses PrependChild. Otherwise the browser is inserted after the child at
                // index - 1, so it ends up at position index.
                if (index == 0)
                    (document.SelectSingleNode(String.Format(xpathBrowsers, nameTest))).PrependChild(elem);
                else
                    (document.SelectSingleNode(String.Format(xpathBrowsers, nameTest))).InsertAfter(elem,(document.SelectSingleNode(String.Format(xpathBrowsers,nameTest))).ChildNodes[index - 1]);
            }
        }

        /// <summary>
        /// Удаление определенного браузера из теста
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="nameBrowser"></param>
        public static void DelBrowser(string nameTest, string nameBrowser)
        {
            // Removes the first browser with that name from the test in both documents. The
            // browser must exist in each document.
            XmlDocument document = null; // заглушка  
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0: document = testDoc;
                        break;
                    case 1: document = editTestDoc;
                        break;
                }
                (document.SelectSingleNode(String.Format(xpathBrowsers, nameTest))).RemoveChild(document.SelectSingleNode(String.Format(xpathBrowser, nameTest, nameBrowser)));
            }
        }

        /// <summary>
        /// Метод получает время ожидания между действиями
        /// </summary>
        /// <param name="nameTest"></param>
        /// <returns></returns>
        public static int GetTimeWaitElement(string nameTest)
        {
            // Convert.ToInt32 parses the wait attribute of the test's browsers element and throws
            // FormatException for text that is not a whole number.
            return Convert.ToInt32(editTestDoc.SelectSingleNode(String.Format(xpathBrowsers, nameTest)).Attributes["wait"].Value);
        }

        /// <summary>
        /// Метод устанавливает время ожидания между действиями
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="waitSecond"></param>
        public static void SetTimeWaitElement(string nameTest, int waitSecond)
        {
           // Written as the decimal text of the number into both documents.
           testDoc.SelectSingleNode(String.Format(xpathBrowsers, nameTest)).Attributes["wait"].Value = waitSecond.ToString();
           editTestDoc.SelectSingleNode(String.Format(xpathBrowsers, nameTest)).Attributes["wait"].Value = waitSecond.ToString();

        }

        /// <summary>
        /// Метод получает поле из теста о том нужно создать сриншот в случае ошибки
        /// </summary>
        /// <param name="nameTest"></param>
        /// <returns></returns>
        public static bool GetScreenError(string nameTest)
        {
            // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
            // FormatException for any other text.
            return Convert.ToBoolean(editTestDoc.SelectSingleNode(String.Format(xpathTest, nameTest)).Attributes["screen_error"].Value);
        }

        /// <summary>
        /// Метод устанавливает поле из теста о том нужно создать сриншот в случае ошибки
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="screenError"></param>
        public static void SetScreenError(string nameTest, bool screenError)
        {
            // Stored in lower case, "true" or "false", like the default suite.
            testDoc.SelectSingleNode(String.Format(xpathTest, nameTest)).Attributes["screen_error"].Value = Convert.ToString(screenError).ToLower();
            editTestDoc.SelectSingleNode(String.Format(xpathTest, nameTest)).Attributes["screen_error"].Value = Convert.ToString(screenError).ToLower();
        }

        /// <summary>
        /// Метод считывает поле из теста об отрыти и закрытии браузера для выполенения теста
        /// </summary>
        /// <param name="nameTest"></param>
        /// <returns></returns>
        public static bool GetCloseBrowser(string nameTest)
        {
            // Read from the expanded copy. A missing attribute is not an error here.
            XmlAttribute attr = editTestDoc.SelectSingleNode(String.Format(xpathTest, nameTest)).Attributes["close_browser"];
            if (attr!=null)
            return Convert.ToBoolean(attr.Value);
            ((XmlElement) editTestDoc.SelectSingleNode(String.Format(xpathTest, nameTest))).SetAttribute("close_browser", "true");
            ((XmlElement)testDoc.SelectSingleNode(String.Format(xpathTest, nameTest))).SetAttribute("close_browser", "true");
            // A missing flag is treated as true.
            return true;
        }

        /// <summary>
        /// Метод устанавливает поле из теста об отрыти и закрытии браузера для выполенения теста
        /// </summary>
        /// <param name="nameTest"></param>
        /// <param name="closeBrowser"></param>
        public static void SetCloseBrowser(string nameTest, bool closeBrowser)
        {
            // Assigns through Attributes[...], so the attribute must already exist.
            // GetCloseBrowser adds it when missing.
            testDoc.SelectSingleNode(String.Format(xpathTest, nameTest)).Attributes["close_browser"].Value = Convert.ToString(closeBrowser).ToLower();
            editTestDoc.SelectSingleNode(String.Format(xpathTest, nameTest)).Attributes["close_browser"].Value = Convert.ToString(closeBrowser).ToLower();
        }

        /// <summary>
        /// Иземняет имя тестов в документе
        /// </summary>
        /// <param name="nameTests"></param>
        public static void EditTestsName(string nameTests)
        {
            // Also written to the snapshot, so renaming the root alone does not count as an
            // unsaved change in Compare, and CancelSave keeps the new name.
            testDoc.GetElementsByTagName("tests")[0].Attributes["name"].Value = nameTests;
            clonTestDoc.GetElementsByTagName("tests")[0].Attributes["name"].Value = nameTests;
            editTestDoc.GetElementsByTagName("tests")[0].Attributes["name"].Value = nameTests;
        }

        /// <summary>
        /// Изменяет имя теста 
        /// </summary>
        /// <param name="oldNameTest"></param>
        /// <param name="newNameTests"></param>
        public static void EditTestName(string oldNameTest, string newNameTests)
        {
            // Renames the first test with the old name in both documents. The new name is not
            // checked against other tests, and since lookups take the first match, a duplicate
            // name leaves the later test unreachable by name.
            testDoc.SelectSingleNode(String.Format(xpathTest, oldNameTest)).Attributes["name"].Value = newNameTests;
            editTestDoc.SelectSingleNode(String.Format(xpathTest, oldNameTest)).Attributes["name"].Value = newNameTests;
        }

        /// <summary>
        /// Устанавливает значение Атрибута тест-кейса определенного теста
        /// </summary>
        /// <param name="nameTest">Имя Теста</param>
        /// <param name="indexTestCase">индекс тест-кейса</param>
        /// <param name="nameAttribute">имя атрибута</param>
        /// <param name="value">значение</param>
        public static void SetTestCaseAttributeValue(string nameTest, int indexTestCase,
                                                     string nameAttribute, string value)
        {
            // "text" targets the inner text. Any other name must be an existing attribute on the
            // child in both documents. A ref-case added by AddRefCase carries only namespace,
            // object and name in testDoc, so its action, method, params or value cannot be set
            // there.
            if(nameAttribute.Equals("text"))
            {
                testDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest)).ChildNodes[indexTestCase].InnerText = value;
                editTestDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest)).ChildNodes[indexTestCase].InnerText = value;
            }
            else
            {
                testDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest)).ChildNodes[indexTestCase].Attributes[nameAttribute].Value = value;
                editTestDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest)).ChildNodes[indexTestCase].Attributes[nameAttribute].Value = value;
            }
        }

        /// <summary>
        /// Получает текст и все атрибуты ВСЕХ тест-кейсов определенного теста
        /// </summary>
        /// <param name="testName">имя теста</param>
        /// <returns>Словарь массивов из атрибутов</returns>
        public static Dictionary<string, string[]> GetAllAttributesValuesAndTextWithTestsCases(string testName)
        {
            // Returns six parallel arrays keyed action, method, params, value, text and type, one
            // position per child of test-cases.
            var dic = new Dictionary<string, string[]>();
            XmlNode testcases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
            for (int i = 0; i < testcases.ChildNodes.Count; i++)
            {
                // The keys are created when the first child is reached, so a test with no steps
                // returns an empty dictionary without those keys.
                if (dic.Count == 0)
                {
                    dic.Add("action", new string[testcases.ChildNodes.Count]);
                    dic.Add("method", new string[testcases.ChildNodes.Count]);
                    dic.Add("params", new string[testcases.ChildNodes.Count]);
                    dic.Add("value", new string[testcases.ChildNodes.Count]);
                    dic.Add("text", new string[testcases.ChildNodes.Count]);
                    dic.Add("type", new string[testcases.ChildNodes.Count]);
                }

                    // Every child in the expanded copy must carry action, method, params and
                    // value. A missing one leaves the indexer with null, and reading Value then
                    // throws.
                    dic["action"][i] = testcases.ChildNodes[i].Attributes["action"].Value;
                
                  
                    dic["method"][i] = testcases.ChildNodes[i].Attributes["method"].Value;
                 
                    dic["params"][i] = testcases.ChildNodes[i].Attributes["params"].Value;
               
                    dic["value"][i] = testcases.ChildNodes[i].Attributes["value"].Value;
                                  
                    dic["text"][i] = testcases.ChildNodes[i].InnerText;
                                  
                    // The element name (test-case, ref-case or ref-element) tells the caller which
                    // kind of step is at this position.
                    dic["type"][i] = testcases.ChildNodes[i].Name;
                   
            }
            return dic;
        }

        /// <summary>
        /// Добавляет тест-кейс в тест
        /// </summary>
        /// <param name="testName">Имя теста</param>
        /// <param name="indexCase">Индекс курсора с кликнутым по списку тест-кейсом 
        ///	после которого нужно добавить тест-кейс
        /// </param>
        public static void AddNewTestCase(string testName, int indexCase)
        {
            XmlElement newCase = null;
            XmlNode testCases = null;
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        testCases = testDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
                        newCase = testDoc.CreateElement("test-case");
                        break;
                    case 1:
                        testCases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
                        newCase = editTestDoc.CreateElement("test-case");
                        break;
                }
                newCase.SetAttribute("action", "");
                // A new step starts with empty action, params, value and text, and a method of a
                // single space.
                newCase.SetAttribute("method", " ");
                newCase.SetAttribute("params", "");
                newCase.SetAttribute("value", "");
                newCase.InnerText = "";
                // If indexCase is past the last child (for example 0 on an empty list), ChildNodes
                // returns null and InsertAfter with a null reference puts the new step at the
                // beginning.
                testCases.InsertAfter(newCase, testCases.ChildNodes[indexCase]);
            }
        }

        /// <summary>
        /// Добавляет тест-кейс из Обьекта в тест
        /// </summary>
        /// <param name="testName">Имя теста</param>
        public static void AddRefCase(string testName, string nameSpace, string nameObject, string name, Dictionary<string, string> refCase)
        {
            // testDoc gets only the reference (namespace, object, name). editTestDoc also gets the
            // resolved action, method, params, value and text from refCase, which is what
            // EditDocument would copy from the file.
            XmlNode parent = null; //Заглушка
            for (int i = 0; i < 2; i++)
            {
                XmlElement elem = null; // заглушка
                switch (i)
                {
                    case 0: 
                        parent = testDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
                        elem = testDoc.CreateElement("ref-case");
                        break;
                    case 1:
                        parent = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
                        elem = editTestDoc.CreateElement("ref-case");
                        // refCase must contain action, method, params, value and text. The
                        // Dictionary indexer throws KeyNotFoundException for a missing key.
                        elem.SetAttribute("action", refCase["action"]);
                        elem.SetAttribute("method", refCase["method"]);
                        elem.SetAttribute("params", refCase["params"]);
                        elem.SetAttribute("value", refCase["value"]);
                        elem.InnerText = refCase["text"];
                        break;
                }
                // The "config/namespaces/" prefix contains a slash, so the reference is picked up
                // again by the namespace path when EditDocument rebuilds the expanded copy.
                elem.SetAttribute("namespace", "config/namespaces/" + nameSpace);
                elem.SetAttribute("object", nameObject);
                elem.SetAttribute("name", name);
                // Added as the last step of the test in both documents.
                parent.AppendChild(elem.Clone());
            }
        }

        /// <summary>
        /// Добавляет тест-кейс из Обьекта(элемента) в тест
        /// </summary>
        /// <param name="testName">Имя теста</param>
        public static void AddRefElement(string testName, string nameSpace, string nameObject, string name, Dictionary<string, string> refCase)
        {
            // Both documents get action, value and text. Only the expanded copy also gets method
            // and params, the two attributes EditDocument copies from the namespace file for a
            // ref-element.
            XmlNode parent = null;
            for (int i = 0; i < 2; i++)
            {
                XmlElement elem = null;
                switch (i)
                {
                    case 0:
                        parent = testDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
                        elem = testDoc.CreateElement("ref-element");
                        break;
                    case 1:
                        parent = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
                        elem = editTestDoc.CreateElement("ref-element");
                        elem.SetAttribute("method", refCase["method"]);
                        elem.SetAttribute("params", refCase["params"]);
                        break;
                }
                elem.SetAttribute("action", refCase["action"]);
                elem.SetAttribute("value", refCase["value"]);
                elem.InnerText = refCase["text"];
                elem.SetAttribute("namespace", "config/namespaces/" + nameSpace);
                elem.SetAttribute("object", nameObject);
                elem.SetAttribute("name", name);
                parent.AppendChild(elem.Clone());
            }
        }

        /// <summary>
        /// Перемещает тест-кейс в тесте вверх
        /// </summary>
        /// <param name="nameTest">имя теста</param>
        /// <param name="currentIndex">индекс тест-кейса(индекс позиции в курсоре)</param>
        public static void UpTestCase(string nameTest, int currentIndex)
        {
            XmlNode testCases = null;
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0: 
                        testCases = testDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest));
                        break;
                    case 1:
                        testCases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest));
                        break;
                }
                // Moves the step at currentIndex in front of the one before it, swapping the two.
                // Example: [a, b, c] with currentIndex 2 becomes [a, c, b].
                testCases.InsertBefore(testCases.ChildNodes[currentIndex], testCases.ChildNodes[currentIndex - 1]);
            }

        }

        /// <summary>
        /// Перемещает тест тест вниз
        /// </summary>
        /// <param name="nameTest">имя теста</param>
        /// <param name="currentIndex">индекс теста(индекс позиции в курсоре)</param>
        public static void DownTestCase(string nameTest, int currentIndex)
        {
            XmlNode testCases = null;
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        testCases = testDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest));
                        break;
                    case 1:
                        testCases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest));
                        break;
                }
                // Moves the step after the next one, swapping the two. Example: [a, b, c] with
                // currentIndex 1 becomes [a, c, b]. At the last index the reference node is null,
                // and InsertAfter then puts the step at the beginning.
                testCases.InsertAfter(testCases.ChildNodes[currentIndex], testCases.ChildNodes[currentIndex + 1]);
            }
        }

        /// <summary>
        /// Заменяет тест-кейс в тесте выбранным кейсом условия
        /// </summary>
        /// <param name="nameTest">имя теста</param>
        /// <param name="indexOldCase">индекс тест-кейса который нужно заменить</param>
        /// <param name="indexNewCase">индекс тест-кейса на кторый нужно заменить</param>
        public static void ReplaceCase(string nameTest, int indexOldCase, int indexNewCase)
        {
            XmlNode testCases = null;
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0: testCases = testDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest));
                        break;
                    case 1: testCases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, nameTest));
                        break;
                }

                // The step at indexNewCase is moved in front of the old step, which is then
                // removed by reference, so the new step may lie above or below it.
                XmlNode oldCase = testCases.ChildNodes[indexOldCase];
                // Example: [a, b, c] with indexOldCase 0 and indexNewCase 2 becomes [c, a, b],
                // then a is removed, leaving [c, b]. The list ends one step shorter.
                testCases.InsertBefore(testCases.ChildNodes[indexNewCase], oldCase);
                testCases.RemoveChild(oldCase);
            }
        }

        /// <summary>
        /// Удаляет тест-кейс в тесте
        /// </summary>
        /// <param name="testName">Имя теста</param>
        /// <param name="indexCase">Номер позиции тест-кейса в листа OList</param>
        public static void DeleteCase(string testName, int indexCase)
        {
            // The same position is removed in each document, so the two step lists must be in the
            // same order.
            XmlNode testCases = testDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
            testCases.RemoveChild(testCases.ChildNodes[indexCase]);
            testCases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
            testCases.RemoveChild(testCases.ChildNodes[indexCase]);
        }

        /// <summary>
        /// добавляет тест
        /// </summary>
        /// <param name="testName">Название теста</param>
        public static void AddTest(string testName)
        {
            // countTests is taken from testDoc before anything is appended, so it is the index the
            // new test will have. It is reused for editTestDoc, so both documents must hold the
            // same number of tests.
            XmlNodeList tests = testDoc.GetElementsByTagName("test");
            int countTests = tests.Count;
            XmlNode test = null; // заглушка что бы не присваивать не нфчего значения
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        tests = testDoc.GetElementsByTagName("test");
                        // The first test is used as a template, so at least one test must exist.
                        // The copy keeps that test's screen_error, close_browser and browsers wait
                        // values.
                        testDoc.GetElementsByTagName("tests")[0].AppendChild(tests[0].Clone());
                        test = testDoc.GetElementsByTagName("test")[countTests];
                        break;
                    case 1:
                        tests = editTestDoc.GetElementsByTagName("test");
                        editTestDoc.GetElementsByTagName("tests")[0].AppendChild(tests[0].Clone());
                        test = editTestDoc.GetElementsByTagName("test")[countTests];
                        break;
                }

                test.Attributes["name"].Value = testName;
                // j=1 clears test-cases and j=0 clears browsers, relying on the order in the
                // default suite. Children are removed from last to first so the live ChildNodes
                // indexes do not shift during the loop, for example indexes 2, 1, 0 for three
                // children.
                for (int j = 1; j >= 0; j--)
                {
                    for (int k = test.ChildNodes[j].ChildNodes.Count - 1; k >= 0; k--)
                    {
                        test.ChildNodes[j].RemoveChild(test.ChildNodes[j].ChildNodes[k]);
                    }
                }
            }

        }

        /// <summary>
        /// Удаляет тест
        /// </summary>
        /// <param name="testName">имя теста</param>
        public static void DeleteTest(string testName)
        {
            // Removes the first test with that name from each document. The name must exist in
            // both.
            testDoc.GetElementsByTagName("tests")[0].RemoveChild(testDoc.SelectSingleNode(string.Format(xpathTest, testName)));
            editTestDoc.GetElementsByTagName("tests")[0].RemoveChild(editTestDoc.SelectSingleNode(String.Format(xpathTest, testName)));
        }

        /// <summary>
        /// Сравнивает clone документ первоначальный и Обявленный для пользователя
        /// </summary>
        /// <returns>true - если совпадают</returns>
        public static bool Compare()
        {
            // Compares the serialized XML as strings, so any difference in testDoc counts,
            // including attributes written by GetCloseBrowser or GetBrowserSize. editTestDoc is
            // not compared.
            if (testDoc.OuterXml.Equals(clonTestDoc.OuterXml))
                return true;
            return false;
        }

        /// <summary>
        /// Сохраняет редатируемый файл и перезаписывает обьявленого файла
        /// </summary>
        /// <param name="testPath"></param>
        public static void Save(string testPath)
        {
            // Writes testDoc with its references unexpanded and with any windowspath that exists
            // only in the expanded copy left out. The snapshot is then refreshed, so Compare
            // returns true. editTestDoc is not rebuilt.
            testDoc.Save(testPath);
            clonTestDoc.LoadXml(testDoc.OuterXml);
        }

        /// <summary>
        /// Перезаписывает редактируемый файл Обявленным файлом в котором не производилось
         /// Пользовательских изменений
        /// </summary>
        public static void CancelSave()
        {
            // Restores testDoc from the snapshot and rebuilds the expanded copy, dropping both
            // user edits and changes made only to editTestDoc.
            testDoc.LoadXml(clonTestDoc.OuterXml);
            editTestDoc.LoadXml(EditDocument(testDoc.OuterXml));
        }

        /// <summary>
        /// Перемещает тест вверх
        /// </summary>
        public static void UpTest(int currentIndex)
        {
            XmlDocument document = null; // заглушка
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        document = testDoc;
                        break;
                    case 1:
                        document = editTestDoc;
                        break;
                }

                // The index counts test elements in document order. The variables element has a
                // different tag name and is not counted. The test moves in front of its
                // predecessor in each document.
                document.GetElementsByTagName("tests")[0].InsertBefore(
                    document.GetElementsByTagName("test")[currentIndex], document.GetElementsByTagName("test")[currentIndex - 1]);
            }
        }

        /// <summary>
        /// Перемещает Тест вниз
        /// </summary>
        public static void DownTest(int currentIndex)
        {
            XmlDocument document = null; // заглушка
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        document = testDoc;
                        break;
                    case 1:
                        document = editTestDoc;
                        break;
                }

                // Swaps the test with the one after it. Example: tests [t1, t2, t3] with
                // currentIndex 0 become [t2, t1, t3].
                document.GetElementsByTagName("tests")[0].InsertAfter(
                    document.GetElementsByTagName("test")[currentIndex], document.GetElementsByTagName("test")[currentIndex + 1]);
            }
        }

        /// <summary>
        /// Получает строку из отредактированного файла тестов в котором есть только выбранные тесты
        /// </summary>
        /// <param name="notSelectedTestNames">Массив строк содержащих имена не выбранных тестов</param>
        /// <returns>Строка содержащая только выбранные тесты</returns>
        public static string GetSelectedTests(string[] notSelectedTestNames)
        {
            // Unselected tests are removed from editTestDoc itself, not from a copy, so getters
            // stop seeing them until ReloadEdit, CancelSave or Load. testDoc is untouched, so
            // Compare and Save are unaffected.
            for (int i = 0; i < notSelectedTestNames.Length; i++)
            {
                editTestDoc.GetElementsByTagName("tests")[0].RemoveChild(editTestDoc.SelectSingleNode(string.Format(xpathTest, notSelectedTestNames[i])));
            }
            // The remaining XML is parsed into a new document and serialized again for the return
            // value.
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(editTestDoc.OuterXml);
            return doc.OuterXml;
        }

        /// <summary>
        /// удаляет элемент из тест-кейса  которые не были отмечены для тестирования
        /// </summary>
        /// <param name="testName">Имя теста</param>
        /// <param name="indexCase">индекс элемента</param>
        public static void DeleteNotSelectedCase(string testName, int indexCase)
        {
            // Acts only on the expanded copy. Positions shift after each removal, so removing
            // index 2 and then index 3 removes the original steps 2 and 4. Removing from the
            // highest index down keeps the original positions valid.
            XmlNode testCases = editTestDoc.SelectSingleNode(String.Format(xpathTestCases, testName));
            testCases.RemoveChild(testCases.ChildNodes[indexCase]);
        }
    }
}
