using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Sample_UART;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    static MainForm ShowForm()
    {
        var form = new MainForm();
        form.Show();
        return form;
    }

    static T Get<T>(Form form, string name) where T : Control => (T)form.Controls[name];

    static void AssertPortControlsEnabled(Form form, bool enabled)
    {
        Assert.Equal(enabled, Get<ComboBox>(form, "cB_COM").Enabled);
        Assert.Equal(enabled, Get<Button>(form, "bt_COMconnect").Enabled);
        Assert.Equal(enabled, Get<Button>(form, "bt_COMrecognition").Enabled);
        Assert.Equal(!enabled, Get<Button>(form, "bt_COMdisconnect").Enabled);
        Assert.Equal(!enabled, Get<TextBox>(form, "tB_TX").Enabled);
        Assert.Equal(!enabled, Get<Button>(form, "bt_TX").Enabled);
    }

    [Fact]
    public void LoadAndRescanListThePortsOnce()
    {
        using (var form = ShowForm())
        {
            var box = Get<ComboBox>(form, "cB_COM");
            var ports = SerialPort.GetPortNames();
            Assert.Equal(ports, box.Items.Cast<string>());
            Assert.Equal(ports.Length > 0 ? 0 : -1, box.SelectedIndex);
            AssertPortControlsEnabled(form, true);

            Get<Button>(form, "bt_COMrecognition").PerformClick();
            Assert.Equal(ports, box.Items.Cast<string>());
        }
    }
}
