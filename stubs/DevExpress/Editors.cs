// Stand-in for the simple DevExpress WinForms editors (DevExpress.XtraEditors, DevExpress.XtraTab) that
// AltaNex's AboutForm and AddConstructionDialog place: each is the Windows Forms control closest to it,
// with the members those forms set. The value editors SpinEdit and LookUpEdit have files of their own.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, Vertical }

	/// <summary>
	/// A label, on a transparent ground, that sizes itself to its text: Default fits width and height,
	/// Vertical keeps the width and fits the height.
	/// </summary>
	public class LabelControl : Label
	{
		private LabelAutoSizeMode _autoSizeMode;
		private bool _allowHtmlString;

		public LabelControl()
		{
			AutoSize = false;
			BackColor = Color.Transparent;
			Appearance = new AppearanceObject();
			Appearance.Changed = delegate {
				if (Appearance.Font != null && Appearance.Font != Font)
					Font = Appearance.Font;
				FitSize();
			};
		}

		public AppearanceObject Appearance { get; private set; }
		public LabelAutoSizeMode AutoSizeMode { get { return _autoSizeMode; } set { _autoSizeMode = value; FitSize(); } }
		/// <summary>When set, tags in the text (&lt;b&gt;, &lt;br&gt;...) are markup: they are not shown.</summary>
		public bool AllowHtmlString { get { return _allowHtmlString; } set { _allowHtmlString = value; FitSize(); } }

		private string ShownText
		{
			get { return _allowHtmlString ? Regex.Replace(Regex.Replace(Text, "<br/?>", "\n"), "<[^>]*>", "") : Text; }
		}

		private TextFormatFlags Flags
		{
			get {
				TextFormatFlags flags = TextFormatFlags.NoPrefix | (Appearance.TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : 0);
				return flags | (Appearance.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
			}
		}

		private void FitSize()
		{
			SetBounds(Left, Top, Width, Height);
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Appearance is null while Label's constructor sets the default size.
			if (Appearance != null && _autoSizeMode == LabelAutoSizeMode.Vertical)
				height = TextRenderer.MeasureText(ShownText, Font, new Size(width, int.MaxValue), Flags).Height;
			else if (Appearance != null) {
				Size size = TextRenderer.MeasureText(ShownText, Font, Size.Empty, Flags);
				width = size.Width;
				height = size.Height;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			FitSize();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			FitSize();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, ShownText, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, Flags);
		}
	}

	public class SimpleButton : Button
	{
	}

	/// <summary>A captioned frame around its controls.</summary>
	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>The Properties of an editor; the designer sets them between BeginInit and EndInit.</summary>
	public class EditorProperties : ISupportInitialize
	{
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}

	public class TextEdit : TextBox
	{
		public TextEdit() { Properties = new EditorProperties(); }

		public EditorProperties Properties { get; private set; }
	}

	public class CheckEditProperties : EditorProperties
	{
		private readonly CheckEdit _owner;

		internal CheckEditProperties(CheckEdit owner) { _owner = owner; }

		/// <summary>The same caption as the editor's Text.</summary>
		public string Caption { get { return _owner.Text; } set { _owner.Text = value; } }
	}

	/// <summary>A check box whose EditValue is its Checked state.</summary>
	public class CheckEdit : CheckBox
	{
		public CheckEdit() { Properties = new CheckEditProperties(this); }

		public CheckEditProperties Properties { get; private set; }
		public object EditValue { get { return Checked; } set { Checked = (bool)value; } }
	}

	/// <summary>Shows the image held in EditValue.</summary>
	public class PictureEdit : PictureBox
	{
		public PictureEdit() { Properties = new EditorProperties(); }

		public EditorProperties Properties { get; private set; }
		public object EditValue { get { return Image; } set { Image = (Image)value; } }
	}

	public class HyperLinkEditProperties : EditorProperties
	{
		private readonly HyperLinkEdit _owner;
		private BorderStyles _borderStyle;

		internal HyperLinkEditProperties(HyperLinkEdit owner)
		{
			_owner = owner;
			Appearance = new AppearanceObject();
			Appearance.Changed = delegate {
				if (Appearance.Options.UseBackColor)
					_owner.BackColor = Appearance.BackColor;
			};
		}

		public AppearanceObject Appearance { get; private set; }
		public BorderStyles BorderStyle { get { return _borderStyle; } set { _borderStyle = value; _owner.Invalidate(); } }
	}

	/// <summary>
	/// Shows EditValue, a web address or an e-mail address, as a link on one line; a click opens it
	/// with the system's handler (an e-mail address as mailto:).
	/// </summary>
	public class HyperLinkEdit : Control
	{
		public HyperLinkEdit()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			Cursor = Cursors.Hand;
			Properties = new HyperLinkEditProperties(this);
		}

		public HyperLinkEditProperties Properties { get; private set; }
		public object EditValue { get { return Text; } set { Text = (string)value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			using (Font font = new Font(Font, FontStyle.Underline))
				TextRenderer.DrawText(e.Graphics, Text, font, ClientRectangle, Color.Blue,
					TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
			if (Properties.BorderStyle != BorderStyles.NoBorder)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			try {
				Process.Start(Text.Contains("@") && !Text.Contains(":") ? "mailto:" + Text : Text);
			} catch (Win32Exception) {
				// The system has no handler for this kind of link: the click opens nothing.
			}
		}
	}
}

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage
	{
	}

	/// <summary>Tab pages; a page chosen before it is added (during init) is selected at EndInit.</summary>
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		private bool _initializing;
		private XtraTabPage _selected;

		public XtraTabPage SelectedTabPage
		{
			get { return _initializing ? _selected : SelectedTab as XtraTabPage; }
			set {
				_selected = value;
				if (!_initializing)
					SelectedTab = value;
			}
		}

		public void BeginInit() { _initializing = true; }

		public void EndInit()
		{
			_initializing = false;
			if (_selected != null)
				SelectedTab = _selected;
		}
	}
}
