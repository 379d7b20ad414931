using System;
using System.Windows.Forms;
using System.Drawing;

namespace SASProducts
{
	/// <summary>
	/// Base class for construction of a WinForms ListView with Property and Value columns
	/// to which control parameters can be displayed and updated. This base class should be
	/// used to create new list views, not to be used directly.
	/// </summary>
	public class BaseStatusView : ListView 
  {
		/// <summary>
		/// Construct a BaseStatusView without specifying the parent. Property and Value columns
		/// are created, Details View is enabled, and the Font is specified.
		/// </summary>
		public BaseStatusView()
		{
            // Details view is required for the Property and Value columns below to show as a
            // two-column table.
            this.View = View.Details;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.FullRowSelect = true;
			// Column 0 holds the item text and column 1 the value, which is why derived views
			// write to SubItems[1].
			this.Columns.Add("Property", 279, HorizontalAlignment.Left);
			this.Columns.Add("Value", 451, HorizontalAlignment.Left);
		}

		/// <summary>
		/// Construct a BaseStatusView with the specified Parent control. Property and Value columns
		/// are created, Details View is enabled, and the Font is specified. The BaseStatusView is
		/// added to the Parent control and set to DockStyle.Fill.
		/// </summary>
        public BaseStatusView(Control parent) : this()
		{
			// Adding to the parent's Controls before docking lets Fill size this view against that
			// parent.
			this.Parent = parent; 
			parent.Controls.Add(this);
			this.Dock = DockStyle.Fill;
		}
	}
}
