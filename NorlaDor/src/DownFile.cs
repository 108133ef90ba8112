using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace NorlaDor
{
    /// <summary>
    /// Fetches the till's upgrade package from the upgrade server of Set.Ini ([FilesUpdate] https
    /// and name) into the DownLoad folder, where the till finds it at its next start and runs
    /// UpgradeWork.exe. The server describes the package in {https}/{name}/version.json as
    /// {"version":"20240101001","file":"VelleRa20.zip"}; the file is {https}/{name}/{file}. With
    /// CheckVersion a package that is not newer than the till (SysVar.sUpgradeVer), or that is
    /// already downloaded, is not fetched again.
    /// </summary>
    class DownFile
    {
        public delegate void SetBarProgress(Int64 size);
        public delegate void InitalBar(Int64 size);

        /// <summary>Bytes received so far.</summary>
        public event SetBarProgress setBarprogress;
        /// <summary>Size of the package, before the first bytes.</summary>
        public event InitalBar initalProgressbar;

        public bool CheckVersion = true;

        /// <summary>
        /// Runs on a worker thread; a failure goes to the log. SysVar.DownFileFlag is cleared at
        /// the end so that the next download can start.
        /// </summary>
        public void DownLoad()
        {
            try
            {
                string sIni = Application.StartupPath + "\\Set.Ini";
                string sUrl = httpDown.ReadIniData("FilesUpdate", "https", sIni).TrimEnd('/') + "/"
                    + httpDown.ReadIniData("FilesUpdate", "name", sIni) + "/";

                string sJson;
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    sJson = wc.DownloadString(sUrl + "version.json");
                }
                dynamic info = new JsonParser().FromJson(sJson);
                string sName = Path.GetFileName(CommonFun.ConvertToString(info.file));
                string sDir = Application.StartupPath + "\\DownLoad";
                string sFile = sDir + "\\" + sName;
                if (CheckVersion && (CommonFun.ConvertToInt64(info.version) <= CommonFun.ConvertToInt64(SysVar.sUpgradeVer) || File.Exists(sFile)))
                    return;

                if (!Directory.Exists(sDir)) Directory.CreateDirectory(sDir);
                using (WebResponse response = WebRequest.Create(sUrl + sName).GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(sFile + ".part"))
                {
                    if (initalProgressbar != null) initalProgressbar(response.ContentLength);
                    byte[] buffer = new byte[8192];
                    long lTotal = 0;
                    int iRead;
                    while ((iRead = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, iRead);
                        lTotal += iRead;
                        if (setBarprogress != null) setBarprogress(lTotal);
                    }
                }
                if (File.Exists(sFile)) File.Delete(sFile);
                File.Move(sFile + ".part", sFile);
            }
            catch (Exception ex)
            {
                CommonFun.WriteTxtLog("下载升级包:" + ex.Message);
            }
            finally
            {
                SysVar.DownFileFlag = false;
            }
        }
    }
}
