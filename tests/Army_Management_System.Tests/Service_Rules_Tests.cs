/*
 * Checks the soldier and admin services directly against a SQLite file rebuilt before every test.
 * The constructor deletes the file and recreates the database from the repository's SQL script.
 * Add writes soldiers with chosen status flags and related rows through the entity context. Each
 * test then reduces the services' results to sorted names and compares them with the expected
 * sets. xUnit builds a new instance per test, so no soldier from one test is seen by another.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using Army_Management_System.Services;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Xunit;

namespace Army_Management_System.Tests
{
    /// <summary>
    /// The rules under the soldier lists, the search and the sign-in, called on the services against a
    /// fresh database made from src/App_Data/Database1.sql for each test.
    /// </summary>
    public class Service_Rules_Tests
    {
        /// <summary>
        /// Every date on an added soldier comes from this value. Only the enrollment date is
        /// shifted, so a date search can tell soldiers apart by one day.
        /// </summary>
        private static readonly DateTime enrolled = new DateTime(2015, 3, 4, 10, 30, 0);

        /// <summary>
        /// Runs before each test, since xUnit makes a new class instance per test. Setting
        /// DataDirectory first lets a connection string that names |DataDirectory| resolve to the
        /// test's output folder, where the database file is then built.
        /// </summary>
        public Service_Rules_Tests()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            string file = Path.Combine(folder, "Database1.sqlite");
            // Removes the previous test's file so the script starts from an empty database;
            // File.Delete does nothing when the file is absent.
            File.Delete(file);
            using (DbConnection connection = Site.Database(file))
            {
                DbCommand command = connection.CreateCommand();
                // Runs the whole schema and seed script as one command; the admin that the login
                // test signs in with comes from this script.
                command.CommandText = File.ReadAllText(Site.RepoFile("src/App_Data/Database1.sql"));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Saves one soldier whose name doubles as its person number, with every other lookup id
        /// set to 1 so that only the arguments vary. Leave_Report, Sport and ACR rows go into the
        /// matching collection and are saved with the soldier in one SaveChanges; objects of any
        /// other type are skipped.
        /// </summary>
        private static Soldier Add(string name, int status, int on_leave = 0, int red_entry = 0, int is_active = Constants.Active,
            int rank_id = 1, int enrolled_days_later = 0, params object[] related)
        {
            var soldier = new Soldier
            {
                Person_Number = name, Name = name, Soldier_Service_Status_Id = status, On_Leave_Soldier = on_leave, Red_Entry_Status = red_entry,
                Is_Active = is_active, Rank_Id = rank_id, Trade_Id = 1, Blood_Group_Id = 1, Marital_Status_Id = 1, Military_Qualification_Id = 1,
                Civil_Qualification_Id = 1, Class_Composition_Id = 1, Height_Id = 1, Weight_Id = 1, Admin_Id = 1, Wives_No_Id = 1,
                Date_Enrollment = enrolled.AddDays(enrolled_days_later), Date_Present_Rank = enrolled, Date_SOD = enrolled,
                Present_Soldier_Service_Date = enrolled, Present_Soldier_Service_To_Date = enrolled, Created_At = enrolled, Updated_At = enrolled
            };
            foreach (object row in related)
            {
                if (row is Leave_Report) soldier.Leave_Report.Add((Leave_Report)row);
                if (row is Sport) soldier.Sports.Add((Sport)row);
                if (row is ACR) soldier.ACRs.Add((ACR)row);
            }
            using (var db = new Database1Entities())
            {
                db.Soldiers.Add(soldier);
                db.SaveChanges();
            }
            return soldier;
        }

        /// <summary>
        /// A five-day leave from 10 January of the given year. The tests choose the year and the
        /// active flag to decide whether it counts as this year's leave.
        /// </summary>
        private static Leave_Report Leave(int year, int is_active = Constants.Active)
        {
            var from = new DateTime(year, 1, 10);
            return new Leave_Report { From_Date = from, To_Date = from.AddDays(5), Days = 5, Is_Active = is_active, Created_At = from, Updated_At = from };
        }

        private static string[] Names(List<Soldier> soldiers)
        {
            // Sorting makes each comparison independent of the order in which the services return
            // rows.
            return soldiers.Select(x => x.Name).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void Each_state_list_returns_exactly_the_soldiers_in_that_state()
        {
            // Read at run time, so the leave rows below fall in this year and last year whichever
            // year the test runs.
            int year = DateTime.Now.Year;
            Add("present", Constants.Present);
            Add("present_on_leave", Constants.Present, on_leave: 1);
            Add("on_course", Constants.On_Course);
            Add("in_sta_comd", Constants.In_Sta_Comd);
            Add("out_sta_comd", Constants.Out_Sta_Comd);
            Add("ere_red_entry", Constants.ERE, red_entry: 1);
            Add("posted_out", Constants.Posted_Out);
            Add("retired", Constants.Retired);
            Add("permanent", Constants.Permanent_Posting);
            // Present status with the active flag off: it must appear only in the deactivated
            // list.
            Add("deactivated", Constants.Present, is_active: Constants.Inactive);
            Add("leave_this_year", Constants.Present, related: Leave(year));
            Add("leave_last_year", Constants.Present, related: Leave(year - 1));
            Add("leave_inactive", Constants.Present, related: Leave(year, Constants.Inactive));

            var service = new Soldier_Services();
            // Every active soldier in sorted order; the deactivated one is the only soldier left
            // out.
            string[] all = { "ere_red_entry", "in_sta_comd", "leave_inactive", "leave_last_year", "leave_this_year", "on_course",
                "out_sta_comd", "permanent", "posted_out", "present", "present_on_leave", "retired" };
            Assert.Equal(all, Names(service.Total_Str_Soldier()));
            // Present strength takes Present status not flagged on leave, whatever their leave
            // rows say. So the three leave_ soldiers count, while present_on_leave does not.
            Assert.Equal(new[] { "leave_inactive", "leave_last_year", "leave_this_year", "present" }, Names(service.Present_Str_Soldier()));
            Assert.Equal(new[] { "present_on_leave" }, Names(service.On_Leave_Soldier()));
            Assert.Equal(new[] { "on_course" }, Names(service.On_Course_Soldier()));
            Assert.Equal(new[] { "in_sta_comd" }, Names(service.In_Sta_Comd_Soldier()));
            Assert.Equal(new[] { "out_sta_comd" }, Names(service.Out_Sta_Comd_Soldier()));
            Assert.Equal(new[] { "ere_red_entry" }, Names(service.ERE_Soldier()));
            Assert.Equal(new[] { "posted_out" }, Names(service.Posted_Out_Soldier()));
            Assert.Equal(new[] { "retired" }, Names(service.Retired_Soldiers()));
            Assert.Equal(new[] { "permanent" }, Names(service.Permanant_Posting_Soldiers()));
            // The red-entry list goes by the red-entry flag, which is set here only on the ERE
            // soldier.
            Assert.Equal(new[] { "ere_red_entry" }, Names(service.Red_Entry_Soldiers()));
            // Pending leave is every active soldier except the one flagged on leave and the one
            // with an active leave row this year. A leave row from last year, or an inactive one,
            // leaves the soldier pending.
            Assert.Equal(all.Where(x => x != "present_on_leave" && x != "leave_this_year"), Names(service.Pending_Leave_Soldiers()));
            Assert.Equal(new[] { "deactivated" }, Names(service.listOfAllDeactiveSoldiers()));
        }

        /// <summary>
        /// Calls the search with all 31 arguments but varies only six. Zero, null, empty text and
        /// DateTime.MinValue are the values the tests pass for a filter that is not set.
        /// </summary>
        private static string[] Search(string name = null, int rank_id = 0, DateTime? date_of_enrl = null, int sport_name = 0,
            string acr_year = null, int accr_grading_scale = 0)
        {
            DateTime none = DateTime.MinValue;
            return Names(new Soldier_Services().search_soldier_filters_list(null, rank_id, 0, name, 0, 0, 0, "", 0, date_of_enrl ?? none, none, none,
                null, 0, null, null, 0, 0, 0, 0, sport_name, 0, null, null, null, null, null, null, 0, acr_year, accr_grading_scale));
        }

        [Fact]
        public void Search_applies_each_filter_that_is_set_and_ignores_the_others()
        {
            DateTime now = DateTime.Now;
            // The first soldier has rank 2, an active sport 2, and ACR rows for 2022 graded 1 and
            // 2023 graded 2.
            Add("Ali Khan", Constants.Present, rank_id: 2, related: new object[] {
                new Sport { Sport_Name_Id = 2, Is_Active = Constants.Active, Created_At = now, Updated_At = now },
                new ACR { ACR_Year = "2022", ACR_Performance_Name_Id = 1, Is_Active = Constants.Active, Created_At = now, Updated_At = now },
                new ACR { ACR_Year = "2023", ACR_Performance_Name_Id = 2, Is_Active = Constants.Active, Created_At = now, Updated_At = now } });
            // The second soldier differs in rank, is enrolled one day later, has sport 2 only as
            // an inactive row, and has one ACR for 2022 graded 2.
            Add("Ali Raza", Constants.Present, rank_id: 3, enrolled_days_later: 1, related: new object[] {
                new Sport { Sport_Name_Id = 2, Is_Active = Constants.Inactive, Created_At = now, Updated_At = now },
                new ACR { ACR_Year = "2022", ACR_Performance_Name_Id = 2, Is_Active = Constants.Active, Created_At = now, Updated_At = now } });
            Add("Bilal", Constants.Present, rank_id: 2);
            // Its name also contains the searched text, yet it never appears, so every search
            // leaves out inactive soldiers.
            Add("Ali Deactivated", Constants.Present, is_active: Constants.Inactive);

            Assert.Equal(new[] { "Ali Khan", "Ali Raza", "Bilal" }, Search());
            // Lower-case text finds both names that start with upper case, so the name match
            // ignores case and accepts part of a name.
            Assert.Equal(new[] { "Ali Khan", "Ali Raza" }, Search(name: "ali"));
            Assert.Equal(new[] { "Ali Khan", "Bilal" }, Search(rank_id: 2));
            // The date carries no time while the stored enrollment is at 10:30, so the search
            // compares the date part; the soldier enrolled a day later drops out.
            Assert.Equal(new[] { "Ali Khan", "Bilal" }, Search(date_of_enrl: enrolled.Date));
            // Both soldiers have sport 2, but only an active sport row counts.
            Assert.Equal(new[] { "Ali Khan" }, Search(sport_name: 2));
            // Year and grade must match on the same ACR row. The first soldier has 2022 and grade
            // 2 only on different rows, so it is left out.
            Assert.Equal(new[] { "Ali Raza" }, Search(acr_year: "2022", accr_grading_scale: 2));
            // Set filters combine: the name matches two soldiers, and rank 2 keeps one of them.
            Assert.Equal(new[] { "Ali Khan" }, Search(name: "ali", rank_id: 2));
        }

        [Fact]
        public void Check_login_gives_status_1_with_the_admin_and_0_for_a_wrong_password()
        {
            var service = new Admin_Services();
            // With the seeded credentials the result carries status 1 and the Admin row in obj; a
            // wrong password gives status 0 and a null obj.
            Login_Services login = service.checkLogin("admin", "admin123");
            Assert.Equal(1, login.status);
            Assert.Equal("admin", ((Admin)login.obj).Username);

            login = service.checkLogin("admin", "wrong");
            Assert.Equal(0, login.status);
            Assert.Null(login.obj);
        }
    }
}
