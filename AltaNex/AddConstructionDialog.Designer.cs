namespace AltaNex
{
    partial class AddConstructionDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddConstructionDialog));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.totalspinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.bodyspinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.measurespinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            this.categorylookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.categorybindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.functionallookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.funct_categbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.constructionlookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.constructionbindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.extratextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.participatecostcheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.admincheckcheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.baseparamlabelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.refreshsimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.refreshsimpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.threeormorefirecheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.refreshsimpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.inspectorspinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            this.geospinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.operativespinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.facilitycheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.totalspinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyspinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurespinEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categorylookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categorybindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionallookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.funct_categbindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.constructionlookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.constructionbindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extratextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.participatecostcheckEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.admincheckcheckEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.threeormorefirecheckEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorspinEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geospinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operativespinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facilitycheckEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // freePanel
            // 
            this.freePanel.Size = new System.Drawing.Size(343, 48);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(41, 68);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 13);
            this.labelControl1.TabIndex = 201;
            this.labelControl1.Text = "Categoria";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(41, 94);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(106, 13);
            this.labelControl2.TabIndex = 202;
            this.labelControl2.Text = "Descrizione funzionale";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(41, 120);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(65, 13);
            this.labelControl3.TabIndex = 203;
            this.labelControl3.Text = "Codice Opera";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(41, 149);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(23, 13);
            this.labelControl4.TabIndex = 204;
            this.labelControl4.Text = "Note";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(29, 236);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(112, 13);
            this.labelControl5.TabIndex = 205;
            this.labelControl5.Text = "Costo singola opera [V]";
            this.labelControl5.Click += new System.EventHandler(this.labelControl5_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(29, 166);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(77, 13);
            this.labelControl6.TabIndex = 206;
            this.labelControl6.Text = "Importo a corpo";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(29, 197);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(81, 13);
            this.labelControl7.TabIndex = 207;
            this.labelControl7.Text = "Importo a misura";
            // 
            // totalspinEdit1
            // 
            this.totalspinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalspinEdit1.Location = new System.Drawing.Point(149, 233);
            this.totalspinEdit1.Name = "totalspinEdit1";
            this.totalspinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalspinEdit1.Properties.DisplayFormat.FormatString = "c";
            this.totalspinEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.totalspinEdit1.Properties.Mask.EditMask = "c";
            this.totalspinEdit1.Properties.MaxValue = new decimal(new int[] {
            1569325055,
            23283064,
            0,
            0});
            this.totalspinEdit1.Size = new System.Drawing.Size(115, 20);
            this.totalspinEdit1.TabIndex = 208;
            this.totalspinEdit1.EditValueChanged += new System.EventHandler(this.totalspinEdit1_EditValueChanged_1);
            // 
            // bodyspinEdit2
            // 
            this.bodyspinEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bodyspinEdit2.Location = new System.Drawing.Point(149, 163);
            this.bodyspinEdit2.Name = "bodyspinEdit2";
            this.bodyspinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bodyspinEdit2.Properties.DisplayFormat.FormatString = "c";
            this.bodyspinEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.bodyspinEdit2.Properties.Mask.EditMask = "c";
            this.bodyspinEdit2.Properties.MaxValue = new decimal(new int[] {
            1569325055,
            23283064,
            0,
            0});
            this.bodyspinEdit2.Size = new System.Drawing.Size(115, 20);
            this.bodyspinEdit2.TabIndex = 209;
            this.bodyspinEdit2.EditValueChanged += new System.EventHandler(this.bodyspinEdit2_EditValueChanged);
            this.bodyspinEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.bodyspinEdit2_EditValueChanging);
            // 
            // measurespinEdit3
            // 
            this.measurespinEdit3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurespinEdit3.Location = new System.Drawing.Point(149, 194);
            this.measurespinEdit3.Name = "measurespinEdit3";
            this.measurespinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.measurespinEdit3.Properties.DisplayFormat.FormatString = "c";
            this.measurespinEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.measurespinEdit3.Properties.Mask.EditMask = "c";
            this.measurespinEdit3.Properties.MaxValue = new decimal(new int[] {
            1569325055,
            23283064,
            0,
            0});
            this.measurespinEdit3.Size = new System.Drawing.Size(115, 20);
            this.measurespinEdit3.TabIndex = 210;
            this.measurespinEdit3.EditValueChanged += new System.EventHandler(this.bodyspinEdit2_EditValueChanged);
            this.measurespinEdit3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.measurespinEdit3_EditValueChanging);
            // 
            // categorylookUpEdit1
            // 
            this.categorylookUpEdit1.Location = new System.Drawing.Point(161, 65);
            this.categorylookUpEdit1.Name = "categorylookUpEdit1";
            this.categorylookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.categorylookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Description", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.categorylookUpEdit1.Properties.DataSource = this.categorybindingSource1;
            this.categorylookUpEdit1.Properties.DisplayMember = "Name";
            this.categorylookUpEdit1.Properties.NullText = "";
            this.categorylookUpEdit1.Properties.ValueMember = "ID";
            this.categorylookUpEdit1.Size = new System.Drawing.Size(319, 20);
            this.categorylookUpEdit1.TabIndex = 211;
            this.categorylookUpEdit1.EditValueChanged += new System.EventHandler(this.categorylookUpEdit1_EditValueChanged);
            this.categorylookUpEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.categorylookUpEdit1_EditValueChanging);
            // 
            // categorybindingSource1
            // 
            this.categorybindingSource1.DataSource = typeof(AltaNex.DisplayItems.CategoryDisplayItem);
            // 
            // functionallookUpEdit2
            // 
            this.functionallookUpEdit2.Location = new System.Drawing.Point(161, 91);
            this.functionallookUpEdit2.Name = "functionallookUpEdit2";
            this.functionallookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.functionallookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Description", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.functionallookUpEdit2.Properties.DataSource = this.funct_categbindingSource1;
            this.functionallookUpEdit2.Properties.DisplayMember = "Name";
            this.functionallookUpEdit2.Properties.NullText = "";
            this.functionallookUpEdit2.Properties.ValueMember = "ID";
            this.functionallookUpEdit2.Size = new System.Drawing.Size(319, 20);
            this.functionallookUpEdit2.TabIndex = 212;
            this.functionallookUpEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.functionallookUpEdit2_EditValueChanging);
            // 
            // funct_categbindingSource1
            // 
            this.funct_categbindingSource1.DataSource = typeof(AltaNex.DisplayItems.FunctionalCategoryDisplayItem);
            // 
            // constructionlookUpEdit3
            // 
            this.constructionlookUpEdit3.Location = new System.Drawing.Point(161, 117);
            this.constructionlookUpEdit3.Name = "constructionlookUpEdit3";
            this.constructionlookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.constructionlookUpEdit3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CODE", "CODE", 38, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Description", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.constructionlookUpEdit3.Properties.DataSource = this.constructionbindingSource2;
            this.constructionlookUpEdit3.Properties.DisplayMember = "CODE";
            this.constructionlookUpEdit3.Properties.NullText = "";
            this.constructionlookUpEdit3.Properties.ValueMember = "ID";
            this.constructionlookUpEdit3.Size = new System.Drawing.Size(319, 20);
            this.constructionlookUpEdit3.TabIndex = 213;
            this.constructionlookUpEdit3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.constructionlookUpEdit3_EditValueChanging);
            // 
            // constructionbindingSource2
            // 
            this.constructionbindingSource2.DataSource = typeof(AltaNex.DisplayItems.ConstructionDisplayItem);
            // 
            // extratextEdit1
            // 
            this.extratextEdit1.Location = new System.Drawing.Point(161, 146);
            this.extratextEdit1.Name = "extratextEdit1";
            this.extratextEdit1.Size = new System.Drawing.Size(319, 20);
            this.extratextEdit1.TabIndex = 214;
            // 
            // participatecostcheckEdit1
            // 
            this.participatecostcheckEdit1.EditValue = true;
            this.participatecostcheckEdit1.Location = new System.Drawing.Point(147, 261);
            this.participatecostcheckEdit1.Name = "participatecostcheckEdit1";
            this.participatecostcheckEdit1.Properties.Caption = "Partecipa al costo complessivo dell\'opera";
            this.participatecostcheckEdit1.Size = new System.Drawing.Size(321, 19);
            this.participatecostcheckEdit1.TabIndex = 215;
            this.participatecostcheckEdit1.CheckedChanged += new System.EventHandler(this.participatecostcheckEdit1_CheckedChanged);
            // 
            // admincheckcheckEdit2
            // 
            this.admincheckcheckEdit2.Location = new System.Drawing.Point(147, 284);
            this.admincheckcheckEdit2.Name = "admincheckcheckEdit2";
            this.admincheckcheckEdit2.Properties.Caption = "Collaudo amministrativo in corso d\'opera";
            this.admincheckcheckEdit2.Size = new System.Drawing.Size(321, 19);
            this.admincheckcheckEdit2.TabIndex = 216;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(314, 236);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(93, 13);
            this.labelControl8.TabIndex = 217;
            this.labelControl8.Text = "Parametro base [P]";
            this.labelControl8.Click += new System.EventHandler(this.labelControl8_Click);
            // 
            // baseparamlabelControl9
            // 
            this.baseparamlabelControl9.Location = new System.Drawing.Point(423, 236);
            this.baseparamlabelControl9.Name = "baseparamlabelControl9";
            this.baseparamlabelControl9.Size = new System.Drawing.Size(20, 13);
            this.baseparamlabelControl9.TabIndex = 218;
            this.baseparamlabelControl9.Text = "0 %";
            this.baseparamlabelControl9.Click += new System.EventHandler(this.baseparamlabelControl9_Click);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(27, 24);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Ricerca da codice";
            this.checkEdit1.Size = new System.Drawing.Size(120, 19);
            this.checkEdit1.TabIndex = 219;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // refreshsimpleButton1
            // 
            this.refreshsimpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("refreshsimpleButton1.Image")));
            this.refreshsimpleButton1.Location = new System.Drawing.Point(272, 230);
            this.refreshsimpleButton1.Name = "refreshsimpleButton1";
            this.refreshsimpleButton1.Size = new System.Drawing.Size(25, 25);
            this.refreshsimpleButton1.TabIndex = 220;
            this.refreshsimpleButton1.Text = "simpleButton1";
            this.refreshsimpleButton1.Visible = false;
            this.refreshsimpleButton1.Click += new System.EventHandler(this.refreshsimpleButton1_Click);
            // 
            // refreshsimpleButton3
            // 
            this.refreshsimpleButton3.Image = ((System.Drawing.Image)(resources.GetObject("refreshsimpleButton3.Image")));
            this.refreshsimpleButton3.Location = new System.Drawing.Point(264, 191);
            this.refreshsimpleButton3.Name = "refreshsimpleButton3";
            this.refreshsimpleButton3.Size = new System.Drawing.Size(25, 25);
            this.refreshsimpleButton3.TabIndex = 222;
            this.refreshsimpleButton3.Text = "simpleButton3";
            this.refreshsimpleButton3.Visible = false;
            this.refreshsimpleButton3.Click += new System.EventHandler(this.refreshsimpleButton3_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.facilitycheckEdit2);
            this.groupControl1.Controls.Add(this.threeormorefirecheckEdit2);
            this.groupControl1.Controls.Add(this.admincheckcheckEdit2);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.refreshsimpleButton3);
            this.groupControl1.Controls.Add(this.totalspinEdit1);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.bodyspinEdit2);
            this.groupControl1.Controls.Add(this.refreshsimpleButton2);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.measurespinEdit3);
            this.groupControl1.Controls.Add(this.refreshsimpleButton1);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.participatecostcheckEdit1);
            this.groupControl1.Controls.Add(this.baseparamlabelControl9);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(527, 356);
            this.groupControl1.TabIndex = 223;
            this.groupControl1.Text = "Dati principali";
            // 
            // threeormorefirecheckEdit2
            // 
            this.threeormorefirecheckEdit2.Location = new System.Drawing.Point(147, 307);
            this.threeormorefirecheckEdit2.Name = "threeormorefirecheckEdit2";
            this.threeormorefirecheckEdit2.Properties.Caption = "Tre o più attività antiincendio";
            this.threeormorefirecheckEdit2.Size = new System.Drawing.Size(321, 19);
            this.threeormorefirecheckEdit2.TabIndex = 227;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(272, 218);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(8, 13);
            this.labelControl15.TabIndex = 226;
            this.labelControl15.Text = "=";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(272, 166);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(8, 13);
            this.labelControl14.TabIndex = 225;
            this.labelControl14.Text = "+";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(153, 214);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(109, 13);
            this.labelControl12.TabIndex = 223;
            this.labelControl12.Text = "__________________";
            // 
            // refreshsimpleButton2
            // 
            this.refreshsimpleButton2.Image = ((System.Drawing.Image)(resources.GetObject("refreshsimpleButton2.Image")));
            this.refreshsimpleButton2.Location = new System.Drawing.Point(264, 160);
            this.refreshsimpleButton2.Name = "refreshsimpleButton2";
            this.refreshsimpleButton2.Size = new System.Drawing.Size(25, 25);
            this.refreshsimpleButton2.TabIndex = 221;
            this.refreshsimpleButton2.Text = "simpleButton2";
            this.refreshsimpleButton2.Visible = false;
            this.refreshsimpleButton2.Click += new System.EventHandler(this.refreshsimpleButton2_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 374);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.Size = new System.Drawing.Size(532, 150);
            this.xtraTabControl1.TabIndex = 225;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.labelControl11);
            this.xtraTabPage2.Controls.Add(this.labelControl10);
            this.xtraTabPage2.Controls.Add(this.labelControl9);
            this.xtraTabPage2.Controls.Add(this.inspectorspinEdit3);
            this.xtraTabPage2.Controls.Add(this.geospinEdit2);
            this.xtraTabPage2.Controls.Add(this.operativespinEdit1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(526, 122);
            this.xtraTabPage2.Text = "Attivazione ufficio direzione lavori";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(24, 80);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(294, 13);
            this.labelControl11.TabIndex = 5;
            this.labelControl11.Text = "Numero addetti con qualifica di ispettore di cantiere (QcI.0.6)";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(24, 54);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(359, 13);
            this.labelControl10.TabIndex = 4;
            this.labelControl10.Text = "Numero addetti con qualifica di direttore operativo \"GEOLOGO\" (QcI.0.5.1)";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(24, 28);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(289, 13);
            this.labelControl9.TabIndex = 3;
            this.labelControl9.Text = "Numero addetti con qualifica di direttore operativo (QcI.0.5)";
            // 
            // inspectorspinEdit3
            // 
            this.inspectorspinEdit3.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.inspectorspinEdit3.Location = new System.Drawing.Point(403, 77);
            this.inspectorspinEdit3.Name = "inspectorspinEdit3";
            this.inspectorspinEdit3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.inspectorspinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.inspectorspinEdit3.Properties.IsFloatValue = false;
            this.inspectorspinEdit3.Properties.Mask.EditMask = "N00";
            this.inspectorspinEdit3.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.inspectorspinEdit3.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.inspectorspinEdit3.Size = new System.Drawing.Size(88, 20);
            this.inspectorspinEdit3.TabIndex = 2;
            // 
            // geospinEdit2
            // 
            this.geospinEdit2.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.geospinEdit2.Location = new System.Drawing.Point(403, 51);
            this.geospinEdit2.Name = "geospinEdit2";
            this.geospinEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.geospinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.geospinEdit2.Properties.IsFloatValue = false;
            this.geospinEdit2.Properties.Mask.EditMask = "N00";
            this.geospinEdit2.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.geospinEdit2.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.geospinEdit2.Size = new System.Drawing.Size(88, 20);
            this.geospinEdit2.TabIndex = 1;
            // 
            // operativespinEdit1
            // 
            this.operativespinEdit1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operativespinEdit1.Location = new System.Drawing.Point(403, 25);
            this.operativespinEdit1.Name = "operativespinEdit1";
            this.operativespinEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.operativespinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.operativespinEdit1.Properties.IsFloatValue = false;
            this.operativespinEdit1.Properties.Mask.EditMask = "N00";
            this.operativespinEdit1.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.operativespinEdit1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operativespinEdit1.Size = new System.Drawing.Size(88, 20);
            this.operativespinEdit1.TabIndex = 0;
            // 
            // facilitycheckEdit2
            // 
            this.facilitycheckEdit2.Enabled = false;
            this.facilitycheckEdit2.Location = new System.Drawing.Point(147, 330);
            this.facilitycheckEdit2.Name = "facilitycheckEdit2";
            this.facilitycheckEdit2.Properties.Caption = "Arredamento";
            this.facilitycheckEdit2.Size = new System.Drawing.Size(321, 19);
            this.facilitycheckEdit2.TabIndex = 228;
            this.facilitycheckEdit2.CheckedChanged += new System.EventHandler(this.facilitycheckEdit2_CheckedChanged);
            // 
            // AddConstructionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 578);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.extratextEdit1);
            this.Controls.Add(this.constructionlookUpEdit3);
            this.Controls.Add(this.functionallookUpEdit2);
            this.Controls.Add(this.categorylookUpEdit1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "AddConstructionDialog";
            this.Text = "Gestione categoria d\'opera";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddConstructionDialog_FormClosing);
            this.Load += new System.EventHandler(this.AddConstructionDialog_Load);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.categorylookUpEdit1, 0);
            this.Controls.SetChildIndex(this.functionallookUpEdit2, 0);
            this.Controls.SetChildIndex(this.constructionlookUpEdit3, 0);
            this.Controls.SetChildIndex(this.extratextEdit1, 0);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.totalspinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyspinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurespinEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categorylookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categorybindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionallookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.funct_categbindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.constructionlookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.constructionbindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extratextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.participatecostcheckEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.admincheckcheckEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.threeormorefirecheckEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorspinEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geospinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operativespinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facilitycheckEdit2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit totalspinEdit1;
        private DevExpress.XtraEditors.SpinEdit bodyspinEdit2;
        private DevExpress.XtraEditors.SpinEdit measurespinEdit3;
        private DevExpress.XtraEditors.LookUpEdit categorylookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit functionallookUpEdit2;
        private DevExpress.XtraEditors.LookUpEdit constructionlookUpEdit3;
        private DevExpress.XtraEditors.TextEdit extratextEdit1;
        private System.Windows.Forms.BindingSource categorybindingSource1;
        private DevExpress.XtraEditors.CheckEdit participatecostcheckEdit1;
        private DevExpress.XtraEditors.CheckEdit admincheckcheckEdit2;
        private System.Windows.Forms.BindingSource funct_categbindingSource1;
        private System.Windows.Forms.BindingSource constructionbindingSource2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl baseparamlabelControl9;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton refreshsimpleButton1;
        private DevExpress.XtraEditors.SimpleButton refreshsimpleButton3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit inspectorspinEdit3;
        private DevExpress.XtraEditors.SpinEdit geospinEdit2;
        private DevExpress.XtraEditors.SpinEdit operativespinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SimpleButton refreshsimpleButton2;
        private DevExpress.XtraEditors.CheckEdit threeormorefirecheckEdit2;
        private DevExpress.XtraEditors.CheckEdit facilitycheckEdit2;
    }
}
