// Stand-in for DevExpress.XtraEditors.SpinEdit (DevExpress WinForms): a number editor with spin
// buttons, on Windows Forms' UpDownBase, with the members AltaNex's AddConstructionDialog uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public class MaskProperties
	{
		public MaskProperties() { EditMask = ""; }

		/// <summary>The number format that typed text is shown in (e.g. "c", "N00").</summary>
		public string EditMask { get; set; }
	}

	public class SpinEditProperties : EditorProperties
	{
		private readonly SpinEdit _owner;

		internal SpinEditProperties(SpinEdit owner)
		{
			_owner = owner;
			IsFloatValue = true;
			Mask = new MaskProperties();
			DisplayFormat = new FormatInfo();
			Buttons = new List<EditorButton>();
		}

		/// <summary>MinValue and MaxValue both 0 leave the value unbounded.</summary>
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		/// <summary>False: the value is rounded to a whole number.</summary>
		public bool IsFloatValue { get; set; }
		public MaskProperties Mask { get; private set; }
		public FormatInfo DisplayFormat { get; private set; }
		/// <summary>Unless False, emptying the text makes EditValue null.</summary>
		public DefaultBoolean AllowNullInput { get; set; }
		public List<EditorButton> Buttons { get; private set; }

		public override void EndInit()
		{
			_owner.ShowValue();
		}

		internal decimal Constrain(decimal value)
		{
			if (!IsFloatValue)
				value = Math.Round(value);
			if (MinValue == 0 && MaxValue == 0)
				return value;
			return Math.Min(MaxValue, Math.Max(MinValue, value));
		}

		internal string Format
		{
			get { return DisplayFormat.FormatType != FormatType.None && DisplayFormat.FormatString != "" ? DisplayFormat.FormatString : Mask.EditMask; }
		}
	}

	/// <summary>
	/// EditValue is a decimal (null when emptied and null input is allowed); Value reads it as 0 then.
	/// Every change, set by code, typed (taken on Enter or on leaving) or spun (buttons, arrow keys,
	/// wheel), raises EditValueChanging, which may cancel it, then EditValueChanged.
	/// </summary>
	public class SpinEdit : UpDownBase
	{
		private decimal? _value = 0;

		public SpinEdit()
		{
			Properties = new SpinEditProperties(this);
			ShowValue();
		}

		public SpinEditProperties Properties { get; private set; }
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { ValidateEditText(); return _value; }
			set { ChangeTo(value == null ? (decimal?)null : Convert.ToDecimal(value)); }
		}

		public decimal Value
		{
			get { ValidateEditText(); return _value ?? 0; }
			set { ChangeTo(value); }
		}

		private void ChangeTo(decimal? value)
		{
			UserEdit = false;
			if (value.HasValue)
				value = Properties.Constrain(value.Value);
			ChangingEventArgs e = new ChangingEventArgs(_value, value);
			if (value != _value && EditValueChanging != null)
				EditValueChanging(this, e);
			bool changed = value != _value && !e.Cancel;
			if (changed)
				_value = value;
			ShowValue();
			if (changed && EditValueChanged != null)
				EditValueChanged(this, EventArgs.Empty);
		}

		internal void ShowValue()
		{
			if (Properties == null)
				return; // UpDownBase's constructor
			string text = _value.HasValue ? _value.Value.ToString(Properties.Format, CultureInfo.CurrentCulture) : "";
			if (text != Text) {
				ChangingText = true;
				Text = text;
			}
			UserEdit = false;
		}

		public override void UpButton()
		{
			ChangeTo(Value + 1);
		}

		public override void DownButton()
		{
			ChangeTo(Value - 1);
		}

		protected override void UpdateEditText()
		{
			ShowValue();
		}

		protected override void OnLeave(EventArgs e)
		{
			ValidateEditText();
			base.OnLeave(e);
		}

		/// <summary>Takes typed text; text that is no number brings back the current value.</summary>
		protected override void ValidateEditText()
		{
			if (!UserEdit)
				return;
			UserEdit = false;
			decimal typed;
			if (Text.Trim() == "" && Properties.AllowNullInput != DefaultBoolean.False)
				ChangeTo(null);
			else if (decimal.TryParse(Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out typed))
				ChangeTo(typed);
			else
				ShowValue();
		}
	}
}
