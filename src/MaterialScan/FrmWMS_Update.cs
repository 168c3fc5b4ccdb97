/*
 * Updates the running application's files from a form, using settings in AutoUpdate.xml in the
 * startup folder. The DownLoadType node picks one of two routes: an FTP download of a whole folder
 * tree into a temp folder, or an HTTP download of a RAR archive that the locally registered
 * WinRAR.exe extracts. Before copying, the top-level downloaded file names are tested for an
 * exclusive lock. If none is held, the files are copied over the startup folder and the version
 * record is written through WMS_Update.InsertVersion. If one is locked, the server version, the
 * source and target folders and a DES-encrypted connection string are written into AutoUpdate.xml,
 * and the user may start CopyFile.exe while processes with a given name are killed. Every XML read
 * or edit reloads the file from disk, so a value saved by one step is seen by the next.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Xml;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Data.SqlClient;
using CommonCls;
using FacPUB;
using DevExpress.XtraGrid.Columns;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.Cryptography;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_Update : FrmPUB.FrmBase
    {
        /// <summary>
        /// Used only as the plain text that UpdateConfigXml encrypts into the connString node.
        /// </summary>
        private readonly string connString = SysParam.ConnectionString;
        /// <summary>
        /// Supplies InsertVersion, whose text result signals success, and GetServerVersin, whose
        /// first row feeds SetValue.
        /// </summary>
        WMS_Update wmsUpdate = null;
        string saveFilePath = string.Empty;
        /// <summary>
        /// The FTP route downloads into this temp subfolder. It is deleted after a successful copy
        /// and kept when files are locked, so that it can be recorded as CopyFilePath.
        /// </summary>
        string updateDownloadPath = Path.Combine(Path.GetTempPath(), "UpdateDownload");

        #region 声明变量
        /// <summary>
        /// The four version fields are filled by SetValue and written out by UpdateConfigXml. They
        /// stay empty if the server returns no rows.
        /// </summary>
        string versionType = string.Empty;
        string versionNo = string.Empty;
        string buildOperaror = string.Empty;
        string buildMachine = string.Empty;
        #endregion

        public FrmWMS_Update()
        {
            InitializeComponent();

            //通过配置文件取得默认下载地址
            string xmlFilePath = Application.StartupPath + "\\AutoUpdate.xml";
            // GetXmlNodeValue catches nothing, so a missing AutoUpdate.xml or DownLoadFilePath
            // node throws out of the constructor.
            string downLoadFilePath = GetXmlNodeValue(xmlFilePath, "//DownLoadFilePath");
            txtDownLoadPath.Text = downLoadFilePath;

            labUpdateStatus.Text = "请点击下一步进行升级！";

            //初始化数据库
            wmsUpdate = new WMS_Update();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Branches on DownLoadType: "1" is the FTP route, "2" is HTTP plus RAR, and any other
        /// value, including empty, only reports that no download address was found. The progress
        /// bar marks stages: 10 at the start, 75 after download, 50 on a copy error, 95 when the
        /// version write fails and 100 on success.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            //从配置文件获取是否开启更新开关
            string xmlFilePath = Application.StartupPath + "\\AutoUpdate.xml";
            // Read on every click, so a DownLoadFilePath saved by ValidateResult during an earlier
            // click is seen here.
            string downLoadType = GetXmlNodeValue(xmlFilePath, "//DownLoadType");
            string downLoadFilePath = string.Empty;
            downLoadFilePath = GetXmlNodeValue(xmlFilePath, "//DownLoadFilePath");
            string ftpUserName = GetXmlNodeValue(xmlFilePath, "//ftpUserName");
            string ftpPassword = GetXmlNodeValue(xmlFilePath, "//ftpPassword");

            if (!string.IsNullOrEmpty(downLoadType) && downLoadType == "1")
            {
                //文件下载
                try
                {
                    // Fetches the listing and recurses into subfolders. A failure reaches this
                    // catch as a plain Exception carrying only the message, and the handler stops
                    // before the startup folder is touched.
                    DownloadFtp(updateDownloadPath, downLoadFilePath, ftpUserName, ftpPassword);
                }
                catch (Exception ex)
                {
                    labUpdateStatus.Text = "下载升级文件失败！";
                    HKMessageBox.Show(ex.Message);
                    return;
                }

                //目录文件
                string[] directoryContent = System.IO.Directory.GetFiles(updateDownloadPath);
                // Only top-level files are listed, so files in subfolders are copied by CopyFiles
                // without being lock-checked. An empty download folder ends the click with no
                // status change.
                if (directoryContent.Length > 0)
                {
                    bool isFileInUseInternally = false;

                    foreach (string fileName in directoryContent)
                    {
                        //文件判断是否是只读
                        string dfileName = System.IO.Path.GetFileName(fileName);
                        // Only the bare name is passed, so IsFileInUse resolves it against the
                        // process's current directory, not the download folder. A name not present
                        // there counts as free.
                        bool isInUse = IsFileInUse(dfileName);
                        if (isInUse)
                        {
                            isFileInUseInternally = true;
                            break;
                        }
                    }

                    try
                    {
                        // Copy, delete and version write run in this order. Deleting first would
                        // lose the files, and InsertVersion runs only after the files are in
                        // place.
                        if (isFileInUseInternally == false)
                        {
                            //文件没有被使用,可以直接复制替换
                            labUpdateStatus.Text = "开始更新文件...";

                            //升级文件到 程序启动目录(更新文件)
                            CopyFiles(updateDownloadPath, Application.StartupPath);

                            //删除升级文件
                            System.IO.Directory.Delete(updateDownloadPath, true);

                            labUpdateStatus.Text = "开始更新本地版本数据库...";

                            //更新本地数据表里，获取远程数据，更新本地数据表
                            //获取最新版本基本信息
                            string result = wmsUpdate.InsertVersion();
                            // InsertVersion signals success with the text "true", ignoring
                            // surrounding whitespace. Any other result, null included, leaves the
                            // bar at 95 even though the files are already replaced.
                            if (!string.IsNullOrEmpty(result) && result.Trim() == "true")
                            {
                                btnUpdate.Enabled = false;
                                labUpdateStatus.Text = "升级成功！";
                                myProgressBar.Value = 100;
                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("SystemUpdateSuccess"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                myProgressBar.Value = 95;
                                btnUpdate.Enabled = false;
                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("InsertToVersionFailed"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            labUpdateStatus.Text = "文件正在使用，无法复制！";
                            btnUpdate.Enabled = false;

                            //先获取远程服务器版本数据
                            DataSet dataSet = wmsUpdate.GetServerVersin();
                            // SetValue must fill the version fields before UpdateConfigXml reads
                            // them on the next call.
                            SetValue(dataSet);

                            //更新xml配置文件路径参数
                            UpdateConfigXml(xmlFilePath, updateDownloadPath, Application.StartupPath, versionType, versionNo, buildOperaror, buildMachine);

                            //独立父线程 询问是否需要结束进程进行手动升级
                            if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ManualUpdate"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)
                        == System.Windows.Forms.DialogResult.Yes)
                            {
                                // CopyFile.exe is started without waiting for it, then every
                                // process with that name is killed. A Kill failure is rethrown by
                                // StopProcess and escapes this handler.
                                OpenCopyFileEXE();
                                StopProcess("HKERPWMS");
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        // Reached when copying, deleting or the version write throws partway, so
                        // some files may already be replaced. Unlike the locked-file path,
                        // AutoUpdate.xml is not updated here before CopyFile.exe is offered.
                        labUpdateStatus.Text = "文件正在使用，无法复制！";
                        myProgressBar.Value = 50;
                        btnUpdate.Enabled = false;
                        //启动独立应用程序去清理更新文件 真实更新
                        if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ManualUpdate"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                        {
                            OpenCopyFileEXE();
                            StopProcess("HKERPWMS");
                        }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(downLoadType) && downLoadType == "2")
            {
                // ValidateResult both checks the textbox URL and, on success, saves it to
                // DownLoadFilePath, so the checks below see the saved value.
                bool bl = ValidateResult(xmlFilePath);
                if (!bl)
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpdateFilePathError"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    //使用校验并保存过的下载地址
                    downLoadFilePath = txtDownLoadPath.Text.Trim();
                    // From here on the trimmed textbox value is used, not the DownLoadFilePath
                    // read at the top of the handler.
                    labUpdateStatus.Text = "开始进行升级...";
                    myProgressBar.Value = 10;

                    if (!File.Exists(xmlFilePath))
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotFoundUpdateConfig"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (string.IsNullOrEmpty(downLoadFilePath))
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotDefineDownLoadUrl"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    //通过xml文件中读取的下载地址获取下载文件名称:firstSign.rar
                    int index = downLoadFilePath.LastIndexOf("/");
                    // Takes the text after the last '/': ".../firstSign.rar" gives
                    // "firstSign.rar". A string with no '/' gives index -1 and keeps the whole
                    // string.
                    string endUrlPath = downLoadFilePath.Substring(index + 1, downLoadFilePath.Length - index - 1);
                    // This is a case-insensitive substring test, so any name containing "rar"
                    // anywhere passes, not only a .rar extension.
                    if (!endUrlPath.ToUpper().Contains("RAR"))
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotFormatRAR"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The archive is saved at the root of C:, which is also the working directory
                    // UnRAR gives the extractor, so the bare archive name resolves there.
                    string savePath = "C:\\" + endUrlPath;

                    WebClient webClient = new WebClient();
                    if (!string.IsNullOrEmpty(downLoadFilePath))
                    {
                        try
                        {
                            WebRequest request;
                            try
                            {
                                // Probes the URL with a 10-second timeout. Error statuses and
                                // unreachable hosts throw into the catch below. A non-OK status
                                // that does not throw skips the download, yet control still goes
                                // on to extraction.
                                request = WebRequest.Create(downLoadFilePath);
                                request.Timeout = 10000;
                                HttpWebRequest httpRequest = (HttpWebRequest)request;
                                HttpWebResponse HttpWResp = (HttpWebResponse)httpRequest.GetResponse();
                                HttpStatusCode statusCode = HttpWResp.StatusCode;
                                // Only the status code is used; the response body is not read, and
                                // WebClient fetches the file in a second request.
                                HttpWResp.Close();
                                if (statusCode == HttpStatusCode.OK)
                                {
                                    labUpdateStatus.Text = "开始下载升级文件...";
                                    webClient.DownloadFile(downLoadFilePath, savePath);
                                }
                            }
                            catch (Exception ex1)
                            {
                                labUpdateStatus.Text = "更新文件不存在！";
                                btnUpdate.Enabled = false;
                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("FileNotExist"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            // The check for the extractor comes after the download, so the archive
                            // is already on disk when this check fails.
                            myProgressBar.Value = 75;

                            //检测本地是否安装过WinRAR,如果没有安装，无法进行压缩包的解压,进行提示
                            if (!Exists())
                            {
                                btnUpdate.Enabled = false;
                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotSetupRAR"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            labUpdateStatus.Text = "开始解压文件...";
                            //解压文件

                            string directoryPath = UnRAR("C:\\DownLoad\\", "C:\\", endUrlPath);

                            // UnRAR extracts into C:\DownLoad\ and returns that folder plus the
                            // archive name before its first dot: firstSign.rar gives
                            // C:\DownLoad\firstSign\. An empty result means UnRAR threw, for
                            // example because the WinRAR.exe registry value is missing.
                            if (!string.IsNullOrEmpty(directoryPath))
                            {
                                //遍历该目录下的文件(降文件复制到本地走的是非复制文件夹方式所以遍历文件)
                                string[] directoryContent = Directory.GetFiles(directoryPath);

                                // If extraction produced no folder of that name, GetFiles throws
                                // and the outer catch reports a failed extraction. An existing but
                                // empty folder ends the click silently.
                                if (directoryContent.Length > 0)
                                {
                                    bool isFileInUseInternally = false;

                                    //外部读取文件Array
                                    foreach (string fileName in directoryContent)
                                    {
                                        //文件判断是否是只读
                                        string dfileName = Path.GetFileName(fileName);
                                        // The same lock test as the FTP route, again resolving the
                                        // bare name against the current directory.
                                        bool isInUse = IsFileInUse(dfileName);
                                        if (isInUse)
                                        {
                                            isFileInUseInternally = true;
                                            break;
                                        }
                                    }

                                    try
                                    {
                                        if (isFileInUseInternally == false)
                                        {
                                            //文件没有被使用,可以直接复制替换
                                            labUpdateStatus.Text = "开始更新文件...";

                                            //升级文件到 程序启动目录(更新文件)
                                            CopyFiles(directoryPath, Application.StartupPath);

                                            //删除升级文件
                                            Directory.Delete(directoryPath, true);

                                            // Only the extracted folder was deleted; the
                                            // downloaded archive at the root of C: remains.
                                            labUpdateStatus.Text = "开始更新本地版本数据库...";

                                            //更新本地数据表里，获取远程数据，更新本地数据表
                                            //获取最新版本基本信息
                                            string result = wmsUpdate.InsertVersion();

                                            if (!string.IsNullOrEmpty(result) && result.Trim() == "true")
                                            {
                                                btnUpdate.Enabled = false;
                                                labUpdateStatus.Text = "升级成功！";
                                                myProgressBar.Value = 100;
                                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("SystemUpdateSuccess"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else
                                            {
                                                myProgressBar.Value = 95;
                                                btnUpdate.Enabled = false;
                                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("InsertToVersionFailed"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                        else
                                        {
                                            labUpdateStatus.Text = "文件正在使用，无法复制！";
                                            btnUpdate.Enabled = false;

                                            //先获取远程服务器的版本数据
                                            DataSet dataSet = wmsUpdate.GetServerVersin();
                                            // Here the extracted folder, not the temp folder, is
                                            // recorded as the copy source.
                                            SetValue(dataSet);

                                            //更新xml配置文件路径参数
                                            UpdateConfigXml(xmlFilePath, directoryPath, Application.StartupPath, versionType, versionNo, buildOperaror, buildMachine);

                                            //独立父线程 询问是否需要结束进程进行手动升级
                                            if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ManualUpdate"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                OpenCopyFileEXE();
                                                StopProcess("HKERPWMS");
                                            }
                                        }
                                    }
                                    catch (Exception ex1)
                                    {
                                        // Reached when the copy, delete or version write throws
                                        // partway; AutoUpdate.xml is not updated on this path.
                                        labUpdateStatus.Text = "文件正在使用，无法复制！";
                                        myProgressBar.Value = 50;
                                        btnUpdate.Enabled = false;
                                        //启动独立应用程序去清理更新文件 真实更新
                                        if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ManualUpdate"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            OpenCopyFileEXE();
                                            StopProcess("HKERPWMS");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                labUpdateStatus.Text = "解压缩失败！";
                                btnUpdate.Enabled = false;
                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UnRARFailed"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches anything thrown after the probe, including the GetFiles
                            // failure and a Kill failure from the nested handlers. Only the label
                            // changes; no message is shown.
                            labUpdateStatus.Text = "文件解压失败！";
                            btnUpdate.Enabled = false;
                        }
                    }
                    else
                    {
                        labUpdateStatus.Text = "没有找到更新文件下载地址！";
                        btnUpdate.Enabled = false;
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotFoundDownLoadFilePath"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                // Reached when DownLoadType is empty or is neither "1" nor "2".
                labUpdateStatus.Text = "没有找到更新文件下载地址！";
                btnUpdate.Enabled = false;
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotFoundDownLoadFilePath"), FrmWMS_GetRes.GetInfo("Prompt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns true only when the textbox URL is non-empty, its last segment contains "rar" in
        /// any case, and a request to it answers 200 OK. Only then is the URL written to
        /// DownLoadFilePath. Every exception, such as a timeout or an error status, is swallowed
        /// and yields false.
        /// </summary>
        private bool ValidateResult(string xmlFilePath)
        {
            bool result = false;
            string downLoadUrl = txtDownLoadPath.Text.Trim();

            try
            {
                //如果下载文件的地址为空
                if (string.IsNullOrEmpty(downLoadUrl))
                {
                    // No message is shown here; the caller reports UpdateFilePathError when this
                    // returns false.
                    txtDownLoadPath.Focus();
                    return result;
                }

                int index = downLoadUrl.LastIndexOf("/");
                string endUrlPath = downLoadUrl.Substring(index + 1, downLoadUrl.Length - index - 1);
                if (!endUrlPath.ToUpper().Contains("RAR"))
                {
                    // A non-RAR name disables the update button as well as returning false.
                    btnUpdate.Enabled = false;
                    return result;
                }

                WebRequest request = WebRequest.Create(downLoadUrl);
                request.Timeout = 10000;
                HttpWebRequest httpRequest = (HttpWebRequest)request;
                HttpWebResponse HttpWResp = (HttpWebResponse)httpRequest.GetResponse();
                HttpStatusCode statusCode = HttpWResp.StatusCode;
                HttpWResp.Close();

                if (statusCode == HttpStatusCode.OK)
                {
                    //修改xml路径
                    EditXmlNodeValue(xmlFilePath, "//DownLoadFilePath", downLoadUrl);
                    result = true;
                }
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        //检测本机是否安装WinRAR
        public static bool Exists()
        {
            //根据微软给出的提示在注册表HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\下寻找应用称为Winrar.exe的项
            RegistryKey winrar = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe");
            // True only when the HKLM App Paths key for WinRAR.exe exists and its default value is
            // non-empty; either missing case gives false without throwing.
            if (winrar == null || winrar.GetValue("") == null)
                return false;
            return string.IsNullOrEmpty(winrar.GetValue("").ToString()) ? false : true;
        }

        /// <summary>
        /// The first argument is the extraction target and must end with a backslash. The second is
        /// the working directory that holds the archive, and the third is the archive's bare file
        /// name. Returns the target plus the archive name up to its first dot, or empty when any
        /// step throws.
        /// </summary>
        public string UnRAR(string unRarPatch, string rarPatch, string rarName)
        {
            string strPatchUrl = string.Empty;
            try
            {
                //这里是winrar.exe的registry信息
                //根据微软给出的提示在注册表HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\中寻找名为WINRAR.EXE的键
                //获取注册表项中的默认值就得到了winrar.exe的路径
                string strPatch;
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe");
                // The key's default value holds the extractor's full path. If the key is absent,
                // reg is null and the call throws, so the method returns empty.
                object obj = reg.GetValue("");
                strPatch = obj.ToString();
                reg.Close();

                // Creates the target folder first so the extractor always has an existing
                // destination.
                if (!System.IO.Directory.Exists(unRarPatch))
                {
                    System.IO.Directory.CreateDirectory(unRarPatch);
                }

                // Example: rarName "firstSign.rar" with target C:\DownLoad\ gives: x
                // "firstSign.rar" C:\DownLoad\ -y. Quotes are stripped from the name so the
                // wrapping quotes hold, but the target is unquoted, so it must contain no spaces.
                // The -y switch answers prompts so the hidden process does not wait for input.
                string Command = "x \"" + rarName.Replace("\"", "") + "\" " + unRarPatch + " -y";

                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = strPatch;//文件名（包含路径）
                info.Arguments = Command;//参数
                info.WindowStyle = ProcessWindowStyle.Hidden;//指定窗口模式
                // Setting the working directory lets the bare archive name in the command resolve
                // to the file saved there.
                info.WorkingDirectory = rarPatch;//指定程序的工作目录

                Process ExecuteProcess = new Process();
                ExecuteProcess.StartInfo = info;

                //启动新的进程
                ExecuteProcess.Start();
                //等待指定进程完成（也可以是异步操作）
                ExecuteProcess.WaitForExit();
                // WaitForExit blocks the UI thread until extraction ends. The exit code is not
                // read, so a failed extraction still returns the path below.
                ExecuteProcess.Close();

                //多级压缩文件处理
                string[] strTemp = rarName.Split('.');
                // Only the part before the first dot is kept: "a.b.rar" gives "a", so the result
                // is C:\DownLoad\a\. The archive's top folder must carry that name for the caller
                // to find the files.
                strPatchUrl = unRarPatch + strTemp[0] + "\\";
            }
            catch (Exception ex)
            {
            }
            return strPatchUrl;
        }

        //通过ftp下载
        public void DownloadFtp(string filePath, string ftpAddress, string ftpUserID, string ftpPassword)
        {
            // Mirrors the FTP folder at ftpAddress into filePath, downloading each listed file and
            // recursing for each listed subfolder.
            FtpWebRequest reqFtp;
            // The listing is fetched outside the try, so its exceptions propagate unwrapped while
            // the ones below are rewrapped.
            string[] fileList = GetFileList(ftpAddress, "LIST", ftpUserID, ftpPassword);
            try
            {
                if (!System.IO.Directory.Exists(filePath))
                {
                    System.IO.Directory.CreateDirectory(filePath);
                }
                foreach (string file in fileList)
                {
                    //目录C:\\UpdateDownload      //ftp://10.20.30.57/
                    if (file.Contains("<DIR>"))
                    {
                        // For a DOS-style line such as "... <DIR> bin", the text after the marker,
                        // "bin", is the subfolder name. The recursion appends "bin/" to
                        // ftpAddress, so ftpAddress must end with '/' for the child URL to be well
                        // formed.
                        string[] strings = file.Trim().Split(new string[] { "<DIR>" }, StringSplitOptions.None);
                        DownloadFtp(filePath + "\\" + strings[1].Trim(), ftpAddress + strings[1].Trim() + "/", ftpUserID, ftpPassword);
                    }
                    else
                    {
                        // The last space-separated token is taken as the file name, so a name
                        // containing spaces keeps only its final word.
                        string[] DownloadFile = file.Split(' ');
                        //filePath + "\\" + filename:C:\\UpdateDownload\\1-58.pdf
                        System.IO.FileStream outputStream = new System.IO.FileStream(filePath + "\\" + DownloadFile[DownloadFile.Length - 1], System.IO.FileMode.Create);

                        // The output file is created before this request, so a failed request
                        // leaves an empty file behind.
                        reqFtp = (FtpWebRequest)WebRequest.Create(new Uri(ftpAddress + "/" + DownloadFile[DownloadFile.Length - 1]));
                        reqFtp.Method = WebRequestMethods.Ftp.DownloadFile;
                        reqFtp.UseBinary = true;
                        reqFtp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                        FtpWebResponse response = (FtpWebResponse)reqFtp.GetResponse();
                        Stream ftpStream = response.GetResponseStream();

                        // Copies in 2048-byte chunks until Read returns 0, which marks the end of
                        // the stream.
                        int bufferSize = 2048;
                        int readCount;
                        byte[] buffer = new byte[bufferSize];

                        readCount = ftpStream.Read(buffer, 0, bufferSize);
                        int num = 0;
                        while (readCount > 0)
                        {
                            num++;
                            outputStream.Write(buffer, 0, readCount);
                            readCount = ftpStream.Read(buffer, 0, bufferSize);
                        }
                        // The streams are closed only on the success path; an exception skips
                        // these lines.
                        ftpStream.Close();
                        outputStream.Close();
                        response.Close();
                    }
                }
            }
            catch (Exception op)
            {
                // The rethrow keeps only the message, dropping the original exception type and
                // inner details.
                throw new Exception(op.Message);
            }
        }

        /// <summary>
        /// Downloads the single named file from ftpAddress into filePath, creating the folder if
        /// needed. It uses the same 2048-byte copy loop and message-only rethrow as DownloadFtp.
        /// </summary>
        public void DownloadFile(string filePath, string fileName, string ftpAddress, string ftpUserID, string ftpPassword)
        {
            try
            {
                if (!System.IO.Directory.Exists(filePath))
                {
                    System.IO.Directory.CreateDirectory(filePath);
                }

                FtpWebRequest reqFtp;
                System.IO.FileStream outputStream = new System.IO.FileStream(filePath + "\\" + fileName, System.IO.FileMode.Create);

                reqFtp = (FtpWebRequest)WebRequest.Create(new Uri(ftpAddress + "/" + fileName));
                reqFtp.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFtp.UseBinary = true;
                reqFtp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                FtpWebResponse response = (FtpWebResponse)reqFtp.GetResponse();
                Stream ftpStream = response.GetResponseStream();

                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];

                readCount = ftpStream.Read(buffer, 0, bufferSize);
                int num = 0;
                while (readCount > 0)
                {
                    num++;
                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }
                ftpStream.Close();
                outputStream.Close();
                response.Close();
            }
            catch (Exception op)
            {
                throw new Exception(op.Message);
            }
        }

        /// <summary>
        /// Returns the listing response as one string per line. The wRMetod argument is used as the
        /// FTP method, and DownloadFtp passes "LIST" to get full detail lines.
        /// </summary>
        public string[] GetFileList(string ftpAddress, string wRMetod, string userName, string passWord)
        {
            try
            {
                StringBuilder result = new StringBuilder();
                System.Collections.ArrayList ArrFile = new System.Collections.ArrayList();

                FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(new Uri(ftpAddress));
                ftp.UseBinary = true;
                ftp.Credentials = new NetworkCredential(userName, passWord);
                ftp.Method = wRMetod;
                ftp.UseBinary = true;

                WebResponse response = ftp.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());

                string line = reader.ReadLine();
                while (line != null)
                {
                    result.Append(line);
                    result.Append("\n");
                    line = reader.ReadLine();
                }

                // Drops the trailing newline so Split yields no empty last element: "a\nb\n"
                // becomes ["a","b"]. An empty listing has no newline, LastIndexOf returns -1 and
                // Remove throws.
                result.Remove(result.ToString().LastIndexOf('\n'), 1);
                reader.Close();
                response.Close();
                return result.ToString().Split('\n');
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        //读取XML节点
        protected string GetXmlNodeValue(string xmlFilePath, string xPath)
        {
            // Loads the file on every call and returns the first matching node's concatenated
            // text. A missing file or node throws, the latter as a NullReferenceException on
            // InnerText.
            string strNodeValue = string.Empty;

            //创建Xml文件实例
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities referenced
            // by the file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFilePath);

            //指定节点名称
            XmlNode xn = xmlDoc.SelectSingleNode(xPath);
            strNodeValue = xn.InnerText;
            return strNodeValue;
        }

        //执行复制文件进程
        protected void OpenCopyFileEXE()
        {
            // Starts CopyFile.exe from the startup folder and returns at once without waiting for
            // it.
            Process p = new Process();
            p.StartInfo.FileName = "CopyFile.exe";
            p.StartInfo.WorkingDirectory = Application.StartupPath;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
        }

        //设置属性值
        protected void SetValue(DataSet dataSet)
        {
            // Only the first row of the first table is read. With no rows, the fields keep their
            // previous values, and a missing column throws.
            if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                versionType = dataSet.Tables[0].Rows[0]["VersionType"].ToString();
                versionNo = dataSet.Tables[0].Rows[0]["VersionNo"].ToString();
                buildOperaror = dataSet.Tables[0].Rows[0]["BuildOperaror"].ToString();
                buildMachine = dataSet.Tables[0].Rows[0]["BuildMachine"].ToString();
            }
        }

        //复制文件前判断文件是否被打开
        protected bool IsFileInUse(string fileName)
        {
            //使用独占方式打开文件，如果文件被占用则会抛出异常表明文件已经被打开，反之则没有打开
            bool result = true;

            // Defaults to in use, so any failure to open the file exclusively, whether a sharing
            // violation or an access error, counts as in use. A file that does not exist counts as
            // free.
            if (File.Exists(fileName))
            {
                FileStream fileStream = null;

                try
                {
                    //以独占方式打开文件，如果能以这种方式打开代表文件未被其它程序使用
                    //如果文件以其他方式都打开，文件路径标记windows资源管理器为打开文件，如果不关闭则程序无法打开进入
                    fileStream = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                    // Reached only if no other handle is open, because FileShare.None makes the
                    // open fail when the file is held elsewhere.
                    result = false;
                }
                catch
                {
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Close();
                }
                return result;
            }
            else
                return false;
        }

        /// <summary>
        /// Copies a folder tree recursively, overwriting existing files: from\sub\a.dll lands at
        /// to\sub\a.dll.
        /// </summary>
        private void CopyFiles(string varFromDirectory, string varToDirectory)
        {
            //创建目录的目的文件夹
            Directory.CreateDirectory(varToDirectory);

            // The destination is created before this check, so it exists even when the source
            // folder does not.
            if (!Directory.Exists(varFromDirectory)) return;   //如果源文件夹不存在则返回
            string[] directories = Directory.GetDirectories(varFromDirectory);  //获取源文件夹里面的所有文件夹

            if (directories.Length > 0)    //如果存在文件夹则递归CopyDirectory方法进行复制
            {
                foreach (string folderName in directories)
                {
                    // Subfolders are copied before the files at this level, with each recursive
                    // call creating its own target folder.
                    CopyFiles(folderName, Path.Combine(varToDirectory, Path.GetFileName(folderName)));
                }
            }

            string[] fileNames = Directory.GetFiles(varFromDirectory);//获取源文件夹里面的所有文件

            //遍历文件
            if (fileNames.Length > 0)
            {
                foreach (string fileName in fileNames)  //遍历所有的文件
                {
                    // The overwrite flag is true, so existing files in the startup folder are
                    // replaced. A locked target throws here, which the caller treats as files in
                    // use.
                    File.Copy(fileName, Path.Combine(varToDirectory, Path.GetFileName(fileName)), true);//复制文件
                }
            }
        }

        protected static void StopProcess(string processName)
        {
            try
            {
                // The process name is matched without the ".exe" extension. No match means an
                // empty array and nothing happens.
                Process[] leftPPC = Process.GetProcessesByName(processName);
                foreach (Process proc in leftPPC)
                {
                    proc.Kill();
                }
            }
            catch (System.Exception ex)
            {
                // The first Kill failure is rethrown, and any processes after it in the array are
                // left running.
                throw ex;
            }
        }

        /// <summary>
        /// DES加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <param name="encryptKey">加密密钥,要求为8位</param>
        /// <returns>加密成功返回加密后的字符串，失败返回源串</returns>
        public static string EncryptDES(string encryptString, string encryptKey)
        {
            // The IV is a constant, so the same text and key always produce the same output.
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };
            try
            {
                // Only the first 8 characters are used as the key. A shorter key makes Substring
                // throw, and non-ASCII characters encode to more than 8 bytes, which DES rejects;
                // both cases land in the catch.
                byte[] key = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] iv = rgbIV;
                byte[] byteArray = Encoding.UTF8.GetBytes(encryptString);

                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                // The provider's defaults are CBC mode and PKCS7 padding, which pads to the next
                // 8-byte block. A 5-byte input gives 8 bytes and 12 Base64 characters; a 16-byte
                // input gives 24 bytes and 32 characters.
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                cStream.Write(byteArray, 0, byteArray.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                // On any failure the input is returned unchanged, so callers cannot tell whether
                // the text was encrypted.
                return encryptString;
            }
        }

        //更改版本信息和路径参数
        protected void UpdateConfigXml(string xmlFilePath, string copyFilePath, string copyTo, string versionType, string versionNo, string buildOperaror, string buildMachine)
        {
            // Writes seven nodes, each through a separate load-and-save. A missing node throws
            // partway, leaving the earlier nodes already saved. The parameters shadow the fields
            // of the same names; the callers pass those fields in.
            string newStr = EncryptDES(connString, "ABCDEFGH");
            EditXmlNodeValue(xmlFilePath, "//CopyFilePath", copyFilePath);
            EditXmlNodeValue(xmlFilePath, "//CopyTo", copyTo);
            EditXmlNodeValue(xmlFilePath, "//VersionType", versionType);
            EditXmlNodeValue(xmlFilePath, "//VersionNo", versionNo);
            EditXmlNodeValue(xmlFilePath, "//BuildOperaror", buildOperaror);
            EditXmlNodeValue(xmlFilePath, "//BuildMachine", buildMachine);

            // The connection string is written encrypted, and the result is plain text if
            // EncryptDES failed.
            EditXmlNodeValue(xmlFilePath, "//connString", newStr);
        }

        //修改节点值
        protected void EditXmlNodeValue(string xmlFilePath, string xPath, string xmlNodeValue)
        {
            //传入XML的文件名称
            //文件保存路径
            int index = xmlFilePath.LastIndexOf("/");
            // Keeps the text after the last '/'. A Windows path such as StartupPath +
            // "\AutoUpdate.xml" has no '/', so the index is -1 and the full path is kept, saving
            // in place. A path containing '/' would save only the file name, relative to the
            // current directory.
            string xmlFileName = xmlFilePath.Substring(index + 1, xmlFilePath.Length - index - 1);

            //创建Xml文件实例
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFilePath);

            //指定节点名称
            XmlNode xn = xmlDoc.SelectSingleNode(xPath);

            // Setting InnerText replaces all of the node's child content with one text node; a
            // missing node throws here before anything is saved.
            xn.InnerText = xmlNodeValue;

            //保存到本次启动文件中
            xmlDoc.Save(xmlFileName);
        }
    }
}
