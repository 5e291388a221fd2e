/*
 * Runs the startup resource update. On first install it copies the bundle files listed in a text
 * resource from streaming assets into persistent storage, and once the copy counter reaches zero
 * it sends a version-check request over the TCP client. CheckVersionUpdate compares the server's
 * dotted version with the client's and reports the result to the CheckVersion handlers.
 * StartDownload then either opens the app URL or starts one coroutine per file not yet recorded
 * for that version. The static DownloadCount and TimeoutCount setters raise the success and
 * failure events at zero, and Awake must run before InitManager because it creates the paths and
 * subscription lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DynamicNetManager : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key written after the first bundle copy starts; while it exists, InitManager
    /// skips InitPhoneBundle.
    /// </summary>
    private const string InitInstall = "Install";
    /// <summary>
    /// PlayerPrefs key holding the version saved by the last successful download; InitManager reads
    /// it back.
    /// </summary>
    private const string VersionKey = "VERSION";

    private static DynamicNetManager m_instance;
    public static DynamicNetManager Instance { get { return m_instance; } }
    public delegate void OnCheckVersionCallback(int version);
    public delegate void OnDownloadSuccessCallback();
    public delegate void OnDownloadFailedCallback();
    public delegate void OnCheckVersionUI();
    public delegate void OnDownloadUI();
    public delegate void OnDecompressUI();

    /// <summary>
    /// Starting version until InitManager loads a stored one; it is replaced by the server's
    /// version when a download succeeds.
    /// </summary>
    private static string ClientVersion = "1.0.0.0";
    public static string Version { get { return ClientVersion; } }

    public UILabel VersionLbl;
    private static string DownUrl;
    private static string DownloadPath;
    private static string AssetBundlePath;
    private static TalviNia.ServerResponse ServerResp;
    private static List<TalviNia.GameUpdateList> DownloadList;
    private static int m_iDownloadCount;
    /// <summary>
    /// Files still to download. Every write of zero or less raises DownloadSuccess, including the
    /// assignment in CheckVersionUpdate when the server sends an empty list.
    /// </summary>
    private static int DownloadCount
    {
        get { return m_iDownloadCount; }
        set
        {
            m_iDownloadCount = value;
            if (m_iDownloadCount <= 0)
            {
                if (DownloadSuccess != null)
                {
                    DownloadSuccess();
                }
            }
        }
    }

    /// <summary>
    /// Fraction of files done, e.g. 4 listed files with DownloadCount 1 gives (4 - 1) / 4 = 0.75;
    /// it reads ServerResp, so it only works after CheckVersionUpdate.
    /// </summary>
    public static float Progress
    {
        get
        {
            float total = ServerResp.updateCheck.downloadList.Count;
            return (total - DownloadCount) / total;
        }
    }

    private static event OnDownloadSuccessCallback DownloadSuccess;
    private static event OnDownloadFailedCallback DownloadFailed;
    private static event OnCheckVersionCallback CheckVersion;
    private static int m_iTimeoutCount = 10;
    /// <summary>
    /// Retries left; each rejected download decrements it. Writing exactly 0 raises DownloadFailed
    /// and then detaches every handler, but only if a failure handler exists. Download resets the
    /// backing field to 10 after each good file, so the budget applies per file.
    /// </summary>
    private static int TimeoutCount
    {
        get { return m_iTimeoutCount; }
        set
        {
            m_iTimeoutCount = value;
            if (m_iTimeoutCount == 0 && DownloadFailed != null)
            {
                DownloadFailed();
                AllUnsubscribe();
            }
        }
    }

    /// <summary>
    /// Plain delegates set by the UI: DecompressUI is called when the bundle copy starts and
    /// CheckVersionUI right after the version request is sent.
    /// </summary>
    public static OnCheckVersionUI CheckVersionUI;
    public static OnDownloadUI DownloadUI;
    public static OnDecompressUI DecompressUI;
    /// <summary>
    /// Every handler added to an event is also stored here so AllUnsubscribe can remove them
    /// without the callers' delegates.
    /// </summary>
    private static List<OnDownloadSuccessCallback> SuccessCallbackSubscribeList;
    private static List<OnDownloadFailedCallback> FailedCallbackSubscribeList;
    private static List<OnCheckVersionCallback> CheckVersionSubscribeList;

    void Awake()
    {
        m_instance = this;
        name = "DynamicNetManager";
        SuccessCallbackSubscribeList = new List<OnDownloadSuccessCallback>();
        FailedCallbackSubscribeList = new List<OnDownloadFailedCallback>();
        CheckVersionSubscribeList = new List<OnCheckVersionCallback>();
        InitAssetPath();
    }

    private void InitAssetPath()
    {
        // Downloads are staged here and copied into AssetBundlePath only when the success event
        // fires.
        DownloadPath = Application.persistentDataPath + "/download/res/";
        AssetBundlePath = Application.persistentDataPath + "/res/";
    }

    private static int m_iCopyBundleCount;
    /// <summary>
    /// Bundle copies still pending; any write of zero or less calls RequestServer, so the version
    /// check starts when the last copy callback runs, or at once when InitManager sets it to 0.
    /// </summary>
    private static int InitCopyBundleCount
    {
        get { return m_iCopyBundleCount; }
        set
        {
            m_iCopyBundleCount = value;
            if (m_iCopyBundleCount <= 0)
            {
                RequestServer();
            }
        }
    }

    private void InitPhoneBundle()
    {
        if (DecompressUI != null)
        {
            DecompressUI();
        }

        string folder = Application.streamingAssetsPath + "/";
        // The resource text is a comma-separated list of bundle paths; the counter starts at the
        // entry count, and empty entries, such as one after a trailing comma, are subtracted
        // immediately.
        TextAsset ta = Resources.Load<TextAsset>("AssetBundlePath");
        string bundlePath = ZendeLix.Singleton<FileHelper>.Instance.NormalPath(ta.text).Replace("\\", "/");
        string[] paths = bundlePath.Split(',');
        InitCopyBundleCount = paths.Length;
        foreach (string path in paths)
        {
            if (string.IsNullOrEmpty(path))
            {
                InitCopyBundleCount--;
                continue;
            }
            // Removes the last "res/" segment and roots the rest under AssetBundlePath, so
            // "a/res/b.unity3d" becomes AssetBundlePath + "a/b.unity3d".
            string externalpath = AssetBundlePath + path.Remove(path.LastIndexOf("res/"), 4);
            externalpath = ZendeLix.Singleton<FileHelper>.Instance.NormalPath(externalpath);
            ZendeLix.Singleton<FileHelper>.Instance.CreateFloder(externalpath, 0, externalpath.LastIndexOf("/"));
            // Each finished copy decrements the counter, and the last one triggers RequestServer.
            ZendeLix.Singleton<FileHelper>.Instance.CopyUnityToExternal(this, folder + path, externalpath, () =>
            {
                InitCopyBundleCount--;
            });
        }

        // Written as soon as the copies have been started, so later launches go straight to the
        // version request.
        PlayerPrefs.SetInt(InitInstall, System.Convert.ToInt32(true));
    }

    /// <summary>
    /// Requests the server.
    /// </summary>
    private static void RequestServer()
    {
        // Replies and errors go to the handlers that InitManager stored, so InitManager has to run
        // first.
        TalviNia.PlayerRequest pr = ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.CreateClientMessage(NetMsgDefine.REQUEST_VERSION_CHECK, ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.UserID);
        pr.versionNo = ClientVersion;
        pr.platformid = ZendeLix.Singleton<PlatformChannelMrg>.Instance.GetPlatformID();
        pr.machineType = 2;
        string serverIP = string.Empty;
        try
        {
            // The player IP is the first address resolved for the local host name; any lookup
            // error falls back to "localhost".
            System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            serverIP = ipEntry.AddressList[0].ToString();
        }
        catch
        {
            serverIP = "localhost";
        }
        TalviNia.GameLoginInfo gli = new TalviNia.GameLoginInfo();
        gli.passportId = "passportId";
        gli.platformId = pr.platformid;
        gli.playerIp = serverIP;
        gli.serverId = "mainserver";
        pr.loginInfo = gli;
        ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.SendMessage(pr, OnSuccessCallback, OnFailedCallback, false);
        if (CheckVersionUI != null)
        {
            CheckVersionUI();
        }
    }

    #region 比對更新
    public void CheckVersionUpdate(TalviNia.ServerResponse respone)
    {
        DownUrl = respone.updateCheck.latestAppUrl;
        ServerResp = respone;
        DownloadList = ServerResp.updateCheck.downloadList;
        if (DownloadList != null)
        {
            DownloadCount = ServerResp.updateCheck.downloadList.Count;
        }
        string[] version = respone.versionNo.Split('.');
        string[] clientSever = ClientVersion.Split('.');
        if (version.Length != clientSever.Length)
        {
            Debug.LogError("Version's format is error !");
            return;
        }
        int result = -1;
        for (int i = 0; i < version.Length; i++)
        {
            int x = System.Convert.ToInt32(version[i]);
            int y = System.Convert.ToInt32(clientSever[i]);
            if (x > y)
            {
                result = i;
                break;
            }
            else if (x < y)
                break;
        }
        CheckVersion(result);
    }
    #endregion

    #region 下载更新
    /// <summary>
    /// The caller's handlers are subscribed before the internal ones, so they run first: the
    /// caller's success handler runs before the version is saved and the staged files are copied.
    /// </summary>
    public void StartDownload(OnDownloadSuccessCallback _LoadSuccess, OnDownloadFailedCallback _LoadFail, CallBack.Callback back)
    {
        OnDownloadSuccessCallback downloadSuccess = delegate
        {
            ClientVersion = ServerResp.versionNo;
            VersionLbl.text = "v" + ClientVersion;
            PlayerPrefs.SetString(VersionKey, ClientVersion);
            ZendeLix.Singleton<FileHelper>.Instance.CopyAllTo(DownloadPath, AssetBundlePath);
        };

        //订阅下载成功回调
        OnDownloadSuccessCallbackSubscribe(_LoadSuccess);
        OnDownloadSuccessCallbackSubscribe(downloadSuccess);

        // On failure the pending list is cleared and all coroutines on this component stop,
        // including any retry already queued.
        OnDownloadFailedCallback downloadFail = delegate
        {
            if (DownloadList != null)
                DownloadList.Clear();
            StopAllCoroutines();
        };

        //订阅下载失败回调
        OnDownloadFailedCallbackSubscribe(_LoadFail);
        OnDownloadFailedCallbackSubscribe(downloadFail);

        // With no file list this is a full app update. Setting TimeoutCount to 0 raises the
        // failure handlers subscribed above and detaches them. The app URL is opened and back is
        // invoked only when a URL was sent, and the log line is written in either case.
        if (DownloadList == null || DownloadList.Count <= 0)//安装檔下載
        {
            TimeoutCount = 0;
            if (!string.IsNullOrEmpty(DownUrl))
            {
                Application.OpenURL(DownUrl);
                if (back != null)
                {
                    back();
                }
            }

            Debug.Log("no source from server");
        }
        else//資源包下載
        {
            for (int i = 0; i < DownloadList.Count; i++)
            {
                TalviNia.GameUpdateList gu = DownloadList[i];

                // Files already recorded for this version count as done without downloading; if
                // every file is recorded, the counter reaches zero inside this loop and success
                // fires.
                if (CheckExist(ServerResp.versionNo, gu.fileUrl))
                    DownloadCount--;
                else
                    StartCoroutine(Download(gu));
            }
        }
    }

    private IEnumerator Download(TalviNia.GameUpdateList gu)
    {
        WWW www = new WWW(gu.fileUrl);
        yield return www;
        string md5 = ZendeLix.Singleton<FileHelper>.Instance.GetMD5(www.bytes);
        if (md5 != gu.fileMD5 || !string.IsNullOrEmpty(www.error))
        {
            www.Dispose();
            // The retry is started before TimeoutCount is decremented, so if that decrement
            // reaches zero, StopAllCoroutines in the failure handler also stops the retry.
            StartCoroutine(Download(gu));
            TimeoutCount--;
            yield break;
        }

        // Keeps the part of the URL after the first "res/", so ".../res/ui/a.ab" becomes
        // DownloadPath + "ui/a.ab". If "res/" is missing, IndexOf returns -1 and the substring
        // starts at index 3.
        string fileName = DownloadPath + gu.fileUrl.Substring(gu.fileUrl.IndexOf("res/") + 4);
        // A target that resolves outside the download folder, for example through "..", is handled
        // like a failed download.
        if (!IsInsideFolder(DownloadPath, fileName))
        {
            www.Dispose();
            StartCoroutine(Download(gu));
            TimeoutCount--;
            yield break;
        }
        ZendeLix.Singleton<FileHelper>.Instance.CreateFloder(fileName, 0, fileName.LastIndexOf("/"));
        ZendeLix.Singleton<FileHelper>.Instance.CreateFile(fileName, www.bytes);
        www.Dispose();
        // The file name is recorded under the version key so a later StartDownload for the same
        // version skips it.
        SaveLoadResource(ServerResp.versionNo, fileName);
        DownloadCount--;
        m_iTimeoutCount = 10;
    }

    private static bool IsInsideFolder(string baseFolder, string path)
    {
        try
        {
            // The separator appended to the root keeps a sibling such as ".../res2" from matching
            // ".../res"; any path exception gives false.
            string root = System.IO.Path.GetFullPath(baseFolder).TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;
            string full = System.IO.Path.GetFullPath(path);
            return full.StartsWith(root, System.StringComparison.Ordinal);
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Matches only the file name after the last slash against the list stored under the version
    /// key. For example, a stored ",a.ab,b.ab" plus a trailing comma contains ",b.ab,"; the
    /// "default" fallback has no leading comma, so it never matches.
    /// </summary>
    private bool CheckExist(string versionNum, string resourceName)
    {
        resourceName = resourceName.Substring(resourceName.LastIndexOf("/") + 1);
        string temp = PlayerPrefs.GetString(versionNum, "default");
        return (temp + ",").Contains("," + resourceName + ",");
    }

    private static void SaveLoadResource(string versionNum, string resourceName)
    {
        resourceName = resourceName.Substring(resourceName.LastIndexOf("/") + 1);
        // Appends ",name"; the first append to a missing key gives ",name", which is the leading
        // comma CheckExist relies on.
        PlayerPrefs.SetString(versionNum, PlayerPrefs.GetString(versionNum, string.Empty) + "," + resourceName);
    }
    #endregion

    #region 路径设置
    private void SetPlatformAssetPath()
    {
        string path = string.Copy(AssetBundlePath);
        path = path.Substring(0, path.LastIndexOf("res/"));
        ZendeLix.GameDefine.PLATFORM_ASSET_PATH = "file://" + path;
    }
    #endregion

    #region manager初始设置
    /// <summary>
    /// Stores the HTTP handlers that RequestServer uses, restores the saved version, and subscribes
    /// the version handler. It then copies bundles on first launch or sets the counter to 0, which
    /// sends the version request synchronously before SetPlatformAssetPath runs.
    /// </summary>
    public void InitManager(OnCheckVersionCallback OnCheckVersion, NorberoHTTPMsgManager.SuccessCallback OnSuccessCallback, NorberoHTTPMsgManager.FailedCallback OnFailedCallback)
    {
        DynamicNetManager.OnSuccessCallback = OnSuccessCallback;
        DynamicNetManager.OnFailedCallback = OnFailedCallback;

        ClientVersion = PlayerPrefs.GetString(VersionKey, ClientVersion);
        VersionLbl.text = "v" + ClientVersion;

        //订阅检查版本回调
        OnCheckVersionCallbackSubscribe(OnCheckVersion);

        if (PlayerPrefs.HasKey(InitInstall))
            InitCopyBundleCount = 0;
        else
            InitPhoneBundle();
        SetPlatformAssetPath();
    }
    #endregion

    #region 订阅回调事件方法
    private void OnDownloadSuccessCallbackSubscribe(OnDownloadSuccessCallback callback)
    {
        SuccessCallbackSubscribeList.Add(callback);
        DownloadSuccess += callback;
    }

    private void OnDownloadSuccessCallbackUnsubscribe(OnDownloadSuccessCallback callback)
    {
        SuccessCallbackSubscribeList.Remove(callback);
        DownloadSuccess -= callback;
    }

    private void OnDownloadFailedCallbackSubscribe(OnDownloadFailedCallback callback)
    {
        FailedCallbackSubscribeList.Add(callback);
        DownloadFailed += callback;
    }

    private void OnDownloadFailedCallbackUnsubscribe(OnDownloadFailedCallback callback)
    {
        FailedCallbackSubscribeList.Remove(callback);
        DownloadFailed -= callback;
    }

    private void OnCheckVersionCallbackSubscribe(OnCheckVersionCallback callback)
    {
        CheckVersionSubscribeList.Add(callback);
        CheckVersion += callback;
    }

    private void OnCheckVersionCallbackUnsubscribe(OnCheckVersionCallback callback)
    {
        CheckVersionSubscribeList.Remove(callback);
        CheckVersion -= callback;
    }

    /// <summary>
    /// Called only from the TimeoutCount setter; it also removes the version-check handlers, so
    /// InitManager's subscription does not survive a failure.
    /// </summary>
    private static void AllUnsubscribe()
    {
        foreach (OnDownloadSuccessCallback callback in SuccessCallbackSubscribeList)
        {
            DownloadSuccess -= callback;
        }
        SuccessCallbackSubscribeList.Clear();

        foreach (OnDownloadFailedCallback callback in FailedCallbackSubscribeList)
        {
            DownloadFailed -= callback;
        }
        FailedCallbackSubscribeList.Clear();

        foreach (OnCheckVersionCallback callback in CheckVersionSubscribeList)
        {
            CheckVersion -= callback;
        }
        CheckVersionSubscribeList.Clear();
    }
    #endregion

    /// <summary>
    /// Set by InitManager and passed to SendMessage in RequestServer.
    /// </summary>
    private static NorberoHTTPMsgManager.SuccessCallback OnSuccessCallback;
    private static NorberoHTTPMsgManager.FailedCallback OnFailedCallback;
}
