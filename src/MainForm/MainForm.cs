/*
 * Edits a set of tests held in the static TestFile: a test list on the left, the selected test's
 * browser settings in the group box, and its steps in the grid on the right. Each edit in a cell
 * or control is written straight into TestFile. After add, delete, move or reload, LoadTests or
 * LoadCases rebuild the grids from TestFile with the loading flag set, so the change handlers
 * fired by the refill write nothing back. LoadTests ends in SelectTest, which sets currentTest
 * before refilling browsers and steps, and every writing handler passes currentTest. The static
 * internal helpers hold the list rules without touching any control.
 */
using SeleniumForm.Config;
using SeleniumForm.RefCases;
using SeleniumForm.TestForm;
using selen_form_lib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SeleniumForm.MainForm
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Texts that RenameTest returns as errors, and the prompt shown on closing with unsaved
        /// changes.
        /// </summary>
        private const string fieldEmptyMessage = "Поле не может быть пустым";
        private const string uniqueTestNameMessage = "Название теста должно быть уникальным";
        private const string saveMessage = "Сохранить изменения в тестах?";
        /// <summary>
        /// Атрибуты тест-кейса по колонкам таблицы шагов; колонка 0 - отметка запуска шага
        /// </summary>
        private static readonly string[] caseColumns = { null, Const.atrAction, Const.atrMethod, Const.atrParam, Const.atrValue, Const.atrText };
        /// <summary>
        /// Command line arguments; the first one, if present, is tried as a test file in
        /// MainForm_Load.
        /// </summary>
        private readonly string[] args;
        /// <summary>
        /// Supplies the action and criterion lists and converts action values between the form
        /// stored in TestFile (GetActionXML) and the form shown in the grid (GetActionForm).
        /// </summary>
        private readonly CaseGrid caseGrid = new CaseGrid();
        /// <summary>
        /// Keyed by each name in Const.namesBrowsers; the constructor creates one checkbox and one
        /// button per name.
        /// </summary>
        private readonly Dictionary<string, CheckBox> browserCheckBoxes = new Dictionary<string, CheckBox>();
        private readonly Dictionary<string, Button> browserButtons = new Dictionary<string, Button>();
        /// <summary>
        /// null until a file is opened or saved; SaveTestFile then asks for a name, and the title
        /// shows no path.
        /// </summary>
        private string pathTestFile = null;
        /// <summary>
        /// Name of the test whose settings and steps are shown; set by SelectTest and after a
        /// successful rename.
        /// </summary>
        private string currentTest = null;
        /// <summary>
        /// Test name captured when a name cell starts editing, so CellEndEdit can rename from it or
        /// restore it.
        /// </summary>
        private string oldValue = "";
        // Пока списки перезаполняются из TestFile, обработчики изменений ничего не пишут
        private bool loading = false;

        public MainForm(string[] args)
        {
            InitializeComponent();
            this.args = args;
            // The item lists are set once on the whole columns; LoadCases overrides the action
            // list per cell only for element references.
            caseAction.Items.AddRange(caseGrid.GetAllItemsAction());
            caseMethod.Items.AddRange(caseGrid.GetMethods());
            // Browser controls sit in one row 140 px apart, e.g. for i = 2 the checkbox is at x
            // 288 and its button at x 375, above the wait row.
            for (int i = 0; i < Const.namesBrowsers.Length; i++)
            {
                // Declared inside the loop, so each lambda captures its own browser name rather
                // than one shared variable.
                string browser = Const.namesBrowsers[i];
                browserCheckBoxes[browser] = new CheckBox { Text = browser, AutoSize = true, Location = new Point(8 + i * 140, 22) };
                browserCheckBoxes[browser].CheckedChanged += (sender, e) => BrowserCheckBox_CheckedChanged(browser);
                browserButtons[browser] = new Button { Text = "...", Size = new Size(27, 23), Location = new Point(95 + i * 140, 18) };
                browserButtons[browser].Click += (sender, e) => BrowserButton_Click(browser);
                BrowsersGroupBox.Controls.Add(browserCheckBoxes[browser]);
                BrowsersGroupBox.Controls.Add(browserButtons[browser]);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Под Mono первое редактирование списка в ячейке создает BindingContext формы, что
            // прерывает это редактирование; созданный заранее, он позволяет выбирать прямо в ячейке
            _ = BindingContext;
            // On a failed config load the form closes and returns at once, so no test file is
            // opened.
            if (!ConfigFile.LoadConfigFile())
            {
                MessageBox.Show(ConfigFile.ReturnError());
                Close();
                return;
            }
            foreach (string browser in Const.namesBrowsers)
                ConfigFile.AddBrowser(browser);
            // args[0] is read only when an argument exists; if OpenTestFile rejects it (it has
            // already shown its message), the same path as New is taken.
            if (args.Length == 0 || !OpenTestFile(args[0]))
            {
                TestFile.Load(null);
                LoadTests(0);
            }
        }

        #region Файл

        /// <summary>
        /// Открывает файл тестов, если он проходит проверку
        /// </summary>
        private bool OpenTestFile(string path)
        {
            // Validation runs before TestFile.Load, so a rejected file leaves the current document
            // and pathTestFile unchanged.
            var validate = new ValidateTestFile();
            if (!validate.ValidateFile(path))
            {
                MessageBox.Show(validate.ReturnTextError());
                return false;
            }
            // The path is stored before LoadTests, because LoadTests puts it in the window title.
            TestFile.Load(path);
            pathTestFile = path;
            LoadTests(0);
            return true;
        }

        /// <summary>
        /// Сохраняет тесты; "Сохранить как" и новый документ спрашивают имя файла
        /// </summary>
        /// <returns>false - сохранение отменено</returns>
        private bool SaveTestFile(bool saveAs)
        {
            // Значение ячейки, которую еще редактируют, попадает в TestFile только по окончании правки
            TestsGrid.EndEdit();
            // Both grids commit their pending edit first, so a half-typed value is included in the
            // save.
            CasesGrid.EndEdit();
            if (saveAs || pathTestFile == null)
            {
                // Cancelling the dialog returns false before anything is written, keeping the old
                // pathTestFile.
                if (SaveTestFileDialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                pathTestFile = SaveTestFileDialog.FileName;
                // The file name without extension is passed to EditTestsName, e.g.
                // "tests/login.xml" gives "login".
                TestFile.EditTestsName(Path.GetFileNameWithoutExtension(pathTestFile));
            }
            TestFile.Save(pathTestFile);
            Text = "SeleniumForm - " + pathTestFile;
            return true;
        }

        private void NewMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the path makes the next Save ask for a file name.
            TestFile.Load(null);
            pathTestFile = null;
            LoadTests(0);
        }

        private void OpenMenuItem_Click(object sender, EventArgs e)
        {
            // The result of OpenTestFile is not needed: on failure it has shown the error and the
            // current document stays.
            if (OpenTestFileDialog.ShowDialog(this) == DialogResult.OK)
                OpenTestFile(OpenTestFileDialog.FileName);
        }

        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            SaveTestFile(false);
        }

        private void SaveAsMenuItem_Click(object sender, EventArgs e)
        {
            SaveTestFile(true);
        }

        private void CancelSaveMenuItem_Click(object sender, EventArgs e)
        {
            TestFile.CancelSave();
            // The selected row index is kept; LoadTests clamps it if the restored list is shorter.
            LoadTests(TestsGrid.CurrentRow == null ? 0 : TestsGrid.CurrentRow.Index);
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when TestFile.Compare() returns false. Yes keeps the form
            // open if the save dialog is cancelled; No falls through and closing goes on without
            // saving.
            if (!TestFile.Compare())
            {
                switch (MessageBox.Show(saveMessage, Text, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        e.Cancel = !SaveTestFile(false);
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        #endregion

        #region Запуск

        private void RunButton_Click(object sender, EventArgs e)
        {
            // Commits pending edits so checkbox and name changes count in this run.
            TestsGrid.EndEdit();
            CasesGrid.EndEdit();
            // Неотмеченные шаги убираются только из рабочей копии, с конца, чтобы индексы не сдвигались
            for (int i = CasesGrid.Rows.Count - 1; i >= 0; i--)
            {
                // Steps are removed from the end, e.g. with rows 1 and 3 unchecked, deleting 3
                // first leaves row 1 at its index. Only the shown test's steps are trimmed; other
                // tests keep all their steps.
                if (!Convert.ToBoolean(CasesGrid.Rows[i].Cells[0].Value))
                    TestFile.DeleteNotSelectedCase(currentTest, i);
            }
            // Names of tests whose checkbox is cleared; GetSelectedTests receives the excluded
            // names, not the chosen ones.
            string[] notSelectedTests = TestsGrid.Rows.Cast<DataGridViewRow>()
                .Where(row => !Convert.ToBoolean(row.Cells[0].Value))
                .Select(row => row.Cells[1].Value.ToString()).ToArray();
            Cursor = Cursors.WaitCursor;
            // finally calls ReloadEdit after the step deletions above and restores the cursor even
            // when the run throws; the result window then does not open.
            try
            {
                TestRunner.Run(TestFile.GetSelectedTests(notSelectedTests), Const.nameTestResult);
            }
            finally
            {
                TestFile.ReloadEdit();
                Cursor = Cursors.Default;
            }
            new Result.Result(Const.nameTestResult).Show(this);
        }

        #endregion

        #region Тесты

        /// <summary>
        /// Заполняет список тестов, все тесты отмечены для запуска
        /// </summary>
        private void LoadTests(int selectIndex)
        {
            // loading stops SelectionChanged from calling SelectTest while rows are cleared and
            // added.
            loading = true;
            TestsGrid.Rows.Clear();
            foreach (string name in TestFile.GetNamesTests())
                TestsGrid.Rows.Add(true, name);
            // Clamps the index, e.g. with 3 tests 5 becomes 2 and -1 becomes 0. Row 0 must exist,
            // which DeleteTest keeps true by never removing the last test.
            selectIndex = Math.Max(0, Math.Min(selectIndex, TestsGrid.Rows.Count - 1));
            TestsGrid.CurrentCell = TestsGrid.Rows[selectIndex].Cells[1];
            loading = false;
            // Called directly because the SelectionChanged raised while loading was suppressed.
            SelectTest();
            Text = pathTestFile == null ? "SeleniumForm" : "SeleniumForm - " + pathTestFile;
        }

        private void SelectTest()
        {
            // Changing tests always starts the step grid at its first row.
            currentTest = TestsGrid.CurrentRow.Cells[1].Value.ToString();
            LoadBrowsers();
            LoadCases(0);
        }

        private void TestsGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Comparing with currentTest skips moves between cells of the same row and keeps a
            // renamed row from reloading.
            if (!loading && TestsGrid.CurrentRow != null && !TestsGrid.CurrentRow.Cells[1].Value.Equals(currentTest))
                SelectTest();
        }

        /// <summary>
        /// Добавляет тест с первым свободным именем testN
        /// </summary>
        internal static string AddTest()
        {
            string[] names = TestFile.GetNamesTests();
            int i = 1;
            // Picks the lowest free number, e.g. with test1 and test3 present the new test is
            // test2.
            while (names.Contains("test" + i))
                i++;
            TestFile.AddTest("test" + i);
            return "test" + i;
        }

        /// <summary>
        /// Переименовывает тест
        /// </summary>
        /// <returns>сообщение об ошибке, null - успешно</returns>
        internal static string RenameTest(string oldName, string newName)
        {
            if (String.IsNullOrWhiteSpace(newName))
                return fieldEmptyMessage;
            // An unchanged name succeeds with no write; otherwise the new name must not match any
            // existing test.
            if (!newName.Equals(oldName))
            {
                if (TestFile.GetNamesTests().Contains(newName))
                    return uniqueTestNameMessage;
                TestFile.EditTestName(oldName, newName);
            }
            return null;
        }

        /// <summary>
        /// Удаляет тест; последний тест остается, так как новый тест копирует первый
        /// </summary>
        internal static bool DeleteTest(string name)
        {
            // With fewer than two tests it refuses, so the list never becomes empty.
            if (TestFile.GetNamesTests().Length < 2)
                return false;
            TestFile.DeleteTest(name);
            return true;
        }

        /// <summary>
        /// Перемещает тест вверх или вниз, но не за край списка
        /// </summary>
        internal static bool MoveTest(int index, bool up)
        {
            // Bounds check, e.g. with 4 tests up is refused at index 0 and down at index 3.
            if (index < 0 || (up ? index == 0 : index >= TestFile.GetNamesTests().Length - 1))
                return false;
            if (up)
                TestFile.UpTest(index);
            else
                TestFile.DownTest(index);
            return true;
        }

        private void AddTestButton_Click(object sender, EventArgs e)
        {
            AddTest();
            // The old row count is the index of the last row once the list has one more test.
            LoadTests(TestsGrid.Rows.Count);
        }

        private void DeleteTestButton_Click(object sender, EventArgs e)
        {
            if (DeleteTest(currentTest))
                LoadTests(TestsGrid.CurrentRow.Index);
        }

        private void UpTestButton_Click(object sender, EventArgs e)
        {
            if (MoveTest(TestsGrid.CurrentRow.Index, true))
                LoadTests(TestsGrid.CurrentRow.Index - 1);
        }

        private void DownTestButton_Click(object sender, EventArgs e)
        {
            if (MoveTest(TestsGrid.CurrentRow.Index, false))
                LoadTests(TestsGrid.CurrentRow.Index + 1);
        }

        private void TestsGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 1)
                oldValue = TestsGrid.Rows[e.RowIndex].Cells[1].Value.ToString();
        }

        private void TestsGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 1)
                return;
            // A cleared cell gives null, turned into "" so RenameTest reports it as empty; on
            // error the old name is written back.
            object value = TestsGrid.Rows[e.RowIndex].Cells[1].Value;
            string error = RenameTest(oldValue, value == null ? "" : value.ToString());
            if (error != null)
            {
                MessageBox.Show(error);
                TestsGrid.Rows[e.RowIndex].Cells[1].Value = oldValue;
            }
            else
            {
                // Editing makes the edited row current, so currentTest follows its new name.
                currentTest = value.ToString();
            }
        }

        private void TestsGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textBox = e.Control as TextBox;
            if (textBox != null)
            {
                // Имя теста стоит в XPath, поэтому допускаются только символы Const.allowedCharacters
                textBox.KeyPress -= TestNameTextBox_KeyPress;
                // The editing TextBox can be reused across edits, so the handler is removed before
                // adding to attach it once.
                textBox.KeyPress += TestNameTextBox_KeyPress;
            }
        }

        private void TestNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every key that is not in Const.allowedCharacters, except backspace (8).
            e.Handled = Const.allowedCharacters.IndexOf(e.KeyChar) < 0 && e.KeyChar != 8;
        }

        #endregion

        #region Браузеры

        private void LoadBrowsers()
        {
            // loading keeps the checkbox and numeric handlers from writing the values just read
            // back into TestFile.
            loading = true;
            string[] browsers = TestFile.GetAllBrowsersName(currentTest);
            foreach (string browser in Const.namesBrowsers)
            {
                browserCheckBoxes[browser].Checked = browsers.Contains(browser);
                // A browser's settings button is enabled only while the browser is checked.
                browserButtons[browser].Enabled = browserCheckBoxes[browser].Checked;
            }
            WaitNumeric.Value = TestFile.GetTimeWaitElement(currentTest);
            ScreenErrorCheckBox.Checked = TestFile.GetScreenError(currentTest);
            CloseBrowserCheckBox.Checked = TestFile.GetCloseBrowser(currentTest);
            loading = false;
        }

        private void BrowserCheckBox_CheckedChanged(string browser)
        {
            if (loading)
                return;
            // Checking adds the browser to the current test, unchecking removes it, and the
            // button's enabled state follows.
            if (browserCheckBoxes[browser].Checked)
                TestFile.AddBrowser(currentTest, browser);
            else
                TestFile.DelBrowser(currentTest, browser);
            browserButtons[browser].Enabled = browserCheckBoxes[browser].Checked;
        }

        private void BrowserButton_Click(string browser)
        {
            // The dialog is modal, so the reload below runs after it closes.
            new BrowserParameter(currentTest, browser).ShowDialog(this);
            // "Применить для всех тестов" может добавить браузер в этот тест
            LoadBrowsers();
        }

        private void WaitNumeric_ValueChanged(object sender, EventArgs e)
        {
            // The numeric has no decimal places set, so the cast gives whole seconds.
            if (!loading)
                TestFile.SetTimeWaitElement(currentTest, (int)WaitNumeric.Value);
        }

        private void ScreenErrorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
                TestFile.SetScreenError(currentTest, ScreenErrorCheckBox.Checked);
        }

        private void CloseBrowserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
                TestFile.SetCloseBrowser(currentTest, CloseBrowserCheckBox.Checked);
        }

        private void CleanSettingMenuItem_Click(object sender, EventArgs e)
        {
            // After resetting all settings, only the shown test's controls need refreshing.
            TestFile.CleanAllSetting();
            LoadBrowsers();
        }

        private void VariablesMenuItem_Click(object sender, EventArgs e)
        {
            new VariablesForm().ShowDialog(this);
        }

        #endregion

        #region Шаги

        /// <summary>
        /// Заполняет таблицу шагов выбранного теста, все шаги отмечены для запуска
        /// </summary>
        private void LoadCases(int selectIndex)
        {
            loading = true;
            CasesGrid.Rows.Clear();
            // The dictionary is keyed by attribute, each value holding one entry per step; an
            // empty dictionary means no steps, and the Count check avoids reading a missing key.
            Dictionary<string, string[]> cases = TestFile.GetAllAttributesValuesAndTextWithTestsCases(currentTest);
            for (int i = 0; cases.Count > 0 && i < cases[Const.atrAction].Length; i++)
            {
                string action = cases[Const.atrAction][i];
                // The action cell is added empty and set after its item list is fixed, because the
                // stored value must first be converted to the grid's form.
                CasesGrid.Rows.Add(true, null, cases[Const.atrMethod][i], cases[Const.atrParam][i], cases[Const.atrValue][i], cases[Const.atrText][i]);
                DataGridViewRow row = CasesGrid.Rows[i];
                // The tag holds the step type; LockCells and the context menu read it.
                row.Tag = cases[Const.typeText][i];
                // A reference to an element offers only element actions, so its cell gets its own
                // item list.
                if (row.Tag.Equals(Const.tagRefElement))
                {
                    ((DataGridViewComboBoxCell)row.Cells[1]).Items.Clear();
                    ((DataGridViewComboBoxCell)row.Cells[1]).Items.AddRange(caseGrid.GetElementActionForm());
                }
                // У нового шага действие пустое, и ячейка остается пустой
                if (action != "")
                    row.Cells[1].Value = caseGrid.GetActionForm(action);
                // Cell locking depends on the action just set.
                LockCells(row);
            }
            loading = false;
            // An empty grid is left with no current cell; otherwise the index is clamped as in
            // LoadTests.
            if (CasesGrid.Rows.Count > 0)
                CasesGrid.CurrentCell = CasesGrid.Rows[Math.Max(0, Math.Min(selectIndex, CasesGrid.Rows.Count - 1))].Cells[1];
        }

        /// <summary>
        /// Закрывает ячейки, которые действие шага не использует: ссылка на кейс берет все значения
        /// из объекта, ссылка на элемент - критерий и параметры поиска
        /// </summary>
        private void LockCells(DataGridViewRow row)
        {
            // Indices follow caseColumns: 1 action, 2 criterion, 3 search params, 4 value, 5 text.
            // Column 0 (run check) is never locked because the loop starts at 1.
            bool[] locked = new bool[6];
            if (row.Tag.Equals(Const.tagRefCase))
            {
                // A case reference locks every editable column, since all its values come from the
                // object.
                locked = new[] { false, true, true, true, true, true };
            }
            else if (row.Tag.Equals(Const.tagRefElement))
            {
                locked[2] = locked[3] = true;
            }
            else if (row.Cells[1].Value != null)
            {
                // With 2 active fields criterion and params are locked, with 3 only value; any
                // other count locks nothing.
                int activeFields = caseGrid.GetNumberActiveField(row.Cells[1].Value.ToString());
                locked[2] = locked[3] = activeFields == 2;
                locked[4] = activeFields == 3;
            }
            for (int i = 1; i < locked.Length; i++)
            {
                row.Cells[i].ReadOnly = locked[i];
                row.Cells[i].Style.BackColor = locked[i] ? Color.LightGray : Color.White;
            }
        }

        private void CasesGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips refills, header cells and the run checkbox column, which only selects steps
            // for a run and is not stored.
            if (loading || e.RowIndex < 0 || e.ColumnIndex == 0)
                return;
            DataGridViewRow row = CasesGrid.Rows[e.RowIndex];
            string value = row.Cells[e.ColumnIndex].Value == null ? "" : row.Cells[e.ColumnIndex].Value.ToString();
            if (e.ColumnIndex == 1)
            {
                // The shown action is stored in its XML form, and the locks are recomputed for the
                // new action.
                value = caseGrid.GetActionXML(value);
                LockCells(row);
            }
            // caseColumns maps the column to its attribute; the row index equals the step index in
            // the test.
            TestFile.SetTestCaseAttributeValue(currentTest, e.RowIndex, caseColumns[e.ColumnIndex], value);
        }

        /// <summary>
        /// Перемещает шаг вверх или вниз, но не за край списка
        /// </summary>
        internal static bool MoveCase(string test, int index, bool up)
        {
            // The number of step texts gives the step count, e.g. with 5 steps down is refused at
            // index 4.
            if (index < 0 || (up ? index == 0 : index >= TestFile.GetTextTestCases(test).Length - 1))
                return false;
            if (up)
                TestFile.UpTestCase(test, index);
            else
                TestFile.DownTestCase(test, index);
            return true;
        }

        private void AddCaseButton_Click(object sender, EventArgs e)
        {
            // With no current row the index is -1, so the step is added for index -1 and row 0 is
            // selected; otherwise row index + 1, e.g. current row 2 selects row 3.
            int index = CasesGrid.CurrentRow == null ? -1 : CasesGrid.CurrentRow.Index;
            TestFile.AddNewTestCase(currentTest, index);
            LoadCases(index + 1);
        }

        private void DeleteCaseButton_Click(object sender, EventArgs e)
        {
            if (CasesGrid.CurrentRow != null)
            {
                TestFile.DeleteCase(currentTest, CasesGrid.CurrentRow.Index);
                // The index is read before the rebuild, so the following step is selected;
                // removing the last row is clamped.
                LoadCases(CasesGrid.CurrentRow.Index);
            }
        }

        private void UpCaseButton_Click(object sender, EventArgs e)
        {
            // The selection follows the moved step to its new index.
            if (CasesGrid.CurrentRow != null && MoveCase(currentTest, CasesGrid.CurrentRow.Index, true))
                LoadCases(CasesGrid.CurrentRow.Index - 1);
        }

        private void DownCaseButton_Click(object sender, EventArgs e)
        {
            if (CasesGrid.CurrentRow != null && MoveCase(currentTest, CasesGrid.CurrentRow.Index, false))
                LoadCases(CasesGrid.CurrentRow.Index + 1);
        }

        #endregion

        #region Объекты

        /// <summary>
        /// Добавляет в конец теста ссылки на отмеченные в окне объектов записи
        /// </summary>
        /// <returns>число добавленных ссылок</returns>
        internal static int PasteRefs(string test, string[] namespaceAndObject, Dictionary<string, Dictionary<string, List<string>>> selected)
        {
            // selected is keyed by object type; its inner dictionary holds, per attribute, one
            // list entry per chosen record, and the atrName list gives the record count.
            int count = 0;
            foreach (var entries in selected)
            {
                for (int i = 0; i < entries.Value[Const.atrName].Count; i++, count++)
                {
                    var values = new Dictionary<string, string>();
                    // Skip(1) drops the null entry for the run checkbox column.
                    foreach (string attribute in caseColumns.Skip(1))
                        values[attribute] = entries.Value[attribute][i];
                    if (entries.Key.Equals(Const.tagTestCase))
                    {
                        // namespaceAndObject[0] is passed as namespace and [1] as object; a case
                        // reference keeps all copied values.
                        TestFile.AddRefCase(test, namespaceAndObject[0], namespaceAndObject[1], entries.Value[Const.atrName][i], values);
                    }
                    else
                    {
                        // Действие элементу выбирается потом в таблице шагов
                        values[Const.atrAction] = values[Const.atrValue] = values[Const.atrText] = "";
                        TestFile.AddRefElement(test, namespaceAndObject[0], namespaceAndObject[1], entries.Value[Const.atrName][i], values);
                    }
                }
            }
            return count;
        }

        private void ObjectsMenuItem_Click(object sender, EventArgs e)
        {
            // The window's FormClose is called whatever the dialog result.
            var view = new ViewAndEditRef();
            if (view.ShowDialog(this) == DialogResult.OK)
                PasteRefs(currentTest, view.GetNamespaceAndObject(), view.GetSelectElement());
            view.FormClose();
            // Записи объектов могли измениться в окне
            TestFile.ReloadEdit();
            // The old row count is the index of the first appended reference, or is clamped to the
            // last row when nothing was added.
            LoadCases(CasesGrid.RowCount);
        }

        /// <summary>
        /// The context menu's Opening and item handlers read CurrentRow, so a right click first
        /// moves it to the clicked row.
        /// </summary>
        private void CasesGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Контекстное меню работает со строкой, по которой щелкнули
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                CasesGrid.CurrentCell = CasesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
        }

        private void CasesContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CasesGrid.CurrentRow == null)
            {
                e.Cancel = true;
                return;
            }
            // Plain steps can be saved as objects; reference rows can only be shown in the objects
            // window.
            bool testCase = CasesGrid.CurrentRow.Tag.Equals(Const.tagTestCase);
            ShowInObjectsMenuItem.Enabled = !testCase;
            SaveAsCaseMenuItem.Enabled = SaveAsElementMenuItem.Enabled = testCase;
        }

        private void ShowInObjectsMenuItem_Click(object sender, EventArgs e)
        {
            int index = CasesGrid.CurrentRow.Index;
            // The window opens at the referenced record; a case reference maps to type
            // tagTestCase, any other reference to elementText.
            var view = new ViewAndEditRef(TestFile.GetTestCaseAttributeValue(currentTest, index, Const.atrNamespace),
                TestFile.GetTestCaseAttributeValue(currentTest, index, Const.atrObject),
                CasesGrid.CurrentRow.Tag.Equals(Const.tagRefCase) ? Const.tagTestCase : Const.elementText,
                TestFile.GetTestCaseAttributeValue(currentTest, index, Const.atrName));
            // Вставленная запись встает на место строки
            if (view.ShowDialog(this) == DialogResult.OK && PasteRefs(currentTest, view.GetNamespaceAndObject(), view.GetSelectElement()) > 0)
                TestFile.ReplaceCase(currentTest, index, TestFile.GetTextTestCases(currentTest).Length - 1);
            view.FormClose();
            TestFile.ReloadEdit();
            LoadCases(index);
        }

        private void SaveAsObjectMenuItem_Click(object sender, EventArgs e)
        {
            int index = CasesGrid.CurrentRow.Index;
            var values = new Dictionary<string, string>();
            // Take(4) collects action, criterion, params and value; the text comes separately from
            // the step texts.
            foreach (string attribute in caseColumns.Skip(1).Take(4))
                values[attribute] = TestFile.GetTestCaseAttributeValue(currentTest, index, attribute);
            values[Const.atrText] = TestFile.GetTextTestCases(currentTest)[index];
            // An empty action stays empty; otherwise it is converted to the form shown in the
            // grid.
            string action = values[Const.atrAction] == "" ? "" : caseGrid.GetActionForm(values[Const.atrAction]);
            // Both save items share this handler, so the sender picks the object type.
            string type = sender == SaveAsCaseMenuItem ? Const.tagTestCase : Const.elementText;
            // С OK окно уже записало объект и добавило ссылку в конец теста
            if (new AddCaseOrElement(type, action, values, currentTest).ShowDialog(this) == DialogResult.OK)
            {
                // ReplaceCase gets this row's index and the last step's index, the reference the
                // window appended.
                TestFile.ReplaceCase(currentTest, index, TestFile.GetTextTestCases(currentTest).Length - 1);
                LoadCases(index);
            }
        }

        #endregion
    }
}
