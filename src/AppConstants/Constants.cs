/*
 * Integer codes that the services compare with database columns: Is_Active takes Active or
 * Inactive, and Soldier_Service_Status_Id takes one of the status ids below.
 */
namespace Army_Management_System.AppConstants
{
    public class Constants
    {
        public const int Active = 1;
        public const int Inactive = 0;

        // Ids of the Soldier_Service_Status rows seeded in App_Data/Database1.sql.
        public const int Present = 1;
        public const int On_Course = 2;
        public const int In_Sta_Comd = 3;
        public const int Out_Sta_Comd = 4;
        public const int ERE = 5;
        public const int Posted_Out = 6;
        public const int Retired = 7;
        public const int Permanent_Posting = 8;
    }
}
