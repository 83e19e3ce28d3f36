/*
 * Modal dialog for choosing a settings file. The user types a path or fills the box from a file
 * browser. OK copies the box into strIniFilePath and closes with DialogResult.OK. Cancel or Esc
 * closes with Cancel and leaves the field at its empty default.
 */
using System;
using System.Windows.Forms;

namespace FVC07_1chSample
{
    /// <summary>
    /// 設定(Ini)ファイル選択ダイアログ
    /// </summary>
    public class Form_BROWSEIN : Form
    {
        /// <summary>
        /// OK で閉じた時の設定ファイルのパス
        /// </summary>
        public string strIniFilePath = "";

        public Form_BROWSEIN()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.TextBoxIniFile = new System.Windows.Forms.TextBox();
            this.ButtonBrowse = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TextBoxIniFile
            // 
            this.TextBoxIniFile.Location = new System.Drawing.Point(12, 14);
            this.TextBoxIniFile.Name = "TextBoxIniFile";
            this.TextBoxIniFile.Size = new System.Drawing.Size(300, 19);
            this.TextBoxIniFile.TabIndex = 0;
            // 
            // ButtonBrowse
            // 
            this.ButtonBrowse.Location = new System.Drawing.Point(318, 12);
            this.ButtonBrowse.Name = "ButtonBrowse";
            this.ButtonBrowse.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowse.TabIndex = 1;
            this.ButtonBrowse.Text = "参照...";
            this.ButtonBrowse.UseVisualStyleBackColor = true;
            this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(237, 48);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(318, 48);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // Form_BROWSEIN
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(405, 83);
            this.Controls.Add(this.TextBoxIniFile);
            this.Controls.Add(this.ButtonBrowse);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_BROWSEIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Iniファイル選択";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.TextBox TextBoxIniFile;
        internal System.Windows.Forms.Button ButtonBrowse;
        internal System.Windows.Forms.Button ButtonOK;
        internal System.Windows.Forms.Button ButtonCancel;

        #endregion

        /// <summary>
        /// 参照ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Ini ファイル (*.ini)|*.ini|すべてのファイル (*.*)|*.*";

            // Cancelling the browser leaves whatever was already typed in the box.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                TextBoxIniFile.Text = dlg.FileName;
            }
        }
        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Copied as typed, so an empty box or a path to no file comes back unchanged and the
            // caller has to deal with it.
            strIniFilePath = TextBoxIniFile.Text;
            // ButtonOK has no DialogResult of its own, so setting the form's DialogResult here is
            // what ends the modal loop.
            DialogResult = DialogResult.OK;
        }
    }
}
