/*
 * Shows an about dialog with the program version, a picture, a block of credit and address labels,
 * and two hyperlinks. InitializeComponent builds the controls with Italian designer texts, and
 * SetupLanguage then replaces them from resources when the language setting is not "it". Dispose
 * releases the component container that owns the image list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using AltaNex.Properties;

namespace AltaNex
{
    public class AboutForm : BaseForm
    {
        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private PictureEdit pictureEdit1;
        private ImageList imageList1;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private HyperLinkEdit hyperLinkEdit1;
        private HyperLinkEdit hyperLinkEdit2;

        public AboutForm()
        {
            InitializeComponent();
            // This call has to come after InitializeComponent, because it overwrites the texts the
            // designer just set.
            SetupLanguage();
        }
        private void SetupLanguage()
        {
            labelControl1.Text = string.Format(Resources.version, Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, Assembly.GetExecutingAssembly().GetName().Version.ToString().Length - 2));

            // The designer texts are already Italian, so only other languages replace the title
            // and labels.
            if (Settings.Default.Language != "it")
            {
                Text = Resources.about;
                labelControl2.Text = Resources.developedwith;
                labelControl3.Text = Resources.ingenorder;
                labelControl4.Text = Resources.kim;
                labelControl5.Text = Resources.kimadress;
                labelControl6.Text = Resources.kimcap;
                labelControl7.Text = Resources.kimstate;
                
            }
        }

        private void labelControl3_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            pictureEdit1 = new PictureEdit();
            imageList1 = new ImageList(components);
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            labelControl5 = new LabelControl();
            labelControl6 = new LabelControl();
            labelControl7 = new LabelControl();
            hyperLinkEdit1 = new HyperLinkEdit();
            hyperLinkEdit2 = new HyperLinkEdit();
            ((ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((ISupportInitialize)hyperLinkEdit1.Properties).BeginInit();
            ((ISupportInitialize)hyperLinkEdit2.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Tahoma", 14.25F);
            labelControl1.Location = new Point(114, 14);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(163, 23);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Versione 143BZ {0}";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl2.Location = new Point(31, 214);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(343, 13);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Sviluppo in cooperazione con";
            // 
            // pictureEdit1
            // 
            pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
            pictureEdit1.Location = new Point(33, 53);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Size = new Size(341, 149);
            pictureEdit1.TabIndex = 2;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth8Bit;
            imageList1.ImageSize = new Size(16, 16);
            imageList1.TransparentColor = Color.Transparent;
            // 
            // labelControl3
            // 
            labelControl3.AllowHtmlString = true;
            labelControl3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl3.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl3.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl3.Location = new Point(31, 230);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(343, 35);
            labelControl3.TabIndex = 3;
            labelControl3.Text = "l'Ordine degli architetti e ordine degli Ingegneri della provincia di Esempio, Dr. Ing. Mario Rossi e Dr. Arch. Luca Bianchi.";
            labelControl3.Click += new EventHandler(labelControl3_Click);
            // 
            // labelControl4
            // 
            labelControl4.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl4.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl4.Location = new Point(31, 271);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(343, 13);
            labelControl4.TabIndex = 4;
            labelControl4.Text = "Example Software srl";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl5.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl5.Location = new Point(31, 290);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(343, 13);
            labelControl5.TabIndex = 5;
            labelControl5.Text = "Via Esempio 1";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl6.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl6.Location = new Point(31, 309);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(343, 13);
            labelControl6.TabIndex = 6;
            labelControl6.Text = "00000 Esempio";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl7.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl7.Location = new Point(31, 328);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(343, 13);
            labelControl7.TabIndex = 7;
            labelControl7.Text = "Regione Esempio, Italia";
            // 
            // hyperLinkEdit1
            // 
            hyperLinkEdit1.EditValue = "https://www.software.example/";
            hyperLinkEdit1.Location = new Point(129, 350);
            hyperLinkEdit1.Name = "hyperLinkEdit1";
            hyperLinkEdit1.Properties.Appearance.BackColor = Color.Transparent;
            hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            hyperLinkEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            hyperLinkEdit1.Size = new Size(151, 18);
            hyperLinkEdit1.TabIndex = 9;
            // 
            // hyperLinkEdit2
            // 
            hyperLinkEdit2.EditValue = "info@software.example";
            hyperLinkEdit2.Location = new Point(147, 369);
            hyperLinkEdit2.Name = "hyperLinkEdit2";
            hyperLinkEdit2.Properties.Appearance.BackColor = Color.Transparent;
            hyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
            hyperLinkEdit2.Properties.BorderStyle = BorderStyles.NoBorder;
            hyperLinkEdit2.Size = new Size(109, 18);
            hyperLinkEdit2.TabIndex = 10;
            // 
            // AboutForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(406, 398);
            Controls.Add(hyperLinkEdit2);
            Controls.Add(hyperLinkEdit1);
            Controls.Add(labelControl7);
            Controls.Add(labelControl6);
            Controls.Add(labelControl5);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(pictureEdit1);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            MaximizeBox = false;
            Name = "AboutForm";
            Text = "Informazioni";
            ((ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((ISupportInitialize)hyperLinkEdit1.Properties).EndInit();
            ((ISupportInitialize)hyperLinkEdit2.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
