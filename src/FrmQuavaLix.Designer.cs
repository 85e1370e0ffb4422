using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
	partial class FrmQuavaLix
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Category = new TextBox { Width = 230 };
			LimitResults = new TextBox { Width = 230 };
			IsDebug = new CheckBox { Text = "Debug", Width = 230 };
			IsLoadImages = new CheckBox { Text = "Load images", Width = 230 };
			SaveToList = new TreeView { CheckBoxes = true, Size = new Size(230, 150) };
			BtnAddList = new Button { Text = "Add list", Width = 230 };
			BtnRefreshList = new Button { Text = "Refresh lists", Width = 230 };
			BtnOtherOptions = new Button { Text = "Other options", Width = 230 };
			BtnActions = new Button { Text = "Actions", Width = 230, Visible = false };
			BtnProses = new Button { Text = "Start", Width = 230 };
			BtnContinue = new Button { Text = "Continue", Width = 230 };
			BtnExportToExcel = new Button { Text = "Export to Excel", Width = 230, Visible = false };
			Progres = new ProgressBar { Width = 230, Visible = false };
			Waiting = new Label { Text = "Waiting...", Width = 230, Visible = false };
			Result = new DataGridList<Lead> { Dock = DockStyle.Fill };
			Browser = new Browser { Dock = DockStyle.Bottom, Height = 80 };
			Log = new DataGridList<Log> { Dock = DockStyle.Bottom, Height = 150 };
			timerSaveSetting = new Timer(components) { Interval = 5000 };
			timerSaveToDb = new Timer(components) { Interval = 10000 };
			TimerWaiting = new Timer(components);
			var panel = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 250, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
			panel.Controls.AddRange(new Control[]
			{
				new Label { Text = "Category", AutoSize = true }, Category,
				new Label { Text = "Limit results", AutoSize = true }, LimitResults,
				IsDebug, IsLoadImages, new Label { Text = "Save to lists", AutoSize = true }, SaveToList, BtnAddList, BtnRefreshList, BtnOtherOptions, BtnActions,
				BtnProses, BtnContinue, BtnExportToExcel, Progres, Waiting,
			});
			Controls.AddRange(new Control[] { Result, Browser, Log, panel });
			ClientSize = new Size(900, 600);
			Text = "QuavaLix";
			Load += FrmQuavaLix_Load;
			SaveToList.AfterCheck += SaveToList_AfterCheck;
			BtnAddList.Click += BtnAddList_Click;
			BtnRefreshList.Click += BtnRefreshList_Click;
			BtnOtherOptions.Click += BtnOtherOptions_Click;
			BtnProses.Click += BtnProses_Click;
			BtnExportToExcel.Click += BtnExportToExcel_Click;
			timerSaveSetting.Tick += timerSaveSetting_Tick;
			timerSaveToDb.Tick += timerSaveToDb_Tick;
			TimerWaiting.Tick += TimerWaiting_Tick;
		}

		private TextBox Category;
		private TextBox LimitResults;
		private CheckBox IsDebug;
		private CheckBox IsLoadImages;
		private TreeView SaveToList;
		private Button BtnAddList;
		private Button BtnRefreshList;
		private Button BtnOtherOptions;
		private Button BtnActions;
		private Button BtnProses;
		private Button BtnContinue;
		private Button BtnExportToExcel;
		private ProgressBar Progres;
		private Label Waiting;
		private DataGridList<Lead> Result;
		private DataGridList<Log> Log;
		private Browser Browser;
		private Timer timerSaveSetting;
		private Timer timerSaveToDb;
		private Timer TimerWaiting;
	}
}
