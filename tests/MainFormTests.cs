/*
 * Drives the serial-port form end to end over a pseudo-terminal pair. Each test shows a form, sets
 * control text, clicks buttons with PerformClick, and then checks which controls are enabled and
 * the form's private serialPort, which it reads by reflection. Bytes pass to and from the program
 * through the device end, which is opened as a second SerialPort. Receiving is simulated by
 * raising DataReceived on a worker thread. Parallel runs are turned off because every test uses
 * the same two pty ends.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sample_UART;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs through stubs/serial-device.sh, which sets UART_PORT (the program's end of a pty pair) and
// UART_DEVICE (the device's end). No test opens a real serial device.
public class MainFormTests
{
    static string Port => Pty("UART_PORT");
    static string Device => Pty("UART_DEVICE");

    /// <summary>
    /// Throws rather than returning null, so a run outside the stub script fails with its reason
    /// instead of with a null port name.
    /// </summary>
    static string Pty(string variable) => Environment.GetEnvironmentVariable(variable)
        ?? throw new InvalidOperationException(variable + " is unset: run the tests through stubs/serial-device.sh");

    static MainForm ShowForm()
    {
        var form = new MainForm();
        form.Show();
        return form;
    }

    /// <summary>
    /// Finds only top-level controls by Name; a control of another type makes the cast throw.
    /// </summary>
    static T Get<T>(Form form, string name) where T : Control => (T)form.Controls[name];

    /// <summary>
    /// If the private serialPort field is renamed, GetField returns null and every caller throws.
    /// </summary>
    static SerialPort SerialPortOf(MainForm form) =>
        (SerialPort)typeof(MainForm).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    /// <summary>
    /// Passing true expects the disconnected layout: selection and connect controls on, and
    /// disconnect and send controls off.
    /// </summary>
    static void AssertPortControlsEnabled(Form form, bool enabled)
    {
        Assert.Equal(enabled, Get<ComboBox>(form, "cB_COM").Enabled);
        Assert.Equal(enabled, Get<Button>(form, "bt_COMconnect").Enabled);
        Assert.Equal(enabled, Get<Button>(form, "bt_COMrecognition").Enabled);
        Assert.Equal(!enabled, Get<Button>(form, "bt_COMdisconnect").Enabled);
        Assert.Equal(!enabled, Get<TextBox>(form, "tB_TX").Enabled);
        Assert.Equal(!enabled, Get<Button>(form, "bt_TX").Enabled);
    }

    /// <summary>
    /// Doesn't check the result; callers assert that the port opened.
    /// </summary>
    static MainForm ConnectedForm()
    {
        var form = ShowForm();
        Get<ComboBox>(form, "cB_COM").Text = Port;
        Get<Button>(form, "bt_COMconnect").PerformClick();
        return form;
    }

    // The device's end, opened as a serial port too, so that a read that gets nothing times out.
    static SerialPort OpenDevice()
    {
        // Five seconds, so a missing reply fails the test instead of hanging it.
        var device = new SerialPort(Device) { ReadTimeout = 5000 };
        device.Open();
        return device;
    }

    // As the framework does: DataReceived raised on a worker thread, not the one that made the form.
    static Thread RaiseDataReceived(SerialPort port)
    {
        // The event args have no public constructor, so they are built by reflection with
        // SerialData.Chars.
        var args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
        var raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
            null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        // Background, so a handler stuck on the UI thread can't keep the test process alive.
        var worker = new Thread(() => raise.Invoke(port, new[] { args })) { IsBackground = true };
        worker.Start();
        return worker;
    }

    [Fact]
    public void LoadAndRescanListThePortsOnce()
    {
        using (var form = ShowForm())
        {
            var box = Get<ComboBox>(form, "cB_COM");
            var ports = SerialPort.GetPortNames();
            Assert.Equal(ports, box.Items.Cast<string>());
            // The first port is selected when any exist, otherwise there is no selection (-1).
            Assert.Equal(ports.Length > 0 ? 0 : -1, box.SelectedIndex);
            AssertPortControlsEnabled(form, true);

            // A rescan must give the same list again, not the ports appended a second time.
            Get<Button>(form, "bt_COMrecognition").PerformClick();
            Assert.Equal(ports, box.Items.Cast<string>());
        }
    }

    [Fact]
    public void ConnectOpensThePortAt38400WithDtrRtsAndSwapsTheControls()
    {
        using (var form = ConnectedForm())
        {
            var port = SerialPortOf(form);
            Assert.True(port.IsOpen);
            Assert.Equal(38400, port.BaudRate);
            Assert.True(port.DtrEnable && port.RtsEnable);
            AssertPortControlsEnabled(form, false);
        }
    }

    [Fact]
    public void SendWritesTheTextAndCrToTheDevice()
    {
        using (var device = OpenDevice())
        using (var form = ConnectedForm())
        {
            Get<TextBox>(form, "tB_TX").Text = "hello";
            Get<Button>(form, "bt_TX").PerformClick();

            var buffer = new char[6];
            // Read may return fewer chars than asked for, so it loops until all six ("hello" plus
            // CR) arrive.
            for (int n = 0; n < buffer.Length;) n += device.Read(buffer, n, buffer.Length - n);
            Assert.Equal("hello\r", new string(buffer));
        }
    }

    [Fact]
    public void ReceiveShowsWhatTheDeviceWrote()
    {
        using (var device = OpenDevice())
        using (var form = ConnectedForm())
        {
            var port = SerialPortOf(form);
            var box = Get<TextBox>(form, "tB_RX");
            device.Write("OK 42\r");
            // Waits up to 100 × 20 ms = 2 s for all six bytes, so the handler finds data when it
            // runs.
            for (int i = 0; i < 100 && port.BytesToRead < 6; i++) Thread.Sleep(20);

            // This thread, which made the form, pumps messages so that the handler's update can run.
            var worker = RaiseDataReceived(port);
            // Stops after about 5 s (500 × 10 ms), or sooner once the worker has ended and the box
            // shows text.
            for (int i = 0; i < 500 && (worker.IsAlive || box.Text.Length == 0); i++) { Application.DoEvents(); Thread.Sleep(10); }

            Assert.False(worker.IsAlive, "the receive handler never returned");
            Assert.Equal("OK 42\r", box.Text);
        }
    }

    [Fact]
    public void DisconnectWhileReceivingClosesThePortAndRestoresTheControls()
    {
        using (var device = OpenDevice())
        using (var form = ConnectedForm())
        {
            device.Write("OK\r");
            // Up to 2 s for the three bytes of "OK\r". The Join below pumps nothing, so a handler
            // that waits on this thread misses 5000 ms.
            for (int i = 0; i < 100 && SerialPortOf(form).BytesToRead < 3; i++) Thread.Sleep(20);
            // On Windows, Close waits for the receive thread while this thread pumps no messages.
            Assert.True(RaiseDataReceived(SerialPortOf(form)).Join(5000), "the receive handler waits for the UI thread: Close would deadlock");
            // Clicked only after the handler has returned.
            Get<Button>(form, "bt_COMdisconnect").PerformClick();
            Assert.False(SerialPortOf(form).IsOpen);
            AssertPortControlsEnabled(form, true);
        }
    }

    [Fact]
    public void ConnectToAMissingOrEmptyPortReportsItAndKeepsThePortClosed()
    {
        using (var form = ShowForm())
        using (var closer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            // Closes the message box, which runs its own message loop on this thread.
            int shown = 0;
            closer.Tick += (s, e) =>
            {
                // Every open form other than the test form counts as one dialog and is closed; the
                // click that showed it returns only then.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) { shown++; dialog.Close(); }
            };
            closer.Start();
            // The pty path with a suffix that doesn't exist, and an empty name; each must show
            // exactly one message box, hence 2 at the end.
            foreach (var name in new[] { Port + ".missing", "" })
            {
                Get<ComboBox>(form, "cB_COM").Text = name;
                Get<Button>(form, "bt_COMconnect").PerformClick();
                Assert.False(SerialPortOf(form).IsOpen);
                AssertPortControlsEnabled(form, true);
            }
            Assert.Equal(2, shown);
        }
    }
}
