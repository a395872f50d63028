/*
 * Lets the installer utility find this installer through RunInstaller(true). InitializeComponent
 * registers the process and service installers that set the LocalSystem account and the
 * LED_VALLAVIO service name.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace LED_VALLAVIO
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        private void serviceInstaller1_AfterInstall(object sender, InstallEventArgs e)
        {
            
        }

        private void LEDServer_AfterInstall(object sender, InstallEventArgs e)
        {
            
        }
    }
}
