// Stand-in for C1.Win.C1Sizer (ComponentOne C1Sizer), written from uDashboard's calls: a container
// that grows its children with itself; the GridDefinition layout string is only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
	public class C1Sizer : Panel, ISupportInitialize
	{
		// The children's designed bounds, taken at EndInit.
		private Dictionary<Control, Rectangle> design;
		private Size designSize;

		public string GridDefinition { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			design = Controls.Cast<Control>().ToDictionary(c => c, c => c.Bounds);
			designSize = new Size(design.Values.Max(r => r.Right) + 4, design.Values.Max(r => r.Bottom) + 4);
			PerformLayout();
		}

		// Every child stretches to the width; the rows taller than a title bar share the height
		// gained or lost in proportion to their own, and the rows below move with them.
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (design == null) return;
			double grow = (double)(ClientSize.Height - designSize.Height) / design.Values.Where(r => r.Height > 30).Sum(r => r.Height);
			int shift = 0;
			foreach (KeyValuePair<Control, Rectangle> child in design.OrderBy(p => p.Value.Top))
			{
				Rectangle r = child.Value;
				int height = r.Height > 30 ? Math.Max(40, r.Height + (int)(r.Height * grow)) : r.Height;
				child.Key.SetBounds(r.Left, r.Top + shift, Math.Max(40, r.Width + ClientSize.Width - designSize.Width), height);
				shift += height - r.Height;
			}
		}
	}
}
