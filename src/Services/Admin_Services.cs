/*
 * Admin records are handled through one Entity Framework context held by each service instance.
 * Create and Edit_Service copy form fields and an optional uploaded image onto an Admin and save
 * at once. Delete_Admin_Service marks a row inactive instead of removing it, and listOfAllAdmins
 * returns only active rows. add only stages an entity, so save must follow on the same instance
 * for the insert to reach the database. checkLogin looks for an admin whose username and password
 * both match and reports the result through a Login_Services object.
 */
using Army_Management_System.AppConstants;
using Army_Management_System.Models;
using Army_Management_System.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Army_Management_System.Services
{
    public class Admin_Services
    {
        /// <summary>
        /// Every query, add and save in this class goes through this one context. Edit_Service and
        /// Delete_Admin_Service only call SaveChanges, so the admin passed to them must be tracked
        /// by this context, for example one returned by find on the same instance.
        /// </summary>
        private Database1Entities db = new Database1Entities();

        public void add(Admin admin)
        {
            db.Admins.Add(admin);
        }

        public Admin find(int id)
        {
            return db.Admins.Find(id);
        }


        public List<Admin> listOfAllAdmins()
        {
            return db.Admins.Where(x => x.Is_Active == Constants.Active).ToList();
        }

        public Login_Services checkLogin(string username, string password)
        {
            Login_Services login = new Login_Services();
            // First throws InvalidOperationException when no row matches, which the catch turns
            // into status 0 with a null obj; a match sets status 1 and carries the admin.
            try
            {               
                Admin admin = db.Admins.Where(x => x.Username == username && x.Passwod == password).First();
                login.obj = admin;
                login.status = 1;
            }
            catch (InvalidOperationException ex)
            {
                login.obj = null;
                login.status = 0;

                return login;
            }

            return login;
        }

        public void Create(FormCollection collection, HttpPostedFileBase image, Admin admin)
        {
            try
            {
                admin.Name = collection["name"];
                admin.Username = collection["username"];
                admin.Passwod = collection["password"];
                admin.CNIC = collection["cnic"];
                admin.Email = collection["email"];
                admin.Phone_No = collection["phone"];
                admin.Address = collection["address"];
                admin.City = collection["city"];

                // strToInt returns -1 for a missing or non-numeric field, so an absent rank or
                // permission value is stored as -1 rather than 0.
                admin.Rank_Id = App_Utils.strToInt(collection["rank"]);

                admin.Type = "Admin";

                byte[] imageBytes = null;
                // With no upload the Image column is set to null.
                if (image != null)
                {
                    BinaryReader br = new BinaryReader(image.InputStream);
                    // Reads exactly ContentLength bytes from the uploaded stream into memory.
                    imageBytes = br.ReadBytes(image.ContentLength);
                }

                admin.Image = imageBytes;

                admin.Permission_View_Soldier = App_Utils.strToInt(collection["view_soldier"]);
                admin.Permission_Add_Soldier = App_Utils.strToInt(collection["add_soldier"]);
                admin.Permission_Edit_Soldier = App_Utils.strToInt(collection["edit_soldier"]);
                admin.Permission_Delete_Soldier = App_Utils.strToInt(collection["delete_soldier"]);


                admin.Created_At = App_Utils.getCurrentTime();
                // Both timestamps take the same instant, so a new record starts with equal created
                // and updated times.
                admin.Updated_At = admin.Created_At;
                admin.Is_Active = Constants.Active;

                db.Admins.Add(admin);
                
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Edit_Service(FormCollection collection, HttpPostedFileBase image, Admin admin)
        {
            try
            {
                // A value of 0 keeps the stored image even when a file is uploaded; a missing or
                // non-numeric value becomes -1, which is nonzero, so an upload then replaces it.
                // With no upload the image is left as it was, whatever this value is.
                int newImage = App_Utils.strToInt(collection["new_image_value"]);
                admin.Name = collection["name"];
                admin.Username = collection["username"];
                admin.Passwod = collection["password"];
                admin.CNIC = collection["cnic"];
                admin.Email = collection["email"];
                admin.Phone_No = collection["phone"];
                admin.Address = collection["address"];
                admin.City = collection["city"];

                admin.Rank_Id = App_Utils.strToInt(collection["rank"]);

                byte[] imageBytes = null;
                if (image != null)
                {
                    BinaryReader br = new BinaryReader(image.InputStream);
                    imageBytes = br.ReadBytes(image.ContentLength);

                    if (newImage != 0)
                    {
                        admin.Image = imageBytes;
                    }

                }

                admin.Permission_View_Soldier = App_Utils.strToInt(collection["view_soldier"]);
                admin.Permission_Add_Soldier = App_Utils.strToInt(collection["add_soldier"]);
                admin.Permission_Edit_Soldier = App_Utils.strToInt(collection["edit_soldier"]);
                admin.Permission_Delete_Soldier = App_Utils.strToInt(collection["delete_soldier"]);

                admin.Updated_At = App_Utils.getCurrentTime();
                // Saving an edit sets the record active again, so an admin that had been
                // deactivated shows up in listOfAllAdmins once more.
                admin.Is_Active = Constants.Active;

                
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Delete_Admin_Service(Admin admin)
        {
            try
            {             
                // The row stays in the table, but listOfAllAdmins stops returning it from now on.
                admin.Is_Active = Constants.Inactive;

               
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Commits whatever add staged and any changes made to entities obtained through this
        /// instance.
        /// </summary>
        public void save()
        {

            db.SaveChanges();
        }       
                
    }
}
