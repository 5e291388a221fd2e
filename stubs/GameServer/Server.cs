// Stand-in for the game's server: HTTP on the address of the game's setting (127.0.0.1), a TalviNia.PlayerRequest in each POST body, a
// TalviNia.ServerResponse back whose cmdid is the response id of the request id (NetMsgDefine:
// "0001" -> "1001", "1111" -> "1111"), computed from the request and the little it keeps: days
// signed per user this cycle, exchange codes used, draws; GET /res/NAME serves the update files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ProtoBuf;
using TalviNia;

namespace GameServer
{
	public sealed class Server : IDisposable
	{
		/// <summary>Days of a sign-in cycle.</summary>
		const int Cycle = 30;

		/// <summary>The exchange codes it knows: items given and the last day it can be used.</summary>
		static readonly Dictionary<string, (DateTime Until, int[] Items)> Codes = new Dictionary<string, (DateTime, int[])>
		{
			{ "WELCOME", (DateTime.MaxValue, new[] { 74, 100, 75, 10 }) },
			{ "NEWYEAR", (DateTime.MaxValue, new[] { 75, 50 }) },
			{ "SPRING2014", (new DateTime(2014, 3, 31), new[] { 75, 20 }) },
		};

		class User
		{
			public DateTime CycleStart, LastSigned;
			public int Signed, Draws;
			public HashSet<DateTime> Seen = new HashSet<DateTime>();
		}

		public readonly int Port;
		readonly string m_Version, m_Files;
		readonly HttpListener m_Listener = new HttpListener();
		readonly Dictionary<string, User> m_Users = new Dictionary<string, User>();
		readonly Dictionary<string, string> m_UsedCodes = new Dictionary<string, string>();
		readonly Random m_Random = new Random();

		public Server(string host, int port, string version, string files)
		{
			Port = port;
			m_Version = version;
			m_Files = files;
			m_Listener.Prefixes.Add("http://" + host + ":" + port + "/");
			m_Listener.Start();
			Task.Run(Listen);
		}

		async Task Listen()
		{
			while (m_Listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = await m_Listener.GetContextAsync(); }
				catch (Exception) { return; }
				try
				{
					if (ctx.Request.HttpMethod == "GET") ServeFile(ctx);
					else
					{
						ServerResponse res;
						lock (m_Users) res = Answer(Serializer.Deserialize<PlayerRequest>(ctx.Request.InputStream), "http://" + ctx.Request.Url.Authority + "/res/");
						Serializer.Serialize(ctx.Response.OutputStream, res);
					}
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e.Message);
					ctx.Response.StatusCode = 500;
				}
				ctx.Response.Close();
			}
		}

		void ServeFile(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath;
			string file = m_Files == null || !path.StartsWith("/res/") ? null : Path.Combine(m_Files, Path.GetFileName(path));
			if (file == null || !File.Exists(file)) { ctx.Response.StatusCode = 404; return; }
			byte[] data = File.ReadAllBytes(file);
			ctx.Response.OutputStream.Write(data, 0, data.Length);
		}

		/// <summary>The answer to a request; update files are listed under filesUrl (this server, as the client reached it).</summary>
		ServerResponse Answer(PlayerRequest req, string filesUrl)
		{
			Console.WriteLine("request " + req.cmdid + " from " + req.userId);
			DateTime today = DateTime.Today;
			if (!m_Users.TryGetValue(req.userId ?? "", out User u))
				m_Users[req.userId ?? ""] = u = new User { CycleStart = today, LastSigned = DateTime.MinValue };
			u.Seen.Add(today);
			if ((today - u.CycleStart).Days >= Cycle) { u.CycleStart = today; u.Signed = 0; }
			bool signedToday = u.LastSigned == today;
			ServerResponse res = new ServerResponse { cmdid = "1" + req.cmdid.Substring(1) };
			switch (req.cmdid)
			{
				case "0001": // sign in today
					res.resultcode = signedToday ? -1 : 0;
					if (!signedToday) { u.Signed++; u.LastSigned = today; }
					res.signday = u.Signed;
					res.periodday = Cycle - (today - u.CycleStart).Days;
					break;
				case "0002": // make up a missed day of this cycle
					bool missed = (today - u.CycleStart).Days > u.Signed - (signedToday ? 1 : 0);
					res.resultcode = missed ? 0 : -1;
					if (missed) u.Signed++;
					res.signday = u.Signed;
					break;
				case "0003":
					res.isSignFlag = signedToday;
					break;
				case "0007":
					Exchange(req, res);
					break;
				case "0008":
					res.resultcode = m_UsedCodes.TryGetValue(req.exchangeCode ?? "", out string by) && by == req.userId ? 0 : -1;
					break;
				case "0009":
					res.versionNo = m_Version;
					bool older = Older(req.versionNo, m_Version);
					res.updateCheck = new GameUpdate { playable = 1, latest = older ? 0 : 1 };
					if (older && m_Files != null)
						foreach (string f in Directory.GetFiles(m_Files))
							res.updateCheck.downloadList.Add(new GameUpdateList
							{
								fileUrl = filesUrl + Path.GetFileName(f),
								fileMD5 = Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(f))),
							});
					break;
				case "0017": // a draw of the wheel's eight prizes
					res.lotteryInfo = new GameLotteryInfo { type = req.lotteryReqType, lotteryTime = ++u.Draws, lotteryResult = m_Random.Next(8), cmdCode = req.cmdid };
					break;
				case "0027":
					res.strengthInfo = new GameStrengthInfo { serverTime = DateTimeOffset.Now.ToUnixTimeMilliseconds() };
					break;
				case "0028": // rewards to fetch: one for each day played, up to seven
					res.activityCountInfo = new GameActivityCountInfo { sevenDay = Math.Min(7, u.Seen.Count) };
					break;
				case "0032":
					res.signInfo = new GameSignInfo { signResult = signedToday };
					break;
			}
			return res;
		}

		/// <summary>An exchange code: unknown or expired -3, already used -2 (ServerBaseMessageExpiry's codes).</summary>
		void Exchange(PlayerRequest req, ServerResponse res)
		{
			string code = (req.exchangeCode ?? "").Trim().ToUpperInvariant();
			res.exchangeInfo = new GameExchangeInfo();
			if (!Codes.TryGetValue(code, out var known) || known.Until < DateTime.Today) { res.resultcode = -3; return; }
			if (m_UsedCodes.ContainsKey(code)) { res.resultcode = -2; return; }
			m_UsedCodes[code] = req.userId;
			res.exchangeInfo.exchangeResult = 1;
			for (int i = 0; i < known.Items.Length; i += 2)
				res.exchangeInfo.exchangeList.Add(new GameItem { itemId = known.Items[i], itemCount = known.Items[i + 1] });
		}

		/// <summary>True when version a (A.B.C.D) is older than b.</summary>
		static bool Older(string a, string b)
		{
			string[] x = (a ?? "").Split('.'), y = b.Split('.');
			for (int i = 0; i < y.Length; i++)
			{
				int xi = i < x.Length && int.TryParse(x[i], out int v) ? v : 0, yi = int.Parse(y[i]);
				if (xi != yi) return xi < yi;
			}
			return false;
		}

		public void Dispose() { m_Listener.Close(); }
	}
}
