// Stand-in for the ComponentScience.TransPort serial port library, which no package registry
// serves. It holds only the members the program calls. COM n is the device file "COMn" in the
// folder named by the TRANSPORT_COM_DIR environment variable (default /dev), so a pseudo-terminal
// made by socat can stand for a serial port.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ComponentScience.TransPort
{
	public class DataAvailEventArgs : EventArgs
	{
		private byte[] _Data;

		public DataAvailEventArgs(byte[] data)
		{
			_Data = data;
		}

		public byte[] Data()
		{
			return _Data;
		}
	}

	public class ComPort : Component
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct PollFd
		{
			public int fd;
			public short events;
			public short revents;
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int poll(ref PollFd fd, uint nfds, int timeout);

		private int _ComNumber = 1;
		private FileStream stream;
		private Thread reader;
		private SynchronizationContext context;
		private readonly object sync = new object();
		// Text received since the pending SendAndWait wrote its request; null when none is pending.
		private StringBuilder waitBuffer;
		private Match lastMatch = Match.Empty;

		public event EventHandler<DataAvailEventArgs> DataAvail;

		public ComPort()
		{
		}

		public ComPort(IContainer container)
		{
			container.Add(this);
		}

		private static string DevicePath(int comNumber)
		{
			string dir = Environment.GetEnvironmentVariable("TRANSPORT_COM_DIR");
			return Path.Combine(string.IsNullOrEmpty(dir) ? "/dev" : dir, "COM" + comNumber);
		}

		public int ComNumber
		{
			get { return _ComNumber; }
			set { _ComNumber = value; }
		}

		public bool PortInstalled(int comNumber)
		{
			return File.Exists(DevicePath(comNumber));
		}

		public bool Open
		{
			get { return stream != null; }
			set
			{
				if (value == Open)
					return;
				if (value)
				{
					stream = new FileStream(DevicePath(_ComNumber), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
					context = SynchronizationContext.Current;
					reader = new Thread(Read);
					reader.IsBackground = true;
					reader.Start(stream);
				}
				else
				{
					FileStream closing = stream;
					stream = null;
					reader.Join();
					closing.Close();
				}
			}
		}

		public Match WaitForLastMatch
		{
			get { return lastMatch; }
		}

		public void Put(string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
			stream.Flush();
		}

		public void Put(char c)
		{
			Put(c.ToString());
		}

		/// <summary>
		/// Writes text and waits up to timeout ms for what arrives after it to match pattern.
		/// Returns the match's index, or -1 on time-out. Text after the match goes to DataAvail.
		/// </summary>
		public int SendAndWait(int timeout, string text, string pattern)
		{
			Regex regex = new Regex(pattern);
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			lock (sync)
			{
				waitBuffer = new StringBuilder();
				Put(text);
				try
				{
					while (true)
					{
						Match m = regex.Match(waitBuffer.ToString());
						if (m.Success)
						{
							lastMatch = m;
							string rest = waitBuffer.ToString(m.Index + m.Length, waitBuffer.Length - m.Index - m.Length);
							if (rest.Length > 0)
								Raise(Encoding.ASCII.GetBytes(rest));
							return m.Index;
						}
						int left = (int)(end - DateTime.Now).TotalMilliseconds;
						if (left <= 0)
							return -1;
						Monitor.Wait(sync, left);
					}
				}
				finally
				{
					waitBuffer = null;
				}
			}
		}

		private void Read(object state)
		{
			FileStream fs = (FileStream)state;
			PollFd pfd = new PollFd();
			pfd.fd = (int)fs.SafeFileHandle.DangerousGetHandle();
			pfd.events = 1; // POLLIN
			byte[] buffer = new byte[4096];
			while (stream == fs)
			{
				if (poll(ref pfd, 1, 100) <= 0 || (pfd.revents & 1) == 0)
					continue;
				int n = fs.Read(buffer, 0, buffer.Length);
				byte[] data = new byte[n];
				Array.Copy(buffer, data, n);
				lock (sync)
				{
					if (waitBuffer != null)
					{
						waitBuffer.Append(Encoding.ASCII.GetString(data));
						Monitor.PulseAll(sync);
						continue;
					}
				}
				Raise(data);
			}
		}

		private void Raise(byte[] data)
		{
			EventHandler<DataAvailEventArgs> handler = DataAvail;
			if (handler == null)
				return;
			if (context != null)
				context.Post(delegate { handler(this, new DataAvailEventArgs(data)); }, null);
			else
				handler(this, new DataAvailEventArgs(data));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Open = false;
			base.Dispose(disposing);
		}
	}
}
