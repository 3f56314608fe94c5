/*
 * Drives the main window's editing of tests, steps, browsers and variables against the static
 * TestFile. Each check is made on the state read back from a saved file. The constructor loads a
 * fresh set, which already holds a test named test1, inside the working folder that WorkFolder
 * prepares. Most tests end with SaveAndReopen, so their asserts read what the saved and validated
 * file kept rather than the in-memory edit.
 */
using System.Collections.Generic;
using SeleniumForm.Config;
using Xunit;
using Window = SeleniumForm.MainForm.MainForm;

namespace SeleniumForm.Tests
{
    /// <summary>
    /// The main window's editing jobs, through TestFile as the window calls it.
    /// </summary>
    public class EditingTests : WorkFolder
    {
        public EditingTests()
        {
            // Loading null starts a new set. It already holds test1, which is why the first
            // AddTest below returns test2.
            TestFile.Load(null);
        }

        private void SaveAndReopen()
        {
            // Saves, validates the written file and loads it back. Later asserts therefore see
            // only what survived the round trip. A save that produced an invalid file fails here.
            TestFile.Save("tests.xml");
            Assert.True(new ValidateTestFile().ValidateFile("tests.xml"));
            TestFile.Load("tests.xml");
        }

        [Fact]
        public void TestsAreAddedRenamedMovedAndDeleted()
        {
            // Trace: [test1] → add test2, test3 → rename test3 to login → move index 2 up gives
            // [test1, login, test2] → delete test1 gives [login, test2]. So MoveTest with true
            // moves a test one place up.
            Assert.Equal("test2", Window.AddTest());
            Assert.Equal("test3", Window.AddTest());
            // RenameTest returns null on success and an error message otherwise.
            Assert.Null(Window.RenameTest("test3", "login"));
            Assert.True(Window.MoveTest(2, true));
            Assert.True(Window.DeleteTest("test1"));
            SaveAndReopen();

            Assert.Equal(new[] { "login", "test2" }, TestFile.GetNamesTests());
            // With test1 deleted, the next added name reuses test1 instead of continuing to test3.
            Assert.Equal("test1", Window.AddTest());
        }

        [Fact]
        public void EmptyOrTakenNamesAndMovesPastTheEndsAreRefused()
        {
            Window.AddTest();
            // A name of only spaces counts as empty and gets the empty-field message. A name
            // already used by another test gets the uniqueness message.
            Assert.Equal("Поле не может быть пустым", Window.RenameTest("test1", " "));
            Assert.Equal("Название теста должно быть уникальным", Window.RenameTest("test1", "test2"));
            // Renaming a test to its own name is accepted, not reported as taken.
            Assert.Null(Window.RenameTest("test1", "test1"));
            // On [test1, test2], the first test can't move up and the last can't move down. Both
            // moves return false and change nothing.
            Assert.False(Window.MoveTest(0, true));
            Assert.False(Window.MoveTest(1, false));
            Assert.True(Window.DeleteTest("test2"));
            // Deleting the only remaining test is refused, so a set never becomes empty this way.
            Assert.False(Window.DeleteTest("test1"));
            Assert.Equal(new[] { "test1" }, TestFile.GetNamesTests());

            // AddNewTestCase inserts after the given row: -1 puts the step at row 0, and 0 then
            // adds row 1.
            TestFile.AddNewTestCase("test1", -1);
            TestFile.AddNewTestCase("test1", 0);
            TestFile.SetTestCaseAttributeValue("test1", 0, "text", "first");
            Assert.False(Window.MoveCase("test1", 0, true));
            Assert.False(Window.MoveCase("test1", 1, false));
            // The untouched second step reads back with empty text.
            Assert.Equal(new[] { "first", "" }, TestFile.GetTextTestCases("test1"));
        }

        [Fact]
        public void StepsAreAddedEditedMovedAndDeleted()
        {
            // Trace: go at row 0, click at row 1, then a blank inserted after row 0 gives [go,
            // blank, click]. Moving row 2 up gives [go, click, blank], and deleting row 2 gives
            // [go, click].
            TestFile.AddNewTestCase("test1", -1);
            TestFile.SetTestCaseAttributeValue("test1", 0, "action", "go");
            TestFile.SetTestCaseAttributeValue("test1", 0, "value", "http://localhost/");
            TestFile.AddNewTestCase("test1", 0);
            TestFile.SetTestCaseAttributeValue("test1", 1, "action", "click");
            TestFile.SetTestCaseAttributeValue("test1", 1, "method", "id");
            TestFile.SetTestCaseAttributeValue("test1", 1, "params", "send");
            TestFile.SetTestCaseAttributeValue("test1", 1, "text", "Отправить");
            TestFile.AddNewTestCase("test1", 0);
            Assert.True(Window.MoveCase("test1", 2, true));
            TestFile.DeleteCase("test1", 2);
            // A step replaced by one above it
            TestFile.AddNewTestCase("test1", 1);
            // Row 1 (click) takes row 2's place, and the blank row 2 is dropped, so the list ends
            // as [go, click].
            TestFile.ReplaceCase("test1", 2, 1);
            SaveAndReopen();

            Dictionary<string, string[]> cases = TestFile.GetAllAttributesValuesAndTextWithTestsCases("test1");
            Assert.Equal(new[] { "go", "click" }, cases["action"]);
            // The go step never set method or params. It reads back the new-step defaults, a
            // single space for method and empty strings elsewhere.
            Assert.Equal(new[] { " ", "id" }, cases["method"]);
            Assert.Equal(new[] { "", "send" }, cases["params"]);
            Assert.Equal(new[] { "http://localhost/", "" }, cases["value"]);
            Assert.Equal(new[] { "", "Отправить" }, cases["text"]);
        }

        [Fact]
        public void BrowsersAndTheirSettingsAreKept()
        {
            // Four browsers added and ie removed leave chrome, firefox and opera. The expected
            // order below is not the order they were added in.
            TestFile.AddBrowser("test1", "firefox");
            TestFile.AddBrowser("test1", "ie");
            TestFile.AddBrowser("test1", "chrome");
            TestFile.AddBrowser("test1", "opera");
            TestFile.DelBrowser("test1", "ie");
            TestFile.AddBrowserOptions("test1", "chrome", "--headless", "");
            TestFile.EditBrowserSize("test1", "chrome", "1024", "768");
            TestFile.SetTimeWaitElement("test1", 9);
            TestFile.SetScreenError("test1", false);
            TestFile.SetCloseBrowser("test1", false);
            Window.AddTest();
            // Copies test1's chrome setup to every test, so test2, added just before, gets chrome
            // with the 1024×768 size.
            TestFile.ApplySettingBrowserAllTests("test1", "chrome");
            SaveAndReopen();

            Assert.Equal(new[] { "chrome", "firefox", "opera" }, TestFile.GetAllBrowsersName("test1"));
            Assert.Equal(new[] { "1024", "768" }, TestFile.GetBrowserSize("test1", "chrome"));
            Assert.Equal("", TestFile.GetBrowserOptions("test1", "chrome")["--headless"]);
            Assert.Equal(9, TestFile.GetTimeWaitElement("test1"));
            Assert.False(TestFile.GetScreenError("test1"));
            Assert.False(TestFile.GetCloseBrowser("test1"));
            Assert.Equal(new[] { "chrome" }, TestFile.GetAllBrowsersName("test2"));
            Assert.Equal(new[] { "1024", "768" }, TestFile.GetBrowserSize("test2", "chrome"));

            // Resets the settings to their defaults: no browsers, a wait of 5 and screen_error
            // true.
            TestFile.CleanAllSetting();
            Assert.Empty(TestFile.GetAllBrowsersName("test1"));
            Assert.Equal(5, TestFile.GetTimeWaitElement("test1"));
            Assert.True(TestFile.GetScreenError("test1"));
        }

        [Fact]
        public void VariablesAreAddedEditedAndDeleted()
        {
            TestFile.AddVariable("variable1", "text", "value");
            TestFile.AddVariable("variable2", "text", "value");
            // Variables are edited and deleted by their position: index 0 is variable1 and index 1
            // is variable2.
            TestFile.EditVariable("method", "random_once", 0);
            TestFile.EditVariable("text", "1:9", 0);
            TestFile.DelVariable(1);
            SaveAndReopen();

            Dictionary<string, string[]> variables = TestFile.GetVariables();
            Assert.Equal(new[] { "variable1" }, variables["name"]);
            Assert.Equal(new[] { "random_once" }, variables["method"]);
            Assert.Equal(new[] { "1:9" }, variables["text"]);
        }
    }
}
