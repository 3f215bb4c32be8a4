namespace ClipBoardImageSever
{
    partial class SettingDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tcSetting = new System.Windows.Forms.TabControl();
            this.tpHotKey = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tbKey = new System.Windows.Forms.TextBox();
            this.cbAlt = new System.Windows.Forms.CheckBox();
            this.cbCtrl = new System.Windows.Forms.CheckBox();
            this.cbShift = new System.Windows.Forms.CheckBox();
            this.cbCaptureMousePointer = new System.Windows.Forms.CheckBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCansel = new System.Windows.Forms.Button();
            this.tcSetting.SuspendLayout();
            this.tpHotKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSetting
            // 
            this.tcSetting.Controls.Add(this.tpHotKey);
            this.tcSetting.Location = new System.Drawing.Point(12, 12);
            this.tcSetting.Name = "tcSetting";
            this.tcSetting.SelectedIndex = 0;
            this.tcSetting.Size = new System.Drawing.Size(300, 130);
            this.tcSetting.TabIndex = 0;
            // 
            // tpHotKey
            // 
            this.tpHotKey.Controls.Add(this.label1);
            this.tpHotKey.Controls.Add(this.tbKey);
            this.tpHotKey.Controls.Add(this.cbAlt);
            this.tpHotKey.Controls.Add(this.cbCtrl);
            this.tpHotKey.Controls.Add(this.cbShift);
            this.tpHotKey.Controls.Add(this.cbCaptureMousePointer);
            this.tpHotKey.Location = new System.Drawing.Point(4, 22);
            this.tpHotKey.Name = "tpHotKey";
            this.tpHotKey.Padding = new System.Windows.Forms.Padding(3);
            this.tpHotKey.Size = new System.Drawing.Size(292, 104);
            this.tpHotKey.TabIndex = 0;
            this.tpHotKey.Text = "ホットキー";
            this.tpHotKey.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "キー（押して設定）";
            // 
            // tbKey
            // 
            this.tbKey.Location = new System.Drawing.Point(130, 9);
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new System.Drawing.Size(150, 19);
            this.tbKey.TabIndex = 1;
            this.tbKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKey_KeyDown);
            // 
            // cbAlt
            // 
            this.cbAlt.AutoSize = true;
            this.cbAlt.Location = new System.Drawing.Point(10, 40);
            this.cbAlt.Name = "cbAlt";
            this.cbAlt.Size = new System.Drawing.Size(40, 16);
            this.cbAlt.TabIndex = 2;
            this.cbAlt.Text = "Alt";
            this.cbAlt.UseVisualStyleBackColor = true;
            // 
            // cbCtrl
            // 
            this.cbCtrl.AutoSize = true;
            this.cbCtrl.Location = new System.Drawing.Point(70, 40);
            this.cbCtrl.Name = "cbCtrl";
            this.cbCtrl.Size = new System.Drawing.Size(43, 16);
            this.cbCtrl.TabIndex = 3;
            this.cbCtrl.Text = "Ctrl";
            this.cbCtrl.UseVisualStyleBackColor = true;
            // 
            // cbShift
            // 
            this.cbShift.AutoSize = true;
            this.cbShift.Location = new System.Drawing.Point(130, 40);
            this.cbShift.Name = "cbShift";
            this.cbShift.Size = new System.Drawing.Size(48, 16);
            this.cbShift.TabIndex = 4;
            this.cbShift.Text = "Shift";
            this.cbShift.UseVisualStyleBackColor = true;
            // 
            // cbCaptureMousePointer
            // 
            this.cbCaptureMousePointer.AutoSize = true;
            this.cbCaptureMousePointer.Location = new System.Drawing.Point(10, 70);
            this.cbCaptureMousePointer.Name = "cbCaptureMousePointer";
            this.cbCaptureMousePointer.Size = new System.Drawing.Size(180, 16);
            this.cbCaptureMousePointer.TabIndex = 5;
            this.cbCaptureMousePointer.Text = "マウスポインタもキャプチャする";
            this.cbCaptureMousePointer.UseVisualStyleBackColor = true;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(156, 150);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCansel
            // 
            this.bCansel.Location = new System.Drawing.Point(237, 150);
            this.bCansel.Name = "bCansel";
            this.bCansel.Size = new System.Drawing.Size(75, 23);
            this.bCansel.TabIndex = 2;
            this.bCansel.Text = "キャンセル";
            this.bCansel.UseVisualStyleBackColor = true;
            this.bCansel.Click += new System.EventHandler(this.bCansel_Click);
            // 
            // SettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 185);
            this.Controls.Add(this.tcSetting);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCansel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.tpHotKey.ResumeLayout(false);
            this.tpHotKey.PerformLayout();
            this.tcSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcSetting;
        private System.Windows.Forms.TabPage tpHotKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbKey;
        private System.Windows.Forms.CheckBox cbAlt;
        private System.Windows.Forms.CheckBox cbCtrl;
        private System.Windows.Forms.CheckBox cbShift;
        private System.Windows.Forms.CheckBox cbCaptureMousePointer;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCansel;
    }
}
