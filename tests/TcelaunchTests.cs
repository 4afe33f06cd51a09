using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ICom;
using ICom.Core;
using ICom.Defines;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tag/comment editor launcher (021) started as the program that starts it does: with
    /// "/EXEPATH: &lt;hwnd file&gt;", then driven over its messenger by this test in that program's place.
    /// </summary>
    public class TcelaunchTests
    {
        [Fact]
        public void TheLauncherShowsTheStartersProgramFileAndSavesItsTags()
        {
            string work = Path.Combine(Path.GetTempPath(), "tcelaunch" + Guid.NewGuid().ToString("N"));
            string tagFile = Path.Combine(work, "Line1.tag");
            DriveLauncher(work, (starter, send) =>
            {
                Assert.True(send(MessageIDs.WM_SET_WORKING_PATH, new IComString { Key = "WorkingPath", Value = work }));
                File.WriteAllText(tagFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TagInfo>\n<Device Name=\"D0005\" Tag=\"Speed\" Com=\"fan\">\n<DeviceID>7</DeviceID>\n<DeviceAddress>0005</DeviceAddress>\n<PortNo></PortNo>\n<Bit></Bit>\n</Device>\n</TagInfo>");
                Assert.True(send(MessageIDs.WM_ADD_FILE, new ProgramFile("Line1") { HostPLCName = "FC6A", Section = "PLCDEVICE", TagFileName = "Line1.tag", Type = 1 }));
                Assert.True(send(MessageIDs.WM_SHOW_TCE, new IComString()));
                // The editor holds the tags it read; saving writes them again.
                File.Delete(tagFile);
                Assert.True(send(MessageIDs.WM_SAVE_PROJECT, new IComData()));

                Assert.Contains("<Device Name=\"D0005\" Tag=\"Speed\" Com=\"fan\">", File.ReadAllText(tagFile));
                // A living starter answers the launcher's WM_CLOSE_TCE; WM_SHUTDOWN ends the launcher all the same.
                starter.SubscribeMsg(MessageIDs.WM_CLOSE_TCE, (ref IComSerialize data, ref IComSerialize tag) => true, typeof(IComString));
            });
        }

        /// <summary>
        /// Deleting a tag of a tag-based host's tag file tells the starter the tag file's path
        /// without its extension.
        /// </summary>
        [Theory]
        [InlineData("Line1", "Line1")]
        [InlineData("tags.v2\\Line1.tag", "tags.v2\\Line1")]
        public void TheLauncherSendsTheUpdatedTagFileWithoutItsExtension(string tagFileName, string sent)
        {
            string work = Path.Combine(Path.GetTempPath(), "tcelaunch" + Guid.NewGuid().ToString("N"));
            string tagFile = Path.Combine(work, tagFileName.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(tagFile));
            File.WriteAllText(tagFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TagInfo>\n<Device Name=\"Speed\"/>\n</TagInfo>");
            string updated = null;
            DriveLauncher(work, (starter, send) =>
            {
                starter.SubscribeMsg(MessageIDs.WM_ABTAG_FILE_UPDATED, (ref IComSerialize data, ref IComSerialize tag) => { updated = ((IComString)data).Value; return true; }, typeof(IComString));
                // Tag-based hosts join the working path and the tag file name as they are.
                Assert.True(send(MessageIDs.WM_SET_WORKING_PATH, new IComString { Key = "WorkingPath", Value = work + Path.DirectorySeparatorChar }));
                Assert.True(send(MessageIDs.WM_ADD_FILE, new ProgramFile("Line1") { HostPLCName = "ROC Protocol", Section = "PLCDEVICE", TagFileName = tagFileName, Type = 1 }));
                Assert.True(send(MessageIDs.WM_SHOW_DEVICE_TYPE, new Device { ProgramFileName = "Line1", AllocationNo = "Speed" }));
                Assert.True(send(MessageIDs.WM_ABTAG_DELETE_CONFIRMATION, new IComString { Value = "True" }));

                Assert.Equal(sent, updated);
            });
        }

        /// <summary>
        /// Starts the launcher in the folder work as its starter does, gives it the starter's
        /// handle, lets drive send it messages from the starter, then ends it with WM_SHUTDOWN and
        /// deletes the folder.
        /// </summary>
        static void DriveLauncher(string work, Action<Messenger, Func<int, IComSerialize, bool>> drive)
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
            {
                root = root.Parent;
            }
            string program = Path.Combine(root.FullName, "src", "TCELauncher", "bin", "Debug", "net48", "TCELauncher.exe");
            string hwndFile = Path.Combine(work, "tce.hwnd");
            Directory.CreateDirectory(work);
            Messenger starter = new Messenger();
            starter.Activate("NV");
            bool mono = Type.GetType("Mono.Runtime") != null;
            using (Process launcher = Process.Start(new ProcessStartInfo(mono ? "mono" : program, (mono ? "\"" + program + "\" " : string.Empty) + "/EXEPATH: " + hwndFile) { UseShellExecute = false }))
            {
                try
                {
                    for (int i = 0; i < 600 && (!File.Exists(hwndFile) || new FileInfo(hwndFile).Length == 0); i++)
                    {
                        Thread.Sleep(100);
                    }
                    string launcherHwnd = File.ReadAllText(hwndFile);
                    Func<int, IComSerialize, bool> send = (id, data) => starter.SendMsgTimeOut(new IComMessage { MsgID = id, Data = data.Serialize(), ToAppID = launcherHwnd });

                    Assert.True(send(MessageIDs.WM_PARENT_HWND, new IComString { Key = "Parent", Value = starter.Hwnd.ToString() }));
                    drive(starter, send);
                    Assert.True(send(MessageIDs.WM_SHUTDOWN, new IComData()));
                    Assert.True(launcher.WaitForExit(30000));
                }
                finally
                {
                    if (!launcher.HasExited)
                    {
                        launcher.Kill();
                    }
                    starter.Release();
                    Directory.Delete(work, true);
                }
            }
        }
    }
}
