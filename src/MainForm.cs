using System;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;        // System.IO.Ports参照追加

namespace Sample_UART
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        // メインフォームLOAD
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form starts with the port closed, so only the port controls are enabled.
            btEnableChange(false);          // ボタン有効化制御
            comLoad();                      // COMポート認識
        }

        // ボタン有効化制御
        private void btEnableChange(bool _serialPortIsOpen)
        {
            cB_COM.Enabled = !_serialPortIsOpen;
            bt_COMconnect.Enabled = !_serialPortIsOpen;
            bt_COMrecognition.Enabled = !_serialPortIsOpen;

            bt_COMdisconnect.Enabled = _serialPortIsOpen;
            tB_TX.Enabled = _serialPortIsOpen;
            bt_TX.Enabled = _serialPortIsOpen;
        }
        // COMポート再認識
        private void bt_COMrecognition_Click(object sender, EventArgs e)
        {
            comLoad();
        }
        // COMポート認識メソッド
        private void comLoad()
        {
            // Clearing first keeps a rescan from listing ports twice.
            cB_COM.Items.Clear();     // 初期化

            // COMポートに接続されている情報を取得→cB_COMへ表示
            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                cB_COM.Items.Add(port);
            }
            // コンボボックスの初期表示
            if (cB_COM.Items.Count > 0)
            {
                // The first port is preselected only when at least one exists; with none, the box
                // stays empty.
                cB_COM.SelectedIndex = 0;
            }
        }


        // 通信速度： 110 300 600 1200 2400 4800 9600 14400 19200 38400
        // パリティ： Even, Mark, None, Odd, Space
        // ストップビット： None, One, OnePointFive, Two
        // フロー制御： DtrDsrHandshake, None, RequestToReceive, RequestToReceiveXonXoffHandshake

        // COMポート接続
        private void bt_COMconnect_Click(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen)
            {
                // The port name comes from the combo box text, which the user may also type
                // freely; an empty name, a name that does not exist or a port in use is reported
                // and leaves the port closed.
                try
                {
                    serialPort.PortName = cB_COM.Text;
                    serialPort.BaudRate = 38400;
                    serialPort.Parity = Parity.None;
                    serialPort.DataBits = 8;
                    serialPort.StopBits = StopBits.One;
                    serialPort.Handshake = Handshake.None;
                    // DTR and RTS are raised even though handshaking is off, so a device that waits on
                    // these lines still sees the host as ready.
                    serialPort.DtrEnable = true;
                    serialPort.RtsEnable = true;
                    serialPort.WriteTimeout = 500;
                    serialPort.ReadTimeout = 500;
                    // COM CABLE OPEN
                    serialPort.Open();
                }
                catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is UnauthorizedAccessException)
                {
                    MessageBox.Show(ex.Message);
                }
                // ボタン有効化制御
                btEnableChange(serialPort.IsOpen);
            }
        }
        // COMポート切断
        private void bt_COMdisconnect_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
                // ボタン有効化制御
                btEnableChange(serialPort.IsOpen);
            }
        }


        // データ送信処理
        private void bt_TX_Click(object sender, EventArgs e)
        {
            // 送信 
            if (serialPort.IsOpen)
            {
                // 文字列送信後、CR(ターミネータ)を送信
                serialPort.Write(tB_TX.Text + "\r");
            }
        }


        // 受信処理 ※受信データが分割される可能性あり
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived fires on a thread-pool thread, not the UI thread, and one message may
            // arrive split across several events; ReadExisting returns only what is buffered now.
            string text = serialPort.ReadExisting();
            serialPort_response(text);
        }
        // 別スレッドからUIへ書き込みするデリゲート宣言
        private delegate void serialPort_setTextCallBack(string text);

        // 書き込み担当
        private void serialPort_response(string text)
        {
            // 別スレッドからの書き込み
            if (tB_RX.InvokeRequired)
            {
                // BeginInvoke queues the update for the UI thread without waiting for it, so the
                // text box is only ever touched on the thread that created it, and Close, which
                // waits for this receive thread, cannot deadlock with the UI thread.
                this.BeginInvoke(new serialPort_setTextCallBack(serialPort_response), new object[] { text });
                return;
            }
            // Uiを生成したスレッドからの書き込み
            tB_RX.AppendText(text);
        }
    }
}
