/*
 * The edit constructor first runs the add constructor, which copies the given countries into the
 * combo box and selects player mode, then loads the channel's fields and keeps it as newChannel.
 * OK refuses a blank name or address and leaves the dialog open; otherwise it writes the trimmed
 * fields into newChannel, creating one of the stored type when adding, records a typed country
 * missing from the list, and only then closes with OK.
 */
using System;
using System.Windows.Forms;
using ChannelLibrary;

namespace QuaviZa
{
    /// <summary>
    /// Dialog that adds a channel of a given type or edits one in place. The caller reads
    /// NewChannel and NewCountry once it closes with OK.
    /// </summary>
    public class FrmEditChannel : Form
    {
        #region member variables

        private string strEmptyField = "Please enter the channel's name and address.";
        private string messageCaption = "QuaviZa";

        /// <summary>
        /// Kept to test on OK whether the entered country is new; cmbCountry gets its own items, so
        /// typing there does not add to this collection.
        /// </summary>
        private ComboBox.ObjectCollection countries;
        private ChannelType channelType;
        private XMLChannel newChannel;
        private string newCountry = "";

        private Label lblName;
        private Label lblCountry;
        private Label lblURL;
        private Label lblMode;
        private TextBox txtName;
        private ComboBox cmbCountry;
        private TextBox txtURL;
        private ComboBox cmbMode;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblURL = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(12, 42);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Text = "Country";
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Location = new System.Drawing.Point(12, 69);
            this.lblURL.Name = "lblURL";
            this.lblURL.Text = "Address";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(12, 96);
            this.lblMode.Name = "lblMode";
            this.lblMode.Text = "Play mode";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 0;
            // 
            // cmbCountry
            // 
            this.cmbCountry.Location = new System.Drawing.Point(80, 39);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(300, 21);
            this.cmbCountry.Sorted = true;
            this.cmbCountry.TabIndex = 1;
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(80, 66);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(300, 20);
            this.txtURL.TabIndex = 2;
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Items.AddRange(new object[] {
            ChannelPlayMode.player,
            ChannelPlayMode.browser});
            this.cmbMode.Location = new System.Drawing.Point(80, 93);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(120, 21);
            this.cmbMode.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmEditChannel
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 161);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmbCountry);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditChannel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Channel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Constructors

        /// <summary>
        /// Opens the dialog on a new channel of the given type.
        /// </summary>
        public FrmEditChannel(ComboBox.ObjectCollection countries, ChannelType type)
        {
            InitializeComponent();
            this.countries = countries;
            channelType = type;
            foreach (object country in countries)
                cmbCountry.Items.Add(country);
            cmbMode.SelectedItem = ChannelPlayMode.player;
            Text = type == ChannelType.TV ? "Add new TV channel" : "Add new radio channel";
        }

        /// <summary>
        /// Opens the dialog on an existing channel, which OK changes in place.
        /// </summary>
        public FrmEditChannel(ComboBox.ObjectCollection countries, XMLChannel channel)
            : this(countries, channel.Type)
        {
            newChannel = channel;
            txtName.Text = channel.Name;
            // Setting Text rather than SelectedItem also shows a country that is not among the
            // items, as cmbCountry is editable.
            cmbCountry.Text = channel.Country;
            txtURL.Text = channel.URL;
            cmbMode.SelectedItem = channel.Mode;
            Text = "Edit Channel";
        }

        #endregion

        #region Properties

        /// <summary>
        /// The added channel, or the edited one itself.
        /// </summary>
        public XMLChannel NewChannel
        {
            get { return newChannel; }
        }

        /// <summary>
        /// The channel's country when it is not among the given ones, else "".
        /// </summary>
        public string NewCountry
        {
            get { return newCountry; }
        }

        #endregion

        #region Button handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Blank means empty after Trim, so a name of only spaces is refused like an empty one;
            // the dialog stays open because btnOK has no DialogResult of its own.
            if (txtName.Text.Trim() == "" || txtURL.Text.Trim() == "")
            {
                MessageBox.Show(strEmptyField, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (newChannel == null)
            {
                newChannel = new XMLChannel();
                newChannel.Type = channelType;
            }
            newChannel.Name = txtName.Text.Trim();
            newChannel.Country = cmbCountry.Text.Trim();
            newChannel.URL = txtURL.Text.Trim();
            newChannel.Mode = (ChannelPlayMode)cmbMode.SelectedItem;
            // Contains compares items with Equals, so with string items a country differing only
            // in case, such as "france" against "France", counts as new.
            newCountry = countries.Contains(newChannel.Country) ? "" : newChannel.Country;

            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
