/*
 * Opens on the channel's current state and, on OK, writes the chosen state back. Removing drops
 * the channel's tag object from Program.TagsList; a first tag is created with the channel's name
 * and type, added to that list and attached to the channel; an existing tag is changed in place,
 * so the list entry changes with it.
 */
using System;
using System.Windows.Forms;
using ChannelLibrary;

namespace QuaviZa
{
    /// <summary>
    /// Dialog that tags a channel as working, broken or with a warning, or removes its tag. OK
    /// changes the channel's Tag and keeps Program.TagsList in step.
    /// </summary>
    public class FrmChannelTag : Form
    {
        #region member variables

        private XMLChannel channel;

        private RadioButton rbNone;
        private RadioButton rbWorks;
        private RadioButton rbBroken;
        private RadioButton rbWarning;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbWorks = new System.Windows.Forms.RadioButton();
            this.rbBroken = new System.Windows.Forms.RadioButton();
            this.rbWarning = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Checked = true;
            this.rbNone.Location = new System.Drawing.Point(12, 12);
            this.rbNone.Name = "rbNone";
            this.rbNone.TabIndex = 0;
            this.rbNone.Text = "No tag";
            // 
            // rbWorks
            // 
            this.rbWorks.AutoSize = true;
            this.rbWorks.Location = new System.Drawing.Point(12, 35);
            this.rbWorks.Name = "rbWorks";
            this.rbWorks.TabIndex = 1;
            this.rbWorks.Text = "The channel works";
            // 
            // rbBroken
            // 
            this.rbBroken.AutoSize = true;
            this.rbBroken.Location = new System.Drawing.Point(12, 58);
            this.rbBroken.Name = "rbBroken";
            this.rbBroken.TabIndex = 2;
            this.rbBroken.Text = "The channel is broken";
            // 
            // rbWarning
            // 
            this.rbWarning.AutoSize = true;
            this.rbWarning.Location = new System.Drawing.Point(12, 81);
            this.rbWarning.Name = "rbWarning";
            this.rbWarning.TabIndex = 3;
            this.rbWarning.Text = "The channel has problems";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(56, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(137, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmChannelTag
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 147);
            this.Controls.Add(this.rbNone);
            this.Controls.Add(this.rbWorks);
            this.Controls.Add(this.rbBroken);
            this.Controls.Add(this.rbWarning);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChannelTag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Channel Tag";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmChannelTag(XMLChannel channel)
        {
            InitializeComponent();
            this.channel = channel;
            Text = "Channel Tag - " + channel.Name;
            // rbNone comes checked from the designer; checking the button that matches the tag
            // state clears it, since the radio buttons share one container.
            if (channel.Tag != null)
            {
                rbWorks.Checked = channel.Tag.TagState == TagState.Works;
                rbBroken.Checked = channel.Tag.TagState == TagState.Broken;
                rbWarning.Checked = channel.Tag.TagState == TagState.Warning;
            }
        }

        #region Button handlers

        /// <summary>
        /// btnOK's DialogResult is OK, so the dialog closes after this handler whichever way it
        /// returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            XmlTag tag = channel.Tag;
            if (rbNone.Checked)
            {
                if (tag != null)
                    Program.TagsList.Remove(tag);
                channel.Tag = null;
                return;
            }

            if (tag == null)
            {
                tag = new XmlTag();
                tag.TagChannelName = channel.Name;
                tag.TagChannelType = channel.Type;
                Program.TagsList.Add(tag);
                channel.Tag = tag;
            }
            // No tag was handled above, so the final else means Warning.
            if (rbWorks.Checked)
                tag.TagState = TagState.Works;
            else if (rbBroken.Checked)
                tag.TagState = TagState.Broken;
            else
                tag.TagState = TagState.Warning;
        }

        #endregion
    }
}
