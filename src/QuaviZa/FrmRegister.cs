/*
 * Shows a fixed message with one Close button; Close returns DialogResult.OK and, as the
 * AcceptButton, also answers Enter. There is no CancelButton, so Escape does nothing.
 */
using System.Windows.Forms;

namespace QuaviZa
{
    /// <summary>
    /// Tells the user that the evaluation period is over; the program closes after it.
    /// </summary>
    public class FrmRegister : Form
    {
        #region member variables

        private Label lblExpired;
        private Button btnClose;

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExpired = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExpired
            // 
            this.lblExpired.Location = new System.Drawing.Point(12, 12);
            this.lblExpired.Name = "lblExpired";
            this.lblExpired.Size = new System.Drawing.Size(300, 40);
            this.lblExpired.Text = "The evaluation period is over. The program will now close.";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(237, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // FrmRegister
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 95);
            this.Controls.Add(this.lblExpired);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuaviZa";
            this.ResumeLayout(false);
        }

        public FrmRegister()
        {
            InitializeComponent();
        }
    }
}
