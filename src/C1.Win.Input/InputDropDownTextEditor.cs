/*
 * Provides the text editor inside a drop-down control. It leaves Escape to the drop-down while its
 * list is open, hides the caret while read-only, and answers UI Automation requests with a
 * provider created on first use. SetOwner must run before ShouldHandleEscape, because it stores
 * the owner as the drop-down control.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Util.Win;
using C1.Win.Input.Base;
using C1.Win.Input.Base.Editors;
using System.Windows.Automation.Provider;

internal class InputDropDownTextEditor : InputTextEditor
{
    private DropDownUiaControl _uiaProvider;

    internal override void SetOwner(EditorContext owner)
    {
        base.SetOwner(owner);

        // The direct cast throws InvalidCastException if the owner is not a C1DropDownControlBase.
        _dropDownControl = (C1DropDownControlBase)owner;
        this.Name = "InputDropDownTextEditor";
    }

    protected override bool ShouldHandleEscape()
    {
        // The editor handles Escape only while the list is closed.
        return !_dropDownControl.DroppedDown;
    }

    protected override void OnReadOnlyChanged(EventArgs e)
    {
        base.OnReadOnlyChanged(e);
        UpdateCaretVisibility();
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        UpdateCaretVisibility();
    }

    /// <summary>
    /// Called on both focus gain and read-only change, so the caret matches ReadOnly.
    /// </summary>
    private void UpdateCaretVisibility() 
    { 
        if (ReadOnly)
        {
            Win32.HideCaret(Handle); 
        }
        else
        {
            Win32.ShowCaret(Handle); 
        }
    }

    /// <summary>
    /// Handle WndProc messages.
    /// We use it for Accessibility feature.
    /// </summary>
    /// <param name="m"></param>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        // Only this object-id request, outside design mode, gets the automation provider; every
        // other message goes to the base.
        if (m.Msg == Win32Const.WM_GETOBJECT && (int)m.LParam == -25 && !DesignMode)
        {
            m.Result = AutomationInteropProvider.ReturnRawElementProvider(Handle, m.WParam, m.LParam, RawElementProvider);
            return;
        }

        base.WndProc(ref m);
    }

    [EditorBrowsable(EditorBrowsableState.Never),
     Browsable(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual IRawElementProviderSimple RawElementProvider
    {
        get { return UiaHelper; }
    }

    internal DropDownUiaControl UiaHelper
    {
        get
        {
            if (_uiaProvider == null)
            {
                // The provider is created once; if Parent is not a C1DropDownControlBase, null is
                // passed.
                _uiaProvider = new DropDownUiaControl(this, Parent as C1DropDownControlBase);
            }

            // Initialize runs on every access, not only on creation.
            _uiaProvider.Initialize();
            return _uiaProvider;
        }
    }

    C1DropDownControlBase _dropDownControl;
}
