/*
 * Follows the same pattern for Course rows, with a private context per instance. add stages a
 * course, the list and by-soldier queries keep only rows whose Is_Active equals Constants.Active,
 * and save commits. Entities read here are tracked by this instance's context, so only this
 * instance's save writes edits made to them.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Army_Management_System.Services
{
    public class Courses_Services
    {
        private Database1Entities db = new Database1Entities();

        public void add(Course course)
        {
            db.Courses.Add(course);
        }

        public Models.Course find(int id)
        {
            return db.Courses.Find(id);
        }

        public List<Models.Course> listOfAllCourses()
        {
            return db.Courses.Where(x => x.Is_Active == Constants.Active).ToList();
        }

        public Models.Course findBySoldier(int id)
        {
            // No ordering is applied, so with several active courses the one returned is
            // unspecified. With none, the result is null.
            return db.Courses.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).FirstOrDefault();//Take only one
        }

        public List<Models.Course> listOfAllCoursesBySoldier(int id)
        {
            return db.Courses.Where(x => x.Soldier_Id == id && x.Is_Active == Constants.Active).ToList();
        }

        public void save()
        {
            db.SaveChanges();
        }
    }
}
