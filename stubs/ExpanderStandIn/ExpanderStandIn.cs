// A stand-in for the SAS expander device at the far end of the serial line: it answers the GUI
// protocol of shared/PROTOCOL.md from a state read from a text file, so the program can run
// without the hardware. It is not the device's firmware.
//
// mono ExpanderStandIn.exe <device-file> <state-file>
// Every byte read from the device file is echoed back at once and whole lines (ended by \n or \r) are
// answered. Each line typed on standard input goes out on the line as it is, e.g. %12 03 03%.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SASProducts.StandIn
{
	class Phy
	{
		public int Enabled = 1, Type, Rate, ProgMin = 8, ProgMax = 9, HwMin = 8, HwMax = 9, Timeout = 7, Routing, RxInvert, TxInvert;
		public uint SasHi, SasLo, Zones = 1, Config1;
		// SATA, SSP initiator, SSP target, STP initiator, STP target, SMP initiator, SMP target
		public int[] Flags = new int[7];
		// invalid dword, disparity error, loss of dword sync, PHY reset problem
		public uint[] Counts = new uint[4];
		public uint Link1, Link2, LinkValue, BadOpen, Parity;
		public int Src1, Src2 = 1, PcmSrc;
	}

	class Program
	{
		static FileStream output;
		static readonly object writeLock = new object();

		static int productId, phyCount, ssp, bistDuration;
		static string firmware = "", productStr = "", productRev = "", vendorId = "";
		static uint expSasHi, expSasLo, sasHi, sasLo, sspSasHi, sspSasLo, maxRoutes, defaultMaxRoutes;
		static Phy[] phys = new Phy[0];

		static void Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: mono ExpanderStandIn.exe <device-file> <state-file>");
				Environment.Exit(2);
			}
			LoadState(args[1]);
			// One stream reads and one writes, so the reader blocked in Read never shares a
			// buffer with a write from the stdin thread.
			FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			output = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

			Thread stdin = new Thread(() => { string s; while ((s = Console.ReadLine()) != null) Send(s); });
			stdin.IsBackground = true;
			stdin.Start();

			StringBuilder line = new StringBuilder();
			byte[] buf = new byte[256];
			int n;
			while ((n = input.Read(buf, 0, buf.Length)) > 0)
			{
				int start = 0;
				for (int i = 0; i < n; i++)
				{
					if (buf[i] == '\n' || buf[i] == '\r')
					{
						// A carriage return (Enter in the CLI tab) ends a line too, echoed as a new line.
						Write(buf, start, i + 1 - start);
						if (buf[i] == '\r')
							Send("\n");
						start = i + 1;
						string reply = Answer(line.ToString());
						line.Length = 0;
						if (reply != null)
							Send(reply + "\r\n");
					}
					else if (buf[i] == 8)
					{
						if (line.Length > 0)
							line.Length--;
					}
					else
						line.Append((char)buf[i]);
				}
				Write(buf, start, n - start);
			}
		}

		static void Send(string s)
		{
			byte[] b = Encoding.ASCII.GetBytes(s);
			Write(b, 0, b.Length);
		}

		static void Write(byte[] b, int offset, int count)
		{
			if (count == 0)
				return;
			lock (writeLock)
			{
				output.Write(b, offset, count);
				output.Flush();
			}
		}

		static uint Hex(string s)
		{
			return Convert.ToUInt32(s, 16);
		}

		static string Quote(string s)
		{
			return "'" + (s.Length == 0 ? " " : s) + "'";
		}

		// The reply to one line, framed %...%; null for no reply.
		static string Answer(string line)
		{
			string[] t = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (t.Length == 0)
				return null;
			string unknown = "Unknown command: " + line.Replace("%", "");
			if (t[0] != "GUI" || t.Length < 2)
				return unknown;
			string cmd = t[1].ToUpperInvariant();
			try
			{
				switch (cmd)
				{
					case "0":
						return t[2] == "1" ? "%0%" : null;
					case "1":
						return "%0 " + productId + " " + firmware + " " + phyCount.ToString("X2")
							+ " " + expSasHi.ToString("X8") + " " + expSasLo.ToString("X8")
							+ " " + sasHi.ToString("X8") + " " + sasLo.ToString("X8")
							+ " " + ssp + " " + sspSasHi.ToString("X8") + " " + sspSasLo.ToString("X8")
							+ " " + Quote(productStr) + " " + Quote(productRev) + " " + Quote(vendorId)
							+ " " + maxRoutes.ToString("X4") + " " + defaultMaxRoutes.ToString("X4") + "%";
					case "2":
						sasHi = Hex(t[2]);
						sasLo = Hex(t[3]);
						maxRoutes = Hex(t[4]);
						ssp = (int)Hex(t[5]);
						return "%0%";
					case "9":
						bistDuration = (int)Hex(t[2]);
						return "%0%";
					case "10":
					case "11":
						return "%0%";
					case "12":
						// Fields are parted by two spaces; an inquiry string may hold single spaces.
						string[] f = Regex.Split(line.Substring(line.IndexOf("12") + 2).Trim(' '), " {2,}");
						if (f.Length != 3)
							return "%1%";
						vendorId = f[0];
						productRev = f[1];
						productStr = f[2];
						return "%0%";
				}
				if (cmd.Length != 1 || "345678ABCDEF".IndexOf(cmd[0]) < 0)
					return unknown;

				int p = Convert.ToInt32(t[2], 16);
				if (p < 0 || p >= phyCount)
					return "%1%";
				Phy phy = phys[p];
				switch (cmd)
				{
					case "3":
						StringBuilder sb = new StringBuilder("%0 " + p.ToString("X2"));
						foreach (int v in new int[] { phy.Enabled, phy.Type, phy.Rate })
							sb.Append(" " + v.ToString("X1"));
						sb.Append(" " + phy.SasHi.ToString("X8") + " " + phy.SasLo.ToString("X8"));
						foreach (int v in new int[] { phy.ProgMin, phy.ProgMax, phy.HwMin, phy.HwMax, 0, phy.Timeout })
							sb.Append(" " + v.ToString("X1"));
						sb.Append(" " + phy.Zones.ToString("X8"));
						foreach (int v in phy.Flags)
							sb.Append(" " + v);
						sb.Append(" " + phy.Routing + " " + phy.Config1.ToString("X8"));
						foreach (uint v in phy.Counts)
							sb.Append(" " + v.ToString("X8"));
						sb.Append(" " + phy.RxInvert + " " + phy.TxInvert + "%");
						return sb.ToString();
					case "4":
						phy.Enabled = (int)Hex(t[3]);
						phy.ProgMin = (int)Hex(t[4]);
						phy.ProgMax = (int)Hex(t[5]);
						phy.Timeout = (int)Hex(t[6]);
						phy.Zones = Hex(t[7]);
						phy.Routing = int.Parse(t[8]);
						phy.Config1 = Hex(t[9]);
						if (t[10] == "1")
							phy.Counts = new uint[4];
						phy.RxInvert = (int)Hex(t[11]);
						phy.TxInvert = (int)Hex(t[12]);
						return "%0%";
					case "5":
					case "6":
						// A loop-back or receive test passes on an enabled PHY and fails on a
						// disabled one with its invalid dword count.
						return phy.Enabled == 1 ? "%0 0 00000000%" : "%0 1 " + phy.Counts[0].ToString("X8") + "%";
					case "A":
						return "%0 " + phy.Counts[0].ToString("X8") + " " + phy.Counts[1].ToString("X8")
							+ " " + phy.Counts[2].ToString("X8") + " " + phy.Counts[3].ToString("X8") + "%";
					case "B":
						phy.Src1 = (int)Hex(t[3]);
						phy.Src2 = (int)Hex(t[4]);
						phy.LinkValue = Hex(t[5]);
						return "%0%";
					case "C":
						return "%0 " + phy.Link1.ToString("X8") + " " + phy.Link2.ToString("X8") + " " + phy.Src1.ToString("X1")
							+ " " + phy.Src2.ToString("X1") + " " + phy.LinkValue.ToString("X8") + "%";
					case "D":
						phy.PcmSrc = (int)Hex(t[3]);
						return "%0%";
					case "E":
						return "%0 " + phy.BadOpen.ToString("X8") + " " + phy.Parity.ToString("X8")
							+ " " + phy.PcmSrc.ToString("X1") + " " + phy.PcmSrc.ToString("X1") + "%";
					case "F":
						if (t[3] == "1")
							phy.Counts = new uint[4];
						if (t[4] == "1")
							phy.Link1 = phy.Link2 = 0;
						if (t[5] == "1")
							phy.BadOpen = phy.Parity = 0;
						return "%0%";
				}
				// GUI 7 (BIST transmit) and GUI 8 (end BIST)
				return "%0%";
			}
			catch (Exception)
			{
				// Missing or malformed fields
				return "%1%";
			}
		}

		// The state file's lines are described in sample.txt.
		static void LoadState(string path)
		{
			foreach (string raw in File.ReadAllLines(path))
			{
				string s = raw.Trim();
				if (s.Length == 0 || s[0] == '#')
					continue;
				string[] t = s.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				string rest = s.Substring(t[0].Length).Trim();
				Phy p;
				switch (t[0])
				{
					case "product": productId = int.Parse(t[1]); break;
					case "firmware": firmware = t[1]; break;
					case "phys":
						phyCount = int.Parse(t[1]);
						phys = new Phy[phyCount];
						for (int i = 0; i < phyCount; i++)
							phys[i] = new Phy();
						break;
					case "expander-sas": expSasHi = Hex(t[1]); expSasLo = Hex(t[2]); break;
					case "sas": sasHi = Hex(t[1]); sasLo = Hex(t[2]); break;
					case "ssp": ssp = int.Parse(t[1]); sspSasHi = Hex(t[2]); sspSasLo = Hex(t[3]); break;
					case "product-id": productStr = rest; break;
					case "product-rev": productRev = rest; break;
					case "vendor-id": vendorId = rest; break;
					case "route-indexes": maxRoutes = Hex(t[1]); defaultMaxRoutes = Hex(t[2]); break;
					case "phy":
						p = phys[int.Parse(t[1])];
						p.Enabled = int.Parse(t[2]);
						for (int i = 0; i < 4; i++)
							p.Counts[i] = Hex(t[3 + i]);
						p.Link1 = Hex(t[7]);
						p.Link2 = Hex(t[8]);
						p.BadOpen = Hex(t[9]);
						p.Parity = Hex(t[10]);
						break;
					case "attached":
						p = phys[int.Parse(t[1])];
						p.Type = int.Parse(t[2]);
						p.SasHi = Hex(t[3]);
						p.SasLo = Hex(t[4]);
						for (int i = 0; i < 7; i++)
							p.Flags[i] = int.Parse(t[5 + i]);
						p.Rate = int.Parse(t[12]);
						break;
					default:
						throw new InvalidDataException(path + ": unknown line: " + raw);
				}
			}
		}
	}
}
