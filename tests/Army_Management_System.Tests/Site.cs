using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// The page tests share the site's database, and the dashboard's counts must not change while a test reads them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Army_Management_System.Tests
{
    /// <summary>
    /// One browser session with the running site: test.sh serves it on 127.0.0.1:8181, and
    /// ARMY_SITE_URL points the tests at another address of this machine.
    /// </summary>
    public class Site
    {
        public static readonly byte[] Picture = { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 0x01, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00, 0x3B };
        private readonly HttpClient client;

        public Site()
        {
            var handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() };
            client = new HttpClient(handler) { BaseAddress = new Uri(Environment.GetEnvironmentVariable("ARMY_SITE_URL") ?? "http://127.0.0.1:8181/") };
        }

        public static Site SignedIn(string username = "admin", string password = "admin123")
        {
            var site = new Site();
            Assert.Equal("/Admin", site.Post("Home/Login", new Dictionary<string, string> { { "username", username }, { "password", password } }));
            return site;
        }

        /// <summary>A name no earlier run has used, so the tests need no fresh database.</summary>
        public static string Unique(string name)
        {
            return name + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static string RepoFile(string path)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, path))) folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            return Path.Combine(folder, path);
        }

        /// <summary>The path a GET redirects to, or null when it answers 200.</summary>
        public string Redirect(string path)
        {
            return Answer(client.GetAsync(path).Result, path);
        }

        /// <summary>The status that a GET answers with.</summary>
        public HttpStatusCode Status(string path)
        {
            return client.GetAsync(path).Result.StatusCode;
        }

        /// <summary>A page that must answer 200.</summary>
        public string Page(string path)
        {
            HttpResponseMessage response = client.GetAsync(path).Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, path + " answered " + response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts a form as a browser does (multipart, with the picture when one is given); gives the
        /// path that the answer redirects to, or the page it shows.</summary>
        public string Post(string path, IDictionary<string, string> fields, byte[] image = null)
        {
            var content = new MultipartFormDataContent();
            foreach (var field in fields)
            {
                var part = new StringContent(field.Value ?? "");
                part.Headers.ContentType = null;
                content.Add(part, field.Key);
            }
            if (image != null) content.Add(new ByteArrayContent(image), "image", "picture.gif");
            HttpResponseMessage response = client.PostAsync(path, content).Result;
            return Answer(response, path) ?? response.Content.ReadAsStringAsync().Result;
        }

        private static string Answer(HttpResponseMessage response, string path)
        {
            if (response.StatusCode == HttpStatusCode.Redirect)
                return response.Headers.Location.IsAbsoluteUri ? response.Headers.Location.AbsolutePath : response.Headers.Location.OriginalString;
            Assert.True(response.StatusCode == HttpStatusCode.OK, path + " answered " + response.StatusCode);
            return null;
        }

        /// <summary>The fields of the first form on a page with the values it starts with, as a browser would
        /// send them untouched (a select sends its selected or first option).</summary>
        public static Dictionary<string, string> FormFields(string html)
        {
            string form = Regex.Match(html, "<form.*?</form>", RegexOptions.Singleline).Value;
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(form, "<input [^>]*>"))
            {
                string tag = input.Value, type = Attribute(tag, "type");
                if (type != "submit" && type != "file") fields[Attribute(tag, "name")] = Attribute(tag, "value") ?? "";
            }
            foreach (Match select in Regex.Matches(form, "<select name=\"(\\w+)\">(.*?)</select>", RegexOptions.Singleline))
            {
                Match selected = Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\" selected");
                fields[select.Groups[1].Value] = (selected.Success ? selected : Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\"")).Groups[1].Value;
            }
            return fields;
        }

        private static string Attribute(string tag, string name)
        {
            Match value = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            return value.Success ? value.Groups[1].Value : null;
        }

        /// <summary>A GET of a form's fields, as a form with method get sends them.</summary>
        public string Query(string path, Dictionary<string, string> fields)
        {
            return Page(path + "?" + string.Join("&", fields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value))));
        }

        /// <summary>The id in the first link to the action that follows this text on a page.</summary>
        public static int IdAfter(string html, string text, string action)
        {
            return int.Parse(Regex.Match(html, ">" + Regex.Escape(text) + "<.*?" + action + "/(\\d+)", RegexOptions.Singleline).Groups[1].Value);
        }

        /// <summary>The add-soldier form as a user fills it in, with one row of each related kind.</summary>
        public static Dictionary<string, string> SoldierForm(string name, int status = 1, int on_leave = 0, int red_entry = 0, string leave_from = "")
        {
            var form = new Dictionary<string, string>
            {
                { "person_number", "PN-" + name }, { "name", name }, { "rank_id", "3" }, { "trade_id", "2" }, { "height", "2" }, { "weight", "3" },
                { "beard", "1" }, { "complexion", "Fair" }, { "cl_compsn", "2" }, { "blood_group", "5" }, { "date_of_enrl", "2015-03-04" },
                { "date_of_present_rank", "2020-01-01" }, { "date_of_sod", "2035-01-01" }, { "cnic", "12345-1234567-1" }, { "caste", "Awan" },
                { "sect", "Sunni" }, { "marital_status", "2" }, { "wives_no", "2" }, { "no_of_sons", "1" }, { "no_of_daughters", "2" },
                { "military", "1" }, { "civil", "2" }, { "red_entry", red_entry.ToString() }, { "red_entry_reason", "" }, { "village", "Chakri" },
                { "p_o", "Chakri" }, { "thana", "Chakri" }, { "tehsil", "Rawalpindi" }, { "distt", "Rawalpindi" },
                { "soldier_service_status", status.ToString() }, { "on_leave", on_leave.ToString() }, { "service_years", "9" },
                { "service_months", "3" }, { "service_days", "4" }, { "present_service_date", "2024-01-01" }, { "present_service_to_date", "2027-01-01" },
                { "present_service_location", "Quetta" }, { "comments", "Fit" },
                { "wife_name", "Amina" }, { "sport_name", "2" }, { "hospital_name", "CMH Quetta" }, { "disease", "Malaria" }, { "medical_category", "2" },
                { "hospital_from_date", "2021-01-01" }, { "hospital_to_date", "2021-01-05" }, { "course_name", "Signals Course" },
                { "course_grade", "1" }, { "course_ability", "2" }, { "record_location", "Lahore" }, { "record_unit", "5 Bn" },
                { "record_from_date", "2016-01-01" }, { "record_to_date", "2018-01-01" }, { "acr_year", "2022" }, { "accr_grading_scale", "1" },
                { "leave_from_date", leave_from }, { "leave_to_date", leave_from }, { "leave_days", "20" }, { "last_leave", "30" }
            };
            return form;
        }

        /// <summary>Adds a soldier through the add-soldier form and gives its id, read from the list of all soldiers.</summary>
        public int AddSoldier(Dictionary<string, string> form)
        {
            Assert.Equal("/Soldier/Soldier_Form_Data", Post("Soldier/Create_Soldier", form, Picture));
            return IdAfter(Page("Soldier/List_Soldier"), form["person_number"], "Profile_Soldier");
        }

        /// <summary>The add-admin form as a user fills it in, allowed to view soldiers only.</summary>
        public static Dictionary<string, string> AdminForm(string name)
        {
            return new Dictionary<string, string>
            {
                { "name", name }, { "username", name }, { "password", "secret" }, { "cnic", "35202-1234567-9" }, { "email", "officer@example.com" },
                { "phone", "0300-1234567" }, { "address", "12 Mall Road" }, { "city", "Lahore" }, { "rank", "8" },
                { "view_soldier", "1" }, { "add_soldier", "0" }, { "edit_soldier", "0" }, { "delete_soldier", "0" }
            };
        }

        /// <summary>Adds an admin through the add-admin form and gives its id, read from the list of admins.</summary>
        public int AddAdmin(Dictionary<string, string> form)
        {
            Assert.Equal("/Admin/Admin_Form_Data", Post("Admin/Create_Admin", form, Picture));
            return IdAfter(Page("Admin/List_Admin"), form["name"], "Profile_Admin");
        }

        /// <summary>An open connection to a SQLite database file (the site's own when none is named).</summary>
        public static DbConnection Database(string file = null)
        {
            DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            connection.ConnectionString = "Data Source=" + (file ?? RepoFile("src/App_Data/Database1.sqlite"));
            connection.Open();
            return connection;
        }

        /// <summary>When the site's database says that an admin was created.</summary>
        public static object AdminCreatedAt(int id)
        {
            using (DbConnection connection = Database())
            {
                DbCommand command = connection.CreateCommand();
                command.CommandText = "select Created_At from Admin where Id = @id";
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "id";
                parameter.Value = id;
                command.Parameters.Add(parameter);
                return command.ExecuteScalar();
            }
        }

        /// <summary>Whether a page shows a cell holding exactly this text.</summary>
        public static bool Shows(string html, string text)
        {
            return html.Contains(">" + text + "<");
        }
    }
}
