using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SeleniumForm.Config;
using System.ComponentModel;
using System.Drawing;

namespace SeleniumForm.RefCases
{
    /// <summary>
    /// Класс для создания формы просмотра/редактирования
    /// </summary>
    public partial class ViewAndEditRef : Form
    {
        const string emptyFieldMessage = "Поле не может быть пустым";

        const string deleteMessage = "Удаление '{0}' может сломать тест.\n Удалить?";

        /// <summary>
        /// Оригинальное значение ячейки
        /// </summary>
        object oldValue = null;

        /// <summary>
        /// Класс обрабатывающий класс NamespaceAndObject локально
        /// </summary>
        NamespaceAndObject ObjectAndNamespace = new NamespaceAndObject();

        //Для отображения элемента/test-case при изменениия через кнопки
        private string namespaceName;
        private string objectname;
        private string firsttype;
        private string firstname;

        /// <summary>
        /// Конструктор класса создающий окно просмотра/редактирования
        /// </summary>
        public ViewAndEditRef()
        {
            InitializeComponent();
            NamespaceComboBox.Items.AddRange(ObjectAndNamespace.GetNamespaces());
        }

        /// <summary>
        /// Конструктор класса для отображения вызова метода на определенном элементе/test-case
        /// </summary>
        /// <param name="namespaceName">Пространство имен</param>
        /// <param name="objectname">Объект</param>
        /// <param name="type">Тип</param>
        /// <param name="name">Имя</param>
        public ViewAndEditRef(string namespaceName, string objectname, string type, string name)
        {
            InitializeComponent();
            NamespaceComboBox.Items.AddRange(ObjectAndNamespace.GetNamespaces());

            this.namespaceName = namespaceName;
            this.objectname = objectname;
            firsttype = type;
            firstname = name;
        }

        /// <summary>
        /// Все инициализируемое при запуске формы
        /// </summary>
        private void ViewAndEditRef_Load(object sender, EventArgs e)
        {
            if (namespaceName != null)
            {
                // Only the last segment of namespaceName after splitting on ConfigFile.separators[1]
                // is looked up, because the namespace list holds short names. Setting the namespace
                // fills the object list, setting the object enables the type box, and setting the
                // type fills the grid, so these three assignments must stay in this order.
                NamespaceComboBox.SelectedIndex = NamespaceComboBox.Items.IndexOf(namespaceName.Split(ConfigFile.separators[1]).Last());
                ObjectComboBox.SelectedIndex = ObjectComboBox.Items.IndexOf(objectname);
                TypeComboBox.SelectedIndex=TypeComboBox.Items.IndexOf(firsttype);
                for (int i = 0; i < ElementGrid.Rows.Count; i++)
                {
                    // Column 0 holds the entry name; the first row whose name equals firstname
                    // gets its column 3 cell selected, and later rows with the same name are
                    // ignored.
                    if (ElementGrid.Rows[i].Cells[0].Value.ToString().Equals(firstname))
                    {
                        ElementGrid.Rows[i].Cells[3].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Метод для возвращения отмеченных для вызова элементов/test-case
        /// </summary>
        /// <returns>Список выбранных для вызова элементов/test-case</returns>
        public List<string[]> Return_Elem()
        {
            List<string[]> list = new List<string[]>();
            int number = 0;
            for (int i = 0;i < ElementGrid.Rows.Count; i++)
            {
                // Column 7 is the checkbox column; only ticked rows are returned.
                if(Convert.ToBoolean(ElementGrid.Rows[i].Cells[7].Value))
                {
                    // Each returned array holds the six data columns 0 to 5 in grid order: name,
                    // action, method, params, value, text. Element rows carry empty strings for
                    // action, value and text.
                    list.Add(new string[6]);
                    list[number][0] = ElementGrid.Rows[i].Cells[0].Value.ToString();
                    list[number][1] = ElementGrid.Rows[i].Cells[1].Value.ToString();
                    list[number][2] = ElementGrid.Rows[i].Cells[2].Value.ToString();
                    list[number][3] = ElementGrid.Rows[i].Cells[3].Value.ToString();
                    list[number][4] = ElementGrid.Rows[i].Cells[4].Value.ToString();
                    list[number][5] = ElementGrid.Rows[i].Cells[5].Value.ToString();
                    number++;
                }
            }
            return list;
        }

        /// <summary>
        /// Обработка при закрытии формы просмотра/редактирования
        /// </summary>
        public void FormClose()
        {
            // Rows are cleared and the grid disposed before the form itself is disposed.
            ElementGrid.Rows.Clear();
            ElementGrid.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Обработка пока не требуется
        /// </summary>
        private void ViewAndEditRef_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Удалить"
        /// </summary>
        private void ElementGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                // The prompt takes its name from CurrentRow, while the delete uses e.RowIndex;
                // with MultiSelect off, clicking a cell normally makes that row current.
                if (MessageBox.Show(string.Format(deleteMessage, ElementGrid.CurrentRow.Cells[0].Value.ToString()), "Удаление", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The store is updated before the grid row is removed, keyed by the name in
                    // column 0 of the clicked row and by the three combo box texts as they are at
                    // the moment of the click.
                    ObjectAndNamespace.DeleteCaseOrElement(NamespaceComboBox.Text, ObjectComboBox.Text, TypeComboBox.Text, ElementGrid.Rows[e.RowIndex].Cells[0].Value.ToString());
                    ElementGrid.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Обработчик в случае при отмеченной чекбоксе, кнопка "Вставить" становится доступной
        /// </summary>
        private void ElementGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e == null)
            {
                return;
            }
            // 7 is the checkbox column.
            int columnIndex = e.ColumnIndex;
            if (columnIndex == 7)
            {
                // The tick is only the cell's edited value until it is committed.
                ElementGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // Selecting column 6 and then column 7 again moves the selection off the checkbox
                // and back; the tick value is read from the current row right after.
                ElementGrid.Rows[ElementGrid.CurrentRow.Index].Cells[6].Selected = true;
                ElementGrid.Rows[ElementGrid.CurrentRow.Index].Cells[columnIndex].Selected = true;
                if (Convert.ToBoolean(ElementGrid.Rows[ElementGrid.CurrentRow.Index].Cells[columnIndex].Value))
                {
                    if (!ButtonPaste.Enabled)
                    {
                        ButtonPaste.Enabled = true;
                    }
                }
                else
                {
                    // When a box is unticked, the paste button stays enabled only while at least
                    // one other row is still ticked.
                    bool setEnable = false;
                    for(int i = 0; i < ElementGrid.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(ElementGrid.Rows[i].Cells[columnIndex].Value))
                        {
                            setEnable = true;
                            break;
                        }
                    }
                    ButtonPaste.Enabled = setEnable;
                }
            }
        }

        /// <summary>
        /// Метод для возвращения данных отмеченных элементов/test-case
        /// </summary>
        /// <returns>Словарь с селектами для элементов и списками для test-case</returns>
        public Dictionary<string, Dictionary<string, List<string>>> GetSelectElement()
        {
            Dictionary<string, Dictionary<string, List<string>>> ReturnedList = new Dictionary<string, Dictionary<string, List<string>>>();
            // The key order must match the grid columns 0 to 5, because column i is stored under
            // attributes[i].
            string[] attributes = new string[] { "name", "action", "method", "params", "value", "text" };
            // The outer key is the current type text, so the caller gets a single entry for
            // "element" or "test-case". Every one of the six lists gets one value per ticked row,
            // so all lists have the same length.
            ReturnedList.Add(TypeComboBox.Text, new Dictionary<string, List<string>>());
            for (int i = 0; i < attributes.Length; i++)
            {
                ReturnedList[TypeComboBox.Text].Add(attributes[i], new List<string>());
            }
            for (int j = 0; j < ElementGrid.Rows.Count; j++)
            {
                if (Convert.ToBoolean(ElementGrid.Rows[j].Cells[7].Value))
                {
                    for(int i = 0; i < attributes.Length; i++)
                    {
                        ReturnedList[TypeComboBox.Text][attributes[i]].Add(ElementGrid.Rows[j].Cells[i].Value.ToString());
                    }
                }
            }
            return ReturnedList;
        }

        /// <summary>
        /// Метод для возвращения парных объекта и пространства имен
        /// </summary>
        /// <returns>Пара пространства имен и объект</returns>
        public string[] GetNamespaceAndObject()
        {
            string[] arr = new string[2];
            arr[0] = NamespaceComboBox.Text;
            arr[1] = ObjectComboBox.Text;
            return arr;
        }

        /// <summary>
        /// Метод для запоминания оригинального значения ячейки 
        /// </summary>
        private void ElementGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            oldValue = ElementGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// Обработка значения, полученного после завершения редактирования ячейки 
        /// </summary>
        private void ElementGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only data columns 0 to 5 are handled; the delete button and the checkbox are not
            // saved.
            if (e.ColumnIndex < 6)
            {
                if (ElementGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && !String.IsNullOrWhiteSpace(ElementGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    // Reference comparison of boxed cell values: a new value from the editor is a
                    // different object even when its text matches, so retyping the same text still
                    // reaches EditObject.
                    if (ElementGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != oldValue)
                    {
                        string attribute = "";
                        // Columns 0 and 1 map to no field, so attribute stays empty. Both are
                        // read-only in the designer, so they are not edited in practice.
                        switch (e.ColumnIndex)
                        {
                            case 2:
                                {
                                    attribute = "method";
                                    break;
                                }
                            case 3:
                                {
                                    attribute = "params";
                                    break;
                                }
                            case 4:
                                {
                                    attribute = "value";
                                    break;
                                }
                            case 5:
                                {
                                    attribute = "text";
                                    break;
                                }
                        }
                        ObjectAndNamespace.EditObject(NamespaceComboBox.Text, ObjectComboBox.Text, ElementGrid.Rows[e.RowIndex].Cells[0].Value.ToString(), attribute, ElementGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), TypeComboBox.Text);
                        // This value is overwritten just below, where oldValue is set to null.
                        oldValue = "";
                    }
                }
                else
                {
                    MessageBox.Show(emptyFieldMessage);
                    // An empty or whitespace value is rejected and the cell gets back the value
                    // saved when editing began.
                    ElementGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldValue;
                }
                oldValue = null;
            }
        }

         /// <summary>
         /// Обработка при нажатии на кнопку "Вставить"
         /// </summary>
         private void ButtonPaste_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Обработка при выборе типа для пространства имен и объекта
        /// </summary>
        private void TypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ElementGrid.Rows.Clear();
            if (!String.IsNullOrWhiteSpace(TypeComboBox.Text))
            {
                Dictionary<string, Dictionary<string, string[]>> entries = ObjectAndNamespace.GetValueElementOrCase(NamespaceComboBox.Text, ObjectComboBox.Text, TypeComboBox.Text);
                // Columns 2 to 5 are reset to editable and white first, because an earlier element
                // view turns columns 4 and 5 gray and read-only.
                for (int i = 2; i < 6; i++)
                {
                    ElementGrid.Columns[i].DefaultCellStyle.BackColor = Color.White;
                    ElementGrid.Columns[i].ReadOnly = false;
                }
                if (TypeComboBox.Text.Equals("test-case"))
                {
                    for (int i = 0; i < entries[TypeComboBox.Text]["name"].Length; i++)
                    {
                        ElementGrid.Rows.Add(entries[TypeComboBox.Text]["name"][i], entries[TypeComboBox.Text]["action"][i], entries[TypeComboBox.Text]["method"][i], entries[TypeComboBox.Text]["params"][i], entries[TypeComboBox.Text]["value"][i], entries[TypeComboBox.Text]["text"][i], "X", false);
                        // In a test-case row, an empty params cell also locks the method cell
                        // before it; empty value or text cells lock only themselves.
                        for (int j = 3; j < 6; j++)
                        {
                            if (String.IsNullOrWhiteSpace(ElementGrid.Rows[i].Cells[j].Value.ToString()))
                            {
                                if (j == 3)
                                {
                                    ElementGrid.Rows[i].Cells[j - 1].Style.BackColor = Color.LightGray;
                                    ElementGrid.Rows[i].Cells[j - 1].ReadOnly = true;
                                }
                                ElementGrid.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                                ElementGrid.Rows[i].Cells[j].ReadOnly = true;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < entries[TypeComboBox.Text]["name"].Length; i++)
                    {
                        // Element entries have only name, method and params, so the other data
                        // cells get empty strings; "X" is the delete button text and false leaves
                        // the row unticked.
                        ElementGrid.Rows.Add(entries[TypeComboBox.Text]["name"][i], "", entries[TypeComboBox.Text]["method"][i], entries[TypeComboBox.Text]["params"][i], "", "", "X", false);
                    }
                    for (int i = 4; i < 6; i++)
                    {
                        ElementGrid.Columns[i].DefaultCellStyle.BackColor = Color.LightGray;
                        ElementGrid.Columns[i].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Обработка при выборе объекта для пространства имен
        /// </summary>
        private void ObjectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!TypeComboBox.Enabled)
            {
                TypeComboBox.Enabled = true;
            }
            else
            {
                // Clearing the type selection raises its change handler, which empties the grid
                // until a type is picked again.
                TypeComboBox.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Обработка при выборе пространства имен
        /// </summary>
        private void NamespaceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObjectComboBox.Items.Clear();
            // Switching the namespace reloads the objects and disables the type box until an
            // object is chosen.
            ObjectComboBox.Items.AddRange(ObjectAndNamespace.GetObjects(NamespaceComboBox.Text));
            TypeComboBox.SelectedIndex = -1;
            TypeComboBox.Enabled = false;
            if (ElementGrid.Rows.Count > 0)
            {
                ElementGrid.Rows.Clear();
            }

        }
    }
}
