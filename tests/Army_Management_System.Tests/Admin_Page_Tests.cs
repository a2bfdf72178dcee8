/*
 * Checks the admin pages end to end through a Site helper that signs in, fetches pages, posts
 * forms and sends queries. A Post result is compared either with a redirect path or with page
 * text. Each test makes its own records with names from Site.Unique. It then checks what the list,
 * profile and dashboard pages and the search results show, including after refused, edited and
 * deleted admins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Army_Management_System.Tests
{
    public class Admin_Page_Tests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test starts from its own
        /// signed-in site.
        /// </summary>
        private readonly Site site = Site.SignedIn();

        [Fact]
        public void The_dashboard_counts_the_soldiers_of_each_strength_list()
        {
            // A soldier with on_leave 1 makes sure the leave count includes at least one soldier.
            site.AddSoldier(Site.SoldierForm(Site.Unique("Counted"), on_leave: 1));
            // Expects exactly 11 count links. Each count must equal the number of Profile_Soldier/
            // links on the page its link opens: a link to /Soldier/X reading 4 needs 4 such links
            // there.
            MatchCollection counts = Regex.Matches(site.Page("Admin"), "<a href=\"/Soldier/(\\w+)\">(\\d+)</a>");
            Assert.Equal(11, counts.Count);
            foreach (Match count in counts)
                Assert.Equal(Regex.Matches(site.Page("Soldier/" + count.Groups[1].Value), "Profile_Soldier/").Count, int.Parse(count.Groups[2].Value));
        }

        [Fact]
        public void An_added_admin_is_listed_shows_its_profile_and_signs_in_with_its_permissions()
        {
            string name = Site.Unique("Officer");
            int id = site.AddAdmin(Site.AdminForm(name));
            Assert.True(Site.Shows(site.Page("Admin/List_Admin"), name));

            string profile = site.Page("Admin/Profile_Admin/" + id);
            // The profile must show these texts and the uploaded picture in Base64.
            foreach (string text in new[] { "<h2>Major " + name + "</h2>", "<td>35202-1234567-9</td>", "<td>officer@example.com</td>",
                "<td>12 Mall Road, Lahore</td>", "<td>1, 0, 0, 0</td>", Convert.ToBase64String(Site.Picture) })
                Assert.Contains(text, profile);

            // Signing in as the new admin with password "secret" shows no add or delete links,
            // while the first site still shows the add link.
            Site officer = Site.SignedIn(name, "secret");
            Assert.DoesNotContain("Add a soldier", officer.Page("Soldier"));
            Assert.DoesNotContain("Delete_Soldier/", officer.Page("Soldier/List_Soldier"));
            Assert.Contains("Add a soldier", site.Page("Soldier"));
        }

        [Fact]
        public void An_admin_with_a_CNIC_over_15_characters_is_refused_and_not_added()
        {
            Dictionary<string, string> form = Site.AdminForm(Site.Unique("Refused"));
            // 16 characters, one more than the limit in the test name.
            form["cnic"] = "35202-1234567-99";
            Assert.Contains("The admin was not saved", site.Post("Admin/Create_Admin", form, Site.Picture));
            Assert.False(Site.Shows(site.Page("Admin/List_Admin"), form["name"]));
        }

        [Fact]
        public void An_edited_admin_shows_the_changes_and_keeps_its_picture_until_a_new_one_is_sent()
        {
            int id = site.AddAdmin(Site.AdminForm(Site.Unique("Edit")));
            // Created_At must come through the edit unchanged.
            object created = Site.AdminCreatedAt(id);
            // The edit page's own fields are reposted, so every field that is not changed here
            // keeps its value.
            Dictionary<string, string> form = Site.FormFields(site.Page("Admin/Edit_Admin/" + id));
            string name = Site.Unique("Edited");
            form["name"] = name;
            form["city"] = "Multan";
            Assert.Equal("/Admin/List_Admin", site.Post("Admin/Edit_Admin/" + id, form));
            string profile = site.Page("Admin/Profile_Admin/" + id);
            Assert.Contains("<h2>Major " + name + "</h2>", profile);
            Assert.Contains("<td>12 Mall Road, Multan</td>", profile);
            Assert.Contains(Convert.ToBase64String(Site.Picture), profile);
            Assert.Equal(created, Site.AdminCreatedAt(id));

            // An over-long CNIC is refused on edit as well, and is then put back before the next
            // post.
            form["cnic"] = "35202-1234567-99";
            Assert.Contains("The admin was not saved", site.Post("Admin/Edit_Admin/" + id, form));
            form["cnic"] = "35202-1234567-9";

            // A different picture, three bytes longer, is sent with new_image_value 1. The earlier
            // post without a file kept the old picture.
            byte[] picture = Site.Picture.Concat(new byte[] { 1, 2, 3 }).ToArray();
            form["new_image_value"] = "1";
            Assert.Equal("/Admin/List_Admin", site.Post("Admin/Edit_Admin/" + id, form, picture));
            Assert.Contains(Convert.ToBase64String(picture), site.Page("Admin/Profile_Admin/" + id));
        }

        [Fact]
        public void A_deleted_admin_leaves_the_admin_list_and_the_dashboard_but_not_on_a_link()
        {
            string name = Site.Unique("Deleted");
            int id = site.AddAdmin(Site.AdminForm(name));
            // A GET of the delete URL gives 404, so only the POST below, carrying the list page's
            // form fields, deletes.
            Assert.Equal(HttpStatusCode.NotFound, site.Status("Admin/Delete_Admin/" + id));
            Assert.True(Site.Shows(site.Page("Admin/List_Admin"), name));
            Assert.Equal("/Admin/List_Admin", site.Post("Admin/Delete_Admin/" + id, Site.FormFields(site.Page("Admin/List_Admin"))));
            Assert.False(Site.Shows(site.Page("Admin/List_Admin"), name));
            Assert.DoesNotContain(name, site.Page("Admin"));
        }

        [Fact]
        public void The_dashboard_searches_find_soldiers_by_a_filter_and_by_name()
        {
            string name = Site.Unique("Dashboard");
            // Made with 2 as SoldierForm's second argument. A search on service status 2 must find
            // it by its PN- person number, and status 3 must not.
            site.AddSoldier(Site.SoldierForm(name, 2));

            Dictionary<string, string> form = Site.FormFields(site.Page("Admin"));
            form["name"] = name;
            form["soldier_service_status"] = "2";
            // Sent empty so that this field adds no trade filter.
            form["trade_id"] = "";
            Assert.True(Site.Shows(site.Query("Admin/Search_Soldier_Filters", form), "PN-" + name));
            form["soldier_service_status"] = "3";
            Assert.False(Site.Shows(site.Query("Admin/Search_Soldier_Filters", form), "PN-" + name));
            Assert.True(Site.Shows(site.Query("Admin/Search_Soldier_By_Name", new Dictionary<string, string> { { "name", name } }), "PN-" + name));
        }
    }
}
