/*
 * Dialog that asks for a namespace, an object and a name under which a case or element is stored.
 * Each edit reruns ValidName, which enables Add only when all three fields are filled, have no
 * banned characters and the name is not already taken. Leaving the namespace box reloads the
 * object list, and leaving the object box refreshes the name state that the duplicate check reads.
 * Add creates a missing namespace or object, records the entry through NamespaceAndObject and
 * TestFile, reloads the config and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SeleniumForm.Config;


namespace SeleniumForm.RefCases
{
    public class AddCaseOrElement : Form
    {
        private string[] nameRef = new string[] { };
        private const string errorNameMessage = "Введены недопустимые символы";
        private const string errorIsName = "Данное имя уже занято";
        private string type;
        private string value;
        private string testName;
        /// <summary>
        /// The caller's dictionary, passed unchanged to both NamespaceAndObject and TestFile on
        /// Add.
        /// </summary>
        private Dictionary<string, string> valueCaseOrElement;
        /// <summary>
        /// Created once in the constructor and shared by every handler for lookups and writes.
        /// </summary>
        private NamespaceAndObject ObjectAndNamespace;

        private TextBox NameTextBox;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox ObjectComboBox;
        private Button AddButton;
        private Button ButtonCancel;
        private ComboBox NamespacesComboBox;
        private Label error_text;
        private Label TypeLabel;
        private IContainer components = null;

        public AddCaseOrElement(string type, string value, Dictionary<string, string> valueCase, string testName)
        {
            InitializeComponent();

            this.type = type;
            this.value = value;
            this.testName = testName;
            ObjectAndNamespace = new NamespaceAndObject();
            valueCaseOrElement = valueCase;
        }


        private void AddCaseOrElement_Load(object sender, EventArgs e)
        {
            TypeLabel.Text = type + ": " + value;
            this.NamespacesComboBox.Items.AddRange(ObjectAndNamespace.GetNamespaces());
        }

        private void NamespacesComboBox_TextChanged(object sender, EventArgs e)
        {
            ValidName();
        }

        private void NamespacesComboBox_Leave(object sender, EventArgs e)
        {
            // The object list is rebuilt only here, on Leave, so typing a namespace does not fill
            // it until focus moves; an unknown namespace leaves it empty.
            if (ObjectAndNamespace.CheckNamespace(NamespacesComboBox.Text))
            {
                ObjectComboBox.Items.Clear();
                ObjectComboBox.Items.AddRange(ObjectAndNamespace.GetObjects(NamespacesComboBox.Text));
            }
            else
            {
                ObjectComboBox.Items.Clear();
            }
        }

        private void ObjectComboBox_TextChanged(object sender, EventArgs e)
        {
            ValidName();
        }

        private void ObjectComboBox_Leave(object sender, EventArgs e)
        {
            // An empty object list means the namespace was unknown when its box lost focus, so the
            // name state is cleared whatever object was typed.
            if (ObjectComboBox.Items.Count > 0)
            {
                if (ObjectAndNamespace.CheckObject(NamespacesComboBox.Text, ObjectComboBox.Text))
                {
                    ObjectAndNamespace.FillNameElementAndCase(NamespacesComboBox.Text, ObjectComboBox.Text);
                }
                else
                {
                    ObjectAndNamespace.ClearNameElementAndCase();
                }
            }
            else
            {
                ObjectAndNamespace.ClearNameElementAndCase();
            }
            // Runs after the fill or clear so the duplicate check sees the state just set for this
            // namespace and object.
            ValidName();
        }

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidName();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // A new namespace gets its object created right after it; for an existing namespace
            // the object is created only when missing, so AddCaseOrElement is called after both
            // have been created or found.
            if (!ObjectAndNamespace.CheckNamespace(NamespacesComboBox.Text))
            {
                ObjectAndNamespace.CreateNamespace(NamespacesComboBox.Text);
                ObjectAndNamespace.CreateNewObject(NamespacesComboBox.Text, ObjectComboBox.Text);
            }
            else if (!ObjectAndNamespace.CheckObject(NamespacesComboBox.Text, ObjectComboBox.Text))
            {
                ObjectAndNamespace.CreateNewObject(NamespacesComboBox.Text, ObjectComboBox.Text);
            }

            ObjectAndNamespace.AddCaseOrElement(

                                    type,           //Тип: case или тест
                                    NamespacesComboBox.Text, //Новый Namespace
                                    ObjectComboBox.Text, //НОвый Object
                                    NameTextBox.Text,  //Название element
                                    valueCaseOrElement); // значения
            // Only the exact string "test-case" goes to AddRefCase; any other type, including a
            // different casing, goes to AddRefElement.
            if (type.Equals("test-case"))
            {
                TestFile.AddRefCase(testName, NamespacesComboBox.Text, ObjectComboBox.Text,
                                            NameTextBox.Text, valueCaseOrElement);
            }
            else
            {
                TestFile.AddRefElement(testName, NamespacesComboBox.Text, ObjectComboBox.Text,
                                            NameTextBox.Text, valueCaseOrElement);
            }

            ConfigFile.LoadConfigFile();
            // Set last: Mono closes a modal form as soon as its DialogResult is set, before the
            // fields above would be read.
            DialogResult = DialogResult.OK;
        }

        private void AddCaseOrElement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is disposed as soon as it closes, whether by Add, Cancel or the title bar.
            Dispose();
        }

        /// <summary>
        /// Sets the Add button state and the error text from the three fields; called on every text
        /// change and after the object box loses focus.
        /// </summary>
        private void ValidName()
        {
            string name = NamespacesComboBox.Text + ObjectComboBox.Text + NameTextBox.Text;
            // Split yields one part when the joined text holds none of the banned file-name
            // characters; one banned character in the middle gives two parts, which flags the
            // input.
            int parts = name.Split(Const.banFileNameChars,
                StringSplitOptions.None).Length;
            // The non-short-circuit | evaluates all four tests; an empty or whitespace field
            // disables Add without a message, since the error text is set only for banned
            // characters.
            if (parts != 1 |
                    string.IsNullOrWhiteSpace(ObjectComboBox.Text) |
                    string.IsNullOrWhiteSpace(NameTextBox.Text) |
                    string.IsNullOrWhiteSpace(NamespacesComboBox.Text))
            {
                error_text.Text = parts != 1 ? errorNameMessage : "";
                if (AddButton.Enabled == true)
                {
                    AddButton.Enabled = false;
                }
            }
            else
            {
                // A name counts as taken only when the namespace and object both already exist;
                // under a new namespace or object any name is accepted.
                if ((ObjectAndNamespace.CheckNameElementAndCase(NameTextBox.Text, type)) &&
                                        ObjectAndNamespace.CheckNamespace(NamespacesComboBox.Text) &&
                                        ObjectAndNamespace.CheckObject(NamespacesComboBox.Text, ObjectComboBox.Text))
                {
                    error_text.Text = errorIsName;
                    if (AddButton.Enabled == true)
                    {
                        AddButton.Enabled = false;
                    }
                }
                else
                {
                    error_text.Text = "";
                    if (AddButton.Enabled == false)
                    {
                        AddButton.Enabled = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AddButton starts disabled, so only ValidName can enable it; ButtonCancel carries
        /// DialogResult.Cancel, so a modal caller sees Cancel when it is pressed.
        /// </summary>
        private void InitializeComponent()
        {
            this.NameTextBox = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.ObjectComboBox = new ComboBox();
            this.AddButton = new Button();
            this.ButtonCancel = new Button();
            this.NamespacesComboBox = new ComboBox();
            this.error_text = new Label();
            this.TypeLabel = new Label();
            this.SuspendLayout();
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new Point(104, 125);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new Size(163, 20);
            this.NameTextBox.TabIndex = 2;
            this.NameTextBox.TextChanged += new EventHandler(this.NameTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(7, 125);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Name*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new Point(11, 91);
            this.label2.Name = "label2";
            this.label2.Size = new Size(54, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Object*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new Point(11, 55);
            this.label3.Name = "label3";
            this.label3.Size = new Size(89, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Namespace*";
            // 
            // ObjectComboBox
            // 
            this.ObjectComboBox.FormattingEnabled = true;
            this.ObjectComboBox.Location = new Point(104, 90);
            this.ObjectComboBox.Name = "ObjectComboBox";
            this.ObjectComboBox.Size = new Size(163, 21);
            this.ObjectComboBox.TabIndex = 1;
            this.ObjectComboBox.TextChanged += new EventHandler(this.ObjectComboBox_TextChanged);
            this.ObjectComboBox.Leave += new EventHandler(this.ObjectComboBox_Leave);
            // 
            // AddButton
            // 
            this.AddButton.Enabled = false;
            this.AddButton.Location = new Point(297, 12);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new Size(75, 23);
            this.AddButton.TabIndex = 3;
            this.AddButton.Text = "Добавить";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new EventHandler(this.AddButton_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Location = new Point(297, 41);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.TabIndex = 4;
            this.ButtonCancel.Text = "Отмена";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new EventHandler(this.CancelButton_Click);
            // 
            // NamespacesComboBox
            // 
            this.NamespacesComboBox.FormattingEnabled = true;
            this.NamespacesComboBox.Location = new Point(104, 55);
            this.NamespacesComboBox.Name = "NamespacesComboBox";
            this.NamespacesComboBox.Size = new Size(163, 21);
            this.NamespacesComboBox.TabIndex = 0;
            this.NamespacesComboBox.TextChanged += new EventHandler(this.NamespacesComboBox_TextChanged);
            this.NamespacesComboBox.Leave += new EventHandler(this.NamespacesComboBox_Leave);
            // 
            // error_text
            // 
            this.error_text.AutoSize = true;
            this.error_text.ForeColor = Color.Red;
            this.error_text.Location = new Point(16, 150);
            this.error_text.Name = "error_text";
            this.error_text.Size = new Size(0, 13);
            this.error_text.TabIndex = 10;
            // 
            // TypeLabel
            // 
            this.TypeLabel.AutoEllipsis = true;
            this.TypeLabel.AutoSize = true;
            this.TypeLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.TypeLabel.Location = new Point(20, 15);
            this.TypeLabel.MaximumSize = new Size(250, 30);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new Size(0, 15);
            this.TypeLabel.TabIndex = 11;
            // 
            // AddCaseOrElement
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 172);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.error_text);
            this.Controls.Add(this.NamespacesComboBox);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.ObjectComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTextBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCaseOrElement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Добавление";
            this.FormClosing += new FormClosingEventHandler(this.AddCaseOrElement_FormClosing);
            this.Load += new EventHandler(this.AddCaseOrElement_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
