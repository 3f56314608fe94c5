/*
 * Runs test sets through TestRunner in headless chrome against local HTML pages and reads back the
 * XML result file. The file is loaded with TestFile and the whole set is passed to TestRunner.Run.
 * The asserts check summary attributes, one test element per test and browser, and one command per
 * step with its success, message and screenshot. The second test checks how variable methods
 * expand inside step values.
 */
using System.Xml;
using SeleniumForm.Config;
using selen_form_lib;
using Xunit;

namespace SeleniumForm.Tests
{
    public class TestRunnerTests : WorkFolder
    {
        /// <summary>
        /// Shared browsers block: a 1-second element wait and chrome at 800×600 with headless
        /// options, so the runner needs no display.
        /// </summary>
        private const string browser = "<browsers wait=\"1\"><browser name=\"chrome\" width=\"800\" height=\"600\">"
            + "<option name=\"--headless\" value=\"\" /><option name=\"--no-sandbox\" value=\"\" /><option name=\"--disable-gpu\" value=\"\" /></browser></browsers>";

        [Fact]
        public void RunWritesResultOfEachTestAndStep()
        {
            string page = Write("page.html", "<html><head><title>Вход</title></head><body><input id=\"user\" value=\"\" />"
                + "<span class=\"item\">a</span><span class=\"item\">b</span></body></html>");
            // The pass test types {user}, which the text variable replaces with its content, and
            // the compare step then finds the same value. compare_all checks every .item element
            // against the semicolon-separated list.
            string path = Write("tests.xml", "<tests name=\"set\"><variables><variable name=\"user\" method=\"text\">Иван</variable></variables>"
                + "<test name=\"pass\" screen_error=\"false\" close_browser=\"true\">" + browser + "<test-cases>"
                + "<test-case action=\"go\" method=\" \" params=\"\" value=\"file://" + page + "\">Открыть</test-case>"
                + "<test-case action=\"title\" method=\" \" params=\"\" value=\"Вход\"></test-case>"
                + "<test-case action=\"text\" method=\"id\" params=\"user\" value=\"{user}\">Ввести</test-case>"
                + "<test-case action=\"compare\" method=\"id\" params=\"user\" value=\"Иван\">Сравнить</test-case>"
                + "<test-case action=\"compare_all\" method=\"class\" params=\"item\" value=\"a;b\"></test-case>"
                + "</test-cases></test>"
                + "<test name=\"fail\" screen_error=\"true\" close_browser=\"true\">" + browser + "<test-cases>"
                + "<test-case action=\"go\" method=\" \" params=\"\" value=\"file://" + page + "\">Открыть</test-case>"
                + "<test-case action=\"number_elements\" method=\"css\" params=\"span.item\" value=\"3\">Посчитать</test-case>"
                + "<test-case action=\"click\" method=\"id\" params=\"user\" value=\"\">Кликнуть</test-case>"
                + "</test-cases></test></tests>");
            Assert.True(new ValidateTestFile().ValidateFile(path));
            TestFile.Load(path);

            TestRunner.Run(TestFile.GetSelectedTests(new string[0]), Const.nameTestResult);

            var result = new XmlDocument();
            result.Load(Const.nameTestResult);
            XmlElement results = result.DocumentElement;
            // The root's attributes are expected in a fixed order: failures, name, success, total.
            Assert.Equal(new[] { "failures", "name", "success", "total" }, new[] { results.Attributes[0].Name, results.Attributes[1].Name, results.Attributes[2].Name, results.Attributes[3].Name });
            Assert.Equal("1", results.GetAttribute("failures"));
            Assert.Equal("set", results.GetAttribute("name"));
            Assert.Equal("false", results.GetAttribute("success"));
            Assert.Equal("2", results.GetAttribute("total"));

            XmlNodeList tests = result.GetElementsByTagName("test");
            // Each test is reported as its name followed by the browser in brackets.
            Assert.Equal("pass (chrome)", tests[0].Attributes["name"].Value);
            Assert.Equal("true", tests[0].Attributes["success"].Value);
            Assert.Equal(5, tests[0].ChildNodes.Count);
            // The title step has no text, so its command is named by its action instead.
            Assert.Equal("title", tests[0].ChildNodes[1].Attributes["name"].Value);
            foreach (XmlNode command in tests[0].ChildNodes)
                Assert.Equal("true", command.Attributes["success"].Value);

            Assert.Equal("fail (chrome)", tests[1].Attributes["name"].Value);
            Assert.Equal("false", tests[1].Attributes["success"].Value);
            // The page has two span.item elements, so counting for 3 fails at row 1 with the
            // expected and actual counts in its message.
            XmlNode failed = tests[1].ChildNodes[1];
            Assert.Equal("Посчитать", failed.Attributes["name"].Value);
            Assert.Equal("false", failed.Attributes["success"].Value);
            Assert.Contains("Expected '3', actual '2'", failed.LastChild.InnerText);
            // screen_error is true for this test, so the failure writes a screenshot into the
            // working folder and names it in the message.
            Assert.Contains("fail_chrome_2.png", failed.LastChild.InnerText);
            Assert.True(System.IO.File.Exists("fail_chrome_2.png"));
            // Steps after a failure are not run and are marked skip.
            Assert.Equal("skip", tests[1].ChildNodes[2].Attributes["success"].Value);
        }

        [Fact]
        public void OnceVariablesKeepOneValueAndAlwaysVariablesChange()
        {
            string page = Write("page.html", "<html><body><input id=\"a\" /><input id=\"b\" /></body></html>");
            string check = "var a = document.getElementById('a').value, b = document.getElementById('b').value;";
            // once must expand to the same 36-character GUID in both fields, while always yields a
            // new one per use. The jscript steps throw to fail otherwise. random_always with 5:5
            // can only give 5, random_once(text) gives its text only, and {none} names no variable
            // and stays literal.
            string path = Write("tests.xml", "<tests name=\"set\"><variables>"
                + "<variable name=\"once\" method=\"guid_once\"></variable><variable name=\"always\" method=\"guid_always\"></variable>"
                + "<variable name=\"number\" method=\"random_always\">5:5</variable><variable name=\"word\" method=\"random_once(text)\">only</variable></variables>"
                + "<test name=\"vars\" screen_error=\"false\" close_browser=\"true\">" + browser + "<test-cases>"
                + "<test-case action=\"go\" method=\" \" params=\"\" value=\"file://" + page + "\"></test-case>"
                + "<test-case action=\"text\" method=\"id\" params=\"a\" value=\"{once}\"></test-case>"
                + "<test-case action=\"text\" method=\"id\" params=\"b\" value=\"{once}\"></test-case>"
                + "<test-case action=\"jscript\" method=\" \" params=\"\" value=\"" + check + " if (a != b || a.length != 36) throw 'once';\"></test-case>"
                + "<test-case action=\"clean\" method=\"id\" params=\"a\" value=\"\"></test-case>"
                + "<test-case action=\"text\" method=\"id\" params=\"a\" value=\"{always}\"></test-case>"
                + "<test-case action=\"jscript\" method=\" \" params=\"\" value=\"" + check + " if (a == b || a.length != 36) throw 'always';\"></test-case>"
                + "<test-case action=\"clean\" method=\"css\" params=\"#a\" value=\"\"></test-case>"
                + "<test-case action=\"text\" method=\"xpath\" params=\"//input[1]\" value=\"{number}-{word}-{none}\"></test-case>"
                + "<test-case action=\"compare\" method=\"id\" params=\"a\" value=\"5-only-{none}\"></test-case>"
                + "</test-cases></test></tests>");
            TestFile.Load(path);

            TestRunner.Run(TestFile.GetSelectedTests(new string[0]), Const.nameTestResult);

            var result = new XmlDocument();
            result.Load(Const.nameTestResult);
            Assert.Equal("true", result.DocumentElement.GetAttribute("success"));
            // Ten commands means every step ran; a failure would mark the rest skip and make
            // success false.
            Assert.Equal(10, result.GetElementsByTagName("command").Count);
        }
    }
}
