using System.Collections;
using System.Configuration.Install;

namespace InstallerClass
{
    // Does the host's part (InstallUtil or a setup project's custom action) for Installer1.
    public class Program
    {
        public static void Main(string[] args)
        {
            Installer1 installer = new Installer1();
            installer.Context = new InstallContext(null, args);
            if (installer.Context.IsParameterTrue("u"))
            {
                installer.Uninstall(null);
            }
            else
            {
                installer.Install(new Hashtable());
            }
        }
    }
}
