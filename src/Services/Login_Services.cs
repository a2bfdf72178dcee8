/*
 * Holds an arbitrary result object together with an integer status code.
 */
using System;
using System.Web;

namespace Army_Management_System.Services
{
    public class Login_Services
    {
        public Object obj { get; set; }
        public int status { get; set; }
    }
}
