/*
 * Base dialog with a bottom strip: a free panel on the left for derived forms and OK/Cancel
 * buttons docked right. Enter triggers OK and Esc triggers Cancel. When the dialog closes with any
 * result other than OK, a Yes/No/Cancel save prompt appears: Cancel keeps the dialog open, Yes
 * turns the result into OK, and No closes it unchanged. The bool constructor switches this prompt
 * off. Derived forms adjust the buttons through the protected members.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AltaNex.Properties;


namespace AltaNex
{
	public class BaseDialog : BaseForm
	{
		#region private form controls
		private System.Windows.Forms.Panel bottomPanel;
        public System.Windows.Forms.Panel freePanel;
        private System.Windows.Forms.Panel buttonPanel;
		public System.Windows.Forms.Button okSimpleButton;
		public System.Windows.Forms.Button cancelSimpleButton;
        private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;
		#endregion
		
		private bool _disableSavingMessageOnCancel;

		#region constructors

		public BaseDialog()
		{			
			
			InitializeComponent();
            SetupLanguage();
			
		}

        private void SetupLanguage()
        {
            // When the setting is "it", the Cancel text set in InitializeComponent is kept. Any
            // other value replaces it with the Cancel resource string.
            if (Properties.Settings.Default.Language != "it") {
                this.cancelSimpleButton.Text = Resources.Cancel;
            }
        }

        /// <summary>
        /// Chaining to this() builds the controls first, so the flag is stored on a fully
        /// initialised form.
        /// </summary>
        public BaseDialog(bool disableSavingMessageOnCancel) : this()
		{
			_disableSavingMessageOnCancel = disableSavingMessageOnCancel;
		}

		/// <summary>
		/// Chaining to this() creates okSimpleButton before OkButtonText assigns its text.
		/// </summary>
		public BaseDialog(string okButtonText) : this()
		{			
			OkButtonText = okButtonText;
		}

		#endregion

		#region private properties

		protected string OkButtonText
		{
			get	{ return this.okSimpleButton.Text; }
			// Rejects null and blank text. For example, "  " trims to length 0 and throws
			// ArgumentException.
			set	{
                if (value == null)
                    throw new ArgumentNullException("okButtonText", "okButtonText is null");

                if (value.Trim().Length == 0)
					throw new ArgumentException("okButtonText is invalid.", "okButtonText");

				this.okSimpleButton.Text = value;
			}
		}

		protected Control BottomPanel
		{
			get { return this.bottomPanel;	}
		}

		protected bool DisableSavingMessageOnCancel
		{
			get	{ return _disableSavingMessageOnCancel; }
			set	{ _disableSavingMessageOnCancel = value; }
		}

        protected void DisableAllControls(Control parent, bool disableButtons, bool disablegridViews)
        {
        }

		protected bool OkButtonEnabled
		{
			get	{ return this.okSimpleButton.Enabled; }
			set	{ this.okSimpleButton.Enabled = value; }
		}

		protected bool CancelButtonEnabled
		{
			get	{ return this.cancelSimpleButton.Enabled; }
			set	{ this.cancelSimpleButton.Enabled = value;	}
		}

		/// <summary>
		/// Passing false clears AcceptButton, so Enter no longer closes the dialog with OK.
		/// </summary>
		protected void SetOkButtonAsAcceptButton(bool value)
		{
			if (value) {
				this.AcceptButton = okSimpleButton;
			} else {
				this.AcceptButton = null;
			}
		}
     
		protected Control.ControlCollection ControlsFromBottomPanel
		{
			get	{ return this.bottomPanel.Controls;	}
		}

		#endregion

		/// <summary>
		/// event handler member to save changes before closing forms
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BaseDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// DialogResult.OK is treated in a separated way, do not want to be tested here
			if (this.DialogResult != System.Windows.Forms.DialogResult.OK && !_disableSavingMessageOnCancel) {
				// This prompt also appears for the Cancel button, Esc and the window's close box,
				// because each of these leaves DialogResult other than OK.
				DialogResult dr = UITools.ShowQuestionMessage (Resources.qst_SaveMessage, MessageBoxButtons.YesNoCancel);
				if (dr == System.Windows.Forms.DialogResult.Cancel) {
					e.Cancel = true;
				} else {
					if	(dr == System.Windows.Forms.DialogResult.Yes) {
						// Closing then continues, and the caller of ShowDialog receives OK instead
						// of Cancel.
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
					}
				}
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDialog));
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.freePanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.okSimpleButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.cancelSimpleButton = new System.Windows.Forms.Button();
            this.bottomPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.freePanel);
            this.bottomPanel.Controls.Add(this.buttonPanel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 330);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(425, 48);
            this.bottomPanel.TabIndex = 200;
            // 
            // freePanel
            // 
            this.freePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freePanel.Location = new System.Drawing.Point(0, 0);
            this.freePanel.Name = "freePanel";
            this.freePanel.Size = new System.Drawing.Size(217, 48);
            this.freePanel.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.okSimpleButton);
            this.buttonPanel.Controls.Add(this.cancelSimpleButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.Location = new System.Drawing.Point(217, 0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(208, 48);
            this.buttonPanel.TabIndex = 1;
            // 
            // okSimpleButton
            // 
            this.okSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okSimpleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okSimpleButton.ImageIndex = 1;
            this.okSimpleButton.ImageList = this.imageList;
            this.okSimpleButton.Location = new System.Drawing.Point(10, 9);
            this.okSimpleButton.Name = "okSimpleButton";
            this.okSimpleButton.Size = new System.Drawing.Size(90, 27);
            this.okSimpleButton.TabIndex = 98;
            this.okSimpleButton.Text = "&OK";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "cancel.png");
            this.imageList.Images.SetKeyName(1, "ok.png");
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelSimpleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelSimpleButton.ImageIndex = 0;
            this.cancelSimpleButton.ImageList = this.imageList;
            this.cancelSimpleButton.Location = new System.Drawing.Point(106, 9);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(90, 27);
            this.cancelSimpleButton.TabIndex = 99;
            this.cancelSimpleButton.Text = "&Annulla";
            // 
            // BaseDialog
            // 
            this.AcceptButton = this.okSimpleButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelSimpleButton;
            this.ClientSize = new System.Drawing.Size(425, 378);
            this.Controls.Add(this.bottomPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BaseDialog";
            this.Text = "BaseDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseDialog_FormClosing);
            this.bottomPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}


}
