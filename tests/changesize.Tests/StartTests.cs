using System.Linq;
using System.Windows.Forms;
using changesize.Properties;
using Xunit;

namespace changesize.Tests
{
    public class StartTests
    {
        [Fact]
        public void firstStartShowsTheAgreementThenTheMainWindow()
        {
            Machine.ui(() =>
            {
                Machine.fresh(accepted: false);
                Machine.onDialog<FormAccept>(dialog => Machine.field<Button>(dialog, "btnAccept").PerformClick());
                Form1 form = Machine.start();

                Assert.True(Settings.Default.accept);
                Assert.Equal(Application.ProductName, form.Text);
                MenuStrip menuStrip = Machine.field<MenuStrip>(form, "menuStrip1");
                Assert.Equal(new[] { "Apply", "Load", "Save", "Others", "Advanced", "About", "Languages" },
                    menuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.True(Machine.field<StatusStrip>(form, "statusStrip1").Visible);
                Assert.All(Machine.trackBars(form), bar => Assert.Equal((9, 24), (bar.Minimum, bar.Maximum)));
                Assert.Equal(6, Machine.boldBoxes(form).Count);
                // Palette titles (row 3) stays collapsed until Show Second Title.
                TableLayoutPanel rows = Machine.field<TableLayoutPanel>(form, "fontLayoutPanel");
                Assert.Equal(0, rows.RowStyles[3].Height);
                Machine.close(form);
            });
        }
    }
}
