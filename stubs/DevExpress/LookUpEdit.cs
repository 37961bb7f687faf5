// Stand-in for DevExpress.XtraEditors.LookUpEdit (DevExpress WinForms): a drop-down list of the items
// of a data source, on a Windows Forms ComboBox, with the members AltaNex's AddConstructionDialog uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public class LookUpEditProperties : EditorProperties
	{
		private readonly LookUpEdit _owner;
		private object _dataSource;
		private bool _initializing;

		internal LookUpEditProperties(LookUpEdit owner)
		{
			_owner = owner;
			DisplayMember = "";
			ValueMember = "";
			NullText = "";
			Columns = new List<LookUpColumnInfo>();
			Buttons = new List<EditorButton>();
		}

		/// <summary>A list or list source (a BindingSource); the items shown follow its changes.</summary>
		public object DataSource
		{
			get { return _dataSource; }
			set {
				if (_dataSource is IBindingList)
					((IBindingList)_dataSource).ListChanged -= OnListChanged;
				_dataSource = value;
				if (_dataSource is IBindingList)
					((IBindingList)_dataSource).ListChanged += OnListChanged;
				Refill();
			}
		}

		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		/// <summary>Shown when EditValue is no item's value.</summary>
		public string NullText { get; set; }
		public List<LookUpColumnInfo> Columns { get; private set; }
		public List<EditorButton> Buttons { get; private set; }

		internal IList List
		{
			get { return _dataSource == null ? new object[0] : (IList)ListBindingHelper.GetList(_dataSource); }
		}

		public override void BeginInit() { _initializing = true; }

		public override void EndInit()
		{
			_initializing = false;
			Refill();
		}

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			Refill();
		}

		private void Refill()
		{
			if (!_initializing)
				_owner.Refill();
		}

		internal static object Field(object item, string member)
		{
			return member == "" ? item : TypeDescriptor.GetProperties(item)[member].GetValue(item);
		}
	}

	/// <summary>
	/// EditValue holds the ValueMember value of the chosen item, or a value no item has (NullText is
	/// shown then). Setting it, by code or by picking an item, raises EditValueChanging, which may
	/// cancel it, then EditValueChanged; nothing is raised when the value stays the same. The list
	/// shows the Columns of each item; the box shows its DisplayMember.
	/// </summary>
	public class LookUpEdit : ComboBox
	{
		private object _value;
		private bool _showing;

		public LookUpEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			Properties = new LookUpEditProperties(this);
		}

		public LookUpEditProperties Properties { get; private set; }
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { return _value; }
			set {
				if (Equals(value, _value))
					return;
				ChangingEventArgs e = new ChangingEventArgs(_value, value);
				if (EditValueChanging != null)
					EditValueChanging(this, e);
				if (!e.Cancel)
					_value = value;
				ShowValue();
				if (!e.Cancel && EditValueChanged != null)
					EditValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>The item whose ValueMember value is EditValue, else null.</summary>
		public object GetSelectedDataRow()
		{
			foreach (object item in Properties.List)
				if (Equals(LookUpEditProperties.Field(item, Properties.ValueMember), _value))
					return item;
			return null;
		}

		internal void Refill()
		{
			_showing = true;
			Items.Clear();
			DisplayMember = Properties.DisplayMember;
			foreach (object item in Properties.List)
				Items.Add(item);
			_showing = false;
			ShowValue();
		}

		private void ShowValue()
		{
			object row = GetSelectedDataRow();
			_showing = true;
			SelectedIndex = row == null ? -1 : Items.IndexOf(row);
			_showing = false;
			Invalidate();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!_showing && SelectedIndex >= 0)
				EditValue = LookUpEditProperties.Field(Items[SelectedIndex], Properties.ValueMember);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
			if (e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0 || Properties.Columns.Count == 0) {
				string text = e.Index < 0 ? Properties.NullText : GetItemText(Items[e.Index]);
				TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
				return;
			}
			int parts = 0;
			foreach (LookUpColumnInfo column in Properties.Columns)
				parts += column.Visible ? column.Width : 0;
			int left = e.Bounds.Left;
			foreach (LookUpColumnInfo column in Properties.Columns) {
				if (!column.Visible)
					continue;
				int width = e.Bounds.Width * column.Width / parts;
				object field = LookUpEditProperties.Field(Items[e.Index], column.FieldName);
				string text = column.FormatType == FormatType.None ? Convert.ToString(field) : string.Format("{0:" + column.FormatString + "}", field);
				TextFormatFlags align = column.Alignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
				TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(left, e.Bounds.Top, width, e.Bounds.Height), color,
					align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				left += width;
			}
		}
	}
}
