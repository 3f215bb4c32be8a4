namespace ClipBoardImageSever
{
    partial class SaveImageDialog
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
            this.bOK = new System.Windows.Forms.Button();
            this.bCansel = new System.Windows.Forms.Button();
            this.gbImageScale = new System.Windows.Forms.GroupBox();
            this.nUDHeightShrink = new System.Windows.Forms.NumericUpDown();
            this.nUDWidthShrink = new System.Windows.Forms.NumericUpDown();
            this.cBHeightShrinking = new System.Windows.Forms.CheckBox();
            this.cBWidthShrinking = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gbImageScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDHeightShrink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDWidthShrink)).BeginInit();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(156, 84);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "保存";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCansel
            // 
            this.bCansel.Location = new System.Drawing.Point(237, 84);
            this.bCansel.Name = "bCansel";
            this.bCansel.Size = new System.Drawing.Size(75, 23);
            this.bCansel.TabIndex = 4;
            this.bCansel.Text = "キャンセル";
            this.bCansel.UseVisualStyleBackColor = true;
            this.bCansel.Click += new System.EventHandler(this.bCansel_Click);
            // 
            // gbImageScale
            // 
            this.gbImageScale.Controls.Add(this.nUDHeightShrink);
            this.gbImageScale.Controls.Add(this.nUDWidthShrink);
            this.gbImageScale.Controls.Add(this.cBHeightShrinking);
            this.gbImageScale.Controls.Add(this.cBWidthShrinking);
            this.gbImageScale.Location = new System.Drawing.Point(12, 12);
            this.gbImageScale.Name = "gbImageScale";
            this.gbImageScale.Size = new System.Drawing.Size(300, 66);
            this.gbImageScale.TabIndex = 5;
            this.gbImageScale.TabStop = false;
            this.gbImageScale.Text = "画像の拡大縮小";
            // 
            // nUDHeightShrink
            // 
            this.nUDHeightShrink.Location = new System.Drawing.Point(192, 39);
            this.nUDHeightShrink.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nUDHeightShrink.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDHeightShrink.Name = "nUDHeightShrink";
            this.nUDHeightShrink.Size = new System.Drawing.Size(97, 19);
            this.nUDHeightShrink.TabIndex = 9;
            this.nUDHeightShrink.Value = new decimal(new int[] {
            450,
            0,
            0,
            0});
            // 
            // nUDWidthShrink
            // 
            this.nUDWidthShrink.Location = new System.Drawing.Point(192, 17);
            this.nUDWidthShrink.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.nUDWidthShrink.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDWidthShrink.Name = "nUDWidthShrink";
            this.nUDWidthShrink.Size = new System.Drawing.Size(97, 19);
            this.nUDWidthShrink.TabIndex = 6;
            this.nUDWidthShrink.Value = new decimal(new int[] {
            450,
            0,
            0,
            0});
            // 
            // cBHeightShrinking
            // 
            this.cBHeightShrinking.AutoSize = true;
            this.cBHeightShrinking.Location = new System.Drawing.Point(8, 40);
            this.cBHeightShrinking.Name = "cBHeightShrinking";
            this.cBHeightShrinking.Size = new System.Drawing.Size(161, 16);
            this.cBHeightShrinking.TabIndex = 8;
            this.cBHeightShrinking.Text = "高さの大きい画像を縮小する";
            this.cBHeightShrinking.UseVisualStyleBackColor = true;
            // 
            // cBWidthShrinking
            // 
            this.cBWidthShrinking.AutoSize = true;
            this.cBWidthShrinking.Checked = true;
            this.cBWidthShrinking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBWidthShrinking.Location = new System.Drawing.Point(8, 18);
            this.cBWidthShrinking.Name = "cBWidthShrinking";
            this.cBWidthShrinking.Size = new System.Drawing.Size(153, 16);
            this.cBWidthShrinking.TabIndex = 7;
            this.cBWidthShrinking.Text = "幅の大きい画像を縮小する";
            this.cBWidthShrinking.UseVisualStyleBackColor = true;
            this.cBWidthShrinking.CheckedChanged += new System.EventHandler(this.cBWidthShrinking_CheckedChanged);
            // 
            // SaveImageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 118);
            this.Controls.Add(this.gbImageScale);
            this.Controls.Add(this.bCansel);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveImageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "画像の保存";
            this.Load += new System.EventHandler(this.SaveImageDialog_Load);
            this.gbImageScale.ResumeLayout(false);
            this.gbImageScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDHeightShrink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDWidthShrink)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCansel;
        private System.Windows.Forms.GroupBox gbImageScale;
        private System.Windows.Forms.CheckBox cBWidthShrinking;
        private System.Windows.Forms.NumericUpDown nUDWidthShrink;
        private System.Windows.Forms.CheckBox cBHeightShrinking;
        private System.Windows.Forms.NumericUpDown nUDHeightShrink;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;


    }
}
