/*
 * Supplies UI Automation providers for controls. Each provider keeps a table of property values
 * that Initialize fills from its control and GetPropertyValue reads. The button provider takes its
 * name from the element caption. The drop-down provider takes its name from the owning drop-down
 * control and picks a type by whether the control is a form.
 */
using System;
using System.Collections;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using C1.Win.Input;
using C1.Win.Input.Base;
using C1.Win.Input.UIAutomation;

namespace C1.Win.Input.UIAutomation
{
	/// <summary>The UI Automation provider of a control.</summary>
	public abstract class UiaControl : IRawElementProviderSimple, IDisposable
	{
		private readonly Hashtable _values = new Hashtable();
		private Control _control;

		internal UiaControl(Control control)
		{
			_control = control;
		}

		internal abstract string GetName(Control control);

		internal abstract int GetControlType(Control control);

		internal void Initialize()
		{
			// Each call overwrites the values, and C1ButtonControl calls this on every request, so
			// answers match the control at that moment.
			_values[30005] = GetName(_control);
			_values[30003] = GetControlType(_control);
			_values[30010] = _control.Enabled;
			_values[30011] = _control.Name;
		}

		/// <summary>Gets the value of the given UI Automation property, or null.</summary>
		public object GetPropertyValue(int propertyId)
		{
			// After Dispose clears the control, every lookup returns null; an id not in the table
			// also returns null.
			return _control == null ? null : _values[propertyId];
		}

		/// <summary>Lets go of the control.</summary>
		public void Dispose()
		{
			_control = null;
		}
	}
}

internal class C1ButtonUiaControl : UiaControl
{
	internal C1ButtonUiaControl(C1Button button)
		: base(button)
	{
	}

	internal override string GetName(Control control)
	{
		return ((C1Button)control).Element.Caption;
	}

	internal override int GetControlType(Control control)
	{
		return 50000;
	}
}

internal class DropDownUiaControl : UiaControl
{
	private C1DropDownControlBase _dropDownControl;

	internal DropDownUiaControl(Control control, C1DropDownControlBase dropDownControl)
		: base(control)
	{
		_dropDownControl = dropDownControl;
	}

	internal override string GetName(Control control)
	{
		return _dropDownControl.Name;
	}

	internal override int GetControlType(Control control)
	{
		return control is Form ? 50032 : 50004;
	}
}
