using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SASProducts.Tests
{
	/// <summary>
	/// One frmMain started as Main starts it, its COM 1 a socat pseudo-terminal pair whose far end
	/// is the expander stand-in. Modal dialogs are answered through Answer, in the order queued.
	/// </summary>
	public sealed class Rig : IDisposable
	{
		public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>Where frmMain keeps Settings.xml and SettingsExp.xml: the test host's folder.</summary>
		public static readonly string Startup = Application.StartupPath;
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "sasrig" + Guid.NewGuid().ToString("N"));
		public frmMain Form;
		/// <summary>Each dialog seen, as "type: text" (message boxes show their message).</summary>
		public readonly List<string> Dialogs = new List<string>();
		private readonly List<Process> processes = new List<Process>();
		private readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
		private readonly HashSet<Form> seen = new HashSet<Form>();
		private readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
		private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();

		/// <param name="stateEdit">changes the stand-in's starting state; null runs no stand-in</param>
		/// <param name="settings">writes Settings.xml first, so no first-start Options dialog</param>
		/// <param name="beforeShow">runs before the window opens, e.g. to answer a dialog its start opens</param>
		public Rig(Func<string, string> stateEdit = null, bool device = true, bool settings = true, Action<Rig> beforeShow = null)
		{
			Directory.CreateDirectory(Dir);
			Environment.SetEnvironmentVariable("TRANSPORT_COM_DIR", Dir);
			Environment.CurrentDirectory = Dir;
			CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
			File.Delete(Path.Combine(Startup, "SettingsExp.xml"));
			File.Delete(Path.Combine(Startup, "Settings.xml"));
			if (settings)
				File.WriteAllText(Path.Combine(Startup, "Settings.xml"), "<?xml version=\"1.0\"?><Options><ComNumber>1</ComNumber>"
					+ "<EventLog>" + Path.Combine(Dir, "EventLog.txt") + "</EventLog><PlaySounds>true</PlaySounds></Options>");
			Start("socat", "pty,raw,echo=0,link=" + Dir + "/COM1 pty,raw,echo=0,link=" + Dir + "/far");
			WaitFor(() => File.Exists(Path.Combine(Dir, "far")), 5000);
			if (device)
			{
				string state = File.ReadAllText(Path.Combine(Bin, "sample.txt"));
				File.WriteAllText(Path.Combine(Dir, "state.txt"), stateEdit == null ? state : stateEdit(state));
				Start("mono", Path.Combine(Bin, "ExpanderStandIn.exe") + " " + Dir + "/far " + Dir + "/state.txt");
			}
			// The test runner's own context would run DataAvail off the window's thread.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			answerer.Interval = 50;
			answerer.Tick += delegate { AnswerDialogs(); };
			answerer.Start();
			if (beforeShow != null)
				beforeShow(this);
			Restart();
		}

		/// <summary>Opens a new main window, as a new start of the program does.</summary>
		public void Restart()
		{
			if (Form != null)
			{
				Form.Close();
				Form.Dispose();
			}
			Form = new frmMain();
			Form.Show();
			Pump(200);
		}

		/// <summary>A private field of any object, such as a dialog's control.</summary>
		public static T Field<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		private void Start(string file, string args)
		{
			ProcessStartInfo info = new ProcessStartInfo(file, args);
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			processes.Add(Process.Start(info));
		}

		/// <summary>Sends a line out of the stand-in, as typed on its standard input.</summary>
		public void DeviceSays(string line)
		{
			processes[1].StandardInput.WriteLine(line);
			processes[1].StandardInput.Flush();
		}

		/// <summary>Stops the stand-in, as a device that no longer answers.</summary>
		public void DeviceStops()
		{
			processes[1].Kill();
			processes[1].WaitForExit();
		}

		public T Get<T>(string field)
		{
			return Field<T>(Form, field);
		}

		public object Call(string method, params object[] args)
		{
			return typeof(frmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
		}

		/// <summary>Clicks a menu item of frmMain and lets the window run until the click is done.</summary>
		public void Click(string menuItem)
		{
			Get<MenuItem>(menuItem).PerformClick();
			Pump(100);
		}

		/// <summary>Queues the answer to the next dialog of type T: fill sets its fields, then it closes with result.</summary>
		public void Answer<T>(Action<T> fill = null, DialogResult result = DialogResult.OK) where T : Form
		{
			answers.Enqueue(f =>
			{
				if (!(f is T))
					return false;
				if (fill != null)
					fill((T)f);
				// Closed after this tick, so a message box shown by its closing is answered too.
				f.BeginInvoke(new MethodInvoker(() => f.DialogResult = result));
				return true;
			});
		}

		/// <summary>Queues the answer to the next message box.</summary>
		public void AnswerMessage(DialogResult result = DialogResult.OK)
		{
			answers.Enqueue(f =>
			{
				if (f.GetType().Name != "MessageBoxForm")
					return false;
				f.DialogResult = result;
				return true;
			});
		}

		private void AnswerDialogs()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				// A dialog that refused its close is answered again.
				if (f == Form || !f.Visible || (seen.Contains(f) && f.DialogResult != DialogResult.None))
					continue;
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				string shown = f.GetType().Name + ": " + (text != null ? text.GetValue(f) : f.Text);
				if (answers.Count > 0 && answers.Peek()(f))
				{
					seen.Add(f);
					Dialogs.Add(shown);
					answers.Dequeue();
				}
				else if (!opened.ContainsKey(f))
					opened[f] = DateTime.Now;
				else if (DateTime.Now - opened[f] > TimeSpan.FromSeconds(10))
				{
					// A dialog no test expected fails the test instead of hanging it.
					seen.Add(f);
					Dialogs.Add("unexpected " + shown);
					f.DialogResult = DialogResult.Cancel;
				}
			}
		}

		public string Last
		{
			get { return Dialogs.Count > 0 ? Dialogs[Dialogs.Count - 1] : ""; }
		}

		public static void Pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static bool WaitFor(Func<bool> condition, int ms = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		/// <summary>Logs on as a user would, from the File menu.</summary>
		public void Logon()
		{
			Click("mnuFileLogon");
			Assert.True(Get<bool>("expanderOn"), "logon failed: " + Last);
		}

		public void Dispose()
		{
			try
			{
				Form.Close();
				Form.Dispose();
			}
			finally
			{
				answerer.Dispose();
				foreach (Process p in processes)
				{
					try { p.Kill(); p.WaitForExit(); } catch { }
				}
				Environment.CurrentDirectory = Bin;
				File.Delete(Path.Combine(Startup, "SettingsExp.xml"));
				File.Delete(Path.Combine(Startup, "Settings.xml"));
				Directory.Delete(Dir, true);
			}
		}
	}
}
