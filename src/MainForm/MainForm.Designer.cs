namespace SeleniumForm.MainForm
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CancelSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RunMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VariablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ObjectsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CleanSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TestsGrid = new System.Windows.Forms.DataGridView();
            this.testSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.testName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddTestButton = new System.Windows.Forms.Button();
            this.DeleteTestButton = new System.Windows.Forms.Button();
            this.UpTestButton = new System.Windows.Forms.Button();
            this.DownTestButton = new System.Windows.Forms.Button();
            this.BrowsersGroupBox = new System.Windows.Forms.GroupBox();
            this.WaitLabel = new System.Windows.Forms.Label();
            this.WaitNumeric = new System.Windows.Forms.NumericUpDown();
            this.ScreenErrorCheckBox = new System.Windows.Forms.CheckBox();
            this.CloseBrowserCheckBox = new System.Windows.Forms.CheckBox();
            this.CasesGrid = new System.Windows.Forms.DataGridView();
            this.caseSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.caseAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.caseMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.caseParams = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caseValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caseText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CasesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ShowInObjectsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsCaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsElementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddCaseButton = new System.Windows.Forms.Button();
            this.DeleteCaseButton = new System.Windows.Forms.Button();
            this.UpCaseButton = new System.Windows.Forms.Button();
            this.DownCaseButton = new System.Windows.Forms.Button();
            this.RunButton = new System.Windows.Forms.Button();
            this.OpenTestFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveTestFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.MainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TestsGrid)).BeginInit();
            this.BrowsersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaitNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CasesGrid)).BeginInit();
            this.CasesContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem,
            this.RunMenuItem,
            this.VariablesMenuItem,
            this.ObjectsMenuItem,
            this.CleanSettingMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(984, 24);
            this.MainMenu.TabIndex = 0;
            // 
            // FileMenuItem
            // 
            this.FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMenuItem,
            this.OpenMenuItem,
            this.SaveMenuItem,
            this.SaveAsMenuItem,
            this.CancelSaveMenuItem,
            this.ExitMenuItem});
            this.FileMenuItem.Name = "FileMenuItem";
            this.FileMenuItem.Text = "Файл";
            // 
            // NewMenuItem
            // 
            this.NewMenuItem.Name = "NewMenuItem";
            this.NewMenuItem.Text = "Новый";
            this.NewMenuItem.Click += new System.EventHandler(this.NewMenuItem_Click);
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Name = "OpenMenuItem";
            this.OpenMenuItem.Text = "Открыть...";
            this.OpenMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Name = "SaveMenuItem";
            this.SaveMenuItem.Text = "Сохранить";
            this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // SaveAsMenuItem
            // 
            this.SaveAsMenuItem.Name = "SaveAsMenuItem";
            this.SaveAsMenuItem.Text = "Сохранить как...";
            this.SaveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItem_Click);
            // 
            // CancelSaveMenuItem
            // 
            this.CancelSaveMenuItem.Name = "CancelSaveMenuItem";
            this.CancelSaveMenuItem.Text = "Отменить изменения";
            this.CancelSaveMenuItem.Click += new System.EventHandler(this.CancelSaveMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Text = "Выход";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // RunMenuItem
            // 
            this.RunMenuItem.Name = "RunMenuItem";
            this.RunMenuItem.Text = "Запуск";
            this.RunMenuItem.Click += new System.EventHandler(this.RunButton_Click);
            // 
            // VariablesMenuItem
            // 
            this.VariablesMenuItem.Name = "VariablesMenuItem";
            this.VariablesMenuItem.Text = "Переменные";
            this.VariablesMenuItem.Click += new System.EventHandler(this.VariablesMenuItem_Click);
            // 
            // ObjectsMenuItem
            // 
            this.ObjectsMenuItem.Name = "ObjectsMenuItem";
            this.ObjectsMenuItem.Text = "Объекты";
            this.ObjectsMenuItem.Click += new System.EventHandler(this.ObjectsMenuItem_Click);
            // 
            // CleanSettingMenuItem
            // 
            this.CleanSettingMenuItem.Name = "CleanSettingMenuItem";
            this.CleanSettingMenuItem.Text = "Сбросить настройки браузеров";
            this.CleanSettingMenuItem.Click += new System.EventHandler(this.CleanSettingMenuItem_Click);
            // 
            // TestsGrid
            // 
            this.TestsGrid.AllowUserToAddRows = false;
            this.TestsGrid.AllowUserToDeleteRows = false;
            this.TestsGrid.AllowUserToResizeRows = false;
            this.TestsGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.TestsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TestsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TestsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.testSelect,
            this.testName});
            this.TestsGrid.Location = new System.Drawing.Point(4, 30);
            this.TestsGrid.MultiSelect = false;
            this.TestsGrid.Name = "TestsGrid";
            this.TestsGrid.RowHeadersVisible = false;
            this.TestsGrid.Size = new System.Drawing.Size(210, 480);
            this.TestsGrid.TabIndex = 1;
            this.TestsGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.TestsGrid_CellBeginEdit);
            this.TestsGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.TestsGrid_CellEndEdit);
            this.TestsGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.TestsGrid_EditingControlShowing);
            this.TestsGrid.SelectionChanged += new System.EventHandler(this.TestsGrid_SelectionChanged);
            // 
            // testSelect
            // 
            this.testSelect.HeaderText = "";
            this.testSelect.Name = "testSelect";
            this.testSelect.Width = 25;
            // 
            // testName
            // 
            this.testName.HeaderText = "Тест";
            this.testName.MaxInputLength = 50;
            this.testName.Name = "testName";
            this.testName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.testName.Width = 165;
            // 
            // AddTestButton
            // 
            this.AddTestButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AddTestButton.Location = new System.Drawing.Point(4, 516);
            this.AddTestButton.Name = "AddTestButton";
            this.AddTestButton.Size = new System.Drawing.Size(27, 27);
            this.AddTestButton.TabIndex = 2;
            this.AddTestButton.Text = "+";
            this.AddTestButton.UseVisualStyleBackColor = true;
            this.AddTestButton.Click += new System.EventHandler(this.AddTestButton_Click);
            // 
            // DeleteTestButton
            // 
            this.DeleteTestButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DeleteTestButton.Location = new System.Drawing.Point(37, 516);
            this.DeleteTestButton.Name = "DeleteTestButton";
            this.DeleteTestButton.Size = new System.Drawing.Size(27, 27);
            this.DeleteTestButton.TabIndex = 3;
            this.DeleteTestButton.Text = "-";
            this.DeleteTestButton.UseVisualStyleBackColor = true;
            this.DeleteTestButton.Click += new System.EventHandler(this.DeleteTestButton_Click);
            // 
            // UpTestButton
            // 
            this.UpTestButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UpTestButton.Location = new System.Drawing.Point(70, 516);
            this.UpTestButton.Name = "UpTestButton";
            this.UpTestButton.Size = new System.Drawing.Size(27, 27);
            this.UpTestButton.TabIndex = 4;
            this.UpTestButton.Text = "↑";
            this.UpTestButton.UseVisualStyleBackColor = true;
            this.UpTestButton.Click += new System.EventHandler(this.UpTestButton_Click);
            // 
            // DownTestButton
            // 
            this.DownTestButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DownTestButton.Location = new System.Drawing.Point(103, 516);
            this.DownTestButton.Name = "DownTestButton";
            this.DownTestButton.Size = new System.Drawing.Size(27, 27);
            this.DownTestButton.TabIndex = 5;
            this.DownTestButton.Text = "↓";
            this.DownTestButton.UseVisualStyleBackColor = true;
            this.DownTestButton.Click += new System.EventHandler(this.DownTestButton_Click);
            // 
            // BrowsersGroupBox
            // 
            this.BrowsersGroupBox.Controls.Add(this.WaitLabel);
            this.BrowsersGroupBox.Controls.Add(this.WaitNumeric);
            this.BrowsersGroupBox.Controls.Add(this.ScreenErrorCheckBox);
            this.BrowsersGroupBox.Controls.Add(this.CloseBrowserCheckBox);
            this.BrowsersGroupBox.Location = new System.Drawing.Point(220, 27);
            this.BrowsersGroupBox.Name = "BrowsersGroupBox";
            this.BrowsersGroupBox.Size = new System.Drawing.Size(720, 80);
            this.BrowsersGroupBox.TabIndex = 6;
            this.BrowsersGroupBox.TabStop = false;
            this.BrowsersGroupBox.Text = "Браузеры";
            // 
            // WaitLabel
            // 
            this.WaitLabel.AutoSize = true;
            this.WaitLabel.Location = new System.Drawing.Point(8, 52);
            this.WaitLabel.Name = "WaitLabel";
            this.WaitLabel.Text = "Ожидание элемента (сек)";
            // 
            // WaitNumeric
            // 
            this.WaitNumeric.Location = new System.Drawing.Point(160, 50);
            this.WaitNumeric.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.WaitNumeric.Name = "WaitNumeric";
            this.WaitNumeric.Size = new System.Drawing.Size(60, 20);
            this.WaitNumeric.TabIndex = 1;
            this.WaitNumeric.ValueChanged += new System.EventHandler(this.WaitNumeric_ValueChanged);
            // 
            // ScreenErrorCheckBox
            // 
            this.ScreenErrorCheckBox.AutoSize = true;
            this.ScreenErrorCheckBox.Location = new System.Drawing.Point(250, 51);
            this.ScreenErrorCheckBox.Name = "ScreenErrorCheckBox";
            this.ScreenErrorCheckBox.TabIndex = 2;
            this.ScreenErrorCheckBox.Text = "Скриншот при ошибке";
            this.ScreenErrorCheckBox.UseVisualStyleBackColor = true;
            this.ScreenErrorCheckBox.CheckedChanged += new System.EventHandler(this.ScreenErrorCheckBox_CheckedChanged);
            // 
            // CloseBrowserCheckBox
            // 
            this.CloseBrowserCheckBox.AutoSize = true;
            this.CloseBrowserCheckBox.Location = new System.Drawing.Point(430, 51);
            this.CloseBrowserCheckBox.Name = "CloseBrowserCheckBox";
            this.CloseBrowserCheckBox.TabIndex = 3;
            this.CloseBrowserCheckBox.Text = "Закрывать браузер после теста";
            this.CloseBrowserCheckBox.UseVisualStyleBackColor = true;
            this.CloseBrowserCheckBox.CheckedChanged += new System.EventHandler(this.CloseBrowserCheckBox_CheckedChanged);
            // 
            // CasesGrid
            // 
            this.CasesGrid.AllowUserToAddRows = false;
            this.CasesGrid.AllowUserToDeleteRows = false;
            this.CasesGrid.AllowUserToResizeRows = false;
            this.CasesGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CasesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CasesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CasesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.caseSelect,
            this.caseAction,
            this.caseMethod,
            this.caseParams,
            this.caseValue,
            this.caseText});
            this.CasesGrid.ContextMenuStrip = this.CasesContextMenu;
            this.CasesGrid.Location = new System.Drawing.Point(220, 113);
            this.CasesGrid.MultiSelect = false;
            this.CasesGrid.Name = "CasesGrid";
            this.CasesGrid.RowHeadersVisible = false;
            this.CasesGrid.Size = new System.Drawing.Size(720, 397);
            this.CasesGrid.TabIndex = 7;
            this.CasesGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CasesGrid_CellMouseDown);
            this.CasesGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CasesGrid_CellValueChanged);
            // 
            // caseSelect
            // 
            this.caseSelect.HeaderText = "";
            this.caseSelect.Name = "caseSelect";
            this.caseSelect.Width = 25;
            // 
            // caseAction
            // 
            this.caseAction.HeaderText = "Действие";
            this.caseAction.Name = "caseAction";
            this.caseAction.Width = 170;
            // 
            // caseMethod
            // 
            this.caseMethod.HeaderText = "Критерий";
            this.caseMethod.Name = "caseMethod";
            this.caseMethod.Width = 65;
            // 
            // caseParams
            // 
            this.caseParams.HeaderText = "Параметры поиска";
            this.caseParams.Name = "caseParams";
            this.caseParams.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.caseParams.Width = 170;
            // 
            // caseValue
            // 
            this.caseValue.HeaderText = "Значение";
            this.caseValue.Name = "caseValue";
            this.caseValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.caseValue.Width = 140;
            // 
            // caseText
            // 
            this.caseText.HeaderText = "Описание";
            this.caseText.Name = "caseText";
            this.caseText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.caseText.Width = 140;
            // 
            // CasesContextMenu
            // 
            this.CasesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowInObjectsMenuItem,
            this.SaveAsCaseMenuItem,
            this.SaveAsElementMenuItem});
            this.CasesContextMenu.Name = "CasesContextMenu";
            this.CasesContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.CasesContextMenu_Opening);
            // 
            // ShowInObjectsMenuItem
            // 
            this.ShowInObjectsMenuItem.Name = "ShowInObjectsMenuItem";
            this.ShowInObjectsMenuItem.Text = "Показать в объектах";
            this.ShowInObjectsMenuItem.Click += new System.EventHandler(this.ShowInObjectsMenuItem_Click);
            // 
            // SaveAsCaseMenuItem
            // 
            this.SaveAsCaseMenuItem.Name = "SaveAsCaseMenuItem";
            this.SaveAsCaseMenuItem.Text = "Сохранить как объект test-case";
            this.SaveAsCaseMenuItem.Click += new System.EventHandler(this.SaveAsObjectMenuItem_Click);
            // 
            // SaveAsElementMenuItem
            // 
            this.SaveAsElementMenuItem.Name = "SaveAsElementMenuItem";
            this.SaveAsElementMenuItem.Text = "Сохранить как объект element";
            this.SaveAsElementMenuItem.Click += new System.EventHandler(this.SaveAsObjectMenuItem_Click);
            // 
            // AddCaseButton
            // 
            this.AddCaseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AddCaseButton.Location = new System.Drawing.Point(946, 113);
            this.AddCaseButton.Name = "AddCaseButton";
            this.AddCaseButton.Size = new System.Drawing.Size(27, 27);
            this.AddCaseButton.TabIndex = 8;
            this.AddCaseButton.Text = "+";
            this.AddCaseButton.UseVisualStyleBackColor = true;
            this.AddCaseButton.Click += new System.EventHandler(this.AddCaseButton_Click);
            // 
            // DeleteCaseButton
            // 
            this.DeleteCaseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DeleteCaseButton.Location = new System.Drawing.Point(946, 146);
            this.DeleteCaseButton.Name = "DeleteCaseButton";
            this.DeleteCaseButton.Size = new System.Drawing.Size(27, 27);
            this.DeleteCaseButton.TabIndex = 9;
            this.DeleteCaseButton.Text = "-";
            this.DeleteCaseButton.UseVisualStyleBackColor = true;
            this.DeleteCaseButton.Click += new System.EventHandler(this.DeleteCaseButton_Click);
            // 
            // UpCaseButton
            // 
            this.UpCaseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UpCaseButton.Location = new System.Drawing.Point(946, 179);
            this.UpCaseButton.Name = "UpCaseButton";
            this.UpCaseButton.Size = new System.Drawing.Size(27, 27);
            this.UpCaseButton.TabIndex = 10;
            this.UpCaseButton.Text = "↑";
            this.UpCaseButton.UseVisualStyleBackColor = true;
            this.UpCaseButton.Click += new System.EventHandler(this.UpCaseButton_Click);
            // 
            // DownCaseButton
            // 
            this.DownCaseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DownCaseButton.Location = new System.Drawing.Point(946, 212);
            this.DownCaseButton.Name = "DownCaseButton";
            this.DownCaseButton.Size = new System.Drawing.Size(27, 27);
            this.DownCaseButton.TabIndex = 11;
            this.DownCaseButton.Text = "↓";
            this.DownCaseButton.UseVisualStyleBackColor = true;
            this.DownCaseButton.Click += new System.EventHandler(this.DownCaseButton_Click);
            // 
            // RunButton
            // 
            this.RunButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RunButton.Location = new System.Drawing.Point(840, 516);
            this.RunButton.Name = "RunButton";
            this.RunButton.Size = new System.Drawing.Size(100, 27);
            this.RunButton.TabIndex = 12;
            this.RunButton.Text = "Запуск";
            this.RunButton.UseVisualStyleBackColor = true;
            this.RunButton.Click += new System.EventHandler(this.RunButton_Click);
            // 
            // OpenTestFileDialog
            // 
            this.OpenTestFileDialog.Filter = "XML (*.xml)|*.xml|Все файлы (*.*)|*.*";
            // 
            // SaveTestFileDialog
            // 
            this.SaveTestFileDialog.Filter = "XML (*.xml)|*.xml|Все файлы (*.*)|*.*";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 551);
            this.Controls.Add(this.RunButton);
            this.Controls.Add(this.DownCaseButton);
            this.Controls.Add(this.UpCaseButton);
            this.Controls.Add(this.DeleteCaseButton);
            this.Controls.Add(this.AddCaseButton);
            this.Controls.Add(this.CasesGrid);
            this.Controls.Add(this.BrowsersGroupBox);
            this.Controls.Add(this.DownTestButton);
            this.Controls.Add(this.UpTestButton);
            this.Controls.Add(this.DeleteTestButton);
            this.Controls.Add(this.AddTestButton);
            this.Controls.Add(this.TestsGrid);
            this.Controls.Add(this.MainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.MainMenu;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.Text = "SeleniumForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TestsGrid)).EndInit();
            this.BrowsersGroupBox.ResumeLayout(false);
            this.BrowsersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaitNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CasesGrid)).EndInit();
            this.CasesContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem FileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CancelSaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RunMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VariablesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ObjectsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CleanSettingMenuItem;
        private System.Windows.Forms.DataGridView TestsGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn testSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn testName;
        private System.Windows.Forms.Button AddTestButton;
        private System.Windows.Forms.Button DeleteTestButton;
        private System.Windows.Forms.Button UpTestButton;
        private System.Windows.Forms.Button DownTestButton;
        private System.Windows.Forms.GroupBox BrowsersGroupBox;
        private System.Windows.Forms.Label WaitLabel;
        private System.Windows.Forms.NumericUpDown WaitNumeric;
        private System.Windows.Forms.CheckBox ScreenErrorCheckBox;
        private System.Windows.Forms.CheckBox CloseBrowserCheckBox;
        private System.Windows.Forms.DataGridView CasesGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn caseSelect;
        private System.Windows.Forms.DataGridViewComboBoxColumn caseAction;
        private System.Windows.Forms.DataGridViewComboBoxColumn caseMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn caseParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn caseValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn caseText;
        private System.Windows.Forms.ContextMenuStrip CasesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ShowInObjectsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsCaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsElementMenuItem;
        private System.Windows.Forms.Button AddCaseButton;
        private System.Windows.Forms.Button DeleteCaseButton;
        private System.Windows.Forms.Button UpCaseButton;
        private System.Windows.Forms.Button DownCaseButton;
        private System.Windows.Forms.Button RunButton;
        private System.Windows.Forms.OpenFileDialog OpenTestFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveTestFileDialog;
    }
}
