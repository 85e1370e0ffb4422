using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Obsalin;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;


namespace Obsalin
{
	public partial class FrmQuavaLix : FrmWithCallBack
	{
		private void CheckLastProcess()
		{
			BtnContinue.Visible = false;
			if (Session.LastProcess == base.ThreeGlobal(0xe043e))
			{
				Category.Enabled = false;
				LimitResults.Enabled = false;
				SaveToList.Enabled = false;
				BtnOtherOptions.Enabled = false;
				BtnActions.Enabled = false;
				Progres.Visible = true;
				BtnExportToExcel.Visible = false;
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
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void Init()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				string[] filters = Session.Cfg.FilterUrls.Split(new string[] { "\r\n" }, StringSplitOptions.None);
				Browser.InitFilterUrl(filters, CoreWebView2WebResourceContext.All);
			}
		}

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
			Session.LastUpdate = DateTime.Now;
			SaveSession(false);
		}

		private void IncreaseProses()
		{
			Progres.Value += 1;
		}
	}
}
