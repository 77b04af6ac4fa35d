using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using HtmlAgilityPack;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh database (db/schema.sql) holding only the rows it inserts, and
/// drives the page served by ./start as a browser does.
/// </summary>
public abstract class PageTest
{
    public static readonly string Root = FindRoot();
    private static readonly string Database = Path.Combine(Root, "web", "App_Data", "erp.db");

    protected PageTest()
    {
        File.Delete(Database);
        Program.RunScript(Database, File.ReadAllText(Path.Combine(Root, "db", "schema.sql")));
        Sql("insert into collinfo values(13,'Main College','MC'); insert into collinfo values(14,'Second College','SC')");
        Sql("insert into usermaster values(1,'admin',13,'0'); insert into usermaster values(2,'clerk',13,''); insert into usermaster values(3,'teller',14,'-1')");
        Sql("insert into groupmaster values(7,'Office')");
    }

    private static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "db", "schema.sql"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }

    /// <summary>Runs T-SQL on the database through the SQL Server stand-in; the result is the rows affected.</summary>
    public static int Sql(string sql)
    {
        using (TSqlConnection connection = new TSqlConnection("Data Source=" + Database + ";Version=3"))
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = sql;
            return command.ExecuteNonQuery();
        }
    }

    /// <summary>The first column of the first row that the query gives, as text; null when there is no row.</summary>
    public static string Scalar(string sql)
    {
        using (TSqlConnection connection = new TSqlConnection("Data Source=" + Database + ";Version=3"))
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = sql;
            object value = command.ExecuteScalar();
            return value == null || value is DBNull ? null : Convert.ToString(value);
        }
    }

    /// <summary>Signs in through the sign-in stand-in and opens the page.</summary>
    public static FormPage SignIn(string user = "admin")
    {
        var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080") + "/")
        };
        var response = client.GetAsync("signin.axd?user=" + user).Result;
        return new FormPage(client, response);
    }
}

/// <summary>One rendering of the page, and its form to post back with changed values.</summary>
public class FormPage
{
    private readonly HttpClient client;
    private readonly Uri address;
    public readonly HtmlDocument Html = new HtmlDocument();
    private readonly Dictionary<string, List<string>> fields = new Dictionary<string, List<string>>();

    public FormPage(HttpClient client, HttpResponseMessage response)
    {
        this.client = client;
        address = response.RequestMessage.RequestUri;
        string body = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, body);
        Html.LoadHtml(body);
        var form = Html.GetElementbyId("form1");
        Assert.True(form != null, body);
        foreach (var input in form.Descendants().Where(n => n.Name == "input" || n.Name == "select" || n.Name == "textarea"))
        {
            string name = input.GetAttributeValue("name", null), type = input.GetAttributeValue("type", "text").ToLowerInvariant();
            if (name == null || type == "submit" || type == "image" || input.Attributes["disabled"] != null) continue;
            if ((type == "checkbox" || type == "radio") && input.Attributes["checked"] == null) continue;
            if (input.Name == "select")
            {
                var options = input.Descendants("option").ToList();
                var chosen = options.Where(o => o.Attributes["selected"] != null).ToList();
                if (chosen.Count == 0 && input.Attributes["multiple"] == null && options.Count > 0) chosen.Add(options[0]);
                foreach (var option in chosen) Add(name, HttpUtility.HtmlDecode(option.GetAttributeValue("value", option.InnerText)));
            }
            else if (input.Name == "textarea") Add(name, HttpUtility.HtmlDecode(input.InnerText));
            else Add(name, HttpUtility.HtmlDecode(input.GetAttributeValue("value", type == "checkbox" || type == "radio" ? "on" : "")));
        }
    }

    private void Add(string name, string value)
    {
        if (!fields.ContainsKey(name)) fields[name] = new List<string>();
        fields[name].Add(value);
    }

    public FormPage Set(string name, string value)
    {
        fields[name] = new List<string> { value };
        return this;
    }

    /// <summary>Ticks or clears a check box or radio button by its id (a list item's id is list_n).</summary>
    public FormPage Check(string id, bool on = true)
    {
        var input = Html.GetElementbyId(id);
        Assert.True(input != null, "no control " + id);
        string name = input.GetAttributeValue("name", ""), value = input.GetAttributeValue("value", "on");
        if (input.GetAttributeValue("type", "") == "radio") fields.Remove(name);
        if (on) fields[name] = new List<string> { value };
        else fields.Remove(name);
        return this;
    }

    /// <summary>Ticks the items of a check-box list whose texts are given, and clears the others.</summary>
    public FormPage Tick(string listId, params string[] texts)
    {
        foreach (var item in Items(listId)) Check(item.Key, texts.Contains(item.Value));
        return this;
    }

    /// <summary>Selects a drop-down's option by its text.</summary>
    public FormPage Select(string id, string text)
    {
        var option = Html.GetElementbyId(id).Descendants("option").First(o => HttpUtility.HtmlDecode(o.InnerText) == text);
        return Set(Html.GetElementbyId(id).GetAttributeValue("name", id), HttpUtility.HtmlDecode(option.GetAttributeValue("value", text)));
    }

    /// <summary>Posts the form as the control's AutoPostBack does.</summary>
    public FormPage Change(string id)
    {
        var control = Html.GetElementbyId(id);
        return Post(control == null ? id : control.GetAttributeValue("name", id), null);
    }

    /// <summary>Posts the form as a control's client script does, with its event argument (e.g. a grid row click).</summary>
    public FormPage PostBack(string target, string argument)
    {
        return Post(target, null, "", argument);
    }

    /// <summary>Posts the form with the button's click.</summary>
    public FormPage Click(string id)
    {
        var button = Html.GetElementbyId(id);
        Assert.True(button != null, "no button " + id);
        string name = button.GetAttributeValue("name", id);
        if (button.Name == "a") return Post(name, null);
        return Post(null, name, button.GetAttributeValue("value", ""));
    }

    private FormPage Post(string eventTarget, string button, string buttonValue = "", string eventArgument = "")
    {
        var values = fields.SelectMany(f => f.Value.Select(v => new KeyValuePair<string, string>(f.Key, v))).ToList();
        values.RemoveAll(v => v.Key == "__EVENTTARGET" || v.Key == "__EVENTARGUMENT");
        values.Add(new KeyValuePair<string, string>("__EVENTTARGET", eventTarget ?? ""));
        values.Add(new KeyValuePair<string, string>("__EVENTARGUMENT", eventArgument));
        if (button != null) values.Add(new KeyValuePair<string, string>(button, buttonValue));
        return new FormPage(client, client.PostAsync(address, new FormUrlEncodedContent(values)).Result);
    }

    public bool Shown(string id)
    {
        return Html.GetElementbyId(id) != null;
    }

    /// <summary>A text box's value, or a label's or other element's text.</summary>
    public string Text(string id)
    {
        var node = Html.GetElementbyId(id);
        Assert.True(node != null, "no control " + id);
        return HttpUtility.HtmlDecode(node.Name == "input" ? node.GetAttributeValue("value", "") : node.InnerText.Trim());
    }

    /// <summary>The value the form would post under this name, e.g. a grid cell's "fine_spread$0_1".</summary>
    public string Value(string name)
    {
        return fields.ContainsKey(name) ? fields[name][0] : null;
    }

    public bool Enabled(string id)
    {
        var node = Html.GetElementbyId(id);
        return node.Attributes["disabled"] == null && !node.GetAttributeValue("class", "").Contains("aspNetDisabled");
    }

    /// <summary>A drop-down's selected option text (the first option when none is marked).</summary>
    public string Selected(string id)
    {
        var options = Html.GetElementbyId(id).Descendants("option").ToList();
        var chosen = options.FirstOrDefault(o => o.Attributes["selected"] != null) ?? options.FirstOrDefault();
        return chosen == null ? null : HttpUtility.HtmlDecode(chosen.InnerText);
    }

    public bool Checked(string id)
    {
        return Html.GetElementbyId(id).Attributes["checked"] != null;
    }

    /// <summary>A drop-down's or list box's option texts.</summary>
    public List<string> Options(string id)
    {
        return Html.GetElementbyId(id).Descendants("option").Select(o => HttpUtility.HtmlDecode(o.InnerText)).ToList();
    }

    /// <summary>A check-box or radio-button list's items: input id and label text.</summary>
    public List<KeyValuePair<string, string>> Items(string listId)
    {
        var list = Html.GetElementbyId(listId);
        Assert.True(list != null, "no list " + listId);
        return list.Descendants("input").Select(i => new KeyValuePair<string, string>(i.Id,
            HttpUtility.HtmlDecode(list.Descendants("label").First(l => l.GetAttributeValue("for", "") == i.Id).InnerText))).ToList();
    }

    public List<string> ItemTexts(string listId)
    {
        return Items(listId).Select(i => i.Value).ToList();
    }

    public List<string> TickedTexts(string listId)
    {
        return Items(listId).Where(i => Checked(i.Key)).Select(i => i.Value).ToList();
    }

    public string Alert
    {
        get { return Shown("imgAlert") ? Text("lbl_alert") : null; }
    }
}
