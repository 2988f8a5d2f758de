// Stand-in for TD.SandDock (Divelements SandDock), written from fMain's calls: each document is a
// tab of one TabControl that fills the manager's DockSystemContainer, with a close button at the
// right end of its strip.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TD.SandDock
{
	public class SandDockManager : Component
	{
		private TabControl tabs;
		// The close at the right end of the document strip: closes the selected document. The tabs
		// wrap into rows, so it covers no scroll arrow.
		private Button close;

		public Control DockSystemContainer { get; set; }
		public Form OwnerForm { get; set; }

		// A fresh array each time, so closing documents while walking it is safe.
		public DockControl[] Documents
		{
			get { return tabs == null ? new DockControl[0] : tabs.TabPages.Cast<DockControl>().ToArray(); }
		}

		internal void Open(DockControl document)
		{
			if (tabs == null)
			{
				tabs = new TabControl();
				tabs.Dock = DockStyle.Fill;
				tabs.Multiline = true;
				close = new Button { Text = "x", Size = new Size(22, 22), FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Control, Anchor = AnchorStyles.Top | AnchorStyles.Right };
				close.Location = new Point(DockSystemContainer.ClientSize.Width - close.Width, 0);
				close.Click += delegate { ((DockControl)tabs.SelectedTab).Close(); };
				DockSystemContainer.Controls.Add(close);
				DockSystemContainer.Controls.Add(tabs);
			}
			tabs.TabPages.Add(document);
			tabs.SelectedTab = document;
			tabs.Visible = close.Visible = true;
		}

		internal void Close(DockControl document)
		{
			tabs.TabPages.Remove(document);
			// Mono's TabControl selects the tab after a removed selected one without showing its page.
			if (tabs.SelectedTab != null) tabs.SelectedTab.Show();
			document.Dispose();
			tabs.Visible = close.Visible = tabs.TabPages.Count > 0;
		}
	}

	public class DockControl : TabPage
	{
		private SandDockManager manager;

		protected DockControl(SandDockManager manager, Control control, string text)
		{
			this.manager = manager;
			Text = text;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
		}

		public void OpenDocked()
		{
			manager.Open(this);
		}

		public void Close()
		{
			manager.Close(this);
		}
	}

	public class TabbedDocument : DockControl
	{
		public TabbedDocument(SandDockManager manager, Control control, string text) : base(manager, control, text)
		{
		}
	}
}
