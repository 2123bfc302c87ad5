/*
 * A button element that reports its own changes through events. Bounds-related setters raise
 * BoundsModified, focus handlers raise FocusGained and FocusLost, and Enabled or Visible state
 * changes raise EnabledStateChanged or VisibilityChanged. Each event fires after the base class
 * has applied the change, so subscribers read updated values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using C1.Framework;

// ReSharper disable once CheckNamespace

internal class ObservableButtonElement : ButtonElement
{
	internal ObservableButtonElement()
	{
	}

	public string Caption { get; set; }

	public event EventHandler FocusGained;

	public event EventHandler FocusLost;

	public event EventHandler VisibilityChanged;

	public event EventHandler EnabledStateChanged;

	public event EventHandler BoundsModified;

	public override Rectangle Bounds
	{
		get
		{
			return this._bounds;
		}
		set
		{
			// Compares with the stored rectangle first, so assigning the same bounds raises
			// nothing.
			if (value != this._bounds)
			{
				base.Bounds = value;
				this.RaiseBoundsChanged();
			}
		}
	}

	public override int Width
	{
		get
		{
			return this._bounds.Width;
		}
		set
		{
			// The old width is captured before base.Width changes it: 80 to 80 raises nothing, and
			// 80 to 100 raises once.
			int width = this._bounds.Width;
			base.Width = value;
			if (width != value)
			{
				this.RaiseBoundsChanged();
			}
		}
	}

	public override int Height
	{
		get
		{
			return this._bounds.Height;
		}
		set
		{
			int height = this._bounds.Height;
			base.Height = value;
			if (height != value)
			{
				this.RaiseBoundsChanged();
			}
		}
	}

	public override Point Location
	{
		get
		{
			return this._bounds.Location;
		}
		set
		{
			// Unlike Bounds, Width and Height, these setters for Location, Left and Top raise
			// BoundsModified on every set, even when the value is unchanged.
			base.Location = value;
			this.RaiseBoundsChanged();
		}
	}

	public override int Left
	{
		get
		{
			return this._bounds.X;
		}
		set
		{
			base.Left = value;
			this.RaiseBoundsChanged();
		}
	}

	public override int Top
	{
		get
		{
			return this._bounds.Y;
		}
		set
		{
			base.Top = value;
			this.RaiseBoundsChanged();
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public override void SetWidth(int value)
	{
		int width = this.Width;
		base.SetWidth(value);
		if (width != value)
		{
			this.RaiseBoundsChanged();
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public override void SetHeight(int value)
	{
		int height = this.Height;
		base.SetHeight(value);
		if (height != value)
		{
			this.RaiseBoundsChanged();
		}
	}

	public override void OnGotFocus(EventArgs e)
	{
		base.OnGotFocus(e);
		this.FocusGained?.Invoke(this, e);
	}

	public override void OnLostFocus(EventArgs e)
	{
		base.OnLostFocus(e);
		this.FocusLost?.Invoke(this, e);
	}

	protected override void OnStateChanged(ElementFlags flag)
	{
		base.OnStateChanged(flag);
		switch (flag)
		{
		case ElementFlags.Visible:
			// Both state events pass null as event args, and any other flag raises no event.
			this.VisibilityChanged?.Invoke(this, null);
			break;
		case ElementFlags.Enabled:
			this.EnabledStateChanged?.Invoke(this, null);
			break;
		}
	}

	protected virtual void RaiseBoundsChanged()
	{
		this.BoundsModified?.Invoke(this, new EventArgs());
	}
}
