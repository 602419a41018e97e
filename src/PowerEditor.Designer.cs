namespace GoFourth
{
    partial class PowerEditor
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerListBox = new System.Windows.Forms.ListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.classLabel = new System.Windows.Forms.Label();
            this.classTextBox = new System.Windows.Forms.TextBox();
            this.levelLabel = new System.Windows.Forms.Label();
            this.levelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.usageLabel = new System.Windows.Forms.Label();
            this.usageComboBox = new System.Windows.Forms.ComboBox();
            this.actionTypeLabel = new System.Windows.Forms.Label();
            this.actionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.targetTypeLabel = new System.Windows.Forms.Label();
            this.targetTypeComboBox = new System.Windows.Forms.ComboBox();
            this.targetTextLabel = new System.Windows.Forms.Label();
            this.targetTextTextBox = new System.Windows.Forms.TextBox();
            this.numberOfUsesLabel = new System.Windows.Forms.Label();
            this.numberOfUsesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.keywordsLabel = new System.Windows.Forms.Label();
            this.keywordsTextBox = new System.Windows.Forms.TextBox();
            this.flavorLabel = new System.Windows.Forms.Label();
            this.flavorTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLinesLabel = new System.Windows.Forms.Label();
            this.descriptionLinesGridView = new System.Windows.Forms.DataGridView();
            this.headerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.levelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfUsesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionLinesGridView)).BeginInit();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Size = new System.Drawing.Size(904, 24);

            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.printToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "&File";

            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);

            this.saveToolStripMenuItem.Text = "&Save...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);

            this.printToolStripMenuItem.Text = "&Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);

            this.powerListBox.FormattingEnabled = true;
            this.powerListBox.Location = new System.Drawing.Point(12, 36);
            this.powerListBox.Size = new System.Drawing.Size(200, 498);
            this.powerListBox.SelectedIndexChanged += new System.EventHandler(this.powerListBox_SelectedIndexChanged);
            this.powerListBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.powerListBox_Format);

            this.addButton.Location = new System.Drawing.Point(12, 545);
            this.addButton.Size = new System.Drawing.Size(95, 23);
            this.addButton.Text = "&Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);

            this.removeButton.Location = new System.Drawing.Point(117, 545);
            this.removeButton.Size = new System.Drawing.Size(95, 23);
            this.removeButton.Text = "&Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);

            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(224, 39);
            this.nameLabel.Text = "Name";

            this.nameTextBox.Location = new System.Drawing.Point(310, 36);
            this.nameTextBox.Size = new System.Drawing.Size(270, 20);
            this.nameTextBox.TextChanged += new System.EventHandler(this.field_Changed);

            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(224, 66);
            this.typeLabel.Text = "Type";

            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Location = new System.Drawing.Point(310, 63);
            this.typeComboBox.Size = new System.Drawing.Size(270, 20);
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.field_Changed);

            this.classLabel.AutoSize = true;
            this.classLabel.Location = new System.Drawing.Point(224, 93);
            this.classLabel.Text = "Class";

            this.classTextBox.Location = new System.Drawing.Point(310, 90);
            this.classTextBox.Size = new System.Drawing.Size(270, 20);
            this.classTextBox.TextChanged += new System.EventHandler(this.field_Changed);

            this.levelLabel.AutoSize = true;
            this.levelLabel.Location = new System.Drawing.Point(224, 120);
            this.levelLabel.Text = "Level";

            this.levelNumericUpDown.Location = new System.Drawing.Point(310, 117);
            this.levelNumericUpDown.Maximum = 2147483647;
            this.levelNumericUpDown.Minimum = -2147483648;
            this.levelNumericUpDown.Size = new System.Drawing.Size(270, 20);
            this.levelNumericUpDown.ValueChanged += new System.EventHandler(this.field_Changed);

            this.usageLabel.AutoSize = true;
            this.usageLabel.Location = new System.Drawing.Point(224, 147);
            this.usageLabel.Text = "Usage";

            this.usageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.usageComboBox.FormattingEnabled = true;
            this.usageComboBox.Location = new System.Drawing.Point(310, 144);
            this.usageComboBox.Size = new System.Drawing.Size(270, 20);
            this.usageComboBox.SelectedIndexChanged += new System.EventHandler(this.field_Changed);

            this.actionTypeLabel.AutoSize = true;
            this.actionTypeLabel.Location = new System.Drawing.Point(224, 174);
            this.actionTypeLabel.Text = "Action";

            this.actionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionTypeComboBox.FormattingEnabled = true;
            this.actionTypeComboBox.Location = new System.Drawing.Point(310, 171);
            this.actionTypeComboBox.Size = new System.Drawing.Size(270, 20);
            this.actionTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.field_Changed);

            this.targetTypeLabel.AutoSize = true;
            this.targetTypeLabel.Location = new System.Drawing.Point(224, 201);
            this.targetTypeLabel.Text = "Target";

            this.targetTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.targetTypeComboBox.FormattingEnabled = true;
            this.targetTypeComboBox.Location = new System.Drawing.Point(310, 198);
            this.targetTypeComboBox.Size = new System.Drawing.Size(270, 20);
            this.targetTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.field_Changed);

            this.targetTextLabel.AutoSize = true;
            this.targetTextLabel.Location = new System.Drawing.Point(224, 228);
            this.targetTextLabel.Text = "Target text";

            this.targetTextTextBox.Location = new System.Drawing.Point(310, 225);
            this.targetTextTextBox.Size = new System.Drawing.Size(270, 20);
            this.targetTextTextBox.TextChanged += new System.EventHandler(this.field_Changed);

            this.numberOfUsesLabel.AutoSize = true;
            this.numberOfUsesLabel.Location = new System.Drawing.Point(224, 255);
            this.numberOfUsesLabel.Text = "Uses";

            this.numberOfUsesNumericUpDown.Location = new System.Drawing.Point(310, 252);
            this.numberOfUsesNumericUpDown.Maximum = 2147483647;
            this.numberOfUsesNumericUpDown.Minimum = -2147483648;
            this.numberOfUsesNumericUpDown.Size = new System.Drawing.Size(270, 20);
            this.numberOfUsesNumericUpDown.ValueChanged += new System.EventHandler(this.field_Changed);

            this.keywordsLabel.AutoSize = true;
            this.keywordsLabel.Location = new System.Drawing.Point(224, 282);
            this.keywordsLabel.Text = "Keywords";

            this.keywordsTextBox.Location = new System.Drawing.Point(310, 279);
            this.keywordsTextBox.Size = new System.Drawing.Size(270, 20);
            this.keywordsTextBox.TextChanged += new System.EventHandler(this.field_Changed);

            this.flavorLabel.AutoSize = true;
            this.flavorLabel.Location = new System.Drawing.Point(224, 309);
            this.flavorLabel.Text = "Flavor";

            this.flavorTextBox.Location = new System.Drawing.Point(310, 306);
            this.flavorTextBox.Multiline = true;
            this.flavorTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flavorTextBox.Size = new System.Drawing.Size(270, 60);
            this.flavorTextBox.TextChanged += new System.EventHandler(this.field_Changed);

            this.descriptionLinesLabel.AutoSize = true;
            this.descriptionLinesLabel.Location = new System.Drawing.Point(224, 376);
            this.descriptionLinesLabel.Text = "Description";

            this.descriptionLinesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.descriptionLinesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.headerColumn,
            this.textColumn});
            this.descriptionLinesGridView.Location = new System.Drawing.Point(310, 373);
            this.descriptionLinesGridView.Size = new System.Drawing.Size(270, 150);
            this.descriptionLinesGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.field_Changed);
            this.descriptionLinesGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.field_Changed);

            this.headerColumn.HeaderText = "Header";
            this.headerColumn.Width = 70;

            this.textColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.textColumn.HeaderText = "Text";

            this.previewPanel.BackColor = System.Drawing.Color.White;
            this.previewPanel.Location = new System.Drawing.Point(592, 36);
            this.previewPanel.Size = new System.Drawing.Size(300, 532);
            this.previewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.previewPanel_Paint);

            this.openFileDialog.Filter = "Power files (*.xml)|*.xml|All files (*.*)|*.*";

            this.saveFileDialog.Filter = "Power files (*.xml)|*.xml|All files (*.*)|*.*";
            this.saveFileDialog.DefaultExt = "xml";

            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);

            this.printPreviewDialog.Document = this.printDocument;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 580);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.powerListBox);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.typeComboBox);
            this.Controls.Add(this.classLabel);
            this.Controls.Add(this.classTextBox);
            this.Controls.Add(this.levelLabel);
            this.Controls.Add(this.levelNumericUpDown);
            this.Controls.Add(this.usageLabel);
            this.Controls.Add(this.usageComboBox);
            this.Controls.Add(this.actionTypeLabel);
            this.Controls.Add(this.actionTypeComboBox);
            this.Controls.Add(this.targetTypeLabel);
            this.Controls.Add(this.targetTypeComboBox);
            this.Controls.Add(this.targetTextLabel);
            this.Controls.Add(this.targetTextTextBox);
            this.Controls.Add(this.numberOfUsesLabel);
            this.Controls.Add(this.numberOfUsesNumericUpDown);
            this.Controls.Add(this.keywordsLabel);
            this.Controls.Add(this.keywordsTextBox);
            this.Controls.Add(this.flavorLabel);
            this.Controls.Add(this.flavorTextBox);
            this.Controls.Add(this.descriptionLinesLabel);
            this.Controls.Add(this.descriptionLinesGridView);
            this.Controls.Add(this.previewPanel);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "PowerEditor";
            this.Text = "GoFourth Power Editor";

            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.levelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfUsesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionLinesGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        internal System.Windows.Forms.ListBox powerListBox;
        internal System.Windows.Forms.Button addButton;
        internal System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Label nameLabel;
        internal System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label typeLabel;
        internal System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.Label classLabel;
        internal System.Windows.Forms.TextBox classTextBox;
        private System.Windows.Forms.Label levelLabel;
        internal System.Windows.Forms.NumericUpDown levelNumericUpDown;
        private System.Windows.Forms.Label usageLabel;
        internal System.Windows.Forms.ComboBox usageComboBox;
        private System.Windows.Forms.Label actionTypeLabel;
        internal System.Windows.Forms.ComboBox actionTypeComboBox;
        private System.Windows.Forms.Label targetTypeLabel;
        internal System.Windows.Forms.ComboBox targetTypeComboBox;
        private System.Windows.Forms.Label targetTextLabel;
        internal System.Windows.Forms.TextBox targetTextTextBox;
        private System.Windows.Forms.Label numberOfUsesLabel;
        internal System.Windows.Forms.NumericUpDown numberOfUsesNumericUpDown;
        private System.Windows.Forms.Label keywordsLabel;
        internal System.Windows.Forms.TextBox keywordsTextBox;
        private System.Windows.Forms.Label flavorLabel;
        internal System.Windows.Forms.TextBox flavorTextBox;
        private System.Windows.Forms.Label descriptionLinesLabel;
        internal System.Windows.Forms.DataGridView descriptionLinesGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn headerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textColumn;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        internal System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
    }
}
