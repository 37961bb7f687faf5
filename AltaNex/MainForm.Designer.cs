namespace AltaNex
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.italianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exitToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dutiesPanel = new System.Windows.Forms.Panel();
            this.dutiesLabel = new System.Windows.Forms.Label();
            this.dutiesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.worksTabPage = new System.Windows.Forms.TabPage();
            this.worksGrid = new System.Windows.Forms.DataGridView();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.baseParameterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.worksBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.actionsTabPage = new System.Windows.Forms.TabPage();
            this.actionsGrid = new System.Windows.Forms.DataGridView();
            this.actionCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionPhaseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phaseTabPage = new System.Windows.Forms.TabPage();
            this.summaryGrid = new System.Windows.Forms.DataGridView();
            this.summaryCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryPhaseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryActionsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summarySumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryEarningsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryDutiesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryRespectivesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reducedLabel = new System.Windows.Forms.Label();
            this.partialTabPage = new System.Windows.Forms.TabPage();
            this.partialTreeView = new System.Windows.Forms.TreeView();
            this.toolStrip1.SuspendLayout();
            this.dutiesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dutiesNumericUpDown)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.worksTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.worksGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.worksBindingSource)).BeginInit();
            this.actionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsGrid)).BeginInit();
            this.phaseTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryBindingSource)).BeginInit();
            this.partialTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripButton,
            this.editToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator1,
            this.languageToolStripDropDownButton,
            this.aboutToolStripButton,
            this.exitToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // addToolStripButton
            // 
            this.addToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addToolStripButton.Name = "addToolStripButton";
            this.addToolStripButton.Text = "Aggiungi";
            this.addToolStripButton.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // editToolStripButton
            // 
            this.editToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editToolStripButton.Name = "editToolStripButton";
            this.editToolStripButton.Text = "Modifica";
            this.editToolStripButton.Click += new System.EventHandler(this.editToolStripButton_Click);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Text = "Elimina";
            this.deleteToolStripButton.Click += new System.EventHandler(this.deleteToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // languageToolStripDropDownButton
            // 
            this.languageToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.languageToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.italianToolStripMenuItem,
            this.germanToolStripMenuItem});
            this.languageToolStripDropDownButton.Name = "languageToolStripDropDownButton";
            this.languageToolStripDropDownButton.Text = "Lingua";
            // 
            // italianToolStripMenuItem
            // 
            this.italianToolStripMenuItem.Name = "italianToolStripMenuItem";
            this.italianToolStripMenuItem.Tag = "it";
            this.italianToolStripMenuItem.Text = "Italiano";
            this.italianToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // germanToolStripMenuItem
            // 
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            this.germanToolStripMenuItem.Tag = "de";
            this.germanToolStripMenuItem.Text = "Deutsch";
            this.germanToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // aboutToolStripButton
            // 
            this.aboutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aboutToolStripButton.Name = "aboutToolStripButton";
            this.aboutToolStripButton.Text = "Informazioni";
            this.aboutToolStripButton.Click += new System.EventHandler(this.aboutToolStripButton_Click);
            // 
            // exitToolStripButton
            // 
            this.exitToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.exitToolStripButton.Name = "exitToolStripButton";
            this.exitToolStripButton.Text = "Esci";
            this.exitToolStripButton.Click += new System.EventHandler(this.exitToolStripButton_Click);
            // 
            // dutiesPanel
            // 
            this.dutiesPanel.Controls.Add(this.dutiesNumericUpDown);
            this.dutiesPanel.Controls.Add(this.dutiesLabel);
            this.dutiesPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.dutiesPanel.Location = new System.Drawing.Point(0, 25);
            this.dutiesPanel.Name = "dutiesPanel";
            this.dutiesPanel.Size = new System.Drawing.Size(884, 32);
            this.dutiesPanel.TabIndex = 1;
            // 
            // dutiesLabel
            // 
            this.dutiesLabel.AutoSize = true;
            this.dutiesLabel.Location = new System.Drawing.Point(8, 9);
            this.dutiesLabel.Name = "dutiesLabel";
            this.dutiesLabel.Size = new System.Drawing.Size(60, 13);
            this.dutiesLabel.TabIndex = 0;
            this.dutiesLabel.Text = "Oneri (%)";
            // 
            // dutiesNumericUpDown
            // 
            this.dutiesNumericUpDown.DecimalPlaces = 2;
            this.dutiesNumericUpDown.Location = new System.Drawing.Point(90, 6);
            this.dutiesNumericUpDown.Name = "dutiesNumericUpDown";
            this.dutiesNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.dutiesNumericUpDown.TabIndex = 1;
            this.dutiesNumericUpDown.ValueChanged += new System.EventHandler(this.dutiesNumericUpDown_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.worksTabPage);
            this.tabControl1.Controls.Add(this.actionsTabPage);
            this.tabControl1.Controls.Add(this.phaseTabPage);
            this.tabControl1.Controls.Add(this.partialTabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 57);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(884, 504);
            this.tabControl1.TabIndex = 2;
            // 
            // worksTabPage
            // 
            this.worksTabPage.Controls.Add(this.worksGrid);
            this.worksTabPage.Name = "worksTabPage";
            this.worksTabPage.Text = "Opere";
            // 
            // worksGrid
            // 
            this.worksGrid.AllowUserToAddRows = false;
            this.worksGrid.AllowUserToDeleteRows = false;
            this.worksGrid.AutoGenerateColumns = false;
            this.worksGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeColumn,
            this.nameColumn,
            this.categoryColumn,
            this.totalColumn,
            this.baseParameterColumn});
            this.worksGrid.DataSource = this.worksBindingSource;
            this.worksGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.worksGrid.Name = "worksGrid";
            this.worksGrid.ReadOnly = true;
            this.worksGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.worksGrid.TabIndex = 0;
            // 
            // codeColumn
            // 
            this.codeColumn.DataPropertyName = "CODE";
            this.codeColumn.HeaderText = "Codice";
            this.codeColumn.Name = "codeColumn";
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Nome";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Width = 250;
            // 
            // categoryColumn
            // 
            this.categoryColumn.DataPropertyName = "CategoryNameLang";
            this.categoryColumn.HeaderText = "Categoria";
            this.categoryColumn.Name = "categoryColumn";
            this.categoryColumn.Width = 150;
            // 
            // totalColumn
            // 
            this.totalColumn.DataPropertyName = "TotalCostsMainView";
            this.totalColumn.DefaultCellStyle.Format = "N2";
            this.totalColumn.HeaderText = "Totale";
            this.totalColumn.Name = "totalColumn";
            this.totalColumn.Width = 120;
            // 
            // baseParameterColumn
            // 
            this.baseParameterColumn.DataPropertyName = "BaseParameter";
            this.baseParameterColumn.DefaultCellStyle.Format = "N4";
            this.baseParameterColumn.HeaderText = "Parametro di base";
            this.baseParameterColumn.Name = "baseParameterColumn";
            this.baseParameterColumn.Width = 150;
            // 
            // actionsTabPage
            // 
            this.actionsTabPage.Controls.Add(this.actionsGrid);
            this.actionsTabPage.Name = "actionsTabPage";
            this.actionsTabPage.Text = "Azioni";
            // 
            // actionsGrid
            // 
            this.actionsGrid.AllowUserToAddRows = false;
            this.actionsGrid.AllowUserToDeleteRows = false;
            this.actionsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.actionCodeColumn,
            this.actionNameColumn,
            this.actionPhaseColumn});
            this.actionsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsGrid.Name = "actionsGrid";
            this.actionsGrid.ReadOnly = true;
            this.actionsGrid.TabIndex = 0;
            this.actionsGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.actionsGrid_CellClick);
            // 
            // actionCodeColumn
            // 
            this.actionCodeColumn.HeaderText = "Codice";
            this.actionCodeColumn.Name = "actionCodeColumn";
            this.actionCodeColumn.Width = 80;
            // 
            // actionNameColumn
            // 
            this.actionNameColumn.HeaderText = "Descrizione";
            this.actionNameColumn.Name = "actionNameColumn";
            this.actionNameColumn.Width = 250;
            // 
            // actionPhaseColumn
            // 
            this.actionPhaseColumn.HeaderText = "Fase";
            this.actionPhaseColumn.Name = "actionPhaseColumn";
            this.actionPhaseColumn.Width = 150;
            // 
            // phaseTabPage
            // 
            this.phaseTabPage.Controls.Add(this.summaryGrid);
            this.phaseTabPage.Controls.Add(this.reducedLabel);
            this.phaseTabPage.Name = "phaseTabPage";
            this.phaseTabPage.Text = "Importo per fase";
            // 
            // summaryGrid
            // 
            this.summaryGrid.AllowUserToAddRows = false;
            this.summaryGrid.AllowUserToDeleteRows = false;
            this.summaryGrid.AutoGenerateColumns = false;
            this.summaryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.summaryCodeColumn,
            this.summaryPhaseColumn,
            this.summaryActionsColumn,
            this.summarySumColumn,
            this.summaryEarningsColumn,
            this.summaryDutiesColumn,
            this.summaryRespectivesColumn});
            this.summaryGrid.DataSource = this.summaryBindingSource;
            this.summaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryGrid.Name = "summaryGrid";
            this.summaryGrid.ReadOnly = true;
            this.summaryGrid.TabIndex = 1;
            // 
            // summaryCodeColumn
            // 
            this.summaryCodeColumn.DataPropertyName = "CODE";
            this.summaryCodeColumn.HeaderText = "Codice";
            this.summaryCodeColumn.Name = "summaryCodeColumn";
            // 
            // summaryPhaseColumn
            // 
            this.summaryPhaseColumn.DataPropertyName = "FunctionalCategoryName";
            this.summaryPhaseColumn.HeaderText = "Fase";
            this.summaryPhaseColumn.Name = "summaryPhaseColumn";
            this.summaryPhaseColumn.Width = 150;
            // 
            // summaryActionsColumn
            // 
            this.summaryActionsColumn.DataPropertyName = "ActionsName";
            this.summaryActionsColumn.HeaderText = "Azioni";
            this.summaryActionsColumn.Name = "summaryActionsColumn";
            this.summaryActionsColumn.Width = 150;
            // 
            // summarySumColumn
            // 
            this.summarySumColumn.DataPropertyName = "Actionsum";
            this.summarySumColumn.HeaderText = "Somma fattori";
            this.summarySumColumn.Name = "summarySumColumn";
            // 
            // summaryEarningsColumn
            // 
            this.summaryEarningsColumn.DataPropertyName = "Earnings";
            this.summaryEarningsColumn.DefaultCellStyle.Format = "N2";
            this.summaryEarningsColumn.HeaderText = "Onorario";
            this.summaryEarningsColumn.Name = "summaryEarningsColumn";
            // 
            // summaryDutiesColumn
            // 
            this.summaryDutiesColumn.DataPropertyName = "Duties";
            this.summaryDutiesColumn.DefaultCellStyle.Format = "N2";
            this.summaryDutiesColumn.HeaderText = "Oneri";
            this.summaryDutiesColumn.Name = "summaryDutiesColumn";
            // 
            // summaryRespectivesColumn
            // 
            this.summaryRespectivesColumn.DataPropertyName = "Respectives";
            this.summaryRespectivesColumn.DefaultCellStyle.Format = "N2";
            this.summaryRespectivesColumn.HeaderText = "Incarichi";
            this.summaryRespectivesColumn.Name = "summaryRespectivesColumn";
            // 
            // reducedLabel
            // 
            this.reducedLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reducedLabel.ForeColor = System.Drawing.Color.Red;
            this.reducedLabel.Name = "reducedLabel";
            this.reducedLabel.Size = new System.Drawing.Size(876, 40);
            this.reducedLabel.TabIndex = 0;
            this.reducedLabel.Text = "Attenzione: le seguenti opere per essere calcolate hanno bisogno di più parametri rispetto a quelli compilati.";
            this.reducedLabel.Visible = false;
            // 
            // partialTabPage
            // 
            this.partialTabPage.Controls.Add(this.partialTreeView);
            this.partialTabPage.Name = "partialTabPage";
            this.partialTabPage.Text = "Importo per riparto";
            // 
            // partialTreeView
            // 
            this.partialTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partialTreeView.Name = "partialTreeView";
            this.partialTreeView.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dutiesPanel);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainForm";
            this.Text = "AltaNex";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.dutiesPanel.ResumeLayout(false);
            this.dutiesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dutiesNumericUpDown)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.worksTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.worksGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.worksBindingSource)).EndInit();
            this.actionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsGrid)).EndInit();
            this.phaseTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryBindingSource)).EndInit();
            this.partialTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton addToolStripButton;
        private System.Windows.Forms.ToolStripButton editToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton languageToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem italianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton aboutToolStripButton;
        private System.Windows.Forms.ToolStripButton exitToolStripButton;
        private System.Windows.Forms.Panel dutiesPanel;
        private System.Windows.Forms.Label dutiesLabel;
        private System.Windows.Forms.NumericUpDown dutiesNumericUpDown;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage worksTabPage;
        private System.Windows.Forms.DataGridView worksGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn baseParameterColumn;
        private System.Windows.Forms.BindingSource worksBindingSource;
        private System.Windows.Forms.TabPage actionsTabPage;
        private System.Windows.Forms.DataGridView actionsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn actionCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn actionNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn actionPhaseColumn;
        private System.Windows.Forms.TabPage phaseTabPage;
        private System.Windows.Forms.DataGridView summaryGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryPhaseColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryActionsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn summarySumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryEarningsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryDutiesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn summaryRespectivesColumn;
        private System.Windows.Forms.BindingSource summaryBindingSource;
        private System.Windows.Forms.Label reducedLabel;
        private System.Windows.Forms.TabPage partialTabPage;
        private System.Windows.Forms.TreeView partialTreeView;
    }
}
