/*
 * Hooks the setup's install and uninstall steps: install runs an executable from the folder in the
 * "dir" parameter, waits for it, and fails setup if its exit code is nonzero; uninstall deletes
 * one settings XML file under the common application data folder.
 */
using System.Collections;
using System.Configuration.Install;

namespace InstallerClass
{
    //RunInstallerをTrueに変更
    [System.ComponentModel.RunInstaller(true)]
    public class Installer1 : Installer
    {
        public override void Install(IDictionary stateSaver)
        {
            //基底クラスのInstallメソッドを呼び出す
            base.Install(stateSaver);

            // The "dir" value is joined directly to the file name, so it must end with a path
            // separator.
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(Context.Parameters["dir"] + "eDocuToolInstall.exe"))
            {
                p.WaitForExit();            // 終了するまで待機
                // Only exit code 0 counts as success; any other code raises InstallException
                // carrying that code.
                if (p.ExitCode == 0)
                {
                    return;
                }
                else
                {
                    throw new InstallException("インストール中にエラーが発生しました。0" + p.ExitCode.ToString());
                }
            }

        }

        public override void Uninstall(IDictionary savedState)
        {
            //設定ファイルを削除する
            base.Uninstall(savedState);
            string str = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\alvodor\\eDocuTool\\settings\\";
            string strSettingFileName = str + "eDocuToolSettings.xml";

            System.IO.FileInfo XmlFileInfo = new System.IO.FileInfo(strSettingFileName);
            if (XmlFileInfo.Exists)
            {
                try
                {
                    // Any deletion error is swallowed so the uninstall still completes.
                    XmlFileInfo.Delete();
                }
                catch
                { }
            }
        }

    }
}
