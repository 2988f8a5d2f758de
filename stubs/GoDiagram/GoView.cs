// Stand-in for Northwoods.Go (Northwoods GoDiagram), written from uMap's calls: a view that draws
// nodes and labelled links, copies them to the clipboard, prints and previews them. No editing or
// selection: the Allow* and selection settings are only kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Northwoods.Go
{
	public class GoView : Control
	{
		public GoView()
		{
			Document = new GoDocument(this);
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public GoDocument Document { get; private set; }
		public bool AllowCopy { get; set; }
		public bool AllowDelete { get; set; }
		public bool AllowDragOut { get; set; }
		public bool AllowEdit { get; set; }
		public bool AllowInsert { get; set; }
		public bool AllowKey { get; set; }
		public bool AllowLink { get; set; }
		public bool AllowReshape { get; set; }
		public bool AllowResize { get; set; }
		public float ArrowMoveLarge { get; set; }
		public float ArrowMoveSmall { get; set; }
		public float BoundingHandlePenWidth { get; set; }
		public int MaximumSelectionCount { get; set; }
		public Color PrimarySelectionColor { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Document.Paint(e.Graphics, Font);
		}

		/// <summary>Puts a picture of the document, at the view's size, on the clipboard.</summary>
		public void CopyToClipboard(GoDocument doc)
		{
			Clipboard.SetImage(Picture(doc));
		}

		public void Print()
		{
			using (PrintDialog dialog = new PrintDialog { Document = PrintDocument() })
			{
				try
				{
					if (dialog.ShowDialog() == DialogResult.OK)
						dialog.Document.Print();
				}
				catch (InvalidPrinterException e)
				{
					MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		public void PrintPreview()
		{
			using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = PrintDocument() })
				dialog.ShowDialog();
		}

		// One page: the picture of the diagram inside the margins, shrunk if it is larger than they
		// are. (A picture, because Mono misplaces text drawn through a transform on a printer.)
		private PrintDocument PrintDocument()
		{
			PrintDocument pd = new PrintDocument();
			pd.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				Rectangle m = e.MarginBounds;
				float scale = Math.Min(1f, Math.Min((float)m.Width / Width, (float)m.Height / Height));
				e.Graphics.DrawImage(Picture(Document), m.Left, m.Top, Width * scale, Height * scale);
			};
			return pd;
		}

		private Bitmap Picture(GoDocument doc)
		{
			Bitmap picture = new Bitmap(Width, Height);
			using (Graphics g = Graphics.FromImage(picture))
			{
				g.Clear(BackColor);
				doc.Paint(g, Font);
			}
			return picture;
		}
	}

	public class GoDocument
	{
		private readonly Control view;
		private readonly List<GoBasicNode> nodes = new List<GoBasicNode>();

		internal GoDocument(Control view)
		{
			this.view = view;
			LinksLayer = new GoLayer(view);
		}

		public GoLayer LinksLayer { get; private set; }

		public void Add(GoBasicNode node)
		{
			nodes.Add(node);
			view.Invalidate();
		}

		public void Clear()
		{
			nodes.Clear();
			LinksLayer.Links.Clear();
			view.Invalidate();
		}

		/// <summary>The first node whose Text is text, or null.</summary>
		public GoBasicNode FindNode(string text)
		{
			return nodes.Find(n => n.Text == text);
		}

		// Links under the nodes; each link's label moves one line down for every earlier link
		// between the same two nodes, so that their labels do not cover one another.
		internal void Paint(Graphics g, Font font)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			List<GoLabeledLink> links = LinksLayer.Links;
			for (int i = 0; i < links.Count; i++)
				links[i].Paint(g, links.GetRange(0, i).FindAll(l => l.Joins(links[i])).Count);
			foreach (GoBasicNode node in nodes)
				node.Paint(g, font);
		}
	}

	public class GoLayer
	{
		private readonly Control view;
		internal readonly List<GoLabeledLink> Links = new List<GoLabeledLink>();

		internal GoLayer(Control view)
		{
			this.view = view;
		}

		public void Add(GoLabeledLink link)
		{
			Links.Add(link);
			view.Invalidate();
		}
	}

	public class GoPort
	{
		internal readonly GoBasicNode Node;

		internal GoPort(GoBasicNode node)
		{
			Node = node;
		}
	}

	public class GoBasicNode
	{
		public GoBasicNode()
		{
			Port = new GoPort(this);
		}

		/// <summary>The centre of the node's disc.</summary>
		public PointF Location { get; set; }
		public string Text { get; set; }
		public Brush Brush { get; set; }
		public bool Editable { get; set; }
		public GoPort Port { get; private set; }

		// A disc filled with Brush, the text centred below it.
		internal void Paint(Graphics g, Font font)
		{
			g.FillEllipse(Brush, Location.X - 7, Location.Y - 7, 14, 14);
			SizeF size = g.MeasureString(Text, font);
			g.DrawString(Text, font, Brushes.Black, Location.X - size.Width / 2, Location.Y + 8);
		}
	}

	public class GoText
	{
		public string Text { get; set; }
		public float FontSize { get; set; }
	}

	public class GoLabeledLink
	{
		public GoPort FromPort { get; set; }
		public GoPort ToPort { get; set; }
		public GoText MidLabel { get; set; }

		internal bool Joins(GoLabeledLink other)
		{
			return (other.FromPort == FromPort && other.ToPort == ToPort) || (other.FromPort == ToPort && other.ToPort == FromPort);
		}

		// A line between the two nodes, the label on a white box at its middle, moved down
		// by `below` lines.
		internal void Paint(Graphics g, int below)
		{
			PointF a = FromPort.Node.Location, b = ToPort.Node.Location;
			g.DrawLine(Pens.Gray, a, b);
			using (Font font = new Font(FontFamily.GenericSansSerif, MidLabel.FontSize))
			{
				SizeF size = g.MeasureString(MidLabel.Text, font);
				PointF at = new PointF((a.X + b.X - size.Width) / 2, (a.Y + b.Y - size.Height) / 2 + below * size.Height);
				g.FillRectangle(Brushes.White, new RectangleF(at, size));
				g.DrawString(MidLabel.Text, font, Brushes.Black, at);
			}
		}
	}
}
