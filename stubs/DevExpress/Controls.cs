// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms): editor buttons, look-up columns
// and the cancellable EditValueChanging event, as AltaNex's AboutForm and AddConstructionDialog use them.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder }

	public enum ButtonPredefines { Combo }

	/// <summary>A button of an editor; the kind says what it does (Combo: opens the list).</summary>
	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind) { Kind = kind; }

		public ButtonPredefines Kind { get; private set; }
	}

	/// <summary>A column of a look-up editor's list: the item's FieldName value, in Width parts of the row.</summary>
	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
		{
			FieldName = fieldName;
			Caption = caption;
			Width = width;
			FormatType = formatType;
			FormatString = formatString;
			Visible = visible;
			Alignment = alignment;
		}

		public string FieldName { get; private set; }
		public string Caption { get; private set; }
		public int Width { get; private set; }
		public FormatType FormatType { get; private set; }
		public string FormatString { get; private set; }
		public bool Visible { get; private set; }
		public HorzAlignment Alignment { get; private set; }
	}

	/// <summary>Raised before an editor takes a new value; Cancel keeps the old one.</summary>
	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}

	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
