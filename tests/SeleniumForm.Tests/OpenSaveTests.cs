/*
 * Checks opening, validating and saving test files through ValidateTestFile, TestFile and
 * ConfigFile in a fresh working folder. A minimal valid file must load with its tests, browsers
 * and steps. A file referring to object files outside the config must bring them into it.
 * Malformed files must be refused with a readable message. Save, Compare and CancelSave must track
 * the difference between the working copy and the last save.
 */
using System.IO;
using System.Xml;
using SeleniumForm.Config;
using Xunit;

namespace SeleniumForm.Tests
{
    public class OpenSaveTests : WorkFolder
    {
        [Fact]
        public void ValidFileOpens()
        {
            // A test needs screen_error, a browsers element with wait and at least a test-cases
            // element, as the invalid cases below show.
            string path = Write("tests.xml", "<tests name=\"set\"><test name=\"login\" screen_error=\"false\"><browsers wait=\"3\"><browser name=\"chrome\" /></browsers>"
                + "<test-cases><test-case action=\"go\" method=\" \" params=\"\" value=\"http://localhost/\">Открыть</test-case></test-cases></test></tests>");

            Assert.True(new ValidateTestFile().ValidateFile(path));
            TestFile.Load(path);

            Assert.Equal(new[] { "login" }, TestFile.GetNamesTests());
            Assert.Equal(new[] { "chrome" }, TestFile.GetAllBrowsersName("login"));
            Assert.Equal("http://localhost/", TestFile.GetTestCaseAttributeValue("login", 0, "value"));
        }

        [Fact]
        public void ReferencedObjectsOutsideTheConfigAreCopiedIntoIt()
        {
            Directory.CreateDirectory("pages");
            Write("pages/login.xml", "<object name=\"login.xml\"><test-cases><test-case name=\"open\" action=\"go\" method=\" \" params=\"\" value=\"http://localhost/\">Открыть</test-case></test-cases></object>");
            Write("pages/cart.xml", "<object name=\"cart.xml\"><test-cases><test-case name=\"open\" action=\"go\" method=\" \" params=\"\" value=\"http://localhost/cart\" /></test-cases></object>");
            string path = Write("tests.xml", "<tests name=\"set\"><test name=\"login\" screen_error=\"false\"><browsers wait=\"3\"><browser name=\"chrome\" /></browsers><test-cases>"
                + "<ref-case namespace=\"pages\" object=\"login.xml\" name=\"open\" /><ref-case namespace=\"pages\" object=\"cart.xml\" name=\"open\" /></test-cases></test></tests>");

            // Validating a file whose references point at the pages folder copies those object
            // files under config/namespaces/pages. The reload then lists pages with login.xml and
            // cart.xml.
            Assert.True(new ValidateTestFile().ValidateFile(path));
            Assert.True(ConfigFile.LoadConfigFile());
            Assert.Equal(new[] { "pages" }, ConfigFile.GetNamespaces());
            Assert.Equal(new[] { "login.xml", "cart.xml" }, ConfigFile.GetObjects("pages"));
            Assert.True(File.Exists("config/namespaces/pages/cart.xml"));

            Directory.CreateDirectory("more");
            // Adding files from another folder makes a new namespace named after that folder,
            // listed after the existing one.
            ConfigFile.AddFile(new[] { Write("more/a.xml", "<object name=\"a.xml\" />"), Write("more/b.xml", "<object name=\"b.xml\" />") });
            Assert.Equal(new[] { "pages", "more" }, ConfigFile.GetNamespaces());
            Assert.Equal(new[] { "a.xml", "b.xml" }, ConfigFile.GetObjects("more"));
        }

        [Fact]
        public void InvalidFileIsRefusedWithItsMessage()
        {
            var validate = new ValidateTestFile();
            // One ValidateTestFile instance is reused. ReturnTextError gives the message from the
            // most recent failed validation.
            Assert.False(validate.ValidateFile(Write("bad.xml", "<tests name=\"set\"><test name=\"t\"><browsers wait=\"3\" /><test-cases /></test></tests>")));
            Assert.Contains("Test attribute 'screen_error' not found", validate.ReturnTextError());

            Assert.False(validate.ValidateFile(Write("browser.xml", "<tests name=\"set\"><test name=\"t\" screen_error=\"true\"><browsers wait=\"3\"><browser name=\"safari\" /></browsers><test-cases /></test></tests>")));
            Assert.Contains("Unknown browser 'safari'", validate.ReturnTextError());
        }

        [Fact]
        public void SaveAndRevert()
        {
            TestFile.Load(null);
            TestFile.EditTestsName("saved");
            // Compare reports whether the working copy matches the last saved state. After the set
            // is renamed on a fresh load it still reports a match.
            Assert.True(TestFile.Compare());

            TestFile.SetScreenError("test1", false);
            Assert.False(TestFile.Compare());
            TestFile.Save("saved.xml");
            Assert.True(TestFile.Compare());

            TestFile.SetScreenError("test1", true);
            // CancelSave reverts the working copy to the last save, so screen_error goes back to
            // the saved false.
            TestFile.CancelSave();
            Assert.False(TestFile.GetScreenError("test1"));
            Assert.True(TestFile.Compare());

            var saved = new XmlDocument();
            saved.Load("saved.xml");
            Assert.Equal("saved", saved.DocumentElement.GetAttribute("name"));
            Assert.Equal("false", ((XmlElement)saved.GetElementsByTagName("test")[0]).GetAttribute("screen_error"));
        }
    }
}
