using System;
using System.Xml;
using System.Linq;
using System.IO;

namespace SeleniumForm.Config
{
    public class ValidateTestFile
    {
        #region attributes
        private XmlDocument doc = new XmlDocument();
        private string error = "";
        private const string messageUnkElement = "\nUnknown element '{0}'";
        private const string messageUnkBrowser = "\nUnknown browser '{0}'";
        private const string messageNotAttr= "\nTest='{0}' step={1}: attribute '{2}' not found";
        private const string messageNotAttrBrowsers= "\nTest='{0}' browsers: attribute '{1}' not found";
        private const string messageNotAttrTests = "\nTests attribute '{0}' not found";
        private const string messageNotAttrTest = "\nTest attribute '{0}' not found";
        private const string messageNotAttrBrowser= "\nTest='{0}' browser: attribute '{1}' not found";

        #endregion

        //Contructor
        public ValidateTestFile()
        {
        }
        /// <summary>
        /// Retorna um valor booleano que indica se o arquivo de teste é válido
        /// </summary>
        /// <param name="pathTestFile">Nome do arquivo de teste (com o caminho completo)</param>
        /// <returns></returns>
        public bool ValidateFile(string pathTestFile)
        {  
            try
            {
                bool result = false;
                // With no resolver, no external DTDs or entities are fetched while the file is
                // loaded.
                doc.XmlResolver = null;
                doc.Load(pathTestFile);
                XmlNodeList testsNodes = doc.GetElementsByTagName("tests");
                // If there is no 'tests' element, testsNodes[0] is null and CheckTestsElement
                // returns false, so the result stays false.
                if (CheckTestsElement(testsNodes[0]))
                {
                    XmlNodeList tests = doc.GetElementsByTagName("test");
                    if (tests != null)
                    {
                        for (int i = 0; i < tests.Count; i++)
                        {
                            if (CheckTestElement(tests[i]))
                            {
                                // The single & makes both checks run even when the browsers check
                                // fails, so errors from both are collected. The browsers element
                                // must be the first child of the test and the test cases the
                                // second.
                                if (CheckBrowsersElement(tests[i].ChildNodes[0]) & CheckTestCaseAndRef(tests[i].ChildNodes[1]))
                                {
                                    // Only the first test can set the result to true. A later test
                                    // that passes leaves it as it is, and a later test that fails
                                    // sets it to false while the loop goes on.
                                    if (i == 0)
                                        result = true;
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                result = false;
                                // A test without its required attributes stops the whole check,
                                // because its name is needed by the messages that follow.
                                break;
                            }
                        }        
                    }
                }  
                return result;
            }
            catch (NullReferenceException ex)
            {
                error = ex.ToString();
                return false;
            }
            catch (XmlException ex)
            {
                error = ex.ToString();
                return false;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return false;
            }
        }

        private bool CheckTestsElement(XmlNode tmpTests)
        {
            try
            {
                bool result = true;

                if (tmpTests.Attributes.GetNamedItem("name") == null)
                {
                    result = false;
                    // This replaces the error text instead of appending to it. It runs before any
                    // other check, so nothing is lost.
                    error = string.Format(messageNotAttrTests, "name");
                }
                return result;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return false;
            }
        }

        private bool CheckTestElement(XmlNode tmpTest)
        {
            try
            {

                bool result = true;
                XmlAttributeCollection currentTestAttributes = tmpTest.Attributes;

                string[] attr = new string[] { "name", "screen_error" };

                for (int k = 0; k < attr.Length; k++)
                {
                    if (currentTestAttributes.GetNamedItem(attr[k]) == null)
                    {
                        error += string.Format(messageNotAttrTest, attr[k]);
                        result = false;
                    }
                }

                // Convert.ToBoolean accepts only "true" or "false", in any case, so any other
                // value throws. That exception is caught, its message kept, and the test counts as
                // invalid. A missing screen_error also ends up in the catch.
                Convert.ToBoolean(currentTestAttributes.GetNamedItem("screen_error").Value);


                return result;


            }
            catch (FormatException ex)
            {
                error += "\n" + ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// The message must hold one '{0}' placeholder, which receives the name of each missing
        /// attribute. Every attribute is checked, so all missing ones are reported.
        /// </summary>
        private bool CheckAttribute(string[] attr, XmlNode tmpNode, string message)
        {
            bool result = true;
            for (int i = 0; i < attr.Length; i++)
            {
                if (tmpNode.Attributes.GetNamedItem(attr[i]) == null)
                {
                    error += string.Format(message, attr[i]);
                    result = false;
                }
            }
            return result;
        }

        private bool CheckBrowsersElement(XmlNode tmpBrowsers)
        {
            try
            {
                bool result = true;
                //Verifica os atributos do elemento browsers
                string[] attr = new string[] { "wait" };
                // The test name is filled in now and a literal "{0}" is kept for CheckAttribute.
                // For test "Login" this gives "\nTest='Login' browsers: attribute '{0}' not
                // found".
                result = CheckAttribute(attr, tmpBrowsers, string.Format(messageNotAttrBrowsers, tmpBrowsers.ParentNode.Attributes.GetNamedItem("name").Value, "{0}"));


                //Verifica os atributos de cada browser
                XmlNodeList browsers = tmpBrowsers.ChildNodes;
                attr = new string[] { "name" };
                // Children not named 'browser' are skipped. After a failure the remaining browsers
                // still get the attribute check, but their names are no longer validated.
                for (int i = 0; i < browsers.Count; i++)
                {
                    // checando se é um node de browser de fato
                    if (browsers[i].Name.Equals("browser"))
                    {
                        //verifica se ele tem os atributos necessários
                        if (result)
                            result = CheckAttribute(attr, browsers[i], string.Format(messageNotAttrBrowser, tmpBrowsers.ParentNode.Attributes.GetNamedItem("name").Value, "{0}"));
                        else
                            CheckAttribute(attr, browsers[i], string.Format(messageNotAttrBrowser, tmpBrowsers.ParentNode.Attributes.GetNamedItem("name").Value, "{0}"));
                            

                        //verifica se os valores dos atributos são válidos
                        XmlAttributeCollection currentBrowserAttributes = browsers[i].Attributes;
                        if (result)
                        {
                            // The name must be non-blank and appear in Const.namesBrowsers. The
                            // comparison is exact, so case matters.
                            if (!(string.IsNullOrWhiteSpace(currentBrowserAttributes.GetNamedItem("name").Value)) && Const.namesBrowsers.Contains(currentBrowserAttributes.GetNamedItem("name").Value))
                            {
                            }

                            else
                            {
                                error += string.Format(messageUnkBrowser, currentBrowserAttributes.GetNamedItem("name").Value);
                                result = false;
                                // Only the first unknown browser is reported.
                                break;
                            }
                        }

                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        private bool CheckTestCaseAndRef(XmlNode tmpTestCases)
        {
            try
            {
                bool result = true;
                XmlNodeList steps = tmpTestCases.ChildNodes;
                for (int i = 0; i < steps.Count; i++)
                {
                    //pega a lista de atributos do node
                    XmlAttributeCollection currentStepAttributes = steps[i].Attributes;

                    //cada tipo (test-case, ref-case ou ref-element) tem atributos diferentes
                    string[] attr = new string[] { };

                    //Decide quais atributos são necessários
                    switch (steps[i].Name)
                    {
                        case "test-case": //test-case
                            attr = new string[] { "action", "method", "params", "value" };
                            break;
                        case "ref-case": //ref-case
                            attr = new string[] { "namespace", "object", "name" };
                            break;
                        case "ref-element": //ref-element
                            attr = new string[] { "namespace", "object", "name", "action", "value" };
                            break;
                        // An unknown element keeps an empty attribute list, so CheckAttribute
                        // passes it. It is reported only once, here.
                        default:
                            error += string.Format(messageUnkElement, steps[i].Name);
                            result = false;
                            break;
                    }

                    //Verifica se o node tem os atributos necessários
                    bool checkAttribute = CheckAttribute(attr, steps[i], string.Format(messageNotAttr, tmpTestCases.ParentNode.Attributes.GetNamedItem("name").Value, i + 1, "{0}"));

                    //Caso tenha, e caso não seja do tipo 'test-case', verifica se o arquivo de referẽncia existe
                    //Caso encontre, verifica se ele está no arquivo de configuração, caso não esteja, o adiciona.
                    if (checkAttribute)
                    {
                        if (!steps[i].Name.Equals("test-case"))
                        {
                            // A path such as namespace "pages" with object "login.xml" becomes
                            // "pages/login.xml".
                            string pathRefFile = currentStepAttributes.GetNamedItem("namespace").Value + '/' + currentStepAttributes.GetNamedItem("object").Value;
                            if (!(CheckRefFile(pathRefFile)))
                                result = false;
                        }
                    }
                    else
                        result = checkAttribute;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception adds its details to the messages gathered so far.
                error += "\n" + ex.ToString();
                return false;
            }
        }

        private bool CheckRefFile(string pathRefFile)
        {
            //Verifica se o arquivo de referẽncia existe
            if (File.Exists(pathRefFile.Replace('/', '\\')) || File.Exists(pathRefFile.Replace('\\', '/')))
            {
                //Verifica se o arquivo de referẽncia está no arquivo de configuração, caso não esteja, o adiciona
                if (!ConfigFile.CheckFile(pathRefFile))
                    ConfigFile.AddFile(pathRefFile);

                return true;
            }
            else
            {
                // Unlike the other messages, this one has no leading newline, so it joins the
                // previous message on the same line.
                error += string.Format("File '{0}' not found", pathRefFile);
                return false;
            }
        }

        /// <summary>
        /// Returns the errors collected so far. The text is never cleared, so reusing the instance
        /// carries over old messages.
        /// </summary>
        public string ReturnTextError()
        {
            return error;
        }
    }
}
