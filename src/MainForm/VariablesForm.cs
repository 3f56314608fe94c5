/*
 * Edits a test's variables in a grid whose rows follow, in the same order, the name, method and
 * text arrays kept by TestFile. Because of that order, a row index is also the TestFile index in
 * every add, delete and edit call. Load fills the rows, the plus and minus buttons append or
 * remove a variable in both places, and cell edits are checked for emptiness and, for names,
 * uniqueness before being written back. The method column's combo box decides whether the text
 * column stays editable, and a label under the grid describes the chosen method's value format.
 * Editing controls are hooked when shown and unhooked when the edit ends.
 */
using SeleniumForm.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SeleniumForm.MainForm
{
    public partial class VariablesForm : Form
    {
        /// <summary>
        /// Holds the name or text cell's value from before the current edit. It is put back when
        /// the new value is empty or is a duplicate name.
        /// </summary>
        private string oldValue = "";
        /// <summary>
        /// Latest name-column editing control, kept so CellEndEdit can detach the key filter from
        /// it.
        /// </summary>
        TextBox textBox = new TextBox();
        /// <summary>
        /// Latest method-column editing control, kept so CellEndEdit can detach the selection
        /// handler from it.
        /// </summary>
        ComboBox combobox = new ComboBox();
        private const string fieldEmptyMessage = "Поле не может быть пустым";
        private const string uniqueTestNameMessage = "Название теста должно быть уникальным";
        public VariablesForm()
        {
            InitializeComponent();
        }
        private void VariablesForm_Load(object sender, EventArgs e)
        {
            // Under Mono the first edit of a combo box cell creates the form's BindingContext, which
            // ends that edit with no editing control; created here, the method list opens and commits.
            _ = BindingContext;
            // GetVariables gives parallel arrays under "name", "method" and "text", and entry i of
            // each forms row i, which keeps grid rows and TestFile indices aligned. A null result
            // leaves the grid empty.
            Dictionary<string, string[]> variables = TestFile.GetVariables();
            if (variables != null)
            {
                //Добавление данных в таблицу:
                for (int i = 0; i < variables["name"].Length; i++)
                {
                    VariablesGrid.Rows.Add(variables["name"][i], variables["method"][i], variables["text"][i]);                    
                    // Guid methods take no text, so the value cell is locked and painted with the
                    // same gray for text and background, which hides its content.
                    if (variables["method"][i].Equals("guid_once") || variables["method"][i].Equals("guid_always"))
                    {
                        VariablesGrid.Rows[VariablesGrid.Rows.Count - 1].Cells[2].ReadOnly = true;
                        VariablesGrid.Rows[VariablesGrid.Rows.Count - 1].Cells[2].Style.BackColor = System.Drawing.Color.LightGray;
                        VariablesGrid.Rows[VariablesGrid.Rows.Count - 1].Cells[2].Style.ForeColor = System.Drawing.Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false if any stored name other than the one at the current row's index equals
        /// the candidate. Skipping the row's own index lets a row keep its own name. This relies on
        /// grid row i matching TestFile entry i.
        /// </summary>
        private bool CheckVariableName(string newVariableName)
        {
            bool unique = true;
            string[] variables = TestFile.GetNamesVariables();
            for (int i = 0; i < variables.Length; i++)
            {
                if (i != VariablesGrid.CurrentRow.Index)
                {
                    // Only the name column goes through this check, so a duplicate name is refused.
                    if (newVariableName.Equals(variables[i]))
                    {
                        unique = false;
                        break;
                    }
                }
            }
            return unique;
        }

        /// <summary>
        /// Finds the smallest "variableN", with N from 1, that no stored name uses. Each match
        /// raises N and restarts the scan, and a full pass with no match ends it. Example: with
        /// names variable1 and variable2, N=1 matches, N=2 matches, and N=3 passes every name,
        /// giving variable3.
        /// </summary>
        private string CreateVariableName()
        {
            int i = 1;
            bool searching = true;
            string[] variables = TestFile.GetNamesVariables();
            while (searching)
            {
                if (variables.Length > 0)
                {
                    for (int j = 0; j < variables.Length; j++)
                    {
                        if (("variable" + i.ToString()).Equals(variables[j]))
                        {
                            i++;
                            break;
                        }
                        else
                        {
                            if ((j + 1) == variables.Length)
                            {
                                searching = false;
                            }
                        }
                    }
                }
                else
                {
                    searching = false;
                }
            }
            return "variable" + i.ToString();
        }

        private void AddTestButton_Click(object sender, EventArgs e)
        {
            string nameVariable = CreateVariableName();
            // New variables start with the text method and the value "value". Writing to TestFile
            // and to the grid together keeps their indices in step.
            TestFile.AddVariable(nameVariable, "text", "value");            
            VariablesGrid.Rows.Add(nameVariable, "text", "value");            
        }

        private void DeleteVarButton_Click(object sender, EventArgs e)
        {
            // With no rows there is no current row to delete.
            if (VariablesGrid.Rows.Count > 0)
            {
                int index = VariablesGrid.CurrentRow.Index;
                // The same index is removed from TestFile and from the grid, so later rows shift
                // the same way in both.
                TestFile.DelVariable(index);
                VariablesGrid.Rows.RemoveAt(index);                
            }
        }

        private void VariablesGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The method column is skipped because its changes are saved by the combo box handler,
            // not through oldValue.
            if (e.ColumnIndex != 1)
            {
                oldValue = VariablesGrid.CurrentCell.Value.ToString();
            }
        }

        private void VariablesGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 1)
            {
                // Detaches the key filter added in EditingControlShowing. The grid reuses its
                // editing control, so without this each edit would stack another handler.
                textBox.KeyPress -= new KeyPressEventHandler(textBox_KeyPress);
                // Empty or whitespace input is refused and the previous value put back, so editing
                // never blanks a stored name or text.
                if ((VariablesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null) || (String.IsNullOrWhiteSpace(VariablesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())))
                {
                    MessageBox.Show(fieldEmptyMessage);                    
                    VariablesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldValue;
                }
                else
                {
                    var newValue = VariablesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    string nameColumns = "";
                    // Maps the column to the key TestFile uses for it.
                    switch (e.ColumnIndex)
                    {
                        case 0:
                            nameColumns = "name";
                            break;
                        case 1:
                            nameColumns = "method";
                            break;
                        case 2:
                            nameColumns = "text";
                            break;
                        default:
                            break;
                    }
                    // Unchanged values are not written. Name changes must also pass
                    // CheckVariableName, while text changes go straight to TestFile at the row's
                    // index.
                    if (!newValue.ToString().Equals(oldValue))
                    {
                        if (e.ColumnIndex != 0 || CheckVariableName(newValue.ToString()))
                        {
                            TestFile.EditVariable(nameColumns, newValue.ToString(), e.RowIndex);
                        }
                        else
                        {
                            MessageBox.Show(uniqueTestNameMessage);                            
                            VariablesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldValue;
                        }
                    }
                }
            }
            else
            {
                // Method-column edits end here by detaching the selection handler added when the
                // combo box was shown.
                combobox.SelectedIndexChanged -= new EventHandler(comboBox_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Hooks the method column's editing control to the selection handler and the name column's
        /// to the key filter. The text column gets no filter.
        /// </summary>
        private void VariablesGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int columnIndex = VariablesGrid.CurrentCell.ColumnIndex;
            if (columnIndex == 1)
            {
                combobox = e.Control as ComboBox;
                combobox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
            }
            else
            {
                if (columnIndex == 0)
                {
                    textBox = e.Control as TextBox;
                    textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// Applies a newly chosen method at once: guid methods lock and gray out the text cell, and
        /// every other listed method unlocks it. The stored text follows the cell, empty for a
        /// locked cell and otherwise the cell's current value. After that, the method itself is
        /// stored at the row's index.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = VariablesGrid.CurrentRow;
            switch (combobox.Text)
            {
                case "guid_once":
                    if (!currentRow.Cells[2].ReadOnly)
                    {
                        currentRow.Cells[2].ReadOnly = true;
                    }
                    break;
                case "guid_always":
                    if (!currentRow.Cells[2].ReadOnly)
                    {
                        currentRow.Cells[2].ReadOnly = true;
                    }
                    break;
                case "random_once":
                    if (currentRow.Cells[2].ReadOnly)
                    {
                        currentRow.Cells[2].ReadOnly = false;
                    }
                    break;
                case "random_once(text)":
                    if (currentRow.Cells[2].ReadOnly)
                    {
                        currentRow.Cells[2].ReadOnly = false;
                    }
                    break;
                case "random_always":
                    if (currentRow.Cells[2].ReadOnly)
                    {
                        currentRow.Cells[2].ReadOnly = false;
                    }
                    break;
                case "random_always(text)":
                    if (currentRow.Cells[2].ReadOnly)
                    {
                        currentRow.Cells[2].ReadOnly = false;
                    }
                    break;
                case "text":
                    if (currentRow.Cells[2].ReadOnly)
                    {
                        currentRow.Cells[2].ReadOnly = false;
                    }
                    break;
                default:
                    break;
            }
            if (currentRow.Cells[2].ReadOnly)
            {
                currentRow.Cells[2].Style.BackColor = System.Drawing.Color.LightGray;
                currentRow.Cells[2].Style.ForeColor = System.Drawing.Color.LightGray;
                TestFile.EditVariable("text", "", currentRow.Index);
            }
            else
            {
                currentRow.Cells[2].Style.BackColor = System.Drawing.Color.White;
                currentRow.Cells[2].Style.ForeColor = System.Drawing.Color.Black;
                TestFile.EditVariable("text", currentRow.Cells[2].Value.ToString(), currentRow.Index);
            }            
            TestFile.EditVariable("method", combobox.Text, currentRow.Index);
            // The cell may not yet hold the new selection, so the hint follows the combo box text.
            WriteFormat(combobox.Text);
        }

        /// <summary>
        /// Lets through only ASCII letters, digits, hyphen, underscore and backspace (char 8) in
        /// variable names. Setting Handled to true drops any other key.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (("qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM1234567890-_".IndexOf(e.KeyChar) >= 0) ||
                (e.KeyChar.Equals(Keys.Delete)) || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the hint label from a description prefix, the value format for random and text
        /// methods, and whether the value stays fixed or changes on every call. An unknown method
        /// leaves only the prefix.
        /// </summary>
        private void WriteFormat(string method)
        {
            FormatLabel.Text = "Описание: ";
            string[] info = new string[2] { "  Используется одно значение везде", "  Значение меняется при каждом вызове" }; 
            switch (method)
            {
                case "guid_once":
                    FormatLabel.Text += info[0];
                    break;
                case "guid_always":
                    FormatLabel.Text += info[1];
                    break;
                case "random_once":
                    FormatLabel.Text += "Формат: int MIN:int MAX" + info[0];
                    break;
                case "random_once(text)":
                    FormatLabel.Text += "Формат: text1;text2;...;textN" + info[0];
                    break;
                case "random_always":
                    FormatLabel.Text += "Формат: int MIN:int MAX" + info[1];
                    break;
                case "random_always(text)":
                    FormatLabel.Text += "Формат: text1;text2;...;textN" + info[1];
                    break;
                case "text":
                    FormatLabel.Text += "Формат: text" + info[0];
                    break;
                default:
                    break;
            }            
        }

        private void VariablesGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the hint for the clicked row's stored method.
            WriteFormat(VariablesGrid.CurrentRow.Cells[1].Value.ToString());
        }
    }
}
