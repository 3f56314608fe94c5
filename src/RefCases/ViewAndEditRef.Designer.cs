namespace SeleniumForm.RefCases
{
    partial class ViewAndEditRef
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.NamespaceComboBox = new System.Windows.Forms.ComboBox();
            this.ObjectComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ElementGrid = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametr = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.name_element = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value_element = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.step = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.del = new System.Windows.Forms.DataGridViewButtonColumn();
            this.checkbox_column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ButtonPaste = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ElementGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Namespace";
            // 
            // NamespaceComboBox
            // 
            this.NamespaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NamespaceComboBox.FormattingEnabled = true;
            this.NamespaceComboBox.Location = new System.Drawing.Point(105, 8);
            this.NamespaceComboBox.Name = "NamespaceComboBox";
            this.NamespaceComboBox.Size = new System.Drawing.Size(121, 21);
            this.NamespaceComboBox.TabIndex = 1;
            this.NamespaceComboBox.SelectedIndexChanged += new System.EventHandler(this.NamespaceComboBox_SelectedIndexChanged);
            // 
            // ObjectComboBox
            // 
            this.ObjectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ObjectComboBox.FormattingEnabled = true;
            this.ObjectComboBox.Location = new System.Drawing.Point(302, 9);
            this.ObjectComboBox.MaxDropDownItems = 10;
            this.ObjectComboBox.Name = "ObjectComboBox";
            this.ObjectComboBox.Size = new System.Drawing.Size(121, 21);
            this.ObjectComboBox.TabIndex = 2;
            this.ObjectComboBox.SelectedIndexChanged += new System.EventHandler(this.ObjectComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(245, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Object";
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBox.Enabled = false;
            this.TypeComboBox.FormattingEnabled = true;
            this.TypeComboBox.Items.AddRange(new object[] {
            "element",
            "test-case"});
            this.TypeComboBox.Location = new System.Drawing.Point(489, 9);
            this.TypeComboBox.MaxDropDownItems = 10;
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.TypeComboBox.TabIndex = 3;
            this.TypeComboBox.SelectedIndexChanged += new System.EventHandler(this.TypeComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(443, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Type";
            // 
            // ElementGrid
            // 
            this.ElementGrid.AllowUserToAddRows = false;
            this.ElementGrid.AllowUserToDeleteRows = false;
            this.ElementGrid.AllowUserToResizeColumns = false;
            this.ElementGrid.AllowUserToResizeRows = false;
            this.ElementGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ElementGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ElementGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ElementGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ElementGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.action,
            this.parametr,
            this.name_element,
            this.value_element,
            this.step,
            this.del,
            this.checkbox_column});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ElementGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ElementGrid.Location = new System.Drawing.Point(8, 36);
            this.ElementGrid.MultiSelect = false;
            this.ElementGrid.Name = "ElementGrid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ElementGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ElementGrid.RowHeadersVisible = false;
            this.ElementGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ElementGrid.ShowCellErrors = false;
            this.ElementGrid.ShowEditingIcon = false;
            this.ElementGrid.ShowRowErrors = false;
            this.ElementGrid.Size = new System.Drawing.Size(1072, 279);
            this.ElementGrid.TabIndex = 5;
            this.ElementGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.ElementGrid_CellBeginEdit);
            this.ElementGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ElementGrid_CellClick);
            this.ElementGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ElementGrid_CellContentClick);
            this.ElementGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ElementGrid_CellEndEdit);
            // 
            // name
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
            this.name.DefaultCellStyle = dataGridViewCellStyle4;
            this.name.Frozen = true;
            this.name.HeaderText = "Имя";
            this.name.MinimumWidth = 150;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 150;
            // 
            // action
            // 
            this.action.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.action.DefaultCellStyle = dataGridViewCellStyle5;
            this.action.Frozen = true;
            this.action.HeaderText = "Действие";
            this.action.MinimumWidth = 150;
            this.action.Name = "action";
            this.action.ReadOnly = true;
            this.action.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.action.Width = 150;
            // 
            // parametr
            // 
            this.parametr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.parametr.DefaultCellStyle = dataGridViewCellStyle6;
            this.parametr.Frozen = true;
            this.parametr.HeaderText = "Критерий";
            this.parametr.Items.AddRange(new object[] {
            " ",
            "id",
            "class",
            "name",
            "xpath",
            "css"});
            this.parametr.MinimumWidth = 65;
            this.parametr.Name = "parametr";
            this.parametr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.parametr.Width = 65;
            // 
            // name_element
            // 
            this.name_element.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.name_element.DefaultCellStyle = dataGridViewCellStyle7;
            this.name_element.Frozen = true;
            this.name_element.HeaderText = "Параметры поиска";
            this.name_element.MinimumWidth = 220;
            this.name_element.Name = "name_element";
            this.name_element.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.name_element.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name_element.Width = 220;
            // 
            // value_element
            // 
            this.value_element.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.value_element.DefaultCellStyle = dataGridViewCellStyle8;
            this.value_element.Frozen = true;
            this.value_element.HeaderText = "Значение";
            this.value_element.MinimumWidth = 170;
            this.value_element.Name = "value_element";
            this.value_element.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.value_element.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.value_element.Width = 170;
            // 
            // step
            // 
            this.step.Frozen = true;
            this.step.HeaderText = "Описание";
            this.step.MinimumWidth = 240;
            this.step.Name = "step";
            this.step.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.step.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.step.Width = 240;
            // 
            // del
            // 
            this.del.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.del.DefaultCellStyle = dataGridViewCellStyle9;
            this.del.Frozen = true;
            this.del.HeaderText = "";
            this.del.MinimumWidth = 25;
            this.del.Name = "del";
            this.del.ReadOnly = true;
            this.del.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.del.Text = "";
            this.del.ToolTipText = "Добавление/удаление шага";
            this.del.Width = 25;
            // 
            // checkbox_column
            // 
            this.checkbox_column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.checkbox_column.Frozen = true;
            this.checkbox_column.HeaderText = "";
            this.checkbox_column.MinimumWidth = 25;
            this.checkbox_column.Name = "checkbox_column";
            this.checkbox_column.Width = 25;
            // 
            // ButtonPaste
            // 
            this.ButtonPaste.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonPaste.Enabled = false;
            this.ButtonPaste.Location = new System.Drawing.Point(971, 8);
            this.ButtonPaste.Name = "ButtonPaste";
            this.ButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.ButtonPaste.TabIndex = 4;
            this.ButtonPaste.Text = "Вставить";
            this.ButtonPaste.UseVisualStyleBackColor = true;
            this.ButtonPaste.Click += new System.EventHandler(this.ButtonPaste_Click);
            // 
            // ViewAndEditRef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1088, 324);
            this.Controls.Add(this.ButtonPaste);
            this.Controls.Add(this.ElementGrid);
            this.Controls.Add(this.TypeComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ObjectComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NamespaceComboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewAndEditRef";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Список";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewAndEditRef_FormClosing);
            this.Load += new System.EventHandler(this.ViewAndEditRef_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ElementGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox NamespaceComboBox;
        private System.Windows.Forms.ComboBox ObjectComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox TypeComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView ElementGrid;
        private System.Windows.Forms.Button ButtonPaste;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn action;
        private System.Windows.Forms.DataGridViewComboBoxColumn parametr;
        private System.Windows.Forms.DataGridViewTextBoxColumn name_element;
        private System.Windows.Forms.DataGridViewTextBoxColumn value_element;
        private System.Windows.Forms.DataGridViewTextBoxColumn step;
        private System.Windows.Forms.DataGridViewButtonColumn del;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkbox_column;
    }
}
