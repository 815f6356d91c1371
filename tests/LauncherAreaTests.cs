using System.IO;
using System.Windows.Forms;
using TalsaVo.Src;
using TalsaVo.Src.Extra;
using Xunit;

namespace TalsaVo.Tests
{
    [Collection("launcher")]
    public class LauncherAreaTests
    {
        public static LauncherDsg open()
        {
            LauncherDsg dsg = new LauncherDsg();
            dsg.Show();
            Ui.pump(200);
            return dsg;
        }

        [Fact]
        public void MainWindowShowsTheInstall()
        {
            using (new Dialogs())
            using (LauncherDsg dsg = open())
            {
                Assert.Equal("OF Launcher 2.6.0.0 - Viper", dsg.Text);
                Assert.Equal(Sandbox.Install, dsg.falconDirTxtBox.Text);
                ComboBox theaters = Ui.field<TalsaVo.Src.UC.LauncherUC.TheaterUC>(dsg, "theaterUC").ListTheaterComboBox;
                Assert.Equal(new object[] { "Balkans", "Korea" }, new[] { theaters.Items[0].ToString(), theaters.Items[1].ToString() });
                Assert.Equal("Korea", theaters.Text);
            }
        }
    }
}
