/*
 * Drives the running site over HTTP through Site, covering pages any visitor may open, sign-in
 * with the seeded admin, and what happens without a valid session.
 */
using System.Collections.Generic;
using Xunit;

namespace Army_Management_System.Tests
{
    public class Site_Tests
    {
        [Fact]
        public void The_pages_that_need_no_data_answer_with_their_heading()
        {
            // Each path, relative to the site's base address, maps to the heading its page must
            // show; the empty path is the home page.
            var pages = new Dictionary<string, string>
            {
                { "", "Army Management System" }, { "Home/Login", "Sign in" },
                { "Employee", "Employees" }, { "Employee/Employee_Form_Data", "Employee Form" }, { "Employee/Create_Employee", "Create Employee" },
                { "Employee/Profile_Employee", "Employee Profile" }, { "Employee/Edit_Employee", "Edit Employee" }, { "Employee/List_Employee", "Employee List" },
                { "Officer", "Officers" }, { "Officer/Officer_Form_Data", "Officer Form" }, { "Officer/Create_Officer", "Create Officer" },
                { "Officer/Profile_Officer", "Officer Profile" }, { "Officer/Edit_Officer", "Edit Officer" }, { "Officer/List_Officer", "Officer List" },
                { "Officer/Search_Officer", "Search Officers" }, { "Officer/List_On_Leave_Officers", "Officers on Leave" },
                { "Officer/List_Out_of_Unit_Officers", "Officers out of Unit" }, { "Officer/List_Beard_Officers", "Officers with Beard" },
                { "Officer/List_Red_Entry_Officers", "Red Entry Officers" }
            };
            // This session never signs in, so every page here must answer 200 without a login.
            var site = new Site();
            foreach (var page in pages) Assert.Contains("<h2>" + page.Value + "</h2>", site.Page(page.Key));
        }

        [Fact]
        public void The_seeded_admin_signs_in_and_the_session_opens_the_protected_pages()
        {
            Site site = Site.SignedIn();
            // Null means the list answered 200 instead of redirecting, so the cookie from sign-in
            // opened it.
            Assert.Null(site.Redirect("Soldier/List_Soldier"));
            Assert.Contains("<span>Default Admin</span>", site.Page(""));
        }

        [Fact]
        public void A_wrong_password_or_no_session_is_sent_back_to_the_home_page()
        {
            var site = new Site();
            // A failed login, and protected pages opened without a session, each redirect to the
            // site root.
            Assert.Equal("/", site.Post("Home/Login", new Dictionary<string, string> { { "username", "admin" }, { "password", "wrong" } }));
            Assert.Equal("/", site.Redirect("Admin"));
            Assert.Equal("/", site.Redirect("Soldier/List_Soldier"));
        }
    }
}
