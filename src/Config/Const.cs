/*
 * Collects the string and character constants shared by the configuration code: XML tag and
 * attribute names, browser names, the namespace folder path, forbidden characters and
 * variable-method keywords. ConfigFile takes atrName and atrNamespace from here when it builds
 * namespace and browser elements, but its XPath templates spell the same names literally.
 * pathNamespaces repeats a value that ConfigFile keeps in its own private field, so editing one
 * does not change the other.
 */
namespace SeleniumForm.Config
{
    public static class Const
    {
       /*======================================Для работы конфигурационного файла================================*/
        public const string tagTests = "tests";
        public const string tagTest = "test";
        public const string tagBrowsers = "browsers";
        public const string tagBrowser = "browser";
        public const string tagTestCases = "test-cases";
        public const string tagTestCase = "test-case";
        public const string tagRefCase = "ref-case";
        public const string tagRefElement = "ref-element";
        public const string tagElements = "elements";       
        //Для работы с Тестами
        public const string atrName = "name";
        public const string atrScreenError = "screen_error";
        //Для работы с Браузерами
        public const string atrWait = "wait";
        public const string atrOptions = "options";
        //Для работы с Кейсами и Тестом
        public const string atrAction = "action";
        public const string atrParam = "params";
        public const string atrMethod = "method";
        public const string atrValue = "value";
        public const string atrObject = "object";
        //Для работы с пространствами имен
        public const string atrNamespaces = "namespaces";
        /// <summary>
        /// ConfigFile uses this as an element tag rather than an attribute, creating namespace
        /// elements that its //namespace XPath later finds.
        /// </summary>
        public const string atrNamespace = "namespace";
        public const string atrText = "text";
        //Общие
        public const string charDel = "X";
        public const string elementText = "element";
        //Для работы с переменными
        public const string tagVariables = "variables";
        public const string tagVariable = "variable";
        //Работа с обьектами
        public const string messageFileNot = "File '{0}' not found";
        public const string typeText = "type";
        //Публикация результатов теста

        public const string nameTestResult = "TestResult.xml";
        //названия браузеров
        public static readonly string[] namesBrowsers = { "chrome", "firefox", "opera", "ie", "phantomjs" };

        /// <summary>
        /// These are the same five names that namesBrowsers holds, in the order chrome, firefox,
        /// opera, ie, phantomjs.
        /// </summary>
        public const string chromeText = "chrome";
        public const string firefoxText = "firefox";
        public const string ieText = "ie";
        public const string operaText = "opera";
        public const string phantomjsText = "phantomjs";
        
        //путь до пространств имен
        public const string pathNamespaces = "config/namespaces/";
        /// <summary>
        /// These match the attribute names AddBrowser gives each new browser element;
        /// GetBrowserPath and SetBrowserPath use their OS argument as the attribute name, so that
        /// argument must equal one of these two.
        /// </summary>
        public const string windowsPath = "windowspath";
        public const string linuxPath = "linuxpath";
        public const string defaultText = "default";

        public const string widthText = "width";
        public const string heightText = "height";
        public const string attrCloseBrowser = "close_browser";
        public const string allowedCharacters = "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM1234567890-_";
        /// <summary>
        /// This is a plain string, separate from banFileNameChars; it holds the same nine
        /// characters plus commas.
        /// </summary>
        public const string illegalCharacters = "<,>?/\\|,*,:\"";
        /// <summary>
        /// Все запрещенные символы
        /// </summary>
        public static readonly char[] banChars = new char[] { '®', '™', '„', '“', '«', '»', '>', '<', '≥', '≤', '≈', '≠', '≡',
                            '§',  '&', '∞', '"', '$' };
        /// <summary>
        /// Запрещеные символы для создания файлов
        /// </summary>
        public static readonly char[] banFileNameChars = { '<', '>', '?', '/', '\\', '|', '*', ':', '"' };
        /// <summary>
        /// Методы работы с функциями
        /// </summary>
        public const string varMethodGuidOnce = "guid_once";
        /// <summary>
        /// Each method comes as a once and an always variant, and the random pair also has a (text)
        /// form; varMethodText has the same value as atrText.
        /// </summary>
        public const string varMethodGuidAlways = "guid_always";
        public const string varMethodRandomOnce = "random_once";
        public const string varMethodRandomOnceText = "random_once(text)";

        public const string varMethodRandomAlways = "random_always";
        public const string varMethodRandomAlwaysText = "random_always(text)";
        public const string varMethodText = "text";
    }
}
