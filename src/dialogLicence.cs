/*
 * Licence dialog. On Load it asks the vision library for a licence, shows the result and enables
 * OK only when one was found, so a caller gets DialogResult.OK only with a licence.
 */
using System;
using System.Windows.Forms;

namespace FVC07_1chSample
{
    /// <summary>
    /// ライセンスチェックダイアログ。ライセンスが見つかった時だけ OK を返す。
    /// </summary>
    public class dialogLicence : Form
    {
        public dialogLicence()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelMessage = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelMessage
            // 
            this.LabelMessage.Location = new System.Drawing.Point(12, 15);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(260, 24);
            this.LabelMessage.TabIndex = 0;
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(116, 50);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(197, 50);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // dialogLicence
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(284, 85);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dialogLicence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライセンスチェック";
            this.Load += new System.EventHandler(this.dialogLicence_Load);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Label LabelMessage;
        internal System.Windows.Forms.Button ButtonOK;
        internal System.Windows.Forms.Button ButtonCancel;

        #endregion

        /// <summary>
        /// ライセンスを確認する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dialogLicence_Load(object sender, EventArgs e)
        {
            // OK stays disabled unless the library finds a licence.
            bool licensed = FVIL._SetUp.CheckLicense();
            LabelMessage.Text = licensed ? "ライセンスが見つかりました。" : "ライセンスが見つかりません。";
            // While OK is disabled, neither Enter nor a click on it does anything, so only Cancel
            // or the close box end the dialog.
            ButtonOK.Enabled = licensed;
        }
    }
}
