namespace Live {
	partial class Form1 {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.options_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.shutdown_computer_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_page = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.random_ToolStripMenuItemPage = new System.Windows.Forms.ToolStripMenuItem();
			this.sequential_ToolStripMenuItemPage = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_button = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.preset_ToolStripMenuItemButton = new System.Windows.Forms.ToolStripMenuItem();
			this.color_ToolStripMenuItemButton = new System.Windows.Forms.ToolStripMenuItem();
			this.panel_tools = new System.Windows.Forms.FlowLayoutPanel();
			this.button_3d = new System.Windows.Forms.Button();
			this.button_dmx = new System.Windows.Forms.Button();
			this.pictureBox_timeline = new System.Windows.Forms.PictureBox();
			this.textBox_manual_bpm = new System.Windows.Forms.TextBox();
			this.button_manual_bpm = new System.Windows.Forms.Button();
			this.panel_boards = new System.Windows.Forms.TableLayoutPanel();
			this.timer_dmx = new System.Windows.Forms.Timer(this.components);
			this.timer_calendar = new System.Windows.Forms.Timer(this.components);
			this.timer_manual_bpm = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.options_ToolStripMenuItem,
				this.shutdown_computer_ToolStripMenuItem,
				this.exit_ToolStripMenuItem,
				this.help_ToolStripMenuItem});
			this.options_ToolStripMenuItem.Click += new System.EventHandler(this.options_ToolStripMenuItem_Click);
			this.shutdown_computer_ToolStripMenuItem.Click += new System.EventHandler(this.shutdown_computer_ToolStripMenuItem_Click);
			this.exit_ToolStripMenuItem.Click += new System.EventHandler(this.exit_ToolStripMenuItem_Click);
			this.help_ToolStripMenuItem.Click += new System.EventHandler(this.help_ToolStripMenuItem_Click);
			// 
			// contextMenuStrip_page: the menu of a board's tabs
			// 
			this.contextMenuStrip_page.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.random_ToolStripMenuItemPage,
				this.sequential_ToolStripMenuItemPage});
			this.contextMenuStrip_page.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_page_Opening);
			this.random_ToolStripMenuItemPage.Click += new System.EventHandler(this.random_ToolStripMenuItemPage_Click);
			this.sequential_ToolStripMenuItemPage.Click += new System.EventHandler(this.sequential_ToolStripMenuItemPage_Click);
			// 
			// contextMenuStrip_button: the menu of a board's buttons
			// 
			this.contextMenuStrip_button.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.preset_ToolStripMenuItemButton,
				this.color_ToolStripMenuItemButton});
			this.preset_ToolStripMenuItemButton.Click += new System.EventHandler(this.preset_ToolStripMenuItemButton_Click);
			this.color_ToolStripMenuItemButton.Click += new System.EventHandler(this.color_ToolStripMenuItemButton_Click);
			// 
			// panel_tools
			// 
			this.panel_tools.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_tools.Height = 34;
			this.panel_tools.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.button_3d,
				this.button_dmx,
				this.pictureBox_timeline,
				this.textBox_manual_bpm,
				this.button_manual_bpm});
			this.button_3d.Size = new System.Drawing.Size(40, 26);
			this.button_3d.Text = "3D";
			this.button_dmx.Size = new System.Drawing.Size(40, 26);
			this.button_dmx.Text = "DMX";
			this.pictureBox_timeline.Size = new System.Drawing.Size(26, 26);
			this.pictureBox_timeline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.textBox_manual_bpm.Size = new System.Drawing.Size(50, 26);
			this.textBox_manual_bpm.Leave += new System.EventHandler(this.textBox_manual_bpm_Leave);
			this.button_manual_bpm.Size = new System.Drawing.Size(60, 26);
			this.button_manual_bpm.Text = "BPM";
			this.button_manual_bpm.Click += new System.EventHandler(this.button_manual_bpm_Click);
			// 
			// panel_boards: the boards, side by side, two by two for four
			// 
			this.panel_boards.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// timers
			// 
			this.timer_dmx.Interval = 40;
			this.timer_dmx.Tick += new System.EventHandler(this.timer_dmx_Tick);
			this.timer_calendar.Interval = 500;
			this.timer_calendar.Tick += new System.EventHandler(this.timer_calendar_Tick);
			this.timer_manual_bpm.Tick += new System.EventHandler(this.timer_manual_bpm_Tick);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.panel_boards);
			this.Controls.Add(this.panel_tools);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Text = "LIVE";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem options_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem shutdown_computer_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exit_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem help_ToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_page;
		private System.Windows.Forms.ToolStripMenuItem random_ToolStripMenuItemPage;
		private System.Windows.Forms.ToolStripMenuItem sequential_ToolStripMenuItemPage;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_button;
		private System.Windows.Forms.ToolStripMenuItem preset_ToolStripMenuItemButton;
		private System.Windows.Forms.ToolStripMenuItem color_ToolStripMenuItemButton;
		private System.Windows.Forms.FlowLayoutPanel panel_tools;
		private System.Windows.Forms.Button button_3d;
		private System.Windows.Forms.Button button_dmx;
		private System.Windows.Forms.PictureBox pictureBox_timeline;
		private System.Windows.Forms.TextBox textBox_manual_bpm;
		private System.Windows.Forms.Button button_manual_bpm;
		private System.Windows.Forms.TableLayoutPanel panel_boards;
		private System.Windows.Forms.Timer timer_dmx;
		private System.Windows.Forms.Timer timer_calendar;
		private System.Windows.Forms.Timer timer_manual_bpm;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TabControl[] tabControl_board;
	}
}
