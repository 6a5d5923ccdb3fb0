/*
 * Opens the main window without connecting and checks its title, logo image, 16-pixel icon and
 * French connect caption.
 */
using Xunit;

namespace CalviTo.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithLogoIconAndTitle()
        {
            using (Ui ui = new Ui())
            {
                Assert.True(ui.Form.Visible);
                Assert.Equal("CalviTo", ui.Form.Text);
                Assert.NotNull(ui.Get<System.Windows.Forms.PictureBox>("pictureBox1").Image);
                Assert.Equal(16, ui.Form.Icon.Width);
                Assert.Equal("Connecter", ui.Text("buttonStart"));
            }
        }
    }
}
