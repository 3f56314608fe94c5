/*
 * Runs browser tests from an XML document through Selenium WebDriver and saves an XML file of
 * results. Run parses the document and fills the two static variable dictionaries through
 * LoadVariables. It then calls RunTest once for every browser of every test. RunTest starts a
 * driver with StartDriver and passes each test-case child to RunStep, which expands {name}
 * placeholders through Substitute, so LoadVariables must run before any step. Each step outcome
 * becomes a command element through AddCommand, and the pass and fail totals end up in the root
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.IE;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Opera;
using OpenQA.Selenium.PhantomJS;
using SeleniumForm.Config;

namespace selen_form_lib
{
    /// <summary>
    /// Запускает тесты из XML в браузерах через Selenium WebDriver и пишет файл результатов
    /// в виде, который читает окно Result.
    /// </summary>
    public static class TestRunner
    {
        /// <summary>
        /// One instance serves every random variable method for the whole process, so successive
        /// picks come from one sequence.
        /// </summary>
        private static readonly Random random = new Random();
        // Значения переменных *_once, одно на весь запуск
        private static Dictionary<string, string> onceValues;
        /// <summary>
        /// Maps each variable name to a two-element array of its method and inner text, so
        /// Substitute can recompute values that are not kept in onceValues; a later variable with
        /// the same name overwrites an earlier one.
        /// </summary>
        private static Dictionary<string, string[]> variables;

        /// <summary>
        /// Выполняет все тесты документа и сохраняет результат
        /// </summary>
        /// <param name="testsXml">XML тестов (рабочая копия с подставленными объектами)</param>
        /// <param name="resultPath">путь до файла результатов</param>
        public static void Run(string testsXml, string resultPath)
        {
            // With a null XmlResolver, LoadXml does not fetch external DTDs or entities that the
            // test XML refers to.
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(testsXml);
            // Must come before any RunStep because Substitute reads the dictionaries this fills;
            // it also replaces them, so values from an earlier Run are not reused.
            LoadVariables(doc);

            var result = new XmlDocument();
            XmlElement results = result.CreateElement("test-results");
            result.AppendChild(results);
            // Result читает атрибуты test-results по позиции: failures, name, success, total
            results.SetAttribute("failures", "");
            results.SetAttribute(Const.atrName, doc.DocumentElement.GetAttribute(Const.atrName));
            results.SetAttribute("success", "");
            results.SetAttribute("total", "");

            int total = 0, failures = 0;
            // GetElementsByTagName searches all descendants, so test elements are found at any
            // depth.
            foreach (XmlElement test in doc.GetElementsByTagName(Const.tagTest))
            {
                // Only the first browsers element of a test is read; its wait attribute goes to
                // RunTest along with each browser.
                XmlElement browsers = (XmlElement)test.GetElementsByTagName(Const.tagBrowsers)[0];
                foreach (XmlElement browser in browsers.GetElementsByTagName(Const.tagBrowser))
                {
                    // Total counts test and browser pairs, e.g. 2 tests with 3 browsers each give
                    // total 6.
                    total++;
                    if (!RunTest(test, browsers, browser, results))
                        failures++;
                }
            }
            results.SetAttribute("failures", failures.ToString());
            // ToLower turns the .NET True and False into the lowercase true and false that the
            // result file uses.
            results.SetAttribute("success", (failures == 0).ToString().ToLower());
            results.SetAttribute("total", total.ToString());
            result.Save(resultPath);
        }

        /// <summary>
        /// Выполняет один тест в одном браузере
        /// </summary>
        /// <returns>true - тест прошел</returns>
        private static bool RunTest(XmlElement test, XmlElement browsers, XmlElement browser, XmlElement results)
        {
            string testName = test.GetAttribute(Const.atrName);
            string browserName = browser.GetAttribute(Const.atrName);
            // The test element is appended before anything runs, so it is listed even when the
            // driver fails to start.
            XmlElement testResult = results.OwnerDocument.CreateElement(Const.tagTest);
            testResult.SetAttribute(Const.atrName, testName + " (" + browserName + ")");
            // Empty placeholders fix the order of name, success and time before the real values
            // are set at the end.
            testResult.SetAttribute("success", "");
            testResult.SetAttribute("time", "");
            results.AppendChild(testResult);

            // Measures the whole test, including driver start and quit, not only the steps.
            Stopwatch testTime = Stopwatch.StartNew();
            bool success = true;
            IWebDriver driver = null;
            try
            {
                driver = StartDriver(browserName, browser);
            }
            catch (Exception e)
            {
                // A driver start failure is recorded as one failed command named after the browser
                // with zero time; no steps are listed and the test fails.
                AddCommand(testResult, browserName, "false", 0, e.Message);
                success = false;
            }

            if (driver != null)
            {
                // The implicit wait in seconds from the browsers element applies to every
                // FindElement of this driver, e.g. a wait of 5 lets a missing element fail after
                // about 5 seconds.
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(Convert.ToInt32(browsers.GetAttribute(Const.atrWait)));
                // Each child is later cast to XmlElement, so the test-cases element is expected to
                // hold only step elements.
                XmlNodeList steps = test.GetElementsByTagName(Const.tagTestCases)[0].ChildNodes;
                for (int i = 0; i < steps.Count; i++)
                {
                    XmlElement step = (XmlElement)steps[i];
                    // A step's label is its inner text, or its action name when the text is empty.
                    string name = step.InnerText == "" ? step.GetAttribute(Const.atrAction) : step.InnerText;
                    // After the first failure, every later step is recorded as skipped with zero
                    // time and is not run, so the result still lists all steps.
                    if (!success)
                    {
                        AddCommand(testResult, name, "skip", 0, null);
                        continue;
                    }
                    Stopwatch stepTime = Stopwatch.StartNew();
                    try
                    {
                        RunStep(driver, step);
                        AddCommand(testResult, name, "true", stepTime.Elapsed.TotalSeconds, null);
                    }
                    catch (Exception e)
                    {
                        success = false;
                        string error = e.Message;
                        // Whether to capture a screenshot comes from the test's screen-error
                        // attribute, parsed as a boolean.
                        if (Convert.ToBoolean(test.GetAttribute(Const.atrScreenError)))
                        {
                            // The file name joins test, browser and the 1-based step number, e.g.
                            // the third step of test Login in chrome gives Login_chrome_3.png in
                            // the working directory.
                            string file = string.Format("{0}_{1}_{2}.png", testName, browserName, i + 1);
                            try
                            {
                                ((ITakesScreenshot)driver).GetScreenshot().SaveAsFile(file, ScreenshotImageFormat.Png);
                                error += "\nScreenshot: " + file;
                            }
                            catch (Exception screenError)
                            {
                                // A screenshot failure is appended to the message rather than
                                // thrown, so the step's own error is still recorded.
                                error += "\nScreenshot: " + screenError.Message;
                            }
                        }
                        AddCommand(testResult, name, "false", stepTime.Elapsed.TotalSeconds, error);
                    }
                }
                // The browser stays open only when the close attribute is exactly false; a missing
                // attribute reads as empty and the driver quits.
                if (test.GetAttribute(Const.attrCloseBrowser) != "false")
                    driver.Quit();
            }
            testResult.SetAttribute("success", success.ToString().ToLower());
            testResult.SetAttribute("time", Seconds(testTime.Elapsed.TotalSeconds));
            return success;
        }

        /// <summary>
        /// Adds one command element with the given success text (true, false or skip) and the time;
        /// an error-message child appears only when error is non-null, so passed and skipped steps
        /// have none.
        /// </summary>
        private static void AddCommand(XmlElement testResult, string name, string success, double time, string error)
        {
            XmlElement command = testResult.OwnerDocument.CreateElement("command");
            command.SetAttribute(Const.atrName, name);
            command.SetAttribute("success", success);
            command.SetAttribute("time", Seconds(time));
            if (error != null)
                command.AppendChild(testResult.OwnerDocument.CreateElement("error-message")).InnerText = error;
            testResult.AppendChild(command);
        }

        private static string Seconds(double time)
        {
            // Three fixed decimals in the invariant culture keep a dot separator whatever the
            // machine locale, e.g. 1.23456 becomes 1.235.
            return time.ToString("0.000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Запускает драйвер браузера с опциями и размером окна из теста
        /// </summary>
        private static IWebDriver StartDriver(string browserName, XmlElement browser)
        {
            // The driver folder comes from the config for this browser, using the Windows key on
            // Win32NT and the Linux key otherwise; an empty result lets each driver service use
            // its default lookup.
            string path = ConfigFile.GetBrowserPath(browserName,
                Environment.OSVersion.Platform == PlatformID.Win32NT ? Const.windowsPath : Const.linuxPath);
            // Lazy sequence of option name and value pairs: Chrome and Opera use only the name as
            // a command-line argument, Firefox sets a preference, PhantomJS adds a capability, and
            // Internet Explorer ignores options.
            var options = browser.GetElementsByTagName("option").Cast<XmlElement>()
                .Select(o => new KeyValuePair<string, string>(o.GetAttribute(Const.atrName), o.GetAttribute(Const.atrValue)));
            IWebDriver driver;
            switch (browserName)
            {
                case Const.chromeText:
                    var chrome = new ChromeOptions();
                    foreach (var option in options)
                        chrome.AddArgument(option.Key);
                    driver = new ChromeDriver(path == "" ? ChromeDriverService.CreateDefaultService() : ChromeDriverService.CreateDefaultService(path), chrome);
                    break;
                case Const.operaText:
                    var opera = new OperaOptions();
                    foreach (var option in options)
                        opera.AddArgument(option.Key);
                    driver = new OperaDriver(path == "" ? OperaDriverService.CreateDefaultService() : OperaDriverService.CreateDefaultService(path), opera);
                    break;
                case Const.firefoxText:
                    var firefox = new FirefoxOptions();
                    foreach (var option in options)
                        firefox.SetPreference(option.Key, option.Value);
                    driver = new FirefoxDriver(path == "" ? FirefoxDriverService.CreateDefaultService() : FirefoxDriverService.CreateDefaultService(path), firefox);
                    break;
                case Const.phantomjsText:
                    var phantomjs = new PhantomJSOptions();
                    foreach (var option in options)
                        phantomjs.AddAdditionalCapability(option.Key, option.Value);
                    driver = new PhantomJSDriver(path == "" ? PhantomJSDriverService.CreateDefaultService() : PhantomJSDriverService.CreateDefaultService(path), phantomjs);
                    break;
                case Const.ieText:
                    driver = new InternetExplorerDriver(path == "" ? InternetExplorerDriverService.CreateDefaultService() : InternetExplorerDriverService.CreateDefaultService(path), new InternetExplorerOptions());
                    break;
                default:
                    throw new ArgumentException(string.Format("Unknown browser '{0}'", browserName));
            }
            string width = browser.GetAttribute(Const.widthText), height = browser.GetAttribute(Const.heightText);
            // The window is maximized only when both width and height are empty or zero; otherwise
            // both are converted, e.g. 1024 and 768 set that exact size.
            if ((width == "" || width == "0") && (height == "" || height == "0"))
                driver.Manage().Window.Maximize();
            else
                driver.Manage().Window.Size = new Size(Convert.ToInt32(width), Convert.ToInt32(height));
            return driver;
        }

        /// <summary>
        /// Выполняет один шаг теста; ошибка шага - исключение
        /// </summary>
        private static void RunStep(IWebDriver driver, XmlElement step)
        {
            // The value is expanded before dispatch, so every action sees substituted text.
            string value = Substitute(step.GetAttribute(Const.atrValue));
            string action = step.GetAttribute(Const.atrAction);
            // Actions that need no element return from this switch, so a locator is built only for
            // element actions.
            switch (action)
            {
                case "go":
                    driver.Navigate().GoToUrl(value);
                    return;
                case "next_tab":
                    // The value is a 0-based index into the current window handles.
                    driver.SwitchTo().Window(driver.WindowHandles[Convert.ToInt32(value)]);
                    return;
                case "jscript":
                    ((IJavaScriptExecutor)driver).ExecuteScript(value);
                    return;
                case "screen":
                    ((ITakesScreenshot)driver).GetScreenshot().SaveAsFile(value, ScreenshotImageFormat.Png);
                    return;
                case "pause":
                    // The value is a number of milliseconds.
                    Thread.Sleep(Convert.ToInt32(value));
                    return;
                case "title":
                    Check(value, driver.Title);
                    return;
            }

            // An unknown locator method throws here, which fails the step before any element
            // lookup.
            By by = Locator(step.GetAttribute(Const.atrMethod), Substitute(step.GetAttribute(Const.atrParam)));
            switch (action)
            {
                case "open_new_tab":
                    ((IJavaScriptExecutor)driver).ExecuteScript("window.open(arguments[0]);", driver.FindElement(by).GetAttribute("href"));
                    driver.SwitchTo().Window(driver.WindowHandles.Last());
                    break;
                case "text":
                    driver.FindElement(by).SendKeys(value);
                    break;
                case "search":
                    // Passes only if the element is found within the implicit wait, because
                    // FindElement throws otherwise.
                    driver.FindElement(by);
                    break;
                case "click":
                    driver.FindElement(by).Click();
                    break;
                case "move_element":
                    new Actions(driver).MoveToElement(driver.FindElement(by)).Perform();
                    break;
                case "compare":
                    IWebElement element = driver.FindElement(by);
                    // Compares visible text, or the value attribute when the text is empty, as
                    // with input fields.
                    Check(value, element.Text == "" ? element.GetAttribute("value") : element.Text);
                    break;
                case "compare_all":
                    // Texts of all matches are joined with semicolons, e.g. two items A and B must
                    // equal A;B; no match gives an empty string.
                    Check(value, string.Join(";", driver.FindElements(by).Select(e => e.Text)));
                    break;
                case "not_element":
                    // FindElements returns an empty list rather than throwing, but with an
                    // implicit wait set it waits the full time before returning none, so this step
                    // takes that long to pass.
                    if (driver.FindElements(by).Count > 0)
                        throw new Exception(string.Format("Element '{0}' found", by));
                    break;
                case "compare_attribute":
                    // The value has the form attribute:expected, split at the first colon, e.g.
                    // class:btn active checks that class equals btn active; the expected part may
                    // itself contain colons.
                    int colon = value.IndexOf(':');
                    Check(value.Substring(colon + 1), driver.FindElement(by).GetAttribute(value.Substring(0, colon)));
                    break;
                case "clean":
                    driver.FindElement(by).Clear();
                    break;
                case "number_elements":
                    // The count is compared as text, e.g. a value of 3 passes only when exactly
                    // three elements match.
                    Check(value, driver.FindElements(by).Count.ToString());
                    break;
                default:
                    throw new ArgumentException(string.Format("Unknown action '{0}'", action));
            }
        }

        /// <summary>
        /// Plain string equality, so the check is case-sensitive and exact about whitespace.
        /// </summary>
        private static void Check(string expected, string actual)
        {
            if (expected != actual)
                throw new Exception(string.Format("Expected '{0}', actual '{1}'", expected, actual));
        }

        /// <summary>
        /// Maps the step's method attribute to a Selenium locator; any other name throws.
        /// </summary>
        private static By Locator(string method, string param)
        {
            switch (method)
            {
                case "id": return By.Id(param);
                case "class": return By.ClassName(param);
                case "name": return By.Name(param);
                case "xpath": return By.XPath(param);
                case "css": return By.CssSelector(param);
                default: throw new ArgumentException(string.Format("Unknown method '{0}'", method));
            }
        }

        /// <summary>
        /// Читает переменные документа и считает значения *_once на весь запуск
        /// </summary>
        private static void LoadVariables(XmlDocument doc)
        {
            variables = new Dictionary<string, string[]>();
            onceValues = new Dictionary<string, string>();
            foreach (XmlElement variable in doc.GetElementsByTagName(Const.tagVariable))
            {
                string name = variable.GetAttribute(Const.atrName), method = variable.GetAttribute(Const.atrMethod);
                variables[name] = new[] { method, variable.InnerText };
                // The plain text method and every method whose name contains _once are evaluated
                // here and stored, so each {name} gives one value for the whole run; other methods
                // are computed again on each use.
                if (method == Const.varMethodText || method.Contains("_once"))
                    onceValues[name] = VariableValue(method, variable.InnerText);
            }
        }

        private static string VariableValue(string method, string text)
        {
            switch (method)
            {
                case Const.varMethodText:
                    return text;
                case Const.varMethodGuidOnce:
                case Const.varMethodGuidAlways:
                    return Guid.NewGuid().ToString();
                case Const.varMethodRandomOnce:
                case Const.varMethodRandomAlways:
                    string[] range = text.Split(':');
                    // The text is min:max with both ends inclusive; Next excludes its upper bound,
                    // hence the +1, e.g. 1:6 yields a number from 1 to 6.
                    return random.Next(Convert.ToInt32(range[0]), Convert.ToInt32(range[1]) + 1).ToString();
                case Const.varMethodRandomOnceText:
                case Const.varMethodRandomAlwaysText:
                    string[] texts = text.Split(';');
                    // One entry is picked uniformly from the semicolon-separated list, e.g. a;b;c
                    // gives a, b or c.
                    return texts[random.Next(texts.Length)];
                default:
                    throw new ArgumentException(string.Format("Unknown variable method '{0}'", method));
            }
        }

        /// <summary>
        /// Подставляет значения переменных вместо {name}
        /// </summary>
        private static string Substitute(string text)
        {
            // Matches braces with no braces inside, e.g. id_{n} with n stored as 5 becomes id_5;
            // unknown names stay as written, braces included, and substituted text is not scanned
            // again.
            return Regex.Replace(text, @"\{([^{}]+)\}", m =>
            {
                string name = m.Groups[1].Value;
                if (onceValues.ContainsKey(name))
                    return onceValues[name];
                // Non-once variables are recomputed for each placeholder, so two guid placeholders
                // of the same always variable in one string get different values.
                return variables.ContainsKey(name) ? VariableValue(variables[name][0], variables[name][1]) : m.Value;
            });
        }
    }
}
