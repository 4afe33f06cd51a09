/*
 * Prepares and runs a browser-based page editor backed by a local HTTP I/O server. The constructor
 * fixes a CustomHTML folder under the given temp folder. ExtractWebPageEditorDll copies resources
 * embedded in WebPageEditor.dll into a viewer tree inside that folder. LaunchHttpIoServer starts
 * HttpIOServer.exe serving that folder and records the editor port. OpenWebPageEditor and
 * ExitHttpIoServer then build localhost URLs from the stored port, so LaunchHttpIoServer must run
 * before either of them. IsLaunchedServer tracks whether the last launch left the server running.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using System.Text.RegularExpressions;

namespace WindLDR.WebPageEditor
{
    /// <summary>
    /// 実行結果を表す列挙型です。
    /// </summary>
    public enum ResultCode
    {
        /// <summary>正常終了した場合に返されます。</summary>
        Success = 0,
        /// <summary>編集画面用ポート番号がリアルタイムモニタ用ポート番号と重複している場合に返されます。</summary>
        PortNumberDuplicated = 1,
        /// <summary>不明なエラーの場合に返されます。</summary>
        UnknownError = 2
    }

    /// <summary>
    /// カスタム画面編集画面の起動や、カスタム画面のHttpIO起動、終了を行うクラスです。
    /// </summary>
    public class WebPageEditor
    {
        /// <summary>
        /// Stays null until LaunchHttpIoServer runs; string.Format renders null as empty text, so
        /// any URL built before then has no port.
        /// </summary>
        private string editPortNumber;
        private string simulationPortNumber;
        /// <summary>
        /// Set once in the constructor; it is both the server's /rootdir and the parent of the
        /// extracted viewer tree.
        /// </summary>
        private string rootFolder;

        /// <summary>
        /// 生成する画面編集画面が格納されているDll名です。
        /// </summary>
        private const string webPageEditorDll = "WebPageEditor.dll";

        /// <summary>
        /// 生成する画面編集画面が格納されているDllのネームスペースです。
        /// </summary>
        private const string webPageEditorNamespace = "WebPageEditor.Editor";

        /// <summary>
        /// カスタム画面終了URLテンプレートです。
        /// </summary>
        private const string exitURL = "http://localhost:{0}/exit.cgi?pass=<password>";

        /// <summary>
        /// カスタム画面表示URLテンプレートです。
        /// </summary>
        private const string openURL = "http://localhost:{0}/{1}/edit.htm";

        /// <summary>
        /// カスタム画面編集表示URLテンプレートです。
        /// </summary>
        private const string editURL = "http://localhost:{0}/{1}/edit.htm?pagepath={2}";

        /// <summary>
        /// WebPageEditorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="tempFolder">ParameterEditorのルートフォルダ</param>
        public WebPageEditor(string tempFolder)
        {
            // For example, a tempFolder of C:\Temp gives a CustomHTML folder inside C:\Temp.
            rootFolder = tempFolder.AppendDirectorySeparator() + "CustomHTML".AppendDirectorySeparator();
            // Defaults to 8 digits; this class only stores the value and never reads it.
            this.OperandNoLength = 8;
            this.IsLaunchedServer = false;
        }

        /// <summary>
        /// カスタム画面編集画面を起動します。
        /// </summary>
        /// <param name="pageFile">編集するファイル</param>
        public void LaunchWebPageEditor(string pageFile)
        {
            // Extraction runs first so the server's root folder holds the files the page loads.
            // The default flag also writes the setting resources, and files already on disk are
            // never replaced.
            ExtractWebPageEditorDll(rootFolder);
            OpenWebPageEditor(pageFile);
        }

        /// <summary>
        /// カスタム画面に接続するパネル、スマホ用HTTPIO-Serverを終了させます。
        /// </summary>
        public void ExitHttpIoServer()
        {
            try
            {
                // Asking the server's exit page stops it; any failure, such as the server already
                // being gone, is swallowed and leaves IsLaunchedServer unchanged. The answer is
                // closed: an open one holds one of the two connections allowed to the port.
                WebRequest.Create(string.Format(exitURL, this.editPortNumber)).GetResponse().Close();
                this.IsLaunchedServer = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// カスタム画面に接続するパネル、スマホ用HTTPIO-Serverを起動します。
        /// </summary>
        /// <param name="editorPort">編集画面用ポート番号</param>
        /// <param name="simulationPort">リアルタイムモニタ（PLCとの通信を担当するポート番号）</param>
        /// <returns>実行結果</returns>
        public ResultCode LaunchHttpIoServer(int editorPort, int simulationPort) {
            // Both ports are kept as strings because they are only formatted into arguments and
            // URLs. They are stored even when the launch then fails.
            this.editPortNumber = editorPort.ToString();
            this.simulationPortNumber = simulationPort.ToString();

            string nosvc = "/nosvc";
            string port = string.Format("/port:{0}", this.editPortNumber);
            string wport = string.Format("/wport:{0}", this.simulationPortNumber);
            // The path is quoted so a root folder containing spaces reaches the server as one
            // argument.
            string rootdir = string.Format("/rootdir:\"{0}\"", this.rootFolder);

            // IsEndianUpperWord true passes /endian:0, false passes /endian:1.
            string endian = GlobalFunctions.IsEndianUpperWord ? string.Format("/endian:{0}", "0")
                                                              : string.Format("/endian:{0}", "1");

            string serverDir = Application.StartupPath.AppendDirectorySeparator() + "HttpIOServer".AppendDirectorySeparator();
            string help = string.Format("/helpdir:\"{0}\"", serverDir + "help".AppendDirectorySeparator());

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = serverDir + "HttpIOServer.exe";
            psi.Arguments = nosvc + " " + port + " " + wport + " " + rootdir + " " + help + " " + endian;
            psi.CreateNoWindow = true;
            // With UseShellExecute false the executable path is run directly and CreateNoWindow
            // takes effect; the shell would ignore CreateNoWindow.
            psi.UseShellExecute = false; //直に実行できるアプリケーションの絶対パス

            // A missing executable makes Process.Start throw; nothing here catches it, so the
            // exception reaches the caller.
            Process p = Process.Start(psi);

            // The server is given up to one second. Still running after that counts as started,
            // while exiting within it counts as a failed start. A server that dies later is still
            // reported as Success.
            p.WaitForExit(1000);

            ResultCode result = ResultCode.Success;
            if (p.HasExited)
            {
                // Exit code 1 is the only code read as a port clash; any other code, including 0,
                // gives UnknownError.
                if (p.ExitCode == 1)
                {
                    result = ResultCode.PortNumberDuplicated;
                }
                else
                {
                    result = ResultCode.UnknownError;
                }
                this.IsLaunchedServer = false;
            }
            else
            {
                this.IsLaunchedServer = true;
            }

            return result;
        }

        /// <summary>
        /// カスタム画面編集画面を抽出します。
        /// </summary>
        /// <param name="root">カスタム画面編集画面を格納するフォルダです。</param>
        public void ExtractWebPageEditorDll(string root , bool isResourceFilesUnderSettingExtract = true)
        {
            string executingDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            Assembly assembly = null;
            assembly = Assembly.LoadFrom(executingDir + Path.DirectorySeparatorChar + webPageEditorDll);

            // The viewer folder sits under root, and setting sits under viewer; every extracted
            // file lands somewhere in this tree.
            string dirViewer = (root + "viewer").AppendDirectorySeparator();
            string dirSetting = dirViewer + "setting".AppendDirectorySeparator();

            if (assembly != null)
            {
                //フォルダがなければ新規に作成する
                CreateDefaultFolders(dirViewer);

                string[] strResorces = assembly.GetManifestResourceNames();
                foreach (var strResourceName in strResorces)
                {
                    // Only resources whose names contain the editor namespace followed by a dot
                    // are extracted. The cut below removes as many leading characters as that
                    // prefix has, leaving a dotted relative name.
                    if (strResourceName.Contains(webPageEditorNamespace + "."))
                    {
                        //ファイル名を取得
                        string strFileName = strResourceName.Substring(webPageEditorNamespace.Length + 1);
                        string filePathName = string.Empty;
                        // Example: resource WebPageEditor.Editor.images.logo.png leaves
                        // images.logo.png, which matches here. It becomes logo.png, stored under
                        // viewer\images.
                        Match m = new Regex(@"^images\.(.+)").Match(strFileName);
                        if (m.Success)
                        {
                            strFileName = m.Groups[1].Value;
                            filePathName = dirViewer + "images".AppendDirectorySeparator() + strFileName;
                        }
                        // Each test runs on the already shortened name, so a name is routed by its
                        // first segment. Example: setting.lamp.red.png matches the lamp test and
                        // is stored as red.png under setting\lamp. With the flag false, the four
                        // setting groups are skipped before anything is written.
                        m = new Regex(@"^setting.image\.(.+)").Match(strFileName);
                        if (m.Success)
                        {
                            strFileName = m.Groups[1].Value;
                            filePathName = dirSetting + "image".AppendDirectorySeparator() + strFileName;
                            if (!isResourceFilesUnderSettingExtract)
                            {
                                continue;
                            }
                        }
                        m = new Regex(@"^setting.lamp\.(.+)").Match(strFileName);
                        if (m.Success)
                        {
                            strFileName = m.Groups[1].Value;
                            filePathName = dirSetting + "lamp".AppendDirectorySeparator() + strFileName;
                            if (!isResourceFilesUnderSettingExtract)
                            {
                                continue;
                            }
                        }
                        m = new Regex(@"^setting.switch\.(.+)").Match(strFileName);
                        if (m.Success)
                        {
                            strFileName = m.Groups[1].Value;
                            filePathName = dirSetting + "switch".AppendDirectorySeparator() + strFileName;
                            if (!isResourceFilesUnderSettingExtract)
                            {
                                continue;
                            }

                        }
                        m = new Regex(@"^setting.video\.(.+)").Match(strFileName);
                        if (m.Success)
                        {
                            strFileName = m.Groups[1].Value;
                            filePathName = dirSetting + "video".AppendDirectorySeparator() + strFileName;
                            if (!isResourceFilesUnderSettingExtract)
                            {
                                continue;
                            }

                        }
                        // Names that matched no folder prefix go straight into viewer.
                        if (string.IsNullOrEmpty(filePathName))
                        {
                            // These two names get their underscore turned into a dot, e.g.
                            // lang_jp.txt is written as lang.jp.txt.
                            if (strFileName == "lang_jp.txt" || strFileName == "lang_zh.txt")
                            {
                                strFileName = strFileName.Replace("_", ".");
                            }
                            filePathName = dirViewer + strFileName;
                        }

                        //存在していなければ作成
                        if (!File.Exists(filePathName))
                        {
                            using (var stream = assembly.GetManifestResourceStream(strResourceName))
                            {
                                // The buffer is sized to the whole resource stream, filled from
                                // it, and handed to WriteDataToFile to write to filePathName.
                                byte[] filebuffer = new byte[stream.Length];
                                stream.Read(filebuffer, 0, filebuffer.Length);
                                filebuffer.WriteDataToFile(filePathName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カスタム画面編集画面のフォルダがなければ、フォルダを生成する。
        /// </summary>
        /// <param name="root">ユーザーフォルダリソース</param>
        private void CreateDefaultFolders(string root)
        {
            // Builds the same layout that ExtractWebPageEditorDll writes into: images and setting
            // under root, plus image, video, lamp and switch under setting.
            string dirSetting = root.AppendDirectorySeparator() + "setting".AppendDirectorySeparator();
            string dirImages = root.AppendDirectorySeparator() + "images".AppendDirectorySeparator();

            string dirImage = dirSetting.AppendDirectorySeparator() + "image";
            string dirVideo = dirSetting.AppendDirectorySeparator() + "video";
            string dirLamp = dirSetting.AppendDirectorySeparator() + "lamp";
            string dirSwitch = dirSetting.AppendDirectorySeparator() + "switch";

            // Each folder is checked and created on its own, so a tree that is partly there is
            // completed without errors.
            if (!Directory.Exists(root))
            {
                Directory.CreateDirectory(root);
            }
            if (!Directory.Exists(dirImages))
            {
                Directory.CreateDirectory(dirImages);
            }
            if (!Directory.Exists(dirSetting))
            {
                Directory.CreateDirectory(dirSetting);
            }
            if (!Directory.Exists(dirImage))
            {
                Directory.CreateDirectory(dirImage);
            }
            if (!Directory.Exists(dirVideo))
            {
                Directory.CreateDirectory(dirVideo);
            }
            if (!Directory.Exists(dirLamp))
            {
                Directory.CreateDirectory(dirLamp);
            }
            if (!Directory.Exists(dirSwitch))
            {
                Directory.CreateDirectory(dirSwitch);
            }
        }

        /// <summary>
        /// カスタム画面編集画面をProcess.Statで起動します。
        /// </summary>
        /// <param name="pageFile">編集するファイル</param>
        private void OpenWebPageEditor(string pageFile)
        {
            string openURL = string.Empty;

            if (string.IsNullOrEmpty(pageFile))
            {
                openURL = string.Format(WebPageEditor.openURL, editPortNumber, "viewer");
            }
            else
            {
                openURL = string.Format(WebPageEditor.editURL, editPortNumber, "viewer", Path.GetFileName(pageFile));
            }

            // Starting a URL opens it in the default browser. Mono's shell start finds the desktop's
            // opener (xdg-open) but does not run it, so under Mono the opener is started directly.
            if (Type.GetType("Mono.Runtime") != null)
                System.Diagnostics.Process.Start("xdg-open", openURL);
            else
                System.Diagnostics.Process.Start(openURL);
        }

        /// <summary>
        /// カスタム画面画像等の一時ファイル格納場所を取得します。
        /// </summary>
        public string RootFolder
        {
            // Set only by the constructor, so the value never changes for an instance.
            get
            {
                return this.rootFolder;
            }
        }

        /// <summary>
        /// カスタム画面編集画面が起動しているかどうかを取得します。
        /// </summary>
        public bool IsLaunchedServer
        {
            get;
            // Only this class and subclasses can change the flag. LaunchHttpIoServer sets it from
            // the one-second check, and ExitHttpIoServer clears it only when the exit request
            // succeeds.
            protected set;
        }

        /// <summary>
        /// HttpIO Signal互換モードのオペランド番号の桁数を設定、取得します。
        /// </summary>
        public int OperandNoLength { get; set; }

        /// <summary>
        /// カスタム画面のHttpIOServerのポートを取得します。
        /// </summary>
        public string SimulationPortNumber
        {
            // Returns null until LaunchHttpIoServer has run.
            get
            {
                return this.simulationPortNumber;
            }
        }
    }
}
