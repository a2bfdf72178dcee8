/*
 * Exercises the soldier pages end to end as a signed-in admin. Soldiers are added through the
 * form, then their profile, edit, deactivate, state-list and search pages are read back. The
 * database is shared and never reset, so every soldier gets a unique name. The checks look only
 * for this run's soldiers, by person number or id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Army_Management_System.Tests
{
    public class Soldier_Page_Tests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test signs in afresh as the seeded admin
        /// with its own cookies.
        /// </summary>
        private readonly Site site = Site.SignedIn();

        [Fact]
        public void An_added_soldier_shows_its_fields_lookup_names_picture_and_related_rows_on_its_profile()
        {
            string name = Site.Unique("Added");
            Dictionary<string, string> form = Site.SoldierForm(name, leave_from: "2025-02-01");
            // An empty number of daughters is accepted and shows on the profile as -1.
            form["no_of_daughters"] = "";
            int id = site.AddSoldier(form);

            string profile = site.Page("Soldier/Profile_Soldier/" + id);
            // The form's lookup ids must show as their names and the status details and every
            // related row as text. The uploaded picture must appear as Base64 in the page.
            foreach (string text in new[] { "<h2>Naik " + name + "</h2>", "<td>PN-" + name + "</td>", "<td>Signals</td>", "<td>O+</td>",
                "<td>Pathan</td>", "<th>Daughters</th><td>-1</td>", "<td>Intermediate</td>", "<td>2015-03-04</td>", "Quetta, 2024-01-01 to 2027-01-01", Convert.ToBase64String(Site.Picture),
                "<li>Amina</li>", "<li>Hockey</li>", "<li>CMH Quetta: Malaria, category B, 2021-01-01 to 2021-01-05</li>",
                "<li>Signals Course: grade A, Average</li>", "<li>Lahore, 5 Bn, 2016-01-01 to 2018-01-01</li>", "<li>2022: Outstanding</li>",
                "<li>2025-02-01 to 2025-02-01, 20 days (last leave 30)</li>" })
                Assert.Contains(text, profile);
        }

        [Fact]
        public void A_soldier_with_a_CNIC_over_15_characters_is_refused_and_not_saved()
        {
            Dictionary<string, string> form = Site.SoldierForm(Site.Unique("Refused"));
            // Sixteen characters, one over the limit: the post answers 200 with an error page
            // instead of redirecting.
            form["cnic"] = "12345-1234567-12";
            Assert.Contains("The soldier was not saved", site.Post("Soldier/Create_Soldier", form, Site.Picture));
            Assert.False(Site.Shows(site.Page("Soldier/List_Soldier"), form["person_number"]));
        }

        [Fact]
        public void An_edited_soldier_shows_the_changes_and_the_added_row_and_keeps_its_picture()
        {
            int id = site.AddSoldier(Site.SoldierForm(Site.Unique("Edit")));
            // The edit form is read back with the values it starts with, so only the changed
            // fields differ, and no picture is uploaded.
            Dictionary<string, string> form = Site.FormFields(site.Page("Soldier/Edit_Soldier/" + id));
            string name = Site.Unique("Edited");
            form["name"] = name;
            form["rank_id"] = "4";
            form["wife_name"] = "Fatima";
            Assert.Equal("/Soldier/List_Soldier", site.Post("Soldier/Edit_Soldier/" + id, form));

            string profile = site.Page("Soldier/Profile_Soldier/" + id);
            // The heading follows the new rank id and the enrollment date is kept. The new wife
            // row is added beside the first, and the stored picture survives an edit that sent
            // none.
            foreach (string text in new[] { "<h2>Havildar " + name + "</h2>", "<td>2015-03-04</td>", "<li>Amina</li>", "<li>Fatima</li>", Convert.ToBase64String(Site.Picture) })
                Assert.Contains(text, profile);
        }

        [Fact]
        public void A_deactivated_soldier_leaves_the_list_until_it_is_activated_and_only_with_the_delete_permission()
        {
            string person_number = "PN-" + Site.Unique("Deactivated");
            // Substring(3) strips the prefix that SoldierForm puts back, so the person number is
            // known before the soldier exists.
            int id = site.AddSoldier(Site.SoldierForm(person_number.Substring(3)));
            string viewer = Site.Unique("Viewer");
            site.AddAdmin(Site.AdminForm(viewer));
            // An admin allowed only to view is sent back to the list, and the soldier stays in it.
            Assert.Equal("/Soldier/List_Soldier", Site.SignedIn(viewer, "secret").Redirect("Soldier/Delete_Soldier/" + id));
            Assert.True(Site.Shows(site.Page("Soldier/List_Soldier"), person_number));

            Assert.Equal("/Soldier/List_Soldier", site.Redirect("Soldier/Delete_Soldier/" + id));
            Assert.False(Site.Shows(site.Page("Soldier/List_Soldier"), person_number));
            // A deactivated soldier appears in the deactivated list with a link to activate it.
            Assert.Contains("Active_Soldier/" + id, site.Page("Soldier/List_Deactive_Soldier"));

            Assert.Equal("/Soldier/List_Soldier", site.Redirect("Soldier/Active_Soldier/" + id));
            Assert.True(Site.Shows(site.Page("Soldier/List_Soldier"), person_number));
        }

        [Fact]
        public void Each_state_list_page_shows_the_soldiers_in_its_state_and_not_the_others()
        {
            string run = Site.Unique("State");
            // Status numbers 1 to 8, with the on-leave, red-entry and leave-date options, give one
            // soldier per list. had_leave keeps Present status but carries a leave starting this
            // year.
            var soldiers = new Dictionary<string, Dictionary<string, string>>
            {
                { "present", Site.SoldierForm(run + "_present") }, { "on_leave", Site.SoldierForm(run + "_on_leave", on_leave: 1) },
                { "on_course", Site.SoldierForm(run + "_on_course", 2) }, { "in", Site.SoldierForm(run + "_in", 3) },
                { "out", Site.SoldierForm(run + "_out", 4) }, { "ere_red", Site.SoldierForm(run + "_ere_red", 5, red_entry: 1) },
                { "posted_out", Site.SoldierForm(run + "_posted_out", 6) }, { "retired", Site.SoldierForm(run + "_retired", 7) },
                { "permanent", Site.SoldierForm(run + "_permanent", 8) },
                { "had_leave", Site.SoldierForm(run + "_had_leave", leave_from: DateTime.Now.Year + "-01-10") }
            };
            foreach (var form in soldiers.Values) site.AddSoldier(form);

            var pages = new Dictionary<string, string[]>
            {
                { "List_Soldier", soldiers.Keys.ToArray() }, { "List_Present_Str_Soldiers", new[] { "present", "had_leave" } },
                { "List_On_Leave_Soldiers", new[] { "on_leave" } }, { "List_On_Course_Soldiers", new[] { "on_course" } },
                { "List_In_Comd_Sta_Soldier", new[] { "in" } }, { "List_Out_Comd_Sta_Soldier", new[] { "out" } },
                { "List_ERE_Soldiers", new[] { "ere_red" } }, { "List_Red_Entry_Soldiers", new[] { "ere_red" } },
                { "List_Posted_Out_Soldiers", new[] { "posted_out" } }, { "List_Retired_Soldiers", new[] { "retired" } },
                { "List_Permanent_Posting_Soldiers", new[] { "permanent" } },
                { "List_Pending_Leave_Soldiers", soldiers.Keys.Where(x => x != "on_leave" && x != "had_leave").ToArray() }
            };
            foreach (var page in pages)
            {
                string html = site.Page("Soldier/" + page.Key);
                // Each page is checked both ways: a soldier must show when the page expects it and
                // must not show otherwise.
                foreach (var soldier in soldiers)
                    Assert.True(page.Value.Contains(soldier.Key) == Site.Shows(html, soldier.Value["person_number"]), page.Key + " and " + soldier.Key);
            }
        }

        [Fact]
        public void The_search_form_narrows_the_soldiers_by_a_filter()
        {
            string name = Site.Unique("Searched");
            site.AddSoldier(Site.SoldierForm(name));
            string other = "PN-" + Site.Unique("Other");
            site.AddSoldier(Site.SoldierForm(other.Substring(3)));

            Dictionary<string, string> form = Site.FormFields(site.Page("Soldier/Search_Soldier"));
            // The count pins the search form's field set as FormFields reads it.
            Assert.Equal(31, form.Count);
            // Upper case and only part of the name, with its first three letters dropped, so the
            // search must match inside the name without regard to case.
            form["name"] = name.Substring(3).ToUpper();
            // Rank is sent empty so that only the name narrows the result.
            form["rank_id"] = "";
            string result = site.Query("Soldier/Search_Soldier_Filters", form);
            Assert.True(Site.Shows(result, "PN-" + name));
            Assert.False(Site.Shows(result, other));
        }
    }
}
