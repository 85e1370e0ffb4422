/*
 * Starts a run from the form. It checks that a list is selected, copies the form inputs into
 * Session, clears the earlier log, results and targets, and resets the counters. It then locks the
 * inputs, enables both timers, saves the session and finally awaits the browser driver's setup. A
 * dynamic call site, created once and kept in a static field, calls a member on FrmMenu along the
 * way. The step variable records how far setup got so that any failure can be logged.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Sunny.UI;

namespace Obsalin
{
  public partial class FrmQuavaLix : FrmWithCallBack
  {
    /// <summary>
    /// An async void method gives callers no task to observe, so each failure is caught and logged
    /// here instead.
    /// </summary>
    private async void StartProcess()
    {
      int step = 0;
      try
      {
        step = 1;
        if (string.IsNullOrEmpty(this.SaveToList.Text))
        {
          this.ShowWarningDialog(BaseConfig<CT>.Current.SelectListBeforeStart, false);
          // This returns before the start button is disabled, so the form stays usable.
          return;
        }
        step = 2;
        this.BtnProses.Enabled = false;
        step = 3;
        this.Session.Category = this.Category.Text;
        // Non-numeric limit text is replaced by the session's current limit, so the conversion
        // below cannot throw. For example, "abc" with a TargetLimit of 50 becomes "50".
        if (!int.TryParse(this.LimitResults.Text, out int _))
          this.LimitResults.Text = this.Session.TargetLimit.ToString();
        this.Session.TargetLimit = Convert.ToInt32(this.LimitResults.Text);
        this.Session.IsDebug = this.IsDebug.Checked;
        this.Session.IsLoadImage = this.IsLoadImages.Checked;
        step = 4;
        this.Session.LastProcess = Module1.SERT("", 1052248505);
        this.AddLog(BaseConfig<CT>.Current.Starting, Module1.SERT("ჵგლდ", 953815228), true);
        // The binder is built only on the first run. Later runs reuse the cached site.
        if (CallSites.MenuInvoke == null)
        {
          CallSites.MenuInvoke = CallSite<Action<CallSite, object, Account, string>>.Create(Binder.InvokeMember(CSharpBinderFlags.ResultDiscarded, Module1.SERT("⥜⥪⥻⥂⥪⥡⥺⥛⥠⥠⥣⥻⥦⥿", 1112484111), null, typeof(FrmQuavaLix), new CSharpArgumentInfo[3]
          {
            CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
            CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
            CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.Constant, null)
          }));
        }
        // FrmMenu is passed as object, so the member is resolved on its run-time type.
        CallSites.MenuInvoke.Target(CallSites.MenuInvoke, this.FrmMenu, this.Account, Module1.SERT("\uf0b3", 586674307));
        this.Log.ClearData();
        this.Result.ClearData();
        this.Session.Targets.Clear();
        if (this.LimitResults.Text == Module1.SERT("㿕", 903757797))
          this.LimitResults.Text = Module1.SERT("格栽", 1096509453);
        this.Session.SearchKeyword = "";
        this.Session.Category = this.Category.Text;
        this.Session.TargetLimit = Convert.ToInt32(this.LimitResults.Text);
        // This takes the Name of every checked node at any depth. The next line applies the same
        // filter but takes each node's Text.
        this.Session.ListIds = TreeviewHelper.Descendants(this.SaveToList.Nodes).Where(n => n.Checked).Select(n => n.Name).ToList();
        this.Session.ListIdsStr = TreeviewHelper.Descendants(this.SaveToList.Nodes).Where(n => n.Checked).Select(n => n.Text).ToList();
        this.Session.IsDebug = this.IsDebug.Checked;
        // The inputs stay locked while processing, so settings cannot change in the middle of a
        // run.
        this.Category.Enabled = false;
        this.LimitResults.Enabled = false;
        this.SaveToList.Enabled = false;
        this.BtnAddList.Enabled = false;
        this.BtnRefreshList.Enabled = false;
        this.BtnOtherOptions.Enabled = false;
        this.BtnActions.Enabled = false;
        this.Progres.Visible = false;
        this.BtnExportToExcel.Visible = this.Result.Datas.Count > 0;
        this.Session.Page = 1;
        this.Session.ScrollKe = 1;
        this.Session.IsProcessing = true;
        this.Session.IsStopScroll = false;
        this.BtnProses.Text = BaseConfig<CT>.Current.Stop;
        this.Session.JmlInsert = 0;
        this.Session.JmlUpdate = 0;
        this.Session.JmlIgnored = 0;
        step = 5;
        this.timerSaveSetting.Enabled = true;
        this.timerSaveToDb.Enabled = true;
        this.Session.LastUpdate = DateTime.UtcNow;
        // The session is saved after all run state is reset and LastUpdate is set in UTC.
        this.SaveSession(false);
        step = 6;
        // This is awaited last, after the state is ready. Its failures reach the catch with step
        // 6.
        await this.Browser.InitDriver("");
      }
      catch (Exception ex)
      {
        this.AddLog(string.Format(Module1.SERT("", 1336513417), step, ex.Message), Module1.SERT("禾禉禉禔禉", 1453947387), true);
      }
    }

    /// <summary>
    /// The field is static, so every instance of the form shares one call site.
    /// </summary>
    private static class CallSites
    {
      public static CallSite<Action<CallSite, object, Account, string>> MenuInvoke;
    }
  }
}
