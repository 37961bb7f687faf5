// Stand-in for DevExpress.Utils (DevExpress WinForms): the enums, appearance and format settings that
// AltaNex's AboutForm and AddConstructionDialog give to the editor controls of this stand-in.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Near, Center }

	public enum WordWrap { Default, Wrap }

	public enum FormatType { None, Custom }

	public enum DefaultBoolean { Default, True, False }

	/// <summary>Font, back colour and text layout of a control; the control applies each change.</summary>
	public class AppearanceObject
	{
		private Font _font;
		private Color _backColor;
		internal Action Changed = delegate { };

		public AppearanceObject()
		{
			TextOptions = new TextOptions(this);
			Options = new AppearanceOptions(this);
		}

		public Font Font { get { return _font; } set { _font = value; Changed(); } }
		public Color BackColor { get { return _backColor; } set { _backColor = value; Changed(); } }
		public TextOptions TextOptions { get; private set; }
		public AppearanceOptions Options { get; private set; }
	}

	public class TextOptions
	{
		private readonly AppearanceObject _owner;
		private HorzAlignment _hAlignment;
		private WordWrap _wordWrap;

		internal TextOptions(AppearanceObject owner) { _owner = owner; }

		public HorzAlignment HAlignment { get { return _hAlignment; } set { _hAlignment = value; _owner.Changed(); } }
		public WordWrap WordWrap { get { return _wordWrap; } set { _wordWrap = value; _owner.Changed(); } }
	}

	/// <summary>Which appearance values replace the control's own.</summary>
	public class AppearanceOptions
	{
		private readonly AppearanceObject _owner;
		private bool _useBackColor;

		internal AppearanceOptions(AppearanceObject owner) { _owner = owner; }

		public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; _owner.Changed(); } }
	}

	/// <summary>How an editor shows its value: FormatString applies unless FormatType is None.</summary>
	public class FormatInfo
	{
		public FormatInfo() { FormatString = ""; }

		public string FormatString { get; set; }
		public FormatType FormatType { get; set; }
	}
}
