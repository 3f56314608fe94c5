/*
 * Dialog for one browser within one test, editing the browser's option grid, its binary paths and
 * its window size. On Load it merges two sources into grid rows: ConfigFile's ordered list of
 * option names for the browser and TestFile's name/value pairs for this test, where a checked row
 * means the test holds that option. Name changes and deletions go to ConfigFile by grid row index,
 * so grid row i must keep matching config entry i; values of checked rows go to TestFile.
 * CellBeginEdit stores the old cell value in oldValue and CellEndEdit reads it back. Path boxes
 * and size controls write their settings when they lose focus or change selection.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SeleniumForm.Config;

#endregion

namespace SeleniumForm.TestForm
{
    public class BrowserParameter : Form
    {
        #region Constants

        private const string fieldEmptyMessage = "Поле не может быть пустым";
        private const string existAttrMessage = "Данный атрибут уже присутствует в списке";
        /// <summary>
        /// Must equal the first item in the size combo box; the SelectedIndexChanged switch matches
        /// the combo text against it.
        /// </summary>
        private const string defaultSizeItem = "default(maximize)";
        /// <summary>
        /// Must equal the last combo item, which Load selects by index Count - 1 for sizes not in
        /// the list.
        /// </summary>
        private const string otherSize = "other";
        /// <summary>
        /// Builds a size key such as "1280x720", which is the same form as the preset combo items.
        /// </summary>
        private const string valueSizeTemplate = "{0}x{1}";
        /// <summary>
        /// The stored size when none is set; Load maps it to combo item 0 instead of searching the
        /// list.
        /// </summary>
        private const string valueSizeDefault = "0x0";
        
        #endregion

        #region Private fields

        /// <summary>
        /// Names the browser for every ConfigFile and TestFile call; Load also copies it into Text,
        /// and some handlers pass Text instead.
        /// </summary>
        private string browserName;
        private string testName;
        /// <summary>
        /// Holds the name or value cell content from CellBeginEdit until CellEndEdit, which
        /// compares it, restores it on rejection and then sets it to null.
        /// </summary>
        private object oldValue = "";

        #endregion

        #region Form components

        private DataGridView ParamsGrid;
        private Button AddButton;
        private Button DeleteButton;
        private DataGridViewTextBoxColumn param;
        /// <summary>
        /// Grid column 1; the cell indexes used in this class are 0 = name, 1 = value, 2 =
        /// checkbox.
        /// </summary>
        private DataGridViewTextBoxColumn value;
        private DataGridViewCheckBoxColumn select;
        private TextBox linuxPath;
        private TextBox windowsPath;
        private Label linuxLabel;
        private Label windowsLabel;
        private Label label1;
        private ComboBox sizeComboBox;
        private Label label2;
        private TextBox widthTextBox;
        private TextBox heightTextBox;
        private Label labelWidth;
        private Label labelHeight;
        private Button AllTestsButton;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the identifiers; reading the files waits for Load, so both fields are set by
        /// then.
        /// </summary>
        public BrowserParameter(string testName, string browserName)
        {
            InitializeComponent();
            this.testName = testName;
            this.browserName = browserName;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the form in three stages: option rows, binary paths, then the size selector.
        /// Internet Explorer ("ie") skips the first two and gets only size editing.
        /// </summary>
        private void BrowserParameter_Load(object sender, EventArgs e)
        {
            // Set first because later handlers compare Text with "firefox" and "phantomjs" and
            // pass it to ConfigFile as the browser name.
            Text = browserName;

            Dictionary<String, String> testOptions = TestFile.GetBrowserOptions(testName, browserName);
            String[] configOptions = ConfigFile.GetBrowserOptions(browserName);

            if (!browserName.Equals("ie"))
            {
                // Config order decides row order. A row is checked and takes its value from the
                // test when the test has that key; the key is then removed. Example: config
                // ["a","b"], test {b:"1", c:"2"} gives rows a("", off), b("1", on), and then
                // c("2", on) is appended below.
                for (int i = 0; i < configOptions.Length; i++)
                {
                    bool isEnable = false;
                    string value = "";
                    if (testOptions.ContainsKey(configOptions[i]))
                    {
                        value = testOptions[configOptions[i]];
                        testOptions.Remove(configOptions[i]);
                        isEnable = true;
                    }
                    ParamsGrid.Rows.Add(configOptions[i], value, isEnable);
                }

                // Keys that exist only in the test file are appended to the config as well. This
                // keeps grid row i matching config entry i for later index-based edits.
                // They are the test's own options, so they are listed checked.
                string[] testOnlyOptions = testOptions.Keys.ToArray();
                for (int i = 0; i < testOnlyOptions.Length; i++)
                {
                    ParamsGrid.Rows.Add(testOnlyOptions[i], testOptions[testOnlyOptions[i]], true);
                    ConfigFile.AddBrowserOption(this.Text, testOnlyOptions[i]);
                }

                // Unchecked rows get a read-only value cell with grey text on a grey background,
                // so the value is hidden until the row is checked.
                for (int i = 0; i < ParamsGrid.Rows.Count; i++)
                {
                    if (!Convert.ToBoolean(ParamsGrid.Rows[i].Cells[2].Value))
                    {
                        ParamsGrid.Rows[i].Cells[1].ReadOnly = true;
                        ParamsGrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
                        ParamsGrid.Rows[i].Cells[1].Style.ForeColor = System.Drawing.Color.LightGray;
                    }
                }

                // phantomjs gets no binary path boxes.
                if (!browserName.Equals("phantomjs"))
                {
                    string path = "";
                    // Assigns inside the condition. A blank config path leaves the designer
                    // placeholder "default" shown in silver.
                    if (!String.IsNullOrWhiteSpace(path = ConfigFile.GetBrowserPath(browserName, "windowspath")))
                    {
                        windowsPath.Text = path;
                        windowsPath.ForeColor = System.Drawing.Color.Black;
                    }

                    if (!String.IsNullOrWhiteSpace(path = ConfigFile.GetBrowserPath(browserName, "linuxpath")))
                    {
                        linuxPath.Text = path;
                        linuxPath.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    windowsPath.Enabled = false;
                    linuxPath.Enabled = false;
                }
            }
            else
            {
                windowsPath.Enabled = false;
                linuxPath.Enabled = false;
                ParamsGrid.Enabled = false;
                AddButton.Enabled = false;
                DeleteButton.Enabled = false;
            }

            // Detached so that setting SelectedIndex here does not run the handler and write the
            // size back to the test file; it is reattached at the end.
            sizeComboBox.SelectedIndexChanged -= sizeComboBox_SelectedIndexChanged;
            string[] browserSize = TestFile.GetBrowserSize(testName, browserName);
            // Example: {"1280","720"} becomes "1280x720", which is found at index 4.
            // {"1000","500"} is not in the list, so "other" is selected and the width and height
            // boxes are shown and filled.
            string size = String.Format(valueSizeTemplate, browserSize[0], browserSize[1]);
            if (!size.Equals(valueSizeDefault))
            {
                if (sizeComboBox.Items.Contains(size))
                {
                    sizeComboBox.SelectedIndex = sizeComboBox.Items.IndexOf(size);
                }
                else
                {
                    sizeComboBox.SelectedIndex = sizeComboBox.Items.Count - 1;
                    visibleWidthAndHeight(true);
                    widthTextBox.Text = browserSize[0];
                    heightTextBox.Text = browserSize[1];
                }
            }
            else
            {
                sizeComboBox.SelectedIndex = 0;
            }
            sizeComboBox.SelectedIndexChanged += sizeComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Adds a config-only, unchecked option with a free name. Example: if the config already
        /// has "options" and "options1", the loop tries "options", then "options1", and stops at
        /// "options2". The row is not written to the test file until it is checked.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            string[] options = ConfigFile.GetBrowserOptions(browserName);
            string newOption = "options";
            int count = 1;
            while (options.Contains(newOption))
            {
                newOption = "options" + count; count++;
            }
            ParamsGrid.Rows.Add(newOption, "", false);
            ConfigFile.AddBrowserOption(this.Text, newOption);

            // Column 1 is not read-only by default, so the new row's value cell gets the same
            // grey, locked look that Load gives unchecked rows.
            if (!ParamsGrid.Columns[1].ReadOnly)
            {
                ParamsGrid.Rows[ParamsGrid.Rows.Count - 1].Cells[1].ReadOnly = true;
                ParamsGrid.Rows[ParamsGrid.Rows.Count - 1].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
                ParamsGrid.Rows[ParamsGrid.Rows.Count - 1].Cells[1].Style.ForeColor = System.Drawing.Color.LightGray;
            }
        }

        /// <summary>
        /// Removes the selected option from the test file when it is checked, because only checked
        /// rows exist there. It then removes the grid row and the config entry at the same index,
        /// which keeps grid row i in line with config entry i.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (ParamsGrid.CurrentRow != null)
            {
                int id = ParamsGrid.CurrentRow.Index;
                if (id >= 0)
                {
                    if (Convert.ToBoolean(ParamsGrid.CurrentRow.Cells[2].Value))
                    {
                        TestFile.DeleteBrowserOptions(testName, browserName, ParamsGrid.CurrentRow.Cells[0].Value.ToString());
                    }
                    ParamsGrid.Rows.RemoveAt(id);
                    ConfigFile.DeleteBrowserOption(this.Text, id);
                }
            }
        }

        /// <summary>
        /// Validates an edit to a name or value cell. Unchanged content is ignored, and empty or
        /// whitespace content is reverted with a message. Renames go to ConfigFile by row index.
        /// When the row is checked, TestFile also receives the row's name and value together with
        /// the old name, so the old entry can be found.
        /// </summary>
        private void ParamsGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int currentIndexCell = e.ColumnIndex;
            string oldParam = "";

            if (currentIndexCell == 0 || currentIndexCell == 1)
            {
                // Equals here compares the captured object with the cell's current one, so a
                // rename back to the same text does nothing.
                if (!oldValue.Equals(ParamsGrid.CurrentCell.Value))
                {
                    if (ParamsGrid.CurrentCell.Value != null &&
                        !String.IsNullOrWhiteSpace(ParamsGrid.CurrentCell.Value.ToString()))
                    {
                        bool noDuplicate = true;
                        switch (currentIndexCell)
                        {
                            // A new name already in the config list is refused. The cell is
                            // reverted and noDuplicate blocks the test-file write below.
                            case 0:
                                oldParam = oldValue.ToString();
                                if (!ConfigFile.GetBrowserOptions(browserName).
                                    Contains(ParamsGrid.CurrentCell.Value.ToString()))
                                {
                                    ConfigFile.EditBrowserOption(this.Text,
                                        ParamsGrid.CurrentCell.Value.ToString(), ParamsGrid.CurrentRow.Index);
                                }
                                else
                                {
                                    MessageBox.Show(existAttrMessage);
                                    ParamsGrid.CurrentCell.Value = oldValue;
                                    noDuplicate = false;
                                }
                                break;
                            case 1:
                                // A value edit leaves the name unchanged, so the current name also
                                // serves as the lookup key.
                                oldParam = ParamsGrid.CurrentRow.Cells[0].Value.ToString();
                                break;
                            default:
                                break;
                        }

                        // Unchecked options exist only in the config, so they have no test entry
                        // to update.
                        if (Convert.ToBoolean(ParamsGrid.CurrentRow.Cells[2].Value) && noDuplicate)
                        {
                            TestFile.EditBrowserOptions(testName, browserName,
                                ParamsGrid.CurrentRow.Cells[0].Value.ToString(),
                                ParamsGrid.CurrentRow.Cells[1].Value.ToString(), oldParam);
                        }
                    }
                    else
                    {
                        MessageBox.Show(fieldEmptyMessage);
                        ParamsGrid.CurrentCell.Value = oldValue;
                    }
                }
            }
            // Cleared so that no edit can reuse a value captured for an earlier one.
            oldValue = null;
        }

        private void ParamsGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int currentIndexCell = e.ColumnIndex;

            if (currentIndexCell == 0 || currentIndexCell == 1)
            {
                oldValue = ParamsGrid.CurrentCell.Value;
            }
        }

        /// <summary>
        /// Toggles the checkbox column by hand using the current cell. Checking writes the row's
        /// name and current value to the test file; unchecking deletes the name from it. Only
        /// firefox and phantomjs unlock or lock the value cell here; for other browsers the value
        /// cell keeps the lock state it had.
        /// </summary>
        private void ParamsGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int currentIndexCell = ParamsGrid.CurrentCell.ColumnIndex;
            
            if (currentIndexCell == 2)
            {
                ParamsGrid.CurrentRow.Cells[currentIndexCell].Value =
                    !Convert.ToBoolean(ParamsGrid.CurrentRow.Cells[currentIndexCell].Value);
                ParamsGrid.CurrentRow.Cells[currentIndexCell - 1].Selected = true;
                ParamsGrid.CurrentRow.Cells[currentIndexCell].Selected = true;

                if (Convert.ToBoolean(ParamsGrid.CurrentRow.Cells[currentIndexCell].Value))
                {
                    if (Text.Equals("firefox") || Text.Equals("phantomjs"))
                    {
                        ParamsGrid.CurrentRow.Cells[1].ReadOnly = false;
                        ParamsGrid.CurrentRow.Cells[1].Style.ForeColor = System.Drawing.Color.Black;
                        ParamsGrid.CurrentRow.Cells[1].Style.BackColor = System.Drawing.Color.White;
                    }
                    TestFile.AddBrowserOptions(testName, browserName,
                        ParamsGrid.CurrentRow.Cells[0].Value.ToString(),
                        ParamsGrid.CurrentRow.Cells[1].Value.ToString());
                }
                else
                {
                    TestFile.DeleteBrowserOptions(testName, browserName,
                        ParamsGrid.CurrentRow.Cells[0].Value.ToString());
                    if (Text.Equals("firefox") || Text.Equals("phantomjs"))
                    {
                        ParamsGrid.CurrentRow.Cells[1].ReadOnly = true;
                        ParamsGrid.CurrentRow.Cells[1].Style.ForeColor = System.Drawing.Color.LightGray;
                        ParamsGrid.CurrentRow.Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the "default" placeholder on focus so the user types into an empty box in black
        /// text.
        /// </summary>
        private void windowsPath_Enter(object sender, EventArgs e)
        {
            if (windowsPath.Text.Equals("default"))
            {
                windowsPath.Text = "";
                windowsPath.ForeColor = System.Drawing.Color.Black;
            }
        }
        
        private void linuxPath_Enter(object sender, EventArgs e)
        {
            if (linuxPath.Text.Equals("default"))
            {
                linuxPath.Text = "";
                linuxPath.ForeColor = System.Drawing.Color.Black;
            }
        }
        
        /// <summary>
        /// A blank entry or "default" is stored as an empty Linux path and the silver placeholder
        /// is shown again; any other text is stored as entered. Only ConfigFile is updated.
        /// </summary>
        private void linuxPath_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(linuxPath.Text) || linuxPath.Text.Equals("default"))
            {
                linuxPath.Text = "default";
                linuxPath.ForeColor = System.Drawing.Color.Silver;
                ConfigFile.SetBrowserPath(browserName, "linuxpath", "");
            }
            else
            {
                ConfigFile.SetBrowserPath(browserName, "linuxpath", linuxPath.Text);
            }
        }
        
        /// <summary>
        /// Like linuxPath_Leave, but each result is also passed to
        /// TestFile.EditBrowserPathInEditDoc.
        /// </summary>
        private void windowsPath_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(windowsPath.Text) || windowsPath.Text.Equals("default"))
            {
                windowsPath.Text = "default";
                windowsPath.ForeColor = System.Drawing.Color.Silver;
                ConfigFile.SetBrowserPath(browserName, "windowspath", "");
                TestFile.EditBrowserPathInEditDoc(browserName, "");
            }
            else
            {
                ConfigFile.SetBrowserPath(browserName, "windowspath", windowsPath.Text);
                TestFile.EditBrowserPathInEditDoc(browserName, windowsPath.Text);
            }
        }

        /// <summary>
        /// Moving focus to another control raises Leave on the focused one, so a path or size box
        /// still being edited saves its value before the form closes. Focus always moves to a path
        /// box different from the focused one.
        /// </summary>
        private void BrowserParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ActiveControl == windowsPath)
            {
                ActiveControl = linuxPath;
            }
            else
            {
                if (ActiveControl == linuxPath)
                {
                    ActiveControl = windowsPath;
                }
                else
                {
                    ActiveControl = linuxPath;
                }
            }
            ParamsGrid.Dispose();
        }

        /// <summary>
        /// Writes the chosen size to the test. The default item and "other" both write "0","0". For
        /// "other", the Leave handlers of the boxes write the real size later. A preset such as
        /// "1366x768" is split into {"1366","768"}.
        /// </summary>
        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] size = new string[2]{"0", "0"};

            // Matches the exact item text, so the constants must stay identical to the designer
            // items.
            switch (sizeComboBox.Text)
            {
                case defaultSizeItem:
                    {
                        visibleWidthAndHeight(false);
                        break;
                    }
                case otherSize:
                    {
                        visibleWidthAndHeight(true);
                        break;
                    }
                default:
                    {
                        visibleWidthAndHeight(false);
                        size = sizeComboBox.Text.Split('x');
                        break;
                    }
            }
            TestFile.EditBrowserSize(testName, browserName, size[0], size[1]);
        }

        /// <summary>
        /// Only digits and backspace (char 8) get through; setting Handled drops every other
        /// keystroke.
        /// </summary>
        private void widthTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)8))
            {
                e.Handled = true;
            }
        }

        private void heightTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills an empty box with "0". A size is written only when neither box is "0"; otherwise
        /// 0x0 is stored. Example: width "1200" with an empty height becomes height "0", and
        /// "0","0" is written.
        /// </summary>
        private void heightTextBox_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(heightTextBox.Text))
            {
                heightTextBox.Text = "0";
            }
            if(!widthTextBox.Text.Equals("0") && !heightTextBox.Text.Equals("0"))
            {
                TestFile.EditBrowserSize(testName, browserName, widthTextBox.Text, heightTextBox.Text);
            }
            else
            {
                TestFile.EditBrowserSize(testName, browserName, "0", "0");
            }
        }

        /// <summary>
        /// Mirrors heightTextBox_Leave with the checks in the opposite order; the result is the
        /// same.
        /// </summary>
        private void widthTextBox_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(widthTextBox.Text))
            {
                widthTextBox.Text = "0";
            }
            if (!heightTextBox.Text.Equals("0") && !widthTextBox.Text.Equals("0"))
            {
                TestFile.EditBrowserSize(testName, browserName, widthTextBox.Text, heightTextBox.Text);
            }
            else
            {
                TestFile.EditBrowserSize(testName, browserName, "0", "0");
            }
        }

        /// <summary>
        /// labelHeight stands in for the shared visibility of all four size controls, so they
        /// change only when its state differs from status.
        /// </summary>
        private void visibleWidthAndHeight(bool status)
        {
            if (labelHeight.Visible != status)
            {
                labelHeight.Visible = status;
                labelWidth.Visible = status;
                widthTextBox.Visible = status;
                heightTextBox.Visible = status;
            }
        }

        /// <summary>
        /// Asks for confirmation: the message says this browser's settings in all tests will be
        /// replaced by the current ones. Only a Yes answer calls ApplySettingBrowserAllTests with
        /// this test and browser.
        /// </summary>
        private void AllTestsButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(
                "Параметры данного браузера во всех тестах будут заменены на текушие. \n Продолжить?",
                                             "Подтверждение", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                TestFile.ApplySettingBrowserAllTests(testName, browserName);
            }
        }

        #endregion

        #region Inicialize components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only during explicit disposal; the base class
            // disposes the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ParamsGrid = new System.Windows.Forms.DataGridView();
            this.param = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AddButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.linuxPath = new System.Windows.Forms.TextBox();
            this.windowsPath = new System.Windows.Forms.TextBox();
            this.linuxLabel = new System.Windows.Forms.Label();
            this.windowsLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.widthTextBox = new System.Windows.Forms.TextBox();
            this.heightTextBox = new System.Windows.Forms.TextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.AllTestsButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ParamsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ParamsGrid
            // 
            this.ParamsGrid.AllowUserToAddRows = false;
            this.ParamsGrid.AllowUserToDeleteRows = false;
            this.ParamsGrid.AllowUserToResizeColumns = false;
            this.ParamsGrid.AllowUserToResizeRows = false;
            this.ParamsGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ParamsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ParamsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ParamsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.param,
            this.value,
            this.select});
            this.ParamsGrid.Location = new System.Drawing.Point(4, 101);
            this.ParamsGrid.MultiSelect = false;
            this.ParamsGrid.Name = "ParamsGrid";
            this.ParamsGrid.RowHeadersVisible = false;
            this.ParamsGrid.Size = new System.Drawing.Size(494, 216);
            this.ParamsGrid.TabIndex = 0;
            this.ParamsGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.ParamsGrid_CellBeginEdit);
            this.ParamsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParamsGrid_CellContentClick);
            this.ParamsGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParamsGrid_CellEndEdit);
            // 
            // param
            // 
            this.param.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.param.Frozen = true;
            this.param.HeaderText = "Параметр";
            this.param.MinimumWidth = 245;
            this.param.Name = "param";
            this.param.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.param.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.param.Width = 245;
            // 
            // value
            // 
            this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.value.Frozen = true;
            this.value.HeaderText = "Значение";
            this.value.MinimumWidth = 200;
            this.value.Name = "value";
            this.value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.value.Width = 200;
            // 
            // select
            // 
            this.select.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.select.HeaderText = "";
            this.select.MinimumWidth = 25;
            this.select.Name = "select";
            this.select.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.select.Width = 25;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(340, 328);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(75, 23);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Новый";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Location = new System.Drawing.Point(420, 328);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 23);
            this.DeleteButton.TabIndex = 2;
            this.DeleteButton.Text = "Удалить";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // linuxPath
            // 
            this.linuxPath.ForeColor = System.Drawing.Color.Silver;
            this.linuxPath.Location = new System.Drawing.Point(294, 37);
            this.linuxPath.MaxLength = 1000;
            this.linuxPath.Name = "linuxPath";
            this.linuxPath.Size = new System.Drawing.Size(150, 20);
            this.linuxPath.TabIndex = 3;
            this.linuxPath.Text = "default";
            this.linuxPath.Enter += new System.EventHandler(this.linuxPath_Enter);
            this.linuxPath.Leave += new System.EventHandler(this.linuxPath_Leave);
            // 
            // windowsPath
            // 
            this.windowsPath.ForeColor = System.Drawing.Color.Silver;
            this.windowsPath.Location = new System.Drawing.Point(70, 37);
            this.windowsPath.MaxLength = 1000;
            this.windowsPath.Name = "windowsPath";
            this.windowsPath.Size = new System.Drawing.Size(150, 20);
            this.windowsPath.TabIndex = 4;
            this.windowsPath.Text = "default";
            this.windowsPath.WordWrap = false;
            this.windowsPath.Enter += new System.EventHandler(this.windowsPath_Enter);
            this.windowsPath.Leave += new System.EventHandler(this.windowsPath_Leave);
            // 
            // linuxLabel
            // 
            this.linuxLabel.AutoSize = true;
            this.linuxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linuxLabel.Location = new System.Drawing.Point(243, 40);
            this.linuxLabel.Name = "linuxLabel";
            this.linuxLabel.Size = new System.Drawing.Size(42, 15);
            this.linuxLabel.TabIndex = 5;
            this.linuxLabel.Text = "Linux";
            // 
            // windowsLabel
            // 
            this.windowsLabel.AutoSize = true;
            this.windowsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.windowsLabel.Location = new System.Drawing.Point(2, 40);
            this.windowsLabel.Name = "windowsLabel";
            this.windowsLabel.Size = new System.Drawing.Size(64, 15);
            this.windowsLabel.TabIndex = 6;
            this.windowsLabel.Text = "Windows";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(1, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Расположение бинарника:";
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Items.AddRange(new object[] {
            "default(maximize)",
            "1024x600",
            "1024x768",
            "1280x720",
            "1280x1024",
            "1366x768",
            "1440x900",
            "1680x1050",
            "1920x1080",
            "2880x1800",
            "other"});
            this.sizeComboBox.Location = new System.Drawing.Point(70, 63);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(136, 21);
            this.sizeComboBox.TabIndex = 8;
            this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(2, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Size";
            // 
            // widthTextBox
            // 
            this.widthTextBox.ForeColor = System.Drawing.Color.Black;
            this.widthTextBox.Location = new System.Drawing.Point(294, 64);
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(51, 20);
            this.widthTextBox.TabIndex = 10;
            this.widthTextBox.Text = "0";
            this.widthTextBox.Visible = false;
            this.widthTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.widthTextBox_KeyPress);
            this.widthTextBox.Leave += new System.EventHandler(this.widthTextBox_Leave);
            // 
            // heightTextBox
            // 
            this.heightTextBox.ForeColor = System.Drawing.Color.Black;
            this.heightTextBox.Location = new System.Drawing.Point(413, 64);
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.Size = new System.Drawing.Size(51, 20);
            this.heightTextBox.TabIndex = 11;
            this.heightTextBox.Text = "0";
            this.heightTextBox.Visible = false;
            this.heightTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.heightTextBox_KeyPress);
            this.heightTextBox.Leave += new System.EventHandler(this.heightTextBox_Leave);
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelWidth.Location = new System.Drawing.Point(245, 65);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(43, 15);
            this.labelWidth.TabIndex = 12;
            this.labelWidth.Text = "Width";
            this.labelWidth.Visible = false;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHeight.Location = new System.Drawing.Point(359, 64);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(49, 15);
            this.labelHeight.TabIndex = 13;
            this.labelHeight.Text = "Height";
            this.labelHeight.Visible = false;
            // 
            // AllTestsButton
            // 
            this.AllTestsButton.Location = new System.Drawing.Point(12, 328);
            this.AllTestsButton.Name = "AllTestsButton";
            this.AllTestsButton.Size = new System.Drawing.Size(160, 23);
            this.AllTestsButton.TabIndex = 14;
            this.AllTestsButton.Text = "Применить для всех тестов";
            this.AllTestsButton.UseVisualStyleBackColor = true;
            this.AllTestsButton.Click += new System.EventHandler(this.AllTestsButton_Click);
            // 
            // BrowserParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 359);
            this.Controls.Add(this.AllTestsButton);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.labelWidth);
            this.Controls.Add(this.heightTextBox);
            this.Controls.Add(this.widthTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.windowsLabel);
            this.Controls.Add(this.linuxLabel);
            this.Controls.Add(this.windowsPath);
            this.Controls.Add(this.linuxPath);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.ParamsGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserParameter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowserParameter_FormClosing);
            this.Load += new System.EventHandler(this.BrowserParameter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ParamsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
