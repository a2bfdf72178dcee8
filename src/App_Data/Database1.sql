-- Schema and seed of the SQLite database that stands in for SQL Server's Database1.
-- An Id column is filled from the rowid by the EF provider stub (stubs/) on insert.
create table "Ability_Names" ("Id" int primary key, "Ability_Name" text, "Is_Active" int not null);
create table "ACR_Performance_Names" ("Id" int primary key, "Performance_Name" text, "Is_Active" int not null);
create table "ACR" ("Id" int primary key, "ACR_Year" text, "ACR_Performance_Name_Id" int not null, "Soldier_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null);
create table "Admin" ("Id" int primary key, "Name" text, "Username" text, "Passwod" text, "Email" text, "CNIC" text, "Phone_No" text, "Address" text, "City" text, "Rank_Id" int not null, "Type" text, "Permission_Add_Soldier" int not null, "Permission_Edit_Soldier" int not null, "Permission_Delete_Soldier" int not null, "Permission_View_Soldier" int not null, "Image" blob, "Created_At" datetime not null, "Updated_At" datetime not null, "Is_Active" int not null);
create table "Blood_Group_Names" ("Id" int primary key, "Blood_Group_Name" text, "IS_Active" int not null);
create table "Civil_Qualification_Names" ("Id" int primary key, "Civil_Qual_Name" text, "Is_Active" int not null);
create table "Class_Composition_Names" ("Id" int primary key, "Compostion_Name" text, "Is_Active" int not null);
create table "Course" ("Id" int primary key, "Name" text, "Grade_Id" int not null, "Ability_Id" int not null, "Soldier_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null);
create table "Grading_Names" ("Id" int primary key, "Grade_Name" text, "Is_Active" int not null);
create table "Height" ("Id" int primary key, "Height_Name" text, "Is_Active" int not null);
create table "Hospital_Admission" ("Id" int primary key, "Hospital_Admission_Name" text, "From_Date" datetime not null, "To_Date" datetime not null, "Disease" text, "Soldier_Id" int not null, "Medical_Record_Category_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null);
create table "Leave_Report" ("Id" int primary key, "Last_Leave" int, "From_Date" datetime not null, "To_Date" datetime not null, "Days" int not null, "Soldier_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null);
create table "Marital_Status" ("Id" int primary key, "Marital_Name" text, "Is_Active" int not null);
create table "Medical_Record_Category_Names" ("Id" int primary key, "Record_Name" text, "Is_Active" int not null);
create table "Military_Qualification_Names" ("Id" int primary key, "Military_Qual_Name" text, "Is_Active" int not null);
create table "Month_Total_Service" ("Id" int primary key, "Month_Name" text, "Is_Active" int not null);
create table "Rank_Names" ("Id" int primary key, "Rank_Name" text, "Is_Active" int not null);
create table "Services_Record" ("Id" int primary key, "Location" text, "Unit" text, "From_Date" datetime not null, "To_Date" datetime not null, "Soldier_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null);
create table "Soldier" ("Id" int primary key, "Person_Number" text, "Name" text, "Beard" int not null, "Complexion" text, "Date_Enrollment" datetime not null, "Date_Present_Rank" datetime not null, "Date_SOD" datetime not null, "CNIC" text, "Caste" text, "Sect" text, "Red_Entry_Status" int not null, "Red_Entry_Reason" text, "Village" text, "P_O" text, "Thana" text, "Tehsil" text, "District" text, "Rank_Id" int not null, "Trade_Id" int not null, "Blood_Group_Id" int not null, "Marital_Status_Id" int not null, "Military_Qualification_Id" int not null, "Civil_Qualification_Id" int not null, "Class_Composition_Id" int not null, "Soldier_Service_Status_Id" int not null, "Height_Id" int not null, "Weight_Id" int not null, "Admin_Id" int not null, "Wives_No_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null, "No_of_Sons" int not null, "No_of_Daughters" int not null, "Service_Years" int not null, "Service_Months" int not null, "Service_Days" int not null, "Present_Soldier_Service_Date" datetime not null, "Present_Soldier_Service_Location" text, "Comments" text, "Soldier_Image" blob, "Present_Soldier_Service_To_Date" datetime not null, "On_Leave_Soldier" int not null);
create table "Soldier_Service_Status" ("Id" int primary key, "Service_Status_Name" text, "Is_Active" int not null);
create table "Sport" ("Id" int primary key, "Sport_Name_Id" int not null, "Soldier_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null);
create table "Sport_Names" ("Id" int primary key, "Sport_Name" text, "Is_Active" int not null);
create table "Trade_Names" ("Id" int primary key, "Trade_Name" text, "Is_Active" int not null);
create table "Weight" ("Id" int primary key, "Weight_Name" text, "Is_Active" int not null);
create table "Wife" ("Id" int primary key, "Wife_Name" text, "Soldier_Id" int not null, "Is_Active" int not null, "Created_At" datetime not null, "Updated_At" datetime not null);
create table "Wife_Number" ("Id" int primary key, "No_of_Wife" int not null, "Is_Active" int not null);

insert into "Rank_Names" values (1, 'Sepoy', 1), (2, 'Lance Naik', 1), (3, 'Naik', 1), (4, 'Havildar', 1), (5, 'Naib Subedar', 1), (6, 'Subedar', 1), (7, 'Captain', 1), (8, 'Major', 1);
insert into "Trade_Names" values (1, 'Infantry', 1), (2, 'Signals', 1), (3, 'Driver', 1), (4, 'Clerk', 1), (5, 'Cook', 1);
insert into "Class_Composition_Names" values (1, 'Punjabi', 1), (2, 'Pathan', 1), (3, 'Sindhi', 1), (4, 'Baloch', 1);
insert into "Blood_Group_Names" values (1, 'A+', 1), (2, 'A-', 1), (3, 'B+', 1), (4, 'B-', 1), (5, 'O+', 1), (6, 'O-', 1), (7, 'AB+', 1), (8, 'AB-', 1);
insert into "Military_Qualification_Names" values (1, 'Basic Course', 1), (2, 'Drill Instructor', 1), (3, 'Weapon Instructor', 1);
insert into "Civil_Qualification_Names" values (1, 'Matric', 1), (2, 'Intermediate', 1), (3, 'Graduate', 1);
insert into "Sport_Names" values (1, 'Football', 1), (2, 'Hockey', 1), (3, 'Athletics', 1), (4, 'Boxing', 1);
insert into "Medical_Record_Category_Names" values (1, 'A', 1), (2, 'B', 1), (3, 'C', 1);
insert into "Grading_Names" values (1, 'A', 1), (2, 'B', 1), (3, 'C', 1);
insert into "Ability_Names" values (1, 'Instructor', 1), (2, 'Average', 1), (3, 'Below Average', 1);
insert into "ACR_Performance_Names" values (1, 'Outstanding', 1), (2, 'Above Average', 1), (3, 'Average', 1), (4, 'Below Average', 1);
insert into "Height" values (1, '5 ft 6 in', 1), (2, '5 ft 8 in', 1), (3, '5 ft 10 in', 1), (4, '6 ft', 1);
insert into "Weight" values (1, '60 kg', 1), (2, '70 kg', 1), (3, '80 kg', 1), (4, '90 kg', 1);
insert into "Marital_Status" values (1, 'Single', 1), (2, 'Married', 1), (3, 'Divorced', 1), (4, 'Widowed', 1);
insert into "Wife_Number" values (1, 0, 1), (2, 1, 1), (3, 2, 1), (4, 3, 1), (5, 4, 1);
insert into "Month_Total_Service" values (1, '0', 1), (2, '1', 1), (3, '2', 1), (4, '3', 1), (5, '4', 1), (6, '5', 1), (7, '6', 1), (8, '7', 1), (9, '8', 1), (10, '9', 1), (11, '10', 1), (12, '11', 1);
insert into "Soldier_Service_Status" values (1, 'Present', 1), (2, 'On Course', 1), (3, 'In Sta Comd', 1), (4, 'Out Sta Comd', 1), (5, 'ERE', 1), (6, 'Posted Out', 1), (7, 'Retired', 1), (8, 'Permanent Posting', 1);
insert into "Admin" values (1, 'Default Admin', 'admin', 'admin123', 'admin@example.com', '12345-1234567-1', '0300-0000000', 'Unit Headquarters', 'Rawalpindi', 7, 'Admin', 1, 1, 1, 1,
  X'47494638396101000100800000FFFFFF00000021F90401000000002C00000000010001000002024401003B', '2026-01-01 00:00:00', '2026-01-01 00:00:00', 1);
