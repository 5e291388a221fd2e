// Stand-in for the game's server: HTTP on the address of the game's setting (127.0.0.1), a TalviNia.PlayerRequest in each POST body, a
// TalviNia.ServerResponse back whose cmdid is the response id of the request id (NetMsgDefine:
// "0001" -> "1001", "1111" -> "1111"), computed from the request and the little it keeps: days
// signed per user this cycle, exchange codes used, the wheel's next prize and draws, money paid
// and spent and activity items fetched; GET /res/NAME serves the update files.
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

		/// <summary>The exchange codes it knows: items given, an outfit (item id, 0 none) and the last day it can be used.</summary>
		static readonly Dictionary<string, (DateTime Until, int[] Items, int Dress)> Codes = new Dictionary<string, (DateTime, int[], int)>
		{
			{ "WELCOME", (DateTime.MaxValue, new[] { 74, 100, 75, 10 }, 0) },
			{ "NEWYEAR", (DateTime.MaxValue, new[] { 75, 50 }, 80) },
			{ "SPRING2014", (new DateTime(2014, 3, 31), new[] { 75, 20 }, 0) },
		};

		/// <summary>The activities (request id of the page): what each item needs of the player's progress, and its reward (item id, count).</summary>
		static readonly Dictionary<string, (int[] Need, int[][] Rewards)> Activities = new Dictionary<string, (int[], int[][])>
		{
			{ "0019", (new[] { 1 }, new[] { new[] { 75, 20, 6, 2 } }) },
			{ "0021", (new[] { 1, 2, 3, 4, 5, 6, 7 }, new[] { new[] { 74, 100 }, new[] { 6, 1 }, new[] { 74, 200 }, new[] { 8, 1 }, new[] { 74, 300 }, new[] { 10, 1 }, new[] { 75, 10 } }) },
			{ "0023", (new[] { 50, 200 }, new[] { new[] { 74, 200 }, new[] { 75, 5 } }) },
			{ "0025", (new[] { 10, 50, 100 }, new[] { new[] { 75, 10 }, new[] { 75, 60 }, new[] { 75, 150 } }) },
		};

		class User
		{
			public DateTime CycleStart, LastSigned;
			public int Signed, Draws, Paid, Consumed, Prize = -1;
			public HashSet<DateTime> Seen = new HashSet<DateTime>();
			public HashSet<string> Fetched = new HashSet<string>();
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
				case "0017": // the wheel: the prize (of eight) of the next draw, kept until drawn, and the draws made
					if (u.Prize < 0) u.Prize = m_Random.Next(8);
					res.lotteryInfo = new GameLotteryInfo { type = req.lotteryReqType, lotteryTime = u.Draws, lotteryResult = u.Prize, cmdCode = req.cmdid };
					break;
				case "0018": // the wheel stopped: the draw is made
					res.resultcode = u.Prize < 0 ? -1 : 0;
					if (u.Prize >= 0) { u.Draws++; u.Prize = -1; }
					break;
				case "0015":
					if (req.consumeInfo != null && req.consumeInfo.paidType == 0) u.Consumed += req.consumeInfo.price;
					break;
				case "0016":
					if (req.paidInfo != null && req.paidInfo.orderStatus == 1) u.Paid += req.paidInfo.money;
					break;
				case "0019": case "0021": case "0023": case "0025": // an activity page
					res.activityInfo = Activity(u, req.cmdid);
					break;
				case "0020": case "0022": case "0024": case "0026": // fetch an item of an activity
					string page = "00" + (int.Parse(req.cmdid) - 1).ToString("00");
					int i = req.activityIndex - 1;
					bool can = i >= 0 && i < Activities[page].Need.Length && Progress(u, page) >= Activities[page].Need[i] && u.Fetched.Add(page + ":" + i);
					res.resultcode = can ? 0 : -1;
					if (can) res.itemList.AddRange(Items(Activities[page].Rewards[i]));
					res.activityInfo = Activity(u, page);
					break;
				case "0027":
					res.strengthInfo = new GameStrengthInfo { serverTime = DateTimeOffset.Now.ToUnixTimeMilliseconds() };
					break;
				case "0028": // items to fetch on the activity pages
					res.activityCountInfo = new GameActivityCountInfo { firstCharge = Fetchable(u, "0019"), sevenDay = Fetchable(u, "0021"), totalCharge = Fetchable(u, "0025") };
					break;
				case "0032":
					res.signInfo = new GameSignInfo { signResult = signedToday };
					break;
			}
			return res;
		}

		/// <summary>The player's progress in an activity: money paid (first and total recharge), days played, gold spent.</summary>
		static int Progress(User u, string page)
		{
			return page == "0021" ? u.Seen.Count : page == "0023" ? u.Consumed : u.Paid;
		}

		/// <summary>An activity's page: progress and each item (0 not reached, 1 to fetch, 2 fetched).</summary>
		static GameActivityInfo Activity(User u, string page)
		{
			GameActivityInfo info = new GameActivityInfo { nowNum = Progress(u, page) };
			for (int i = 0; i < Activities[page].Need.Length; i++)
			{
				GameActivityItemInfo item = new GameActivityItemInfo { showNum = Activities[page].Need[i], fetchFlag = u.Fetched.Contains(page + ":" + i) ? 2 : info.nowNum >= Activities[page].Need[i] ? 1 : 0 };
				item.rewardList.AddRange(Items(Activities[page].Rewards[i]));
				info.activityItems.Add(item);
			}
			return info;
		}

		static int Fetchable(User u, string page) { return Activity(u, page).activityItems.FindAll(i => i.fetchFlag == 1).Count; }

		static IEnumerable<GameItem> Items(int[] pairs)
		{
			for (int i = 0; i < pairs.Length; i += 2) yield return new GameItem { itemId = pairs[i], itemCount = pairs[i + 1] };
		}

		/// <summary>Puts on record that the user signed in on a past day of this cycle (the cycle then began at the latest that day), a day seen.</summary>
		public void SignedOn(string userId, DateTime day)
		{
			lock (m_Users)
			{
				if (!m_Users.TryGetValue(userId, out User u)) m_Users[userId] = u = new User { CycleStart = day };
				if (day < u.CycleStart) u.CycleStart = day;
				u.Signed++;
				u.Seen.Add(day);
				if (day > u.LastSigned) u.LastSigned = day;
			}
		}

		/// <summary>An exchange code: unknown or expired -3, already used -2 (ServerBaseMessageExpiry's codes).</summary>
		void Exchange(PlayerRequest req, ServerResponse res)
		{
			string code = (req.exchangeCode ?? "").Trim().ToUpperInvariant();
			res.exchangeInfo = new GameExchangeInfo();
			if (!Codes.TryGetValue(code, out var known) || known.Until < DateTime.Today) { res.resultcode = -3; return; }
			if (m_UsedCodes.ContainsKey(code)) { res.resultcode = -2; return; }
			m_UsedCodes[code] = req.userId;
			res.exchangeInfo.exchangeResult = known.Dress == 0 ? 1 : 3;
			res.exchangeInfo.dressInfo = known.Dress;
			res.exchangeInfo.exchangeList.AddRange(Items(known.Items));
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
