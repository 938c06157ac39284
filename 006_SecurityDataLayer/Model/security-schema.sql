-- SQLite schema of the Security database (tables the model maps, in the model's column names).

CREATE TABLE "Action" (
  "Action_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Action_Name" TEXT,
  "FK_Action_Cate_ID" INTEGER,
  "FK_App_ID" INTEGER,
  "Action_Description" TEXT,
  "Action_Status" BOOLEAN,
  "Action_Description_En" TEXT
);

CREATE TABLE "Action_Category" (
  "Action_Cate_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Action_Cate_Name" TEXT,
  "Action_Cate_Status" BOOLEAN
);

CREATE TABLE "Application" (
  "App_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "App_Name" TEXT,
  "FK_App_Type_ID" INTEGER,
  "App_Status" BOOLEAN
);

CREATE TABLE "Application_Type" (
  "App_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "App_Type_Name" TEXT,
  "App_Type_Status" BOOLEAN
);

CREATE TABLE "Audit_Log" (
  "Audit_Log_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Audit_Log_TimeStamp" DATETIME,
  "FK_User_ID" INTEGER,
  "FK_Action_ID" INTEGER,
  "PK_Values" TEXT,
  "Screen_ID" INTEGER,
  "Log_OldValues" TEXT,
  "Log_NewValues" TEXT
);

CREATE TABLE "Branch" (
  "Branch_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Branch_Code" TEXT,
  "Branch_Name" TEXT,
  "FK_Country_ID" INTEGER,
  "FK_City_ID" INTEGER,
  "FK_Org_ID" INTEGER,
  "Branch_Status" BOOLEAN,
  "FK_Sector_ID" INTEGER,
  "Fk_Branch_Reference" TEXT,
  "Branch_IsMain" BOOLEAN,
  "FK_Work_Field_ID" INTEGER
);

CREATE TABLE "Branch_Application" (
  "Brnch_Sys_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Branch_ID" INTEGER NOT NULL,
  "FK_App_ID" INTEGER NOT NULL,
  "Brnch_App_Status" BOOLEAN,
  "Org_RegisterDate" DATETIME,
  "Org_TrialBlock" BOOLEAN,
  "Org_IsTrial" BOOLEAN
);

CREATE TABLE "BusinessSector" (
  "BusSector_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "BusSector_Name" TEXT
);

CREATE TABLE "City" (
  "City_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "City_Name" TEXT,
  "FK_Country_ID" INTEGER,
  "FK_State_ID" INTEGER
);

CREATE TABLE "Cofigration" (
  "config_id" INTEGER PRIMARY KEY AUTOINCREMENT,
  "config_name" TEXT,
  "config_Status" BOOLEAN,
  "config_type" TEXT
);

CREATE TABLE "Country" (
  "Country_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Country_Name" TEXT
);

CREATE TABLE "Organization" (
  "Org_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Org_Code" TEXT,
  "Org_Name" TEXT,
  "FK_Org_Nationality_ID" INTEGER,
  "Org_Commercial_Register" TEXT,
  "Org_Tax_File_No" TEXT,
  "FK_Work_Field" INTEGER,
  "FK_Parent_Org_ID" INTEGER,
  "FK_BusSector_ID" INTEGER,
  "FK_Country_ID" INTEGER,
  "FK_City_ID" INTEGER,
  "Org_Status" BOOLEAN,
  "Fk_Company_Reference" TEXT,
  "Org_RegisterDate" DATETIME,
  "Org_TrialBlock" BOOLEAN,
  "Org_IsTrial" BOOLEAN,
  "FK_Org_ID" INTEGER
);

CREATE TABLE "Organization_Cofigration" (
  "Org_Config_Id" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Fk_Org_ID" INTEGER,
  "Fk_Config_ID" INTEGER,
  "Org_Config_Value" TEXT,
  "Org_Config_Status" BOOLEAN
);

CREATE TABLE "Organization_UserType_Count" (
  "Org_UserType_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Org_ID" INTEGER,
  "FK_UserType_ID" INTEGER,
  "Org_UserType_MaxCount" INTEGER
);

CREATE TABLE "Role" (
  "Rol_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Rol_Name" TEXT,
  "Rol_Status" BOOLEAN
);

CREATE TABLE "Role_Action" (
  "Grp_Action_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Action_ID" INTEGER,
  "FK_Rol_ID" INTEGER,
  "FK_App_ID" INTEGER,
  "Grp_Action_Status" BOOLEAN
);

CREATE TABLE "Sector" (
  "Sect_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Sect_Name" TEXT,
  "Sect_Status" BOOLEAN
);

CREATE TABLE "State" (
  "State_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "State_Name" TEXT,
  "FK_Country_ID" INTEGER
);

CREATE TABLE "User" (
  "Usr_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Usr_Full_Name" TEXT,
  "Usr_User_Name" TEXT,
  "Usr_Salt" TEXT,
  "Usr_Password" TEXT,
  "Usr_Status" BOOLEAN,
  "Usr_CPNL" BOOLEAN,
  "Usr_Confirm_Code" TEXT,
  "FK_Branch_ID" INTEGER,
  "Usr_Email" TEXT,
  "Usr_Mobile" TEXT,
  "Usr_Admin" BOOLEAN,
  "Usr_PasswordExpire" DATETIME,
  "User_Pin" TEXT,
  "User_SecondConfirm" BOOLEAN,
  "User_ConfirmExpiration" DATETIME
);

CREATE TABLE "User_Action" (
  "Usr_Action_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Action_ID" INTEGER,
  "FK_App_ID" INTEGER,
  "FK_Usr_ID" INTEGER,
  "Usr_Action_Status" BOOLEAN
);

CREATE TABLE "User_Application" (
  "User_App_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_User_ID" INTEGER,
  "FK_App_ID" INTEGER,
  "User_App_Status" BOOLEAN,
  "User_App_Online" BOOLEAN,
  "Fk_User_Type_ID" INTEGER,
  "User_Discount" DECIMAL
);

CREATE TABLE "User_Branch" (
  "Usr_Branch_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Usr_ID" INTEGER,
  "FK_Branch_ID" INTEGER,
  "Usr_Branch_Status" BOOLEAN
);

CREATE TABLE "User_Role" (
  "Usr_Rol_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Usr_ID" INTEGER,
  "FK_Rol_ID" INTEGER
);

CREATE TABLE "User_Type" (
  "User_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Fk_App_ID" INTEGER,
  "User_Type_Name" TEXT,
  "Type_Status" BOOLEAN,
  "Ref_ID" INTEGER
);

CREATE TABLE "Work_Field" (
  "Work_Field_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Work_Field_Name" TEXT
);
