using System;
using System.Windows.Forms;

namespace C1.Win.Input.Base.Editors
{
	/// <summary>A control that hosts a text editor.</summary>
	public abstract class EditorContext : Control
	{
		internal readonly InputTextEditor Editor;

		/// <summary>Creates the control and its editor.</summary>
		protected EditorContext()
		{
			// CreateEditor runs inside this constructor, before derived constructor bodies, so
			// overrides must not rely on state those bodies set.
			Editor = CreateEditor();
			Editor.SetOwner(this);
		}

		/// <summary>Gets or sets the text of the editor.</summary>
		public override string Text
		{
			get { return Editor.Text; }
			set { Editor.Text = value; }
		}

		/// <summary>Gets or sets whether the editor is read-only.</summary>
		public bool ReadOnly
		{
			get { return Editor.ReadOnly; }
			set { Editor.ReadOnly = value; }
		}

		internal abstract InputTextEditor CreateEditor();
	}

	internal class InputTextEditor : TextBox
	{
		/// <summary>
		/// Holds the text from when focus last arrived; Escape restores it.
		/// </summary>
		private string _focusText;

		internal virtual void SetOwner(EditorContext owner)
		{
			Dock = DockStyle.Fill;
			owner.Controls.Add(this);
		}

		protected virtual bool ShouldHandleEscape()
		{
			return true;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			_focusText = Text;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape && ShouldHandleEscape())
			{
				Text = _focusText;
				// Marked handled before KeyDown is raised, so owner handlers such as
				// C1DropDownControlBase.OnEditorKeyDown can tell the key was used.
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}
	}
}
