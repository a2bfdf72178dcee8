/*
 * Reads and writes soldier records through one Entity Framework context, which each instance
 * creates and keeps. Create and edit both copy the posted form onto a Soldier with fill_soldier
 * and attach new child rows with add_related_rows. The child rows are wives, sports, hospital
 * admissions, courses, service records, ACRs and leave reports. One SaveChanges then writes the
 * soldier and its rows together. The list methods start from activeSoldiers, so they only see rows
 * whose Is_Active is 1, and the database runs each query when ToList is called. The filter search
 * builds a single query by adding one Where for each filter that is set.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using Army_Management_System.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Army_Management_System.Services
{
    public class Soldier_Services
    {
        /// <summary>
        /// Entities that this instance returns are tracked by this context, so changes made to them
        /// are stored only when this same instance calls SaveChanges.
        /// </summary>
        private Database1Entities db = new Database1Entities();

        public Soldier find(int id)
        {
            // Find looks up by primary key and gives null when no soldier has that id. It can
            // answer from an entity the context already tracks without running a query.
            return db.Soldiers.Find(id);
        }

        public void Create_Soldier_Service(FormCollection collection, HttpPostedFileBase image, Soldier soldier, int admin_id)
        {
            // fill_soldier must run first because it sets Updated_At, which is then copied into
            // Created_At so a new soldier starts with both times equal.
            fill_soldier(collection, image, soldier, admin_id);
            soldier.Is_Active = Constants.Active;
            soldier.Created_At = soldier.Updated_At;
            // The child rows go into the soldier's collections before Add, so adding the soldier
            // brings them into the context too, and one SaveChanges inserts them all with their
            // soldier keys set.
            add_related_rows(collection, soldier);

            db.Soldiers.Add(soldier);
            db.SaveChanges();
        }

        /// <summary>
        /// Only entities this context tracks are saved, so the soldier passed in must be the one
        /// this instance's find returned for id. Created_At and Is_Active are left as they were.
        /// Existing child rows stay, and only the rows on this form are added to them.
        /// </summary>
        public void Edit_Soldier_Service(FormCollection collection, HttpPostedFileBase image, Soldier soldier, int admin_id, int id)
        {
            fill_soldier(collection, image, soldier, admin_id);
            add_related_rows(collection, find(id));

            db.SaveChanges();
        }

        /// <summary>
        /// Sets the soldier's own fields from the form; the picture only when a file is uploaded.
        /// </summary>
        private void fill_soldier(FormCollection collection, HttpPostedFileBase image, Soldier soldier, int admin_id)
        {
            // With no upload the stored picture stays, so an edit without a file keeps the old
            // image.
            if (image != null)
            {
                BinaryReader br = new BinaryReader(image.InputStream);
                // Reads ContentLength bytes from the upload, or fewer if the stream ends first.
                soldier.Soldier_Image = br.ReadBytes(image.ContentLength);
            }

            // The form indexer gives null for a field that was not posted, and it joins repeated
            // values with commas: "name" sent as "A" and "B" stores "A,B".
            soldier.Person_Number = collection["person_number"];
            soldier.Name = collection["name"];
            soldier.Beard = App_Utils.strToInt(collection["beard"]);
            soldier.Complexion = collection["complexion"];
            soldier.Date_Enrollment = App_Utils.strToDateTime(collection["date_of_enrl"]);
            soldier.Date_Present_Rank = App_Utils.strToDateTime(collection["date_of_present_rank"]);
            soldier.Date_SOD = App_Utils.strToDateTime(collection["date_of_sod"]);
            soldier.CNIC = collection["cnic"];
            soldier.Caste = collection["caste"];
            soldier.Sect = collection["sect"];
            // A red entry is 1. Red_Entry_Soldiers tests for exactly 1, so any other number counts
            // as no red entry.
            soldier.Red_Entry_Status = App_Utils.strToInt(collection["red_entry"]);
            soldier.Red_Entry_Reason = collection["red_entry_reason"];
            soldier.Village = collection["village"];
            soldier.P_O = collection["p_o"];
            soldier.Thana = collection["thana"];
            soldier.Tehsil = collection["tehsil"];
            soldier.District = collection["distt"];

            soldier.Rank_Id = App_Utils.strToInt(collection["rank_id"]);
            soldier.Trade_Id = App_Utils.strToInt(collection["trade_id"]);
            soldier.Blood_Group_Id = App_Utils.strToInt(collection["blood_group"]);
            soldier.Marital_Status_Id = App_Utils.strToInt(collection["marital_status"]);
            soldier.Military_Qualification_Id = App_Utils.strToInt(collection["military"]);
            soldier.Civil_Qualification_Id = App_Utils.strToInt(collection["civil"]);
            soldier.Class_Composition_Id = App_Utils.strToInt(collection["cl_compsn"]);
            soldier.Soldier_Service_Status_Id = App_Utils.strToInt(collection["soldier_service_status"]);
            soldier.Height_Id = App_Utils.strToInt(collection["height"]);
            soldier.Weight_Id = App_Utils.strToInt(collection["weight"]);
            soldier.Wives_No_Id = App_Utils.strToInt(collection["wives_no"]);
            // Admin_Id is overwritten with the admin passed in, on edits as well as on creation.
            soldier.Admin_Id = admin_id;

            soldier.No_of_Sons = App_Utils.strToInt(collection["no_of_sons"]);
            soldier.No_of_Daughters = App_Utils.strToInt(collection["no_of_daughters"]);
            soldier.Service_Years = App_Utils.strToInt(collection["service_years"]);
            soldier.Service_Months = App_Utils.strToInt(collection["service_months"]);
            soldier.Service_Days = App_Utils.strToInt(collection["service_days"]);
            soldier.Present_Soldier_Service_Date = App_Utils.strToDateTime(collection["present_service_date"]);
            soldier.Present_Soldier_Service_Location = collection["present_service_location"];
            soldier.Present_Soldier_Service_To_Date = App_Utils.strToDateTime(collection["present_service_to_date"]);
            // The leave lists test On_Leave_Soldier for exactly 1, so any other number counts as
            // not on leave.
            soldier.On_Leave_Soldier = App_Utils.strToInt(collection["on_leave"]);
            soldier.Comments = collection["comments"];

            soldier.Updated_At = App_Utils.getCurrentTime();
        }

        /// <summary>
        /// Each related kind may come several times on the form; the values of one name line up by
        /// position, and a row whose first field is blank (or 0, for a dropdown's "None") is skipped.
        /// </summary>
        private void add_related_rows(FormCollection collection, Soldier soldier)
        {
            // One timestamp for every row added in this call, so the Created_At and Updated_At of
            // all these rows match.
            DateTime now = App_Utils.getCurrentTime();
            // The i-th value sent under a name. Every companion field of a row kind must be posted
            // as many times as that kind's first field, or the index runs past its array and
            // throws IndexOutOfRangeException.
            Func<string, int, string> value = (name, i) => values(collection, name)[i];
            Func<string, int, DateTime> date = (name, i) => App_Utils.strToDateTime(value(name, i));
            Func<string, int, int> number = (name, i) => App_Utils.strToInt(value(name, i));

            foreach (int i in filled_rows(collection, "wife_name"))
                soldier.Wives.Add(new Wife { Wife_Name = value("wife_name", i), Is_Active = Constants.Active, Created_At = now, Updated_At = now });

            // Example: sport_name sent as "3", "0", "5" gives rows 0 and 2, so two Sport rows are
            // added with ids 3 and 5.
            foreach (int i in filled_rows(collection, "sport_name"))
                soldier.Sports.Add(new Sport { Sport_Name_Id = number("sport_name", i), Is_Active = Constants.Active, Created_At = now, Updated_At = now });

            foreach (int i in filled_rows(collection, "hospital_name"))
                soldier.Hospital_Admission.Add(new Hospital_Admission
                {
                    Hospital_Admission_Name = value("hospital_name", i), Disease = value("disease", i),
                    Medical_Record_Category_Id = number("medical_category", i),
                    From_Date = date("hospital_from_date", i), To_Date = date("hospital_to_date", i),
                    Is_Active = Constants.Active, Created_At = now, Updated_At = now
                });

            foreach (int i in filled_rows(collection, "course_name"))
                soldier.Courses.Add(new Course
                {
                    Name = value("course_name", i), Grade_Id = number("course_grade", i), Ability_Id = number("course_ability", i),
                    Is_Active = Constants.Active, Created_At = now, Updated_At = now
                });

            foreach (int i in filled_rows(collection, "record_location"))
                soldier.Services_Record.Add(new Services_Record
                {
                    Location = value("record_location", i), Unit = value("record_unit", i),
                    From_Date = date("record_from_date", i), To_Date = date("record_to_date", i),
                    Is_Active = Constants.Active, Created_At = now, Updated_At = now
                });

            foreach (int i in filled_rows(collection, "acr_year"))
                soldier.ACRs.Add(new ACR
                {
                    ACR_Year = value("acr_year", i), ACR_Performance_Name_Id = number("accr_grading_scale", i),
                    Is_Active = Constants.Active, Created_At = now, Updated_At = now
                });

            // Leave rows are keyed on the from date. Last_Leave stays null when its box is blank
            // instead of being parsed.
            foreach (int i in filled_rows(collection, "leave_from_date"))
                soldier.Leave_Report.Add(new Leave_Report
                {
                    Last_Leave = App_Utils.isNullorEmpty(value("last_leave", i)) ? (int?)null : number("last_leave", i),
                    From_Date = date("leave_from_date", i), To_Date = date("leave_to_date", i), Days = number("leave_days", i),
                    Is_Active = Constants.Active, Created_At = now, Updated_At = now
                });
        }

        private static string[] values(FormCollection collection, string name)
        {
            // GetValues gives null for a name that was not posted. The empty array then makes that
            // row kind add nothing.
            return collection.GetValues(name) ?? new string[0];
        }

        private static IEnumerable<int> filled_rows(FormCollection collection, string name)
        {
            string[] first = values(collection, name);
            // Indexes come out in form order. The text is compared with "0" exactly, so only that
            // string is treated as a dropdown's None.
            return Enumerable.Range(0, first.Length).Where(i => !App_Utils.isNullorEmpty(first[i]) && first[i] != "0");
        }

        /// <summary>
        /// Writes whatever this context tracks, such as changes a caller made to a soldier that
        /// came from find.
        /// </summary>
        public void save()
        {
            db.SaveChanges();
        }

        private IQueryable<Soldier> activeSoldiers()
        {
            // Is_Active 0 takes a soldier out of every list and search here, except
            // listOfAllDeactiveSoldiers.
            return db.Soldiers.Where(x => x.Is_Active == Constants.Active);
        }

        private List<Soldier> listByStatus(int status)
        {
            // Each call runs the query again and returns a new list.
            return activeSoldiers().Where(x => x.Soldier_Service_Status_Id == status).ToList();
        }

        public List<Soldier> listOfAllDeactiveSoldiers()
        {
            return db.Soldiers.Where(x => x.Is_Active == Constants.Inactive).ToList();
        }

        public List<Soldier> Total_Str_Soldier()
        {
            return activeSoldiers().ToList();
        }

        public List<Soldier> Present_Str_Soldier()
        {
            // A Present soldier with On_Leave_Soldier 1 is counted under leave instead. The other
            // status lists ignore leave, so an on-course soldier on leave shows in both of those
            // lists.
            return activeSoldiers().Where(x => x.Soldier_Service_Status_Id == Constants.Present && x.On_Leave_Soldier != 1).ToList();
        }

        public List<Soldier> On_Leave_Soldier()
        {
            // Leave is checked whatever the service status is.
            return activeSoldiers().Where(x => x.On_Leave_Soldier == 1).ToList();
        }

        public List<Soldier> On_Course_Soldier() { return listByStatus(Constants.On_Course); }

        public List<Soldier> In_Sta_Comd_Soldier() { return listByStatus(Constants.In_Sta_Comd); }

        public List<Soldier> Out_Sta_Comd_Soldier() { return listByStatus(Constants.Out_Sta_Comd); }

        public List<Soldier> ERE_Soldier() { return listByStatus(Constants.ERE); }

        public List<Soldier> Posted_Out_Soldier() { return listByStatus(Constants.Posted_Out); }

        public List<Soldier> Retired_Soldiers() { return listByStatus(Constants.Retired); }

        public List<Soldier> Permanant_Posting_Soldiers() { return listByStatus(Constants.Permanent_Posting); }

        public List<Soldier> Red_Entry_Soldiers()
        {
            // Red entry is flagged by exactly 1, as set from the form.
            return activeSoldiers().Where(x => x.Red_Entry_Status == 1).ToList();
        }

        /// <summary>
        /// Soldiers not on leave who have no active leave report starting in the current year.
        /// </summary>
        public List<Soldier> Pending_Leave_Soldiers()
        {
            // The window is half-open. If the current time falls in year Y, reports starting from
            // 1 January of Y up to, but not including, 1 January of Y+1 count.
            DateTime year_start = new DateTime(App_Utils.getCurrentTime().Year, 1, 1);
            DateTime next_year = year_start.AddYears(1);
            // Inactive leave reports are ignored, and soldiers marked on leave are never listed as
            // pending.
            return activeSoldiers().Where(x => x.On_Leave_Soldier != 1 &&
                !x.Leave_Report.Any(l => l.Is_Active == Constants.Active && l.From_Date >= year_start && l.From_Date < next_year)).ToList();
        }

        public List<Soldier> listbyName(string name)
        {
            // Matches names that contain the given text anywhere. The database runs the match.
            return activeSoldiers().Where(x => x.Name.Contains(name)).ToList();
        }

        /// <summary>
        /// Applies each filter that is set: a string when not empty, an int when not 0, a date when
        /// not DateTime.MinValue (matched on the same day).
        /// </summary>
        public List<Soldier> search_soldier_filters_list(string person_number, int rank_id, int trade_id, string name,
            int height, int weight, int beard, string complexion, int cl_compsn, DateTime date_of_enrl,
            DateTime date_of_present_rank, DateTime date_of_sod, string cnic, int marital_status, string caste,
            string sect, int blood_group, int military, int civil, int red_entry, int sport_name, int medical_category,
            string course_name, string village, string p_o, string thana, string tehsil, string distt,
            int soldier_service_status, string acr_year, int accr_grading_scale)
        {
            // Each Where narrows the same query, so the filters combine with AND and nothing runs
            // until ToList.
            IQueryable<Soldier> q = activeSoldiers();
            // The person number, CNIC, complexion, caste, sect and address fields must match
            // exactly. Name is a part match.
            if (!App_Utils.isNullorEmpty(person_number)) q = q.Where(x => x.Person_Number == person_number);
            if (!App_Utils.isNullorEmpty(name)) q = q.Where(x => x.Name.Contains(name));
            if (!App_Utils.isNullorEmpty(complexion)) q = q.Where(x => x.Complexion == complexion);
            if (!App_Utils.isNullorEmpty(cnic)) q = q.Where(x => x.CNIC == cnic);
            if (!App_Utils.isNullorEmpty(caste)) q = q.Where(x => x.Caste == caste);
            if (!App_Utils.isNullorEmpty(sect)) q = q.Where(x => x.Sect == sect);
            if (!App_Utils.isNullorEmpty(village)) q = q.Where(x => x.Village == village);
            if (!App_Utils.isNullorEmpty(p_o)) q = q.Where(x => x.P_O == p_o);
            if (!App_Utils.isNullorEmpty(thana)) q = q.Where(x => x.Thana == thana);
            if (!App_Utils.isNullorEmpty(tehsil)) q = q.Where(x => x.Tehsil == tehsil);
            if (!App_Utils.isNullorEmpty(distt)) q = q.Where(x => x.District == distt);

            // 0 means the filter is off, so a search can't ask for the value 0 itself, for example
            // beard 0 or red_entry 0.
            if (rank_id != 0) q = q.Where(x => x.Rank_Id == rank_id);
            if (trade_id != 0) q = q.Where(x => x.Trade_Id == trade_id);
            if (height != 0) q = q.Where(x => x.Height_Id == height);
            if (weight != 0) q = q.Where(x => x.Weight_Id == weight);
            if (beard != 0) q = q.Where(x => x.Beard == beard);
            if (cl_compsn != 0) q = q.Where(x => x.Class_Composition_Id == cl_compsn);
            if (marital_status != 0) q = q.Where(x => x.Marital_Status_Id == marital_status);
            if (blood_group != 0) q = q.Where(x => x.Blood_Group_Id == blood_group);
            if (military != 0) q = q.Where(x => x.Military_Qualification_Id == military);
            if (civil != 0) q = q.Where(x => x.Civil_Qualification_Id == civil);
            if (red_entry != 0) q = q.Where(x => x.Red_Entry_Status == red_entry);
            if (soldier_service_status != 0) q = q.Where(x => x.Soldier_Service_Status_Id == soldier_service_status);

            // Matches the whole day. For 14:30 on some day, from is that day's midnight and to is
            // the next midnight, so any time on that day matches.
            if (date_of_enrl != DateTime.MinValue)
            {
                // Each block declares its own from and to because the lambdas capture variables
                // and the query runs later. A shared pair would let a later block move an earlier
                // filter's bounds.
                DateTime from = date_of_enrl.Date, to = from.AddDays(1);
                q = q.Where(x => x.Date_Enrollment >= from && x.Date_Enrollment < to);
            }
            if (date_of_present_rank != DateTime.MinValue)
            {
                DateTime from = date_of_present_rank.Date, to = from.AddDays(1);
                q = q.Where(x => x.Date_Present_Rank >= from && x.Date_Present_Rank < to);
            }
            if (date_of_sod != DateTime.MinValue)
            {
                DateTime from = date_of_sod.Date, to = from.AddDays(1);
                q = q.Where(x => x.Date_SOD >= from && x.Date_SOD < to);
            }

            // A child-row filter needs at least one active child row that matches. Inactive rows
            // are ignored.
            if (sport_name != 0)
                q = q.Where(x => x.Sports.Any(s => s.Is_Active == Constants.Active && s.Sport_Name_Id == sport_name));
            if (medical_category != 0)
                q = q.Where(x => x.Hospital_Admission.Any(h => h.Is_Active == Constants.Active && h.Medical_Record_Category_Id == medical_category));
            if (!App_Utils.isNullorEmpty(course_name))
                q = q.Where(x => x.Courses.Any(c => c.Is_Active == Constants.Active && c.Name.Contains(course_name)));
            // Year and grade must match on the same ACR row: a year on one row and the grade on
            // another does not match. When only one of them is set, the other test is always true.
            bool any_year = App_Utils.isNullorEmpty(acr_year), any_grade = accr_grading_scale == 0;
            if (!any_year || !any_grade)
                q = q.Where(x => x.ACRs.Any(a => a.Is_Active == Constants.Active &&
                    (any_year || a.ACR_Year == acr_year) && (any_grade || a.ACR_Performance_Name_Id == accr_grading_scale)));

            return q.ToList();
        }
    }
}
