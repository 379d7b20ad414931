/*
 * Owner-drawn list box that fills its parent and draws each GListBoxItem with its image from
 * ImageList in front of its text. GListBoxItem pairs text with an image index, where -1 means no
 * image; any other kind of item is drawn as plain text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SASProducts
{
	/// <summary>
	/// Owner-drawn ListBox that shows an optional image before each item.
	/// </summary>
	public class GListBox : ListBox
	{
		private ImageList _ImageList;

		/// <summary>
		/// OwnerDrawFixed makes the control call OnDrawItem for every row.
		/// </summary>
		public GListBox(System.Windows.Forms.Control parent)
		{
			this.Parent = parent; 
			parent.Controls.Add(this);
			this.Dock = DockStyle.Fill;
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		public ImageList ImageList
		{
			get { return _ImageList; }
			set { _ImageList = value; }
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem (e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			GListBoxItem item;
			Rectangle bounds = e.Bounds;
			// ImageList must be assigned before any row is drawn, because its size is read here.
			Size imageSize = _ImageList.ImageSize;
			SolidBrush brush = new SolidBrush(e.ForeColor);

			try
			{
				// Entries that are not GListBoxItem fail this cast and fall through to the catch,
				// which draws their ToString text without an image.
				item = (GListBoxItem)this.Items[e.Index];
				if (item.ImageIndex != -1)
				{
					_ImageList.Draw(e.Graphics, bounds.Left, bounds.Top, item.ImageIndex);
					// The text starts one image width to the right so that it does not overlap the
					// image.
					e.Graphics.DrawString(item.Text, e.Font, brush, bounds.Left + imageSize.Width, bounds.Top);
				}
				else
				{
					e.Graphics.DrawString(item.Text, e.Font, brush, bounds.Left, bounds.Top);
				}
			}
			catch
			{
				// An index of -1, which is drawn when the list has no items, shows the control's
				// own Text instead.
				if (e.Index != -1)
				{
					e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, brush, bounds.Left, bounds.Top);
				}
				else
				{
					e.Graphics.DrawString(this.Text, e.Font, brush, bounds.Left, bounds.Top);
				}
			}
			finally
			{
				// Disposed in finally, so the brush is released whether or not drawing threw.
				brush.Dispose();
			}

			base.OnDrawItem (e);
		}
	}

	public class GListBoxItem
	{
		private string _Text;
		private int _ImageIndex;

		/// <summary>
		/// index is a position in the list box's ImageList; the one-argument and parameterless
		/// constructors pass -1, which means no image.
		/// </summary>
		public GListBoxItem(string text, int index)
		{
			_Text = text;
			_ImageIndex = index;
		}

		public GListBoxItem(string text) : this(text, -1)
		{
		}

		public GListBoxItem() : this("")
		{
		}

		public string Text
		{
			get { return _Text; }
			set { _Text = value; }
		}

		public int ImageIndex
		{
			get { return _ImageIndex; }
			set { _ImageIndex = value; }
		}

		public override string ToString()
		{
			return _Text;
		}
	}
}
