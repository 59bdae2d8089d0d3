namespace QuaviZa
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.toolTipControlBox = new System.Windows.Forms.ToolTip(this.components);
            this.imgButtons = new System.Windows.Forms.ImageList(this.components);
            this.MP = new AxWMPLib.AxWindowsMediaPlayer();
            this.lstRadio = new System.Windows.Forms.ListView();
            this.colRadC = new System.Windows.Forms.ColumnHeader();
            this.colRadName = new System.Windows.Forms.ColumnHeader();
            this.channelsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.playChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstChannels = new System.Windows.Forms.ListView();
            this.colTVC = new System.Windows.Forms.ColumnHeader();
            this.colTVName = new System.Windows.Forms.ColumnHeader();
            this.lstRecent = new System.Windows.Forms.ListView();
            this.colRecC = new System.Windows.Forms.ColumnHeader();
            this.colRecName = new System.Windows.Forms.ColumnHeader();
            this.lstFavorites = new System.Windows.Forms.ListView();
            this.colFavC = new System.Windows.Forms.ColumnHeader();
            this.colFavName = new System.Windows.Forms.ColumnHeader();
            this.mnuFavorites = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteSel = new System.Windows.Forms.ToolStripMenuItem();
            this.MainContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panBrowser = new System.Windows.Forms.Panel();
            this.wb = new System.Windows.Forms.WebBrowser();
            this.WB2 = new AxSHDocVw.AxWebBrowser();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrExpire = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolTVChannels = new System.Windows.Forms.ToolStripButton();
            this.toolRadioChannels = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolChannels = new System.Windows.Forms.ToolStripButton();
            this.toolRecent = new System.Windows.Forms.ToolStripButton();
            this.toolFavorites = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPlay = new System.Windows.Forms.ToolStripButton();
            this.toolStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddToFavorites = new System.Windows.Forms.ToolStripButton();
            this.toolFitToScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSupport = new System.Windows.Forms.ToolStripButton();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnMute = new System.Windows.Forms.CheckBox();
            this.toolCountries = new System.Windows.Forms.ComboBox();
            this.trakVolume = new EConTech.Windows.MACUI.MACTrackBar();
            this.panUpdate = new System.Windows.Forms.Panel();
            this.btnCancelUpdate = new System.Windows.Forms.Button();
            this.txtUpdateProgress = new System.Windows.Forms.TextBox();
            this.pbUpdateProgress = new System.Windows.Forms.ProgressBar();
            this.toolStatus = new System.Windows.Forms.Label();
            this.tmrCheckServer = new System.Windows.Forms.Timer(this.components);
            this.imgUpdate = new System.Windows.Forms.ImageList(this.components);
            this.lblLink = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MP)).BeginInit();
            this.channelsContextMenu.SuspendLayout();
            this.mnuFavorites.SuspendLayout();
            this.MainContainer.Panel1.SuspendLayout();
            this.MainContainer.Panel2.SuspendLayout();
            this.MainContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panBrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WB2)).BeginInit();
            this.toolStripMenu.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.panUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgButtons
            // 
            this.imgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtons.ImageStream")));
            this.imgButtons.TransparentColor = System.Drawing.Color.White;
            this.imgButtons.Images.SetKeyName(0, "loudspeaker2_blue.png");
            this.imgButtons.Images.SetKeyName(1, "loudspeaker_shadow_blue.png");
            this.imgButtons.Images.SetKeyName(2, "loudspeaker2_mute.png");
            this.imgButtons.Images.SetKeyName(3, "loudspeaker_shadow_mute.png");
            this.imgButtons.Images.SetKeyName(4, "loudspeaker2_blue.png");
            this.imgButtons.Images.SetKeyName(5, "loudspeaker_shadow_blue.png");
            this.imgButtons.Images.SetKeyName(6, "loudspeaker2_mute.png");
            this.imgButtons.Images.SetKeyName(7, "loudspeaker_shadow_mute.png");
            // 
            // MP
            // 
            this.MP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MP.Enabled = true;
            this.MP.Location = new System.Drawing.Point(0, 0);
            this.MP.Margin = new System.Windows.Forms.Padding(7);
            this.MP.Name = "MP";
            this.MP.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("MP.OcxState")));
            this.MP.Size = new System.Drawing.Size(780, 441);
            this.MP.TabIndex = 13;
            this.MP.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.MP_PlayStateChange);
            this.MP.Buffering += new AxWMPLib._WMPOCXEvents_BufferingEventHandler(this.MP_Buffering);
            this.MP.EndOfStream += new AxWMPLib._WMPOCXEvents_EndOfStreamEventHandler(this.MP_EndOfStream);
            this.MP.MediaChange += new AxWMPLib._WMPOCXEvents_MediaChangeEventHandler(this.MP_MediaChange);
            this.MP.MediaError += new AxWMPLib._WMPOCXEvents_MediaErrorEventHandler(this.MP_MediaError);
            this.MP.KeyUpEvent += new AxWMPLib._WMPOCXEvents_KeyUpEventHandler(this.MP_KeyUpEvent);
            // 
            // lstRadio
            // 
            this.lstRadio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lstRadio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstRadio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRadC,
            this.colRadName});
            this.lstRadio.ContextMenuStrip = this.channelsContextMenu;
            this.lstRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lstRadio.ForeColor = System.Drawing.Color.Black;
            this.lstRadio.FullRowSelect = true;
            this.lstRadio.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstRadio.HideSelection = false;
            this.lstRadio.Location = new System.Drawing.Point(0, 0);
            this.lstRadio.MultiSelect = false;
            this.lstRadio.Name = "lstRadio";
            this.lstRadio.ShowItemToolTips = true;
            this.lstRadio.Size = new System.Drawing.Size(304, 191);
            this.lstRadio.StateImageList = this.imgIcons;
            this.lstRadio.TabIndex = 3;
            this.lstRadio.UseCompatibleStateImageBehavior = false;
            this.lstRadio.View = System.Windows.Forms.View.Details;
            this.lstRadio.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // colRadC
            // 
            this.colRadC.Text = "Country";
            this.colRadC.Width = 86;
            // 
            // colRadName
            // 
            this.colRadName.Text = "Name";
            this.colRadName.Width = 135;
            // 
            // channelsContextMenu
            // 
            this.channelsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playChannelToolStripMenuItem,
            this.addToFavoritesToolStripMenuItem,
            this.tagChannelToolStripMenuItem,
            this.toolStripSeparator3,
            this.addNewChannelToolStripMenuItem,
            this.editChannelToolStripMenuItem,
            this.removeChannelToolStripMenuItem});
            this.channelsContextMenu.Name = "contextMenuStrip1";
            this.channelsContextMenu.Size = new System.Drawing.Size(167, 142);
            // 
            // playChannelToolStripMenuItem
            // 
            this.playChannelToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playChannelToolStripMenuItem.Name = "playChannelToolStripMenuItem";
            this.playChannelToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.playChannelToolStripMenuItem.Text = "Play Channel";
            this.playChannelToolStripMenuItem.Click += new System.EventHandler(this.playChannelToolStripMenuItem_Click);
            // 
            // addToFavoritesToolStripMenuItem
            // 
            this.addToFavoritesToolStripMenuItem.Name = "addToFavoritesToolStripMenuItem";
            this.addToFavoritesToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addToFavoritesToolStripMenuItem.Text = "Add to Favorites";
            this.addToFavoritesToolStripMenuItem.Click += new System.EventHandler(this.addToFavoritesToolStripMenuItem_Click);
            // 
            // tagChannelToolStripMenuItem
            // 
            this.tagChannelToolStripMenuItem.Name = "tagChannelToolStripMenuItem";
            this.tagChannelToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.tagChannelToolStripMenuItem.Text = "Channel Tag";
            this.tagChannelToolStripMenuItem.Click += new System.EventHandler(this.tagChannelToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
            // 
            // addNewChannelToolStripMenuItem
            // 
            this.addNewChannelToolStripMenuItem.Name = "addNewChannelToolStripMenuItem";
            this.addNewChannelToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addNewChannelToolStripMenuItem.Text = "Add new channel";
            this.addNewChannelToolStripMenuItem.Click += new System.EventHandler(this.addNewChannelToolStripMenuItem_Click);
            // 
            // editChannelToolStripMenuItem
            // 
            this.editChannelToolStripMenuItem.Name = "editChannelToolStripMenuItem";
            this.editChannelToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.editChannelToolStripMenuItem.Text = "Edit Channel";
            this.editChannelToolStripMenuItem.Click += new System.EventHandler(this.editChannelToolStripMenuItem_Click);
            // 
            // removeChannelToolStripMenuItem
            // 
            this.removeChannelToolStripMenuItem.Name = "removeChannelToolStripMenuItem";
            this.removeChannelToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.removeChannelToolStripMenuItem.Text = "Remove Channel";
            this.removeChannelToolStripMenuItem.Click += new System.EventHandler(this.removeChannelToolStripMenuItem_Click);
            // 
            // imgIcons
            // 
            this.imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgIcons.ImageStream")));
            this.imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgIcons.Images.SetKeyName(0, "radio.png");
            this.imgIcons.Images.SetKeyName(1, "plasma-tv.png");
            this.imgIcons.Images.SetKeyName(2, "delete2.png");
            this.imgIcons.Images.SetKeyName(3, "radio_check.png");
            this.imgIcons.Images.SetKeyName(4, "radio_delete.png");
            this.imgIcons.Images.SetKeyName(5, "radio_warning.png");
            this.imgIcons.Images.SetKeyName(6, "plasma-tv_check.png");
            this.imgIcons.Images.SetKeyName(7, "plasma-tv_delete.png");
            this.imgIcons.Images.SetKeyName(8, "plasma-tv_warning.png");
            // 
            // lstChannels
            // 
            this.lstChannels.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lstChannels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTVC,
            this.colTVName});
            this.lstChannels.ContextMenuStrip = this.channelsContextMenu;
            this.lstChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstChannels.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lstChannels.ForeColor = System.Drawing.Color.Black;
            this.lstChannels.FullRowSelect = true;
            this.lstChannels.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstChannels.Location = new System.Drawing.Point(0, 0);
            this.lstChannels.Margin = new System.Windows.Forms.Padding(0);
            this.lstChannels.MultiSelect = false;
            this.lstChannels.Name = "lstChannels";
            this.lstChannels.Size = new System.Drawing.Size(304, 191);
            this.lstChannels.StateImageList = this.imgIcons;
            this.lstChannels.TabIndex = 2;
            this.lstChannels.UseCompatibleStateImageBehavior = false;
            this.lstChannels.View = System.Windows.Forms.View.Details;
            this.lstChannels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // colTVC
            // 
            this.colTVC.Text = "Country";
            this.colTVC.Width = 86;
            // 
            // colTVName
            // 
            this.colTVName.Text = "Name";
            this.colTVName.Width = 193;
            // 
            // lstRecent
            // 
            this.lstRecent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lstRecent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstRecent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRecC,
            this.colRecName});
            this.lstRecent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRecent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lstRecent.ForeColor = System.Drawing.Color.Black;
            this.lstRecent.FullRowSelect = true;
            this.lstRecent.Location = new System.Drawing.Point(0, 0);
            this.lstRecent.MultiSelect = false;
            this.lstRecent.Name = "lstRecent";
            this.lstRecent.Size = new System.Drawing.Size(304, 191);
            this.lstRecent.StateImageList = this.imgIcons;
            this.lstRecent.TabIndex = 3;
            this.lstRecent.UseCompatibleStateImageBehavior = false;
            this.lstRecent.View = System.Windows.Forms.View.Details;
            this.lstRecent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // colRecC
            // 
            this.colRecC.Text = "Country";
            this.colRecC.Width = 87;
            // 
            // colRecName
            // 
            this.colRecName.Text = "Name";
            this.colRecName.Width = 135;
            // 
            // lstFavorites
            // 
            this.lstFavorites.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lstFavorites.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFavorites.CheckBoxes = true;
            this.lstFavorites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFavC,
            this.colFavName});
            this.lstFavorites.ContextMenuStrip = this.mnuFavorites;
            this.lstFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFavorites.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lstFavorites.ForeColor = System.Drawing.Color.Black;
            this.lstFavorites.FullRowSelect = true;
            this.lstFavorites.Location = new System.Drawing.Point(0, 0);
            this.lstFavorites.MultiSelect = false;
            this.lstFavorites.Name = "lstFavorites";
            this.lstFavorites.ShowItemToolTips = true;
            this.lstFavorites.Size = new System.Drawing.Size(304, 191);
            this.lstFavorites.TabIndex = 4;
            this.lstFavorites.UseCompatibleStateImageBehavior = false;
            this.lstFavorites.View = System.Windows.Forms.View.Details;
            this.lstFavorites.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // colFavC
            // 
            this.colFavC.Text = "Country";
            this.colFavC.Width = 86;
            // 
            // colFavName
            // 
            this.colFavName.Text = "Name";
            this.colFavName.Width = 135;
            // 
            // mnuFavorites
            // 
            this.mnuFavorites.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelectAll,
            this.btnDeselectAll,
            this.btnDeleteSel});
            this.mnuFavorites.Name = "mnuFavorites";
            this.mnuFavorites.Size = new System.Drawing.Size(155, 70);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(154, 22);
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new System.Drawing.Size(154, 22);
            this.btnDeselectAll.Text = "Deselect All";
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselAll_Click);
            // 
            // btnDeleteSel
            // 
            this.btnDeleteSel.Name = "btnDeleteSel";
            this.btnDeleteSel.Size = new System.Drawing.Size(154, 22);
            this.btnDeleteSel.Text = "Delete Selected";
            this.btnDeleteSel.Click += new System.EventHandler(this.btnDelSelected_Click);
            // 
            // MainContainer
            // 
            this.MainContainer.BackColor = System.Drawing.Color.White;
            this.MainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainContainer.Location = new System.Drawing.Point(0, 55);
            this.MainContainer.Name = "MainContainer";
            // 
            // MainContainer.Panel1
            // 
            this.MainContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.MainContainer.Panel1.Controls.Add(this.panel1);
            this.MainContainer.Panel1.Controls.Add(this.panBrowser);
            // 
            // MainContainer.Panel2
            // 
            this.MainContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.MainContainer.Panel2.Controls.Add(this.WB2);
            this.MainContainer.Panel2.Controls.Add(this.MP);
            this.MainContainer.Size = new System.Drawing.Size(1088, 441);
            this.MainContainer.SplitterDistance = 304;
            this.MainContainer.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstChannels);
            this.panel1.Controls.Add(this.lstRadio);
            this.panel1.Controls.Add(this.lstRecent);
            this.panel1.Controls.Add(this.lstFavorites);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 191);
            this.panel1.TabIndex = 6;
            // 
            // panBrowser
            // 
            this.panBrowser.Controls.Add(this.wb);
            this.panBrowser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBrowser.Location = new System.Drawing.Point(0, 191);
            this.panBrowser.Name = "panBrowser";
            this.panBrowser.Size = new System.Drawing.Size(304, 250);
            this.panBrowser.TabIndex = 5;
            // 
            // wb
            // 
            this.wb.AllowWebBrowserDrop = false;
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.IsWebBrowserContextMenuEnabled = false;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.ScriptErrorsSuppressed = true;
            this.wb.ScrollBarsEnabled = false;
            this.wb.Size = new System.Drawing.Size(304, 250);
            this.wb.TabIndex = 0;
            this.wb.Url = new System.Uri("http://www.promo.example/show.php", System.UriKind.Absolute);
            this.wb.WebBrowserShortcutsEnabled = false;
            // 
            // WB2
            // 
            this.WB2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WB2.Enabled = true;
            this.WB2.Location = new System.Drawing.Point(0, 0);
            this.WB2.MinimumSize = new System.Drawing.Size(20, 20);
            this.WB2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WB2.OcxState")));
            this.WB2.Size = new System.Drawing.Size(780, 441);
            this.WB2.TabIndex = 14;
            this.WB2.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // tmrExpire
            // 
            this.tmrExpire.Interval = 300000;
            this.tmrExpire.Tick += new System.EventHandler(this.tmrExpire_Tick);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.AutoSize = false;
            this.toolStripMenu.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStripMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTVChannels,
            this.toolRadioChannels,
            this.toolStripSeparator5,
            this.toolChannels,
            this.toolRecent,
            this.toolFavorites,
            this.toolStripSeparator7,
            this.toolPlay,
            this.toolStop,
            this.toolStripSeparator1,
            this.toolAddToFavorites,
            this.toolFitToScreen,
            this.toolStripSeparator2,
            this.toolUpdate,
            this.toolReport,
            this.toolStripSupport});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(1088, 55);
            this.toolStripMenu.TabIndex = 17;
            this.toolStripMenu.Text = "toolStrip1";
            // 
            // toolTVChannels
            // 
            this.toolTVChannels.AutoSize = false;
            this.toolTVChannels.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolTVChannels.Image = ((System.Drawing.Image)(resources.GetObject("toolTVChannels.Image")));
            this.toolTVChannels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolTVChannels.Name = "toolTVChannels";
            this.toolTVChannels.Size = new System.Drawing.Size(120, 52);
            this.toolTVChannels.Text = "TV Channels";
            this.toolTVChannels.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTVChannels.Click += new System.EventHandler(this.toolTVChannels_Click);
            // 
            // toolRadioChannels
            // 
            this.toolRadioChannels.AutoSize = false;
            this.toolRadioChannels.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolRadioChannels.Image = ((System.Drawing.Image)(resources.GetObject("toolRadioChannels.Image")));
            this.toolRadioChannels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRadioChannels.Name = "toolRadioChannels";
            this.toolRadioChannels.Size = new System.Drawing.Size(120, 52);
            this.toolRadioChannels.Text = "Radio Channels";
            this.toolRadioChannels.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolRadioChannels.Click += new System.EventHandler(this.toolRadioChannels_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 55);
            // 
            // toolChannels
            // 
            this.toolChannels.AutoSize = false;
            this.toolChannels.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolChannels.CheckOnClick = true;
            this.toolChannels.Image = ((System.Drawing.Image)(resources.GetObject("toolChannels.Image")));
            this.toolChannels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolChannels.Name = "toolChannels";
            this.toolChannels.Size = new System.Drawing.Size(60, 52);
            this.toolChannels.Text = "Channels";
            this.toolChannels.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolChannels.Click += new System.EventHandler(this.toolChannels_Click);
            // 
            // toolRecent
            // 
            this.toolRecent.AutoSize = false;
            this.toolRecent.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolRecent.CheckOnClick = true;
            this.toolRecent.Image = ((System.Drawing.Image)(resources.GetObject("toolRecent.Image")));
            this.toolRecent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRecent.Name = "toolRecent";
            this.toolRecent.Size = new System.Drawing.Size(60, 52);
            this.toolRecent.Text = "Recent";
            this.toolRecent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolRecent.Click += new System.EventHandler(this.toolRecent_Click);
            // 
            // toolFavorites
            // 
            this.toolFavorites.AutoSize = false;
            this.toolFavorites.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolFavorites.CheckOnClick = true;
            this.toolFavorites.Image = ((System.Drawing.Image)(resources.GetObject("toolFavorites.Image")));
            this.toolFavorites.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFavorites.Name = "toolFavorites";
            this.toolFavorites.Size = new System.Drawing.Size(60, 52);
            this.toolFavorites.Text = "Favorites";
            this.toolFavorites.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolFavorites.Click += new System.EventHandler(this.toolFavorites_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 55);
            // 
            // toolPlay
            // 
            this.toolPlay.AutoSize = false;
            this.toolPlay.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolPlay.Image = ((System.Drawing.Image)(resources.GetObject("toolPlay.Image")));
            this.toolPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPlay.Name = "toolPlay";
            this.toolPlay.Size = new System.Drawing.Size(52, 52);
            this.toolPlay.Text = "Play";
            this.toolPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPlay.ToolTipText = "Play";
            this.toolPlay.Click += new System.EventHandler(this.toolPlay_Click);
            // 
            // toolStop
            // 
            this.toolStop.AutoSize = false;
            this.toolStop.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStop.Image")));
            this.toolStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStop.Name = "toolStop";
            this.toolStop.Size = new System.Drawing.Size(52, 52);
            this.toolStop.Text = "Stop";
            this.toolStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStop.ToolTipText = "Stop";
            this.toolStop.Click += new System.EventHandler(this.toolStop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // toolAddToFavorites
            // 
            this.toolAddToFavorites.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolAddToFavorites.Image = ((System.Drawing.Image)(resources.GetObject("toolAddToFavorites.Image")));
            this.toolAddToFavorites.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAddToFavorites.Name = "toolAddToFavorites";
            this.toolAddToFavorites.Size = new System.Drawing.Size(95, 52);
            this.toolAddToFavorites.Text = "Add to favorites";
            this.toolAddToFavorites.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolAddToFavorites.Click += new System.EventHandler(this.toolAddToFavorites_Click);
            // 
            // toolFitToScreen
            // 
            this.toolFitToScreen.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolFitToScreen.Image = ((System.Drawing.Image)(resources.GetObject("toolFitToScreen.Image")));
            this.toolFitToScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFitToScreen.Name = "toolFitToScreen";
            this.toolFitToScreen.Size = new System.Drawing.Size(79, 52);
            this.toolFitToScreen.Text = "Fit To Screen";
            this.toolFitToScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolFitToScreen.ToolTipText = "Fit To Screen";
            this.toolFitToScreen.Click += new System.EventHandler(this.toolFitToScreen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolUpdate
            // 
            this.toolUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolUpdate.Image")));
            this.toolUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUpdate.Name = "toolUpdate";
            this.toolUpdate.Size = new System.Drawing.Size(99, 52);
            this.toolUpdate.Text = "Update channels";
            this.toolUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolUpdate.ToolTipText = "Get the newest channels updates";
            this.toolUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // toolReport
            // 
            this.toolReport.AutoSize = false;
            this.toolReport.Image = ((System.Drawing.Image)(resources.GetObject("toolReport.Image")));
            this.toolReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolReport.Name = "toolReport";
            this.toolReport.Size = new System.Drawing.Size(49, 52);
            this.toolReport.Text = "Report";
            this.toolReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolReport.ToolTipText = "Upload channel taggings.";
            this.toolReport.Visible = false;
            this.toolReport.Click += new System.EventHandler(this.toolReport_Click);
            // 
            // toolStripSupport
            // 
            this.toolStripSupport.AutoSize = false;
            this.toolStripSupport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSupport.Image")));
            this.toolStripSupport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSupport.Name = "toolStripSupport";
            this.toolStripSupport.Size = new System.Drawing.Size(49, 52);
            this.toolStripSupport.Text = "Help";
            this.toolStripSupport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripSupport.ToolTipText = "Get Help";
            this.toolStripSupport.Visible = false;
            this.toolStripSupport.Click += new System.EventHandler(this.toolStripSupport_Click);
            // 
            // panBottom
            // 
            this.panBottom.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panBottom.Controls.Add(this.btnMute);
            this.panBottom.Controls.Add(this.toolCountries);
            this.panBottom.Controls.Add(this.trakVolume);
            this.panBottom.Controls.Add(this.panUpdate);
            this.panBottom.Controls.Add(this.toolStatus);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 496);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(1088, 32);
            this.panBottom.TabIndex = 18;
            // 
            // btnMute
            // 
            this.btnMute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMute.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMute.BackColor = System.Drawing.Color.Transparent;
            this.btnMute.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnMute.FlatAppearance.BorderSize = 0;
            this.btnMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Honeydew;
            this.btnMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMute.ImageIndex = 0;
            this.btnMute.ImageList = this.imgButtons;
            this.btnMute.Location = new System.Drawing.Point(1046, 4);
            this.btnMute.Name = "btnMute";
            this.btnMute.Size = new System.Drawing.Size(23, 23);
            this.btnMute.TabIndex = 24;
            this.btnMute.UseVisualStyleBackColor = false;
            this.btnMute.CheckedChanged += new System.EventHandler(this.btnMute_CheckedChanged);
            this.btnMute.MouseEnter += new System.EventHandler(this.controlBtn_MouseEnter);
            this.btnMute.MouseLeave += new System.EventHandler(this.controlBtn_MouseLeave);
            // 
            // toolCountries
            // 
            this.toolCountries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCountries.FormattingEnabled = true;
            this.toolCountries.Location = new System.Drawing.Point(41, 5);
            this.toolCountries.Name = "toolCountries";
            this.toolCountries.Size = new System.Drawing.Size(157, 21);
            this.toolCountries.TabIndex = 14;
            this.toolCountries.SelectedIndexChanged += new System.EventHandler(this.toolCountry_SelectedIndexChanged);
            // 
            // trakVolume
            // 
            this.trakVolume.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.trakVolume.BackColor = System.Drawing.Color.LightSteelBlue;
            this.trakVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.trakVolume.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.trakVolume.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trakVolume.ForeColor = System.Drawing.Color.White;
            this.trakVolume.IndentHeight = 6;
            this.trakVolume.Location = new System.Drawing.Point(901, -4);
            this.trakVolume.Maximum = 100;
            this.trakVolume.Minimum = 0;
            this.trakVolume.Name = "trakVolume";
            this.trakVolume.Size = new System.Drawing.Size(143, 35);
            this.trakVolume.SmallChange = 10;
            this.trakVolume.TabIndex = 23;
            this.trakVolume.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.trakVolume.TickColor = System.Drawing.Color.Black;
            this.trakVolume.TickFrequency = 10;
            this.trakVolume.TickHeight = 2;
            this.trakVolume.TrackerColor = System.Drawing.Color.RoyalBlue;
            this.trakVolume.TrackerSize = new System.Drawing.Size(8, 20);
            this.trakVolume.TrackLineColor = System.Drawing.Color.Black;
            this.trakVolume.TrackLineHeight = 2;
            this.trakVolume.Value = 0;
            this.trakVolume.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.trakVolume_ValueChanged);
            // 
            // panUpdate
            // 
            this.panUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panUpdate.Controls.Add(this.btnCancelUpdate);
            this.panUpdate.Controls.Add(this.txtUpdateProgress);
            this.panUpdate.Controls.Add(this.pbUpdateProgress);
            this.panUpdate.Location = new System.Drawing.Point(254, 4);
            this.panUpdate.Name = "panUpdate";
            this.panUpdate.Size = new System.Drawing.Size(641, 22);
            this.panUpdate.TabIndex = 25;
            this.panUpdate.Visible = false;
            // 
            // btnCancelUpdate
            // 
            this.btnCancelUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelUpdate.ImageKey = "delete2.png";
            this.btnCancelUpdate.ImageList = this.imgIcons;
            this.btnCancelUpdate.Location = new System.Drawing.Point(1, 0);
            this.btnCancelUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelUpdate.Name = "btnCancelUpdate";
            this.btnCancelUpdate.Size = new System.Drawing.Size(62, 22);
            this.btnCancelUpdate.TabIndex = 27;
            this.btnCancelUpdate.Text = "Cancel";
            this.btnCancelUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelUpdate.UseVisualStyleBackColor = true;
            this.btnCancelUpdate.Click += new System.EventHandler(this.btnCancelUpdate_Click);
            // 
            // txtUpdateProgress
            // 
            this.txtUpdateProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpdateProgress.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtUpdateProgress.Location = new System.Drawing.Point(64, 1);
            this.txtUpdateProgress.Name = "txtUpdateProgress";
            this.txtUpdateProgress.Size = new System.Drawing.Size(418, 20);
            this.txtUpdateProgress.TabIndex = 26;
            this.txtUpdateProgress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pbUpdateProgress
            // 
            this.pbUpdateProgress.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbUpdateProgress.Location = new System.Drawing.Point(483, 0);
            this.pbUpdateProgress.Name = "pbUpdateProgress";
            this.pbUpdateProgress.Size = new System.Drawing.Size(156, 22);
            this.pbUpdateProgress.TabIndex = 25;
            // 
            // toolStatus
            // 
            this.toolStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStatus.Location = new System.Drawing.Point(254, 4);
            this.toolStatus.Name = "toolStatus";
            this.toolStatus.Size = new System.Drawing.Size(641, 21);
            this.toolStatus.TabIndex = 15;
            // 
            // tmrCheckServer
            // 
            this.tmrCheckServer.Enabled = true;
            this.tmrCheckServer.Interval = 600000;
            this.tmrCheckServer.Tick += new System.EventHandler(this.tmrCheckServer_Tick);
            // 
            // imgUpdate
            // 
            this.imgUpdate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgUpdate.ImageStream")));
            this.imgUpdate.TransparentColor = System.Drawing.Color.Transparent;
            this.imgUpdate.Images.SetKeyName(0, "document.png");
            this.imgUpdate.Images.SetKeyName(1, "document_new.png");
            this.imgUpdate.Images.SetKeyName(2, "document_hoover.png");
            this.imgUpdate.Images.SetKeyName(3, "document_new_hoover.png");
            // 
            // lblLink
            // 
            this.lblLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLink.AutoSize = true;
            this.lblLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLink.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblLink.Location = new System.Drawing.Point(832, 19);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(251, 15);
            this.lblLink.TabIndex = 19;
            this.lblLink.Text = "Get HD quality Satellite TV via Internet";
            this.lblLink.Click += new System.EventHandler(this.lblLink_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1088, 528);
            this.Controls.Add(this.MainContainer);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.lblLink);
            this.Controls.Add(this.toolStripMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1070, 550);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Live TV Software - Watch Movie, Sport and TV Shows Online";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.MP)).EndInit();
            this.channelsContextMenu.ResumeLayout(false);
            this.mnuFavorites.ResumeLayout(false);
            this.MainContainer.Panel1.ResumeLayout(false);
            this.MainContainer.Panel2.ResumeLayout(false);
            this.MainContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panBrowser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WB2)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.panUpdate.ResumeLayout(false);
            this.panUpdate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipControlBox;
        private AxWMPLib.AxWindowsMediaPlayer MP;
        private System.Windows.Forms.ListView lstChannels;
        private System.Windows.Forms.ColumnHeader colTVC;
        private System.Windows.Forms.ColumnHeader colTVName;
        private System.Windows.Forms.ListView lstRadio;
        private System.Windows.Forms.ColumnHeader colRadC;
        private System.Windows.Forms.ColumnHeader colRadName;
        private System.Windows.Forms.ListView lstRecent;
        private System.Windows.Forms.ColumnHeader colRecC;
        private System.Windows.Forms.ColumnHeader colRecName;
        private System.Windows.Forms.ListView lstFavorites;
        private System.Windows.Forms.ColumnHeader colFavC;
        private System.Windows.Forms.ColumnHeader colFavName;
        private System.Windows.Forms.SplitContainer MainContainer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ImageList imgButtons;
        private System.Windows.Forms.Timer tmrExpire;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolChannels;
        private System.Windows.Forms.ToolStripButton toolRecent;
        private System.Windows.Forms.ToolStripButton toolFavorites;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolTVChannels;
        private System.Windows.Forms.ToolStripButton toolRadioChannels;
        private System.Windows.Forms.ToolStripButton toolPlay;
        private System.Windows.Forms.ToolStripButton toolStop;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label toolStatus;
        private EConTech.Windows.MACUI.MACTrackBar trakVolume;
        private System.Windows.Forms.ComboBox toolCountries;
        private System.Windows.Forms.ImageList imgIcons;
        private System.Windows.Forms.ToolStripButton toolAddToFavorites;
        private System.Windows.Forms.ContextMenuStrip mnuFavorites;
        private System.Windows.Forms.ToolStripMenuItem btnSelectAll;
        private System.Windows.Forms.ToolStripMenuItem btnDeselectAll;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteSel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolFitToScreen;
        private System.Windows.Forms.CheckBox btnMute;
        private System.Windows.Forms.ProgressBar pbUpdateProgress;
        private System.Windows.Forms.Timer tmrCheckServer;
        private System.Windows.Forms.Panel panUpdate;
        private System.Windows.Forms.TextBox txtUpdateProgress;
        private System.Windows.Forms.Button btnCancelUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolUpdate;
        private System.Windows.Forms.ImageList imgUpdate;
        private System.Windows.Forms.ContextMenuStrip channelsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem tagChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolReport;
        private System.Windows.Forms.ToolStripButton toolStripSupport;
        public AxSHDocVw.AxWebBrowser WB2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem addNewChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToFavoritesToolStripMenuItem;
        private System.Windows.Forms.Label lblLink;
        private System.Windows.Forms.Panel panBrowser;
        private System.Windows.Forms.WebBrowser wb;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker getUpdates;
    }
}
