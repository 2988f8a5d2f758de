using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DrareDor.Tests
{
	/// <summary>
	/// Runs the program's forms in a test: reaches their private handlers, and closes each
	/// message box they show (keeping its text), so a box never blocks a test.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, Any).Invoke(o, args);
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, Any).GetValue(o);
		}

		public static void Type(object o, string field, string text)
		{
			Field<TextBox>(o, field).Text = text;
		}

		/// <summary>The texts of the message boxes shown while action ran, in order.</summary>
		public static List<string> Messages(Action action)
		{
			List<string> texts = new List<string>();
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					foreach (Form f in new List<Form>(Forms()))
					{
						if (f.GetType().Name == "MessageBoxForm")
						{
							texts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
							f.Close();
						}
					}
				};
				timer.Start();
				action();
			}
			return texts;
		}

		/// <summary>
		/// Runs action and answers the file dialog it shows as a user would: types path as the file
		/// name and presses Save (or Open).
		/// </summary>
		public static void Choose(string path, Action action)
		{
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					foreach (Form f in new List<Form>(Forms()))
					{
						if (f.GetType().Name == "DialogForm")
						{
							object dialog = f.GetType().GetField("owner", Any).GetValue(f);
							((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
							((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
						}
					}
				};
				timer.Start();
				action();
			}
		}

		static IEnumerable<Form> Forms()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}

		/// <summary>The main window, created, loaded and shown, as Program.Main starts it.</summary>
		public static fMain Start()
		{
			fMain main = new fMain();
			main.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>
		/// Selects the capture, or one of its segments, and opens a view the way fMain does, with no
		/// message box; returns the view.
		/// </summary>
		public static T Open<T>(fMain main, string handler, string capture, string segment = null) where T : Control
		{
			TreeView tree = Field<TreeView>(main, "tvCaptures");
			TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == capture);
			tree.SelectedNode = segment == null ? node : node.Nodes.Cast<TreeNode>().Single(n => n.Text == segment);
			Assert.Empty(Messages(() => Call(main, handler)));
			Application.DoEvents();
			return Find<T>(main).Last();
		}

		/// <summary>c and every control inside it that is a T.</summary>
		public static IEnumerable<T> Find<T>(Control c) where T : Control
		{
			return (c is T ? new[] { (T)c } : new T[0]).Concat(c.Controls.Cast<Control>().SelectMany(Find<T>));
		}

		/// <summary>
		/// Imports the files through fMain's own path (decodeFiles, which openFiles and a drop run on
		/// a worker thread), here on the test's thread, then lets the window catch up.
		/// </summary>
		public static void Import(fMain main, params string[] files)
		{
			Singleton.GetSingleton().impFilenames = files;
			Call(main, "decodeFiles");
			Application.DoEvents();
		}
	}

	/// <summary>A test class whose tests each run on a fresh, empty user folder.</summary>
	public abstract class UserFolderTests : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "DrareDor." + Guid.NewGuid().ToString("N"));

		protected UserFolderTests()
		{
			Directory.CreateDirectory(dir);
			Singleton.GetSingleton().userPath = dir;
		}

		public virtual void Dispose()
		{
			Directory.Delete(dir, true);
		}
	}
}
