// Stand-in for DevExpress (DevExpress.XtraEditors.DXErrorProvider): error and validation providers on top of the
// WinForms ErrorProvider; validation rules check an editor's value and show their error text beside it.
// Written from the callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ErrorType { None, Information, Warning, Critical }
	public enum ConditionOperator { None, Equals, Greater, IsNotBlank, AnyOf }

	public class ErrorInfo
	{
		public string ErrorText { get; set; } = "";
		public ErrorType ErrorType { get; set; }
	}

	/// <summary>Errors an object reports on itself and on its properties.</summary>
	public interface IDXDataErrorInfo
	{
		void GetPropertyError(string propertyName, ErrorInfo info);
		void GetError(ErrorInfo info);
	}

	public class DXErrorProvider : ErrorProvider
	{
		public DXErrorProvider(IContainer container) : base(container) { }
	}

	public abstract class ValidationRule
	{
		public string ErrorText { get; set; } = "";
		public ErrorType ErrorType { get; set; }
		public abstract bool Validate(Control control, object value);
	}

	/// <summary>The value must meet the condition: Equals Value1, Greater than Value1, not blank, or one of Values.</summary>
	public class ConditionValidationRule : ValidationRule
	{
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }
		public List<object> Values { get; } = new List<object>();

		public override bool Validate(Control control, object value)
		{
			string text = value as string ?? Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
			switch (ConditionOperator)
			{
				case ConditionOperator.IsNotBlank: return value != null && text.Trim().Length > 0;
				case ConditionOperator.Equals: return Compare(value, Value1) == 0;
				case ConditionOperator.Greater: return value != null && text.Length > 0 && Compare(value, Value1) > 0;
				case ConditionOperator.AnyOf: return Values.Any(v => Compare(value, v) == 0);
				default: return true;
			}
		}

		/// <summary>Numbers compare by value, everything else by its text.</summary>
		static int Compare(object a, object b)
		{
			if (a == null || b == null) return a == null && b == null ? 0 : a == null ? -1 : 1;
			if (decimal.TryParse(Convert.ToString(a, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal x)
				&& decimal.TryParse(Convert.ToString(b, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal y))
				return x.CompareTo(y);
			return string.CompareOrdinal(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture));
		}
	}

	/// <summary>Keeps a rule per editor; Validate checks every editor and marks those that fail.</summary>
	public class DXValidationProvider : Component, ISupportInitialize
	{
		readonly Dictionary<Control, ValidationRule> _Rules = new Dictionary<Control, ValidationRule>();
		readonly ErrorProvider _Errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

		public DXValidationProvider(IContainer container) { container?.Add(this); }

		public void SetValidationRule(Control control, ValidationRule rule)
		{
			if (rule == null) _Rules.Remove(control);
			else _Rules[control] = rule;
		}

		public bool Validate()
		{
			bool valid = true;
			foreach (var pair in _Rules)
			{
				object value = pair.Key is BaseEdit edit ? edit.EditValue : pair.Key.Text;
				bool ok = pair.Value.Validate(pair.Key, value);
				_Errors.SetError(pair.Key, ok ? "" : pair.Value.ErrorText);
				valid &= ok;
			}
			return valid;
		}

		public void BeginInit() { }
		public void EndInit() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing) _Errors.Dispose();
			base.Dispose(disposing);
		}
	}
}
