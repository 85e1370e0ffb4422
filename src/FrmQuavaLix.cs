/*
 * Collects leads by downloading JSON for one target URL at a time, shows them in a results grid
 * and stores them in named lists kept in lists.json, while the session (settings, targets,
 * results, logs) persists in a JSON file named after the form code. Loading restores the session,
 * the grids and the lists, then CheckLastProcess resumes a run that was left marked as in
 * progress. GetDetail and TimerWaiting_Tick alternate: each GetDetail call handles one target and
 * arms the timer with a random delay, and each tick calls GetDetail again until targets run out or
 * IsProcessing turns false. Then SaveToDb and OnScroll bring the controls back to idle. While a
 * run is active, two timers keep saving the session and the lists.
 */
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;


namespace Obsalin
{
	public partial class FrmQuavaLix : FrmWithCallBack
	{
		/// <summary>
		/// Load reads Code + ".json" while SaveSession writes Session.Code + ".json", so both name
		/// one file as long as the loaded session's code equals this constant.
		/// </summary>
		private const string Code = "QuavaLix";
		private const string ListsFile = "lists.json";
		/// <summary>
		/// A single shared generator, so delays drawn one after another come from one sequence
		/// rather than from fresh generators seeded alike.
		/// </summary>
		private static readonly Random random = new Random();
		private AppSession Session;
		/// <summary>
		/// List name to saved leads; every key is shown as a SaveToList node whose Name and Text
		/// are both that name.
		/// </summary>
		private Dictionary<string, List<Lead>> Lists;

		public FrmQuavaLix()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A run is resumed when LastProcess holds the value that GetDetail writes on entry;
		/// GetDetail clears it once the targets are exhausted, so a run that finished is not
		/// resumed.
		/// </summary>
		private void CheckLastProcess()
		{
			BtnContinue.Visible = false;
			if (Session.LastProcess == ThreeGlobal(0xe043e))
			{
				Category.Enabled = false;
				LimitResults.Enabled = false;
				SaveToList.Enabled = false;
				BtnOtherOptions.Enabled = false;
				BtnActions.Enabled = false;
				Progres.Visible = true;
				BtnExportToExcel.Visible = false;
				// Must be true before GetDetail, or GetDetail returns after the first target
				// without arming the timer.
				Session.IsProcessing = true;
				Session.IsStopScroll = true;
				BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Stop;
				BtnProses.Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;
				GetDetail();
			}
		}

		private void SetWaitingFinished()
		{
			// Stopping the timer first keeps a pending tick from calling GetDetail after the user
			// stopped.
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void Init()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				// StringSplitOptions.None keeps empty entries: "a\r\n\r\nb" gives three filters,
				// the middle one empty.
				string[] filters = Session.Cfg.FilterUrls.Split(new string[] { "\r\n" }, StringSplitOptions.None);
				Browser.InitFilterUrl(filters, CoreWebView2WebResourceContext.All);
			}
		}

		/// <summary>
		/// Returns the form to idle: options unlocked, Start text shown, both save timers off, and
		/// the session saved with LastUpdate set.
		/// </summary>
		private void OnScroll()
		{
			Session.IsStopScroll = true;
			Session.IsProcessing = false;
			Category.Enabled = true;
			LimitResults.Enabled = true;
			SaveToList.Enabled = true;
			BtnAddList.Enabled = true;
			BtnRefreshList.Enabled = true;
			BtnOtherOptions.Enabled = true;
			BtnActions.Enabled = true;
			BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Start;
			BtnProses.Enabled = true;
			Progres.Visible = false;
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;
			Session.LastUpdate = DateTime.UtcNow;
			SaveSession(false);
		}

		private void IncreaseProses()
		{
			// Stays within Maximum because GetDetail sets Maximum to Value plus the remaining
			// targets, current one included: Value 3 with 2 targets gives Maximum 5, then 4 after
			// this step.
			Progres.Value += 1;
		}

		private void FrmQuavaLix_Load(object sender, EventArgs e)
		{
			// Without a session file, a new session with default settings is used.
			Session = File.Exists(Code + ".json") ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(Code + ".json")) : new AppSession(Code, Code, new AppSettings());
			// A window that opens runs nothing until CheckLastProcess resumes a run.
			Session.IsProcessing = false;
			Category.Text = Session.Category;
			LimitResults.Text = Session.TargetLimit.ToString();
			IsDebug.Checked = Session.IsDebug;
			IsLoadImages.Checked = Session.IsLoadImage;
			Result.Datas.AddRange(Session.Results);
			Log.Datas.AddRange(Session.Logs);
			Session.SetData(Result.Datas, Log.Datas);
			Result.ShowData();
			Log.ShowData();
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			LoadLists(Session.ListIds);
			Init();
			CheckLastProcess();
		}

		private void LoadLists(List<string> checkedLists)
		{
			// Reread from disk each time; previously checked names that no longer exist in the
			// file are simply dropped.
			Lists = File.Exists(ListsFile) ? JsonConvert.DeserializeObject<Dictionary<string, List<Lead>>>(File.ReadAllText(ListsFile)) : new Dictionary<string, List<Lead>>();
			SaveToList.Nodes.Clear();
			foreach (string name in Lists.Keys)
			{
				SaveToList.Nodes.Add(name, name).Checked = checkedLists.Contains(name);
			}
			// Called directly to rebuild the summary text after the nodes were re-added; the
			// handler ignores its arguments.
			SaveToList_AfterCheck(null, null);
		}

		private void SaveLists()
		{
			File.WriteAllText(ListsFile, JsonConvert.SerializeObject(Lists, Formatting.Indented));
		}

		private void SaveToList_AfterCheck(object sender, TreeViewEventArgs e)
		{
			SaveToList.Text = string.Join(", ", TreeviewHelper.Descendants(SaveToList.Nodes).Where(n => n.Checked).Select(n => n.Text));
		}

		private void BtnRefreshList_Click(object sender, EventArgs e)
		{
			// Passes the checked node Names, which equal the list names, so the check state
			// survives the reload.
			LoadLists(TreeviewHelper.Descendants(SaveToList.Nodes).Where(n => n.Checked).Select(n => n.Name).ToList());
		}

		private void BtnAddList_Click(object sender, EventArgs e)
		{
			string name = Microsoft.VisualBasic.Interaction.InputBox(BtnAddList.Text);
			// InputBox returns an empty string on cancel, and names already present are ignored
			// without a message.
			if (name.Length > 0 && !Lists.ContainsKey(name))
			{
				Lists.Add(name, new List<Lead>());
				SaveLists();
				SaveToList.Nodes.Add(name, name);
			}
		}

		private void BtnProses_Click(object sender, EventArgs e)
		{
			// Stopping leaves LastProcess set and OnScroll saves it, so the remaining targets are
			// resumed the next time the form loads.
			if (Session.IsProcessing)
			{
				SetWaitingFinished();
				SaveToDb();
				OnScroll();
			}
			else
			{
				StartProcess();
				// StartProcess locks the button while it starts a run; the same button stops it.
				BtnProses.Enabled = true;
			}
		}

		private void AddLog(string text, string type, bool invoke)
		{
			Action add = () =>
			{
				Log.Datas.Add(new Log { Time = DateTime.Now, Text = text, Type = type });
				Log.ShowData();
			};
			if (invoke)
			{
				// Queued on the UI thread rather than run at once; GetDetail logs this way from
				// its catch.
				BeginInvoke(add);
			}
			else
			{
				add();
			}
		}

		/// <summary>
		/// Writes the session file; the given callers' flag changes nothing in it.
		/// </summary>
		private void SaveSession(bool showLog)
		{
			File.WriteAllText(Session.Code + ".json", JsonConvert.SerializeObject(Session, Formatting.Indented));
		}

		private void timerSaveSetting_Tick(object sender, EventArgs e)
		{
			SaveSession(false);
		}

		private void timerSaveToDb_Tick(object sender, EventArgs e)
		{
			SaveToDb();
		}

		/// <summary>
		/// Saves the results into each checked list: a lead of the same Id is replaced, a new one added,
		/// and one without a phone ignored when only leads with a phone are saved.
		/// </summary>
		private void SaveToDb()
		{
			// Every call goes through all results again, so the timer's repeated saves count the
			// same leads again: 3 results and one checked list give 3 inserts, then 3 updates on
			// each later call. Names with no entry in Lists are skipped.
			foreach (string name in Session.ListIds)
			{
				if (!Lists.TryGetValue(name, out List<Lead> list))
				{
					continue;
				}
				foreach (Lead lead in Result.Datas)
				{
					int index = list.FindIndex(saved => saved.Id == lead.Id);
					// The phone check precedes the Id match, so ignored leads are counted once per
					// list on every call.
					if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone))
					{
						Session.JmlIgnored++;
					}
					else if (index >= 0)
					{
						list[index] = lead;
						Session.JmlUpdate++;
					}
					else
					{
						list.Add(lead);
						Session.JmlInsert++;
					}
				}
			}
			SaveLists();
		}

		/// <summary>
		/// Reads the first target left into a lead, then waits before the next one; ends the run after the last.
		/// </summary>
		private async void GetDetail()
		{
			Session.LastProcess = ThreeGlobal(0xe043e);
			Progres.Maximum = Progres.Value + Session.Targets.Count;
			if (Session.Targets.Count > 0)
			{
				LeadTarget target = Session.Targets[0];
				try
				{
					// The UI thread is free during the await, so a stop can arrive meanwhile; the
					// IsProcessing check below handles it.
					string json = await new WebClient { Encoding = Encoding.UTF8 }.DownloadStringTaskAsync(target.Url);
					EthiopiapropertycentreUserData data = JsonConvert.DeserializeObject<EthiopiapropertycentreUser>(json).data;
					Result.Datas.Add(new Lead { Id = data.id, Name = data.name, Phone = data.phone, Url = target.Url });
					Result.ShowData();
				}
				catch (Exception ex)
				{
					AddLog(target.Url + ": " + ex.Message, Module1.SERT("禾禉禉禔禉", 1453947387), true);
				}
				// Removed even after a failure, so a failing URL is logged once and never retried.
				Session.Targets.Remove(target);
				IncreaseProses();
			}
			if (!Session.IsProcessing)
			{
				return;
			}
			if (Session.Targets.Count > 0)
			{
				Waiting.Visible = true;
				// Next excludes its upper bound, hence + 1: Min 3 and Max 5 give 3, 4 or 5
				// seconds. A Min more than one above Max makes Next throw
				// ArgumentOutOfRangeException.
				TimerWaiting.Interval = 1000 * random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1);
				TimerWaiting.Start();
			}
			else
			{
				// Cleared before the final save, so the next load does not resume a finished run.
				Session.LastProcess = string.Empty;
				SaveToDb();
				OnScroll();
			}
		}

		private void TimerWaiting_Tick(object sender, EventArgs e)
		{
			SetWaitingFinished();
			GetDetail();
		}

		private void BtnExportToExcel_Click(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", RestoreDirectory = true })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					ExportToExcel(dialog.FileName);
				}
			}
		}

		/// <summary>
		/// Writes the results as comma-separated values, which Excel opens.
		/// </summary>
		private void ExportToExcel(string file)
		{
			// Field order matches the header row written below.
			IEnumerable<string> rows = Result.Datas.Select(lead => string.Join(",", new object[] { lead.Id, lead.Name, lead.Phone, lead.Url }.Select(CsvValue)));
			File.WriteAllLines(file, new[] { "Id,Name,Phone,Url" }.Concat(rows), Encoding.UTF8);
		}

		private static string CsvValue(object value)
		{
			string text = Convert.ToString(value);
			// Only values holding a comma, quote or line break are quoted, with inner quotes
			// doubled: Smith, "Jr" becomes "Smith, ""Jr""". Null becomes empty.
			return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
		}

		private void BtnOtherOptions_Click(object sender, EventArgs e)
		{
			// The grid edits Session.Cfg in place, and the settings are saved however the dialog
			// closes.
			using (var dialog = new Form { Text = BtnOtherOptions.Text, Width = 450, Height = 450 })
			{
				dialog.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = Session.Cfg });
				dialog.ShowDialog(this);
			}
			SaveSession(false);
		}
	}
}
