/*
 * Drives the real window through WinForms. Each test opens it in a new temporary folder seeded
 * with session and lists files, pumps messages until a condition holds, and reads private fields
 * by reflection. A repeating timer answers modal dialogs, and one test serves records from a local
 * HTTP listener. Tests run one at a time because each changes the process-wide current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WindowTests
{
    /// <summary>
    /// Static so every timer started by Answer types the most recent text, not the text it was
    /// started with.
    /// </summary>
    private static string answer;

    private FrmQuavaLix window;

    private AppSession Session => Get<AppSession>("Session");

    /// <summary>
    /// Looks the field up by name among private instance fields; a wrong name makes GetField return
    /// null, and GetValue then fails.
    /// </summary>
    private T Get<T>(string field) => (T)typeof(FrmQuavaLix).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);

    private static AppSession Saved() => new AppSession("QuavaLix", "QuavaLix", new AppSettings());

    /// <summary>Opens the window as Program does, in a new working folder holding the given files.</summary>
    private void Open(AppSession session = null, string lists = "{\"A\":[],\"B\":[]}")
    {
        // A fresh folder per test keeps the session and lists files apart between tests, since
        // both are then read and written by relative name.
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName);
        // Lets continuations posted by the window's async code run on this thread whenever Pump
        // calls DoEvents.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        if (session != null)
        {
            File.WriteAllText("QuavaLix.json", JsonConvert.SerializeObject(session));
        }
        File.WriteAllText("lists.json", lists);
        window = Program.CreateWindow();
        window.Show();
        Pump(() => true);
    }

    private static void Pump(Func<bool> done)
    {
        // Polls every 10 ms for up to 20 seconds; the sleep sits in the loop's step, so the first
        // check comes straight after the first DoEvents.
        for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(10))
        {
            Application.DoEvents();
            if (done())
            {
                Application.DoEvents();
                return;
            }
        }
        throw new TimeoutException();
    }

    /// <summary>Answers each modal dialog from now on: types the text into its box, if any, and presses OK.</summary>
    private static void Answer(string text)
    {
        answer = text;
        // A WinForms timer ticks inside a modal dialog's own message loop, so it can press OK
        // while the click that opened the dialog is still running.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            // Copied to a list first because pressing OK closes the dialog and changes the
            // open-forms collection during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                dialog.Controls.OfType<TextBox>().ToList().ForEach(box => box.Text = answer);
                ((Button)dialog.AcceptButton).PerformClick();
            }
        };
        timer.Start();
    }

    [Fact]
    public void OpensOnTheSavedSession()
    {
        AppSession saved = Saved();
        saved.Category = "land";
        saved.TargetLimit = 7;
        saved.IsDebug = true;
        saved.ListIds.Add("B");
        saved.Results.Add(new Lead { Id = 1, Name = "Abebe" });
        saved.Logs.Add(new Log { Text = "done" });
        // The window is expected to fill its controls from the saved session and to share the
        // session's result and log lists with the grids rather than copy them.
        Open(saved);
        Assert.Equal("land", Get<TextBox>("Category").Text);
        Assert.Equal("7", Get<TextBox>("LimitResults").Text);
        Assert.True(Get<CheckBox>("IsDebug").Checked);
        Assert.Equal("B", Get<TreeView>("SaveToList").Text);
        Assert.Same(Get<DataGridList<Lead>>("Result").Datas, Session.Results);
        Assert.Same(Get<DataGridList<Log>>("Log").Datas, Session.Logs);
        Assert.Equal("Abebe", Session.Results.Single().Name);
        Assert.Equal("done", Session.Logs.Single().Text);
        Assert.True(Get<Button>("BtnExportToExcel").Visible);
    }

    [Fact]
    public void AddsAndReloadsLists()
    {
        Open();
        TreeView lists = Get<TreeView>("SaveToList");
        Answer("C");
        Get<Button>("BtnAddList").PerformClick();
        Assert.Equal(new[] { "A", "B", "C" }, lists.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "A", "B", "C" }, JsonConvert.DeserializeObject<Dictionary<string, List<Lead>>>(File.ReadAllText("lists.json")).Keys);
        lists.Nodes["B"].Checked = true;
        // Rewrites the file outside the window so refresh must read it again: A goes and D comes.
        File.WriteAllText("lists.json", "{\"B\":[],\"D\":[]}");
        Get<Button>("BtnRefreshList").PerformClick();
        Assert.Equal(new[] { "B", "D" }, lists.Nodes.Cast<TreeNode>().Select(n => n.Name));
        // B is expected to stay selected because its name is still in the file.
        Assert.Equal("B", lists.Text);
    }

    [Fact]
    public void StartsAndStopsARun()
    {
        Open(lists: "{\"A\":[],\"B\":[],\"C\":[]}");
        Button button = Get<Button>("BtnProses");
        List<Log> log = Get<DataGridList<Log>>("Log").Datas;
        Answer("");
        button.PerformClick();
        Assert.False(Session.IsProcessing);
        Assert.False(File.Exists("QuavaLix.json"));

        TreeNodeCollection lists = Get<TreeView>("SaveToList").Nodes;
        lists["A"].Checked = lists["C"].Checked = true;
        Get<TextBox>("Category").Text = "houses";
        button.PerformClick();
        // The run starts asynchronously; the first log entry shows it has begun.
        Pump(() => log.Count > 0);
        Assert.True(Session.IsProcessing);
        Assert.Equal("houses", Session.Category);
        Assert.Equal(new[] { "A", "C" }, Session.ListIds);
        Assert.Equal(new[] { "A", "C" }, Session.ListIdsStr);
        Assert.Equal(CT.Current.Stop, button.Text);
        Assert.Equal(CT.Current.Starting, log.Single().Text);
        Assert.True(Get<System.Windows.Forms.Timer>("timerSaveToDb").Enabled);
        Assert.True(JsonConvert.DeserializeObject<AppSession>(File.ReadAllText("QuavaLix.json")).IsProcessing);
        // The browser is expected to carry one request filter per CRLF-separated line of the
        // default filter setting.
        Assert.Equal(new AppSettings().FilterUrls.Split(new[] { "\r\n" }, 0), Get<Browser>("Browser").CoreWebView2.Filters.Select(f => f.Key));

        button.PerformClick();
        Assert.False(Session.IsProcessing);
        Assert.Equal(CT.Current.Start, button.Text);
        Assert.False(Get<System.Windows.Forms.Timer>("timerSaveSetting").Enabled);
        Assert.False(JsonConvert.DeserializeObject<AppSession>(File.ReadAllText("QuavaLix.json")).IsProcessing);

        // A limit that can't be read gives way to the session's limit, and the run starts.
        Get<TextBox>("LimitResults").Text = "";
        button.PerformClick();
        Assert.True(Session.IsProcessing);
        Assert.Equal(10, Session.TargetLimit);
        Assert.Equal("10", Get<TextBox>("LimitResults").Text);
    }

    [Fact]
    public void ResumesTheDetailsAndSavesThemIntoTheLists()
    {
        var records = new Dictionary<string, string>
        {
            ["/1"] = "{\"data\":{\"id\":1,\"name\":\"Abebe\",\"phone\":\"0911\"}}",
            ["/2"] = "{\"data\":{\"id\":2,\"name\":\"Kebede\",\"phone\":\"0922\"}}",
            ["/3"] = "{\"data\":{\"id\":3,\"name\":\"Almaz\"}}",
        };
        // Port 0 makes the system pick a free port; the socket is closed at once so HttpListener
        // can bind the same number.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        string address = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}";
        port.Stop();
        using (var server = new HttpListener())
        {
            server.Prefixes.Add(address + "/");
            server.Start();
            new Thread(() =>
            {
                try
                {
                    // Serves until the listener is disposed, when GetContext throws
                    // HttpListenerException and the thread ends.
                    while (true)
                    {
                        HttpListenerContext context = server.GetContext();
                        // Unknown paths get a 404 with an empty body, which makes the /missing
                        // target fail.
                        records.TryGetValue(context.Request.Url.AbsolutePath, out string record);
                        context.Response.StatusCode = record == null ? 404 : 200;
                        byte[] body = Encoding.UTF8.GetBytes(record ?? "");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                }
            }) { IsBackground = true }.Start();

            AppSession saved = Saved();
            // A non-empty LastProcess with saved targets is expected to make the window resume on
            // open; the test later expects it cleared to empty.
            saved.LastProcess = 0xe043e.ToString();
            saved.Cfg.IntervalDetailMin = saved.Cfg.IntervalDetailMax = 1;
            // With this on, a fetched record without a phone, like /3, is expected to be kept out
            // of the lists.
            saved.Cfg.IsSaveOnlyHasPhone = true;
            saved.ListIds.Add("A");
            saved.Targets.AddRange(new[] { "/1", "/missing", "/2", "/3" }.Select(path => new LeadTarget { Url = address + path }));
            Open(saved, "{\"A\":[{\"Id\":1,\"Name\":\"Old\"}],\"B\":[]}");
            Pump(() => !Session.IsProcessing);
        }

        Assert.Equal(new[] { 1, 2, 3 }, Session.Results.Select(lead => lead.Id));
        Assert.Equal("0922", Session.Results[1].Phone);
        Assert.Contains(Session.Logs, entry => entry.Text.Contains("/missing"));
        Assert.Equal(4, Get<ProgressBar>("Progres").Value);
        Assert.Equal(4, Get<ProgressBar>("Progres").Maximum);
        Assert.Empty(Session.Targets);
        Assert.Equal("", Session.LastProcess);
        Assert.Equal(CT.Current.Start, Get<Button>("BtnProses").Text);
        // List A already holds id 1, so id 1 counts as an update, id 2 as an insert and id 3,
        // lacking a phone, as ignored.
        Assert.Equal((1, 1, 1), (Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored));
        Dictionary<string, List<Lead>> lists = JsonConvert.DeserializeObject<Dictionary<string, List<Lead>>>(File.ReadAllText("lists.json"));
        Assert.Equal(new[] { "Abebe", "Kebede" }, lists["A"].Select(lead => lead.Name));
        Assert.Empty(lists["B"]);
    }

    [Fact]
    public void ExportsTheResultsForExcel()
    {
        AppSession saved = Saved();
        saved.Results.Add(new Lead { Id = 5, Name = "Abebe, Kebede", Phone = "0911", Url = "u" });
        Open(saved);
        typeof(FrmQuavaLix).GetMethod("ExportToExcel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { "leads.csv" });
        // Expects a header of the lead's property names and the comma-holding name wrapped in
        // quotes.
        Assert.Equal(new[] { "Id,Name,Phone,Url", "5,\"Abebe, Kebede\",0911,u" }, File.ReadAllLines("leads.csv"));
    }
}
