namespace SeleniumForm.MainForm
{
    partial class VariablesForm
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
            this.VariablesGrid = new System.Windows.Forms.DataGridView();
            this.AddTestButton = new System.Windows.Forms.Button();
            this.DeleteVarButton = new System.Windows.Forms.Button();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.textValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormatLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.VariablesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // VariablesGrid
            // 
            this.VariablesGrid.AllowUserToAddRows = false;
            this.VariablesGrid.AllowUserToDeleteRows = false;
            this.VariablesGrid.AllowUserToResizeColumns = false;
            this.VariablesGrid.AllowUserToResizeRows = false;
            this.VariablesGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.VariablesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VariablesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VariablesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.value,
            this.textValue});
            this.VariablesGrid.Location = new System.Drawing.Point(4, 5);
            this.VariablesGrid.MultiSelect = false;
            this.VariablesGrid.Name = "VariablesGrid";
            this.VariablesGrid.RowHeadersVisible = false;
            this.VariablesGrid.Size = new System.Drawing.Size(506, 216);
            this.VariablesGrid.TabIndex = 1;
            this.VariablesGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.VariablesGrid_CellBeginEdit);
            this.VariablesGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.VariablesGrid_CellClick);
            this.VariablesGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.VariablesGrid_CellEndEdit);
            this.VariablesGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.VariablesGrid_EditingControlShowing);
            // 
            // AddTestButton
            // 
            this.AddTestButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AddTestButton.Location = new System.Drawing.Point(516, 12);
            this.AddTestButton.Name = "AddTestButton";
            this.AddTestButton.Size = new System.Drawing.Size(27, 27);
            this.AddTestButton.TabIndex = 2;
            this.AddTestButton.Text = "+";
            this.AddTestButton.UseVisualStyleBackColor = true;
            this.AddTestButton.Click += new System.EventHandler(this.AddTestButton_Click);
            // 
            // DeleteVarButton
            // 
            this.DeleteVarButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DeleteVarButton.Location = new System.Drawing.Point(516, 45);
            this.DeleteVarButton.Name = "DeleteVarButton";
            this.DeleteVarButton.Size = new System.Drawing.Size(27, 27);
            this.DeleteVarButton.TabIndex = 3;
            this.DeleteVarButton.Text = "-";
            this.DeleteVarButton.UseVisualStyleBackColor = true;
            this.DeleteVarButton.Click += new System.EventHandler(this.DeleteVarButton_Click);
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.name.Frozen = true;
            this.name.HeaderText = "Имя";
            this.name.MaxInputLength = 50;
            this.name.MinimumWidth = 150;
            this.name.Name = "name";
            this.name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 150;
            // 
            // value
            // 
            this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.value.Frozen = true;
            this.value.HeaderText = "метод";
            this.value.Items.AddRange(new object[] {
            "guid_once",
            "guid_always",
            "random_once",
            "random_once(text)",
            "random_always",
            "random_always(text)",
            "text"});
            this.value.MinimumWidth = 110;
            this.value.Name = "value";
            this.value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.value.Width = 110;
            // 
            // textValue
            // 
            this.textValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.textValue.Frozen = true;
            this.textValue.HeaderText = "Значение";
            this.textValue.MaxInputLength = 2000;
            this.textValue.MinimumWidth = 225;
            this.textValue.Name = "textValue";
            this.textValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.textValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.textValue.Width = 225;
            // 
            // FormatLabel
            // 
            this.FormatLabel.AutoSize = true;
            this.FormatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormatLabel.Location = new System.Drawing.Point(12, 228);
            this.FormatLabel.Name = "FormatLabel";
            this.FormatLabel.Size = new System.Drawing.Size(0, 13);
            this.FormatLabel.TabIndex = 4;
            // 
            // VariablesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 250);
            this.Controls.Add(this.FormatLabel);
            this.Controls.Add(this.DeleteVarButton);
            this.Controls.Add(this.AddTestButton);
            this.Controls.Add(this.VariablesGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VariablesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VariablesForm";
            this.Load += new System.EventHandler(this.VariablesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.VariablesGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView VariablesGrid;
        private System.Windows.Forms.Button AddTestButton;
        private System.Windows.Forms.Button DeleteVarButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewComboBoxColumn value;
        private System.Windows.Forms.DataGridViewTextBoxColumn textValue;
        private System.Windows.Forms.Label FormatLabel;
    }
}
