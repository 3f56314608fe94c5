/*
 * Exercises the object library, where a test step is stored as a named entry in a namespace/object
 * file and the test keeps a ref-case or ref-element pointing at it. Helpers build steps (AddStep,
 * Step), turn a row into a reference the way the dialog does (SaveAsObject) and fake the reference
 * browser's selection (Selected). The tests check the result after saving, validating and
 * reloading. They cover editing and deleting entries, adding entries to a second object and
 * pasting references. One test also runs the reopened file through TestRunner.
 */
using System.Collections.Generic;
using System.Xml;
using SeleniumForm.Config;
using SeleniumForm.RefCases;
using selen_form_lib;
using Xunit;
using Window = SeleniumForm.MainForm.MainForm;

namespace SeleniumForm.Tests
{
    /// <summary>
    /// The object library jobs, through NamespaceAndObject and TestFile as the dialogs and the
    /// main window call them.
    /// </summary>
    public class ObjectLibraryTests : WorkFolder
    {
        private static Dictionary<string, string> Step(string action, string method, string param, string value, string text)
        {
            // Keys match the attribute names TestFile uses for a step, with params in the plural.
            return new Dictionary<string, string> { { "action", action }, { "method", method }, { "params", param }, { "value", value }, { "text", text } };
        }

        /// <summary>
        /// What AddCaseOrElement's Добавить does: the object file is written, the reference
        /// appended to the test and the config reloaded; the window then puts it in the row's place.
        /// </summary>
        private static void SaveAsObject(string type, string name, int row)
        {
            // The first call creates namespace site with object login.xml. Later calls only load
            // that object's existing names before adding another entry.
            var objects = new NamespaceAndObject();
            if (!objects.CheckNamespace("site"))
            {
                objects.CreateNamespace("site");
                objects.CreateNewObject("site", "login.xml");
            }
            else
            {
                objects.FillNameElementAndCase("site", "login.xml");
            }
            var values = new Dictionary<string, string>();
            foreach (string attribute in new[] { "action", "method", "params", "value" })
                values[attribute] = TestFile.GetTestCaseAttributeValue("test1", row, attribute);
            values["text"] = TestFile.GetTextTestCases("test1")[row];
            objects.AddCaseOrElement(type, "site", "login.xml", name, values);
            if (type == "test-case")
                TestFile.AddRefCase("test1", "site", "login.xml", name, values);
            else
                TestFile.AddRefElement("test1", "site", "login.xml", name, values);
            Assert.True(ConfigFile.LoadConfigFile());
            // The reference was appended as the last row, and ReplaceCase moves it into the source
            // row's place. Example: [go, click] → [go, click, ref] → [ref, click].
            TestFile.ReplaceCase("test1", row, TestFile.GetTextTestCases("test1").Length - 1);
        }

        /// <summary>
        /// One ticked entry as ViewAndEditRef.GetSelectElement gives it.
        /// </summary>
        private static Dictionary<string, Dictionary<string, List<string>>> Selected(string type, params string[] values)
        {
            // The values must come in the order of keys (name, action, method, params, value,
            // text), and all six are required. Each becomes a one-item list.
            var entry = new Dictionary<string, List<string>>();
            string[] keys = { "name", "action", "method", "params", "value", "text" };
            for (int i = 0; i < keys.Length; i++)
                entry[keys[i]] = new List<string> { values[i] };
            return new Dictionary<string, Dictionary<string, List<string>>> { { type, entry } };
        }

        private void AddStep(int row, Dictionary<string, string> step)
        {
            // Inserting after row - 1 puts the new step exactly at row, which the attribute writes
            // then address.
            TestFile.AddNewTestCase("test1", row - 1);
            foreach (var attribute in step)
                TestFile.SetTestCaseAttributeValue("test1", row, attribute.Key, attribute.Value);
        }

        /// <summary>
        /// A new test set whose two steps became references to "open" and "send"
        /// </summary>
        private void TwoStepsSavedAsObjects(string sendType)
        {
            // Trace: [go, click] → row 0 becomes the open reference → row 1 becomes the send
            // reference, of the given type. The result is two reference rows and no plain steps.
            TestFile.Load(null);
            AddStep(0, Step("go", " ", "", "http://localhost/", "Открыть"));
            AddStep(1, Step("click", "id", "send", "", "Отправить"));
            SaveAsObject("test-case", "open", 0);
            SaveAsObject(sendType, "send", 1);
        }

        [Fact]
        public void StepsSavedAsObjectsRunFromTheReopenedFile()
        {
            string page = Write("page.html", "<html><body><input id=\"user\" /></body></html>");
            TestFile.Load(null);
            TestFile.AddBrowser("test1", "chrome");
            // Headless options let chrome run without a display.
            TestFile.AddBrowserOptions("test1", "chrome", "--headless", "");
            TestFile.AddBrowserOptions("test1", "chrome", "--no-sandbox", "");
            AddStep(0, Step("go", " ", "", "file://" + page, "Открыть"));
            AddStep(1, Step("text", "id", "user", "Иван", "Ввести"));
            AddStep(2, Step("compare", "id", "user", "Иван", "Сравнить"));

            // Row 0 becomes a ref-case, row 1 a ref-element and row 2 stays a plain test-case, as
            // the type column below expects.
            SaveAsObject("test-case", "open", 0);
            SaveAsObject("element", "user", 1);
            TestFile.Save("tests.xml");
            Assert.True(new ValidateTestFile().ValidateFile("tests.xml"));
            TestFile.Load("tests.xml");

            Dictionary<string, string[]> cases = TestFile.GetAllAttributesValuesAndTextWithTestsCases("test1");
            Assert.Equal(new[] { "ref-case", "ref-element", "test-case" }, cases["type"]);
            // Reference rows read back with their stored action, method, params and value, so the
            // runner can execute them like plain steps.
            Assert.Equal(new[] { "go", "text", "compare" }, cases["action"]);
            Assert.Equal(new[] { " ", "id", "id" }, cases["method"]);
            Assert.Equal(new[] { "", "user", "user" }, cases["params"]);
            Assert.Equal(new[] { "file://" + page, "Иван", "Иван" }, cases["value"]);
            Assert.Equal("Открыть", cases["text"][0]);

            // An empty selection passes the whole set to the runner. The result file should record
            // three commands, one per row, references included.
            TestRunner.Run(TestFile.GetSelectedTests(new string[0]), Const.nameTestResult);
            var result = new XmlDocument();
            result.Load(Const.nameTestResult);
            Assert.Equal("true", result.DocumentElement.GetAttribute("success"));
            Assert.Equal(3, result.GetElementsByTagName("command").Count);
        }

        [Fact]
        public void EditedAndDeletedEntriesReachTheWorkingCopy()
        {
            TwoStepsSavedAsObjects("test-case");

            var objects = new NamespaceAndObject();
            // Edits the stored open entry's value and text in the object file.
            objects.EditObject("site", "login.xml", "open", "value", "http://localhost/login", "test-case");
            objects.EditObject("site", "login.xml", "open", "text", "Вход", "test-case");
            // Removes the send row from the test before its entry is deleted from the object.
            TestFile.DeleteCase("test1", 1);
            objects.FillNameElementAndCase("site", "login.xml");
            objects.DeleteCaseOrElement("site", "login.xml", "test-case", "send");
            // After the delete, send is no longer among the loaded names, so it would be accepted
            // as new.
            Assert.False(objects.CheckNameElementAndCase("send", "test-case"));
            // ReloadEdit pulls the object edits into the working copy: row 0 now reads the login
            // URL and its text the new value.
            TestFile.ReloadEdit();

            Assert.Equal(new[] { "open" }, objects.GetValueElementOrCase("site", "login.xml", "test-case")["test-case"]["name"]);
            Assert.Equal("http://localhost/login", TestFile.GetTestCaseAttributeValue("test1", 0, "value"));
            Assert.Equal(new[] { "Вход" }, TestFile.GetTextTestCases("test1"));
        }

        [Fact]
        public void EntryGoesIntoANewObjectAfterAnotherWasChosen()
        {
            TwoStepsSavedAsObjects("test-case");

            // The dialog checks a name typed before any object was chosen
            var objects = new NamespaceAndObject();
            // No object's names are loaded yet, so the check finds no clash for open.
            Assert.False(objects.CheckNameElementAndCase("open", "test-case"));
            // The dialog first filled the names of site/login.xml, then the namespace was retyped
            objects.FillNameElementAndCase("site", "login.xml");
            objects.CreateNamespace("shop");
            objects.CreateNewObject("shop", "cart.xml");
            // open already exists in site/login.xml, whose names were loaded last. The test
            // expects it still to be added to shop/cart.xml.
            objects.AddCaseOrElement("test-case", "shop", "cart.xml", "open", Step("go", " ", "", "http://localhost/", "Открыть"));
            Assert.True(ConfigFile.LoadConfigFile());

            Assert.Equal(new[] { "open" }, new NamespaceAndObject().GetValueElementOrCase("shop", "cart.xml", "test-case")["test-case"]["name"]);
        }

        [Fact]
        public void PastedEntriesAreAppendedOrReplaceARow()
        {
            TwoStepsSavedAsObjects("element");
            // Rows are now [open ref-case, send ref-element, title].
            AddStep(2, Step("title", " ", "", "Вход", ""));

            // Each PasteRefs call returns the number of entries pasted and appends them. Trace:
            // [open, send, title, send, open]. ReplaceCase(2, 4) then puts the last open in
            // title's place, giving [open, send, open, send].
            Assert.Equal(1, Window.PasteRefs("test1", new[] { "site", "login.xml" }, Selected("element", "send", "", "id", "send", "", "")));
            Assert.Equal(1, Window.PasteRefs("test1", new[] { "site", "login.xml" }, Selected("test-case", "open", "go", " ", "", "http://localhost/", "Открыть")));
            TestFile.ReplaceCase("test1", 2, 4);
            TestFile.Save("tests.xml");
            Assert.True(new ValidateTestFile().ValidateFile("tests.xml"));
            TestFile.Load("tests.xml");

            Dictionary<string, string[]> cases = TestFile.GetAllAttributesValuesAndTextWithTestsCases("test1");
            Assert.Equal(new[] { "ref-case", "ref-element", "ref-case", "ref-element" }, cases["type"]);
            // The pasted element's action is the empty string given in Selected, while the saved
            // one kept click.
            Assert.Equal(new[] { "go", "click", "go", "" }, cases["action"]);
            Assert.Equal(new[] { "", "send", "", "send" }, cases["params"]);
        }
    }
}
