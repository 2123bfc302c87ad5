/*
 * Holds small base types: icons that carry a size or an image, and a button element that keeps its
 * position and size in one rectangle and its visible and enabled state in one bit set. The bounds,
 * width, height, location, left and top members all read and write that one rectangle. Both flags
 * go through one setter, which calls a state-change hook only when a flag actually changes.
 */
using System;
using System.Drawing;

namespace C1.Framework
{
	/// <summary>An icon of a given size.</summary>
	public abstract class C1Icon
	{
		/// <summary>Gets or sets the size of the icon.</summary>
		public Size Size { get; set; }
	}

	/// <summary>An icon drawn from an image.</summary>
	public class C1BitmapIcon : C1Icon
	{
		/// <summary>Gets or sets the image of the icon.</summary>
		public Image Source { get; set; }
	}

	[Flags]
	internal enum ElementFlags
	{
		Visible = 1,
		Enabled = 2
	}

	internal class ButtonElement
	{
		protected Rectangle _bounds;
		/// <summary>
		/// Starts with both bits set, so a new element is visible and enabled.
		/// </summary>
		private ElementFlags _flags = ElementFlags.Visible | ElementFlags.Enabled;

		public virtual Rectangle Bounds
		{
			get { return _bounds; }
			set { _bounds = value; }
		}

		public virtual int Width
		{
			get { return _bounds.Width; }
			set { _bounds.Width = value; }
		}

		public virtual int Height
		{
			get { return _bounds.Height; }
			set { _bounds.Height = value; }
		}

		public virtual Point Location
		{
			get { return _bounds.Location; }
			set { _bounds.Location = value; }
		}

		public virtual int Left
		{
			get { return _bounds.X; }
			set { _bounds.X = value; }
		}

		public virtual int Top
		{
			get { return _bounds.Y; }
			set { _bounds.Y = value; }
		}

		public bool Visible
		{
			get { return (_flags & ElementFlags.Visible) != 0; }
			set { SetFlag(ElementFlags.Visible, value); }
		}

		public bool Enabled
		{
			get { return (_flags & ElementFlags.Enabled) != 0; }
			set { SetFlag(ElementFlags.Enabled, value); }
		}

		public virtual void SetWidth(int value)
		{
			_bounds.Width = value;
		}

		public virtual void SetHeight(int value)
		{
			_bounds.Height = value;
		}

		public virtual void OnGotFocus(EventArgs e)
		{
		}

		public virtual void OnLostFocus(EventArgs e)
		{
		}

		protected virtual void OnStateChanged(ElementFlags flag)
		{
		}

		private void SetFlag(ElementFlags flag, bool value)
		{
			// Example: if Visible is already set, setting it true does nothing; setting it false
			// clears the bit with XOR and calls OnStateChanged(Visible) once.
			if (((_flags & flag) != 0) != value)
			{
				_flags ^= flag;
				OnStateChanged(flag);
			}
		}
	}
}
