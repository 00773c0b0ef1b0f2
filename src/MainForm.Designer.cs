namespace Sample_UART
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bt_TX = new System.Windows.Forms.Button();
            this.tB_TX = new System.Windows.Forms.TextBox();
            this.lbl_TX = new System.Windows.Forms.Label();
            this.lbl_RX = new System.Windows.Forms.Label();
            this.tB_RX = new System.Windows.Forms.TextBox();
            this.lbl_COM = new System.Windows.Forms.Label();
            this.cB_COM = new System.Windows.Forms.ComboBox();
            this.bt_COMrecognition = new System.Windows.Forms.Button();
            this.bt_COMconnect = new System.Windows.Forms.Button();
            this.bt_COMdisconnect = new System.Windows.Forms.Button();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.SuspendLayout();
            // 
            // bt_TX
            // 
            this.bt_TX.Location = new System.Drawing.Point(183, 152);
            this.bt_TX.Name = "bt_TX";
            this.bt_TX.Size = new System.Drawing.Size(75, 23);
            this.bt_TX.TabIndex = 0;
            this.bt_TX.Text = "送信";
            this.bt_TX.UseVisualStyleBackColor = true;
            this.bt_TX.Click += new System.EventHandler(this.bt_TX_Click);
            // 
            // tB_TX
            // 
            this.tB_TX.Location = new System.Drawing.Point(27, 127);
            this.tB_TX.Name = "tB_TX";
            this.tB_TX.Size = new System.Drawing.Size(231, 19);
            this.tB_TX.TabIndex = 1;
            // 
            // lbl_TX
            // 
            this.lbl_TX.AutoSize = true;
            this.lbl_TX.Location = new System.Drawing.Point(14, 112);
            this.lbl_TX.Name = "lbl_TX";
            this.lbl_TX.Size = new System.Drawing.Size(57, 12);
            this.lbl_TX.TabIndex = 2;
            this.lbl_TX.Text = "送信データ";
            // 
            // lbl_RX
            // 
            this.lbl_RX.AutoSize = true;
            this.lbl_RX.Location = new System.Drawing.Point(14, 189);
            this.lbl_RX.Name = "lbl_RX";
            this.lbl_RX.Size = new System.Drawing.Size(57, 12);
            this.lbl_RX.TabIndex = 3;
            this.lbl_RX.Text = "受信データ";
            // 
            // tB_RX
            // 
            this.tB_RX.Enabled = false;
            this.tB_RX.Location = new System.Drawing.Point(27, 204);
            this.tB_RX.Name = "tB_RX";
            this.tB_RX.Size = new System.Drawing.Size(231, 19);
            this.tB_RX.TabIndex = 4;
            // 
            // lbl_COM
            // 
            this.lbl_COM.AutoSize = true;
            this.lbl_COM.Location = new System.Drawing.Point(14, 9);
            this.lbl_COM.Name = "lbl_COM";
            this.lbl_COM.Size = new System.Drawing.Size(58, 12);
            this.lbl_COM.TabIndex = 5;
            this.lbl_COM.Text = "COMポート";
            // 
            // cB_COM
            // 
            this.cB_COM.FormattingEnabled = true;
            this.cB_COM.Location = new System.Drawing.Point(27, 33);
            this.cB_COM.Name = "cB_COM";
            this.cB_COM.Size = new System.Drawing.Size(231, 20);
            this.cB_COM.TabIndex = 6;
            // 
            // bt_COMrecognition
            // 
            this.bt_COMrecognition.Location = new System.Drawing.Point(183, 4);
            this.bt_COMrecognition.Name = "bt_COMrecognition";
            this.bt_COMrecognition.Size = new System.Drawing.Size(75, 23);
            this.bt_COMrecognition.TabIndex = 7;
            this.bt_COMrecognition.Text = "再認識";
            this.bt_COMrecognition.UseVisualStyleBackColor = true;
            this.bt_COMrecognition.Click += new System.EventHandler(this.bt_COMrecognition_Click);
            // 
            // bt_COMconnect
            // 
            this.bt_COMconnect.Location = new System.Drawing.Point(47, 59);
            this.bt_COMconnect.Name = "bt_COMconnect";
            this.bt_COMconnect.Size = new System.Drawing.Size(75, 23);
            this.bt_COMconnect.TabIndex = 8;
            this.bt_COMconnect.Text = "接続";
            this.bt_COMconnect.UseVisualStyleBackColor = true;
            this.bt_COMconnect.Click += new System.EventHandler(this.bt_COMconnect_Click);
            // 
            // bt_COMdisconnect
            // 
            this.bt_COMdisconnect.Location = new System.Drawing.Point(156, 59);
            this.bt_COMdisconnect.Name = "bt_COMdisconnect";
            this.bt_COMdisconnect.Size = new System.Drawing.Size(75, 23);
            this.bt_COMdisconnect.TabIndex = 9;
            this.bt_COMdisconnect.Text = "切断";
            this.bt_COMdisconnect.UseVisualStyleBackColor = true;
            this.bt_COMdisconnect.Click += new System.EventHandler(this.bt_COMdisconnect_Click);
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 235);
            this.Controls.Add(this.bt_COMdisconnect);
            this.Controls.Add(this.bt_COMconnect);
            this.Controls.Add(this.bt_COMrecognition);
            this.Controls.Add(this.cB_COM);
            this.Controls.Add(this.lbl_COM);
            this.Controls.Add(this.tB_RX);
            this.Controls.Add(this.lbl_RX);
            this.Controls.Add(this.lbl_TX);
            this.Controls.Add(this.tB_TX);
            this.Controls.Add(this.bt_TX);
            this.Name = "MainForm";
            this.Text = "UART sample";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_TX;
        private System.Windows.Forms.TextBox tB_TX;
        private System.Windows.Forms.Label lbl_TX;
        private System.Windows.Forms.Label lbl_RX;
        private System.Windows.Forms.TextBox tB_RX;
        private System.Windows.Forms.Label lbl_COM;
        private System.Windows.Forms.ComboBox cB_COM;
        private System.Windows.Forms.Button bt_COMrecognition;
        private System.Windows.Forms.Button bt_COMconnect;
        private System.Windows.Forms.Button bt_COMdisconnect;
        private System.IO.Ports.SerialPort serialPort;
    }
}
