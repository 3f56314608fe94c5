using System.Collections.Generic;

namespace SeleniumForm.TestForm
{
    class CaseGrid
    {
        // Список действий и количество полей, доступных для редактирования
        Dictionary<string, string[]> actionAllItems = new Dictionary<string, string[]>();

        /// <summary>
        /// This must match its entry in actionsForm exactly, or lookups with it will fail.
        /// </summary>
        public readonly string itemOpenInNewTab = "Открыть в новой вкладке";

        readonly string[] actionsForm = new string[] { 
            "Перейти на страницу",
            "Перейти на вкладку",
            "Выполнить jscript",
            "Сделать скриншот",
            "Открыть в новой вкладке",
            "Ввести текст",
            "Найти элемент",
            "Кликнуть по элементу",
            "Навести указатель на элемент",
            "Пауза",
            "Сравнить значения элементов",
            "Сравнить значение элемента",
            "Проверка отсутствия элемента",
            "Сравнить значение атрибута",
            "Очистить поле",
            "Сравнить количество элементов",
            "Проверить Title"
        };

        readonly string[] actionsXml = new string[] { 
            "go",
            "next_tab",
            "jscript",
            "screen",
            "open_new_tab",
            "text",
            "search",
            "click",
            "move_element",
            "pause",
            "compare_all",
            "compare",
            "not_element",
            "compare_attribute",
            "clean",
            "number_elements",
            "title"
        };

        readonly string[] actionsElementsForm = new string[] {
            "Открыть в новой вкладке",
            "Ввести текст",
            "Найти элемент",
            "Кликнуть по элементу",
            "Навести указатель на элемент",
            "Сравнить значения элементов",
            "Сравнить значение элемента",
            "Проверка отсутствия элемента",
            "Сравнить значение атрибута",
            "Очистить поле",
            "Сравнить количество элементов"
        };

        /// <summary>
        /// The first entry is a single space, not an empty string.
        /// </summary>
        readonly string[] methods = new string[] {
           " ", "id", "class", "name", "xpath", "css"
        };

        // указывает, какие именно поля доступны для редактирования в соответствии с действиям
        //  (из массивов actionsForm и numberActiveField)
        readonly string[] numberActiveField = new string[] {
          "2", // Перейти на страницу
          "2", // Перейти на вкладку
          "2", // Выполнить jscript
          "2", // Сделать скриншот
          "666", // Открыть в новой вкладке (заглушка, на данное действие не распространяется правило скрытия колонок, т.к. она присутствует во всех действиях (пункт контекстного меню))
          "4", // Ввести текст
          "3", // Найти элемент
          "3", // Кликнуть по элементу
          "3", // Навести указатель на элемент
          "2", // Пауза
          "4", // Сравнить значения элементов
          "4", // Сравнить значение элемента
          "3", // Проверка отсутствия элемента
          "4", // Сравнить значение атрибута
          "3", // Очистить поле
          "4", // Сравнить количество элементов
          "2" // Проверить Title
        };

        // Инициализация CaseGrid
        public CaseGrid()
        {
            // The three arrays are read by index, so actionsForm, actionsXml and numberActiveField
            // must keep the same length and order. A shorter actionsForm or numberActiveField
            // throws IndexOutOfRangeException here.
            for (int i = 0; i < actionsXml.Length; i++)
            {
                // Display names and XML codes share one dictionary so a single lookup works from
                // either side. Any repeated name, or a name equal to a code, makes Add throw
                // ArgumentException and stops construction.
                this.actionAllItems.Add(actionsForm[i], new string[] { actionsXml[i], numberActiveField[i] });
                this.actionAllItems.Add(actionsXml[i], new string[] { actionsForm[i], numberActiveField[i] });
            }
        }

        public string[] GetAllItemsAction()
        {
            // Returns the array instance itself, so a caller's changes to it show up in later
            // calls.
            return this.actionsForm;
        }

        public string GetActionXML(string actionForm)
        {
            // Any key stored in the constructor resolves. An unknown name throws
            // KeyNotFoundException.
            return this.actionAllItems[actionForm][0];
        }

        public string GetActionForm(string actionXml)
        {
            // Same lookup as GetActionXML: a code key stores its display name at index 0.
            return this.actionAllItems[actionXml][0];
        }

        public int GetNumberActiveField(string action) 
        {
            // Takes a display name or an XML code. For example, "Ввести текст" or "text" both give
            // 4. "Открыть в новой вкладке" gives 666, a marker rather than a real field count. An
            // unknown action throws KeyNotFoundException.
            return System.Convert.ToInt32(this.actionAllItems[action][1]);
        }

        public string[] GetAllActionForm()
        {
            return this.actionsForm;
        }

        public string[] GetElementActionForm()
        {
            return this.actionsElementsForm;
        }

        public string[] GetMethods()
        {
            return this.methods;
        }
    }
}
