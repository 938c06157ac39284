-- SQLite schema of the HRMS database (tables the model maps, in the model's column names).

CREATE TABLE "Absence_Permission" (
  "Absence_Permission_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Absence_Type" (
  "Absence_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Absense" (
  "Abs_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Abs_Date" DATETIME,
  "FK_Emp_ID" INTEGER,
  "FK_Shift_ID" INTEGER,
  "Status" BOOLEAN
);

CREATE TABLE "Absense_Procdure_Type" (
  "Abs_Proc_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Abs_Proc_Type_Name" TEXT,
  "Abs_Proc_Type_Is_Deduction" BOOLEAN,
  "Abs_Proc_Type_Status" BOOLEAN,
  "FK_Org_ID" INTEGER
);

CREATE TABLE "Absense_Procedure" (
  "Abs_Proc_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Abs_Proc_Type_ID" INTEGER NOT NULL,
  "Abs_Proc_Description" TEXT,
  "Abs_Proc_Amount" DECIMAL,
  "FK_Emp_ID" INTEGER
);

CREATE TABLE "Academic_Grade" (
  "Academic_Grade_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Academic_Grade_Name" TEXT,
  "Academic_Grade_Status" BOOLEAN,
  "FK_Org_ID" INTEGER
);

CREATE TABLE "Addition_Type" (
  "Add_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Add_Type_Name" TEXT,
  "Add_Type_NameAr" TEXT,
  "FK_Org_ID" INTEGER,
  "Add_Type_Is_Fixed" BOOLEAN,
  "Add_Type_Status" BOOLEAN,
  "Add_Type_ForReport" INTEGER,
  "AccountChartID" TEXT
);

CREATE TABLE "Allowance" (
  "Allowance_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Allowance_Value" DECIMAL,
  "Allowance_DueDate" DATETIME,
  "Allowance_EntryDate" DATETIME,
  "Allowance_ExchangeDate" DATETIME,
  "Allowance_Is_Exchanged" BOOLEAN,
  "FK_EmpID" INTEGER,
  "Allowance_Status" BOOLEAN,
  "FK_Allowance_TypeID" INTEGER,
  "Allowance_Start_Period" DATETIME,
  "Allowance_End_Period" DATETIME,
  "Fk_Contract_ID" INTEGER
);

CREATE TABLE "Allowance_Type" (
  "Allowance_TypeID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Allowance_TypeName" TEXT,
  "Allowance_Status" BOOLEAN
);

CREATE TABLE "Appointment" (
  "Appointment_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Appointment_Subject" TEXT,
  "Appointment_Start" DATETIME,
  "Appointment_End" DATETIME,
  "Appointment_Description" TEXT,
  "Appointment_Label" INTEGER,
  "Appointment_Location" TEXT,
  "Appointment_Status" BOOLEAN,
  "Appointment_ReminderInfo" TEXT,
  "Fk_Emp_ID" INTEGER
);

CREATE TABLE "Attendance" (
  "Attend_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "Attend_Check_In" TIMESPAN,
  "Attend_Check_Out" TIMESPAN,
  "Attend_Day" DATETIME,
  "FK_Machine_ID" INTEGER,
  "FK_Shift_ID" INTEGER,
  "Fk_MachineUserID" INTEGER,
  "FK_Branch_Id" INTEGER,
  "DownTime" TIMESPAN,
  "OverTime" TIMESPAN,
  "IsOverride" BOOLEAN
);

CREATE TABLE "Attendance_Correction_Reason" (
  "Attendance_Correction_Reason_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Attendance_In_Holidays" (
  "AttendanceHoliday_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "Attendance_DateTime" DATETIME,
  "Leaving_DateTime" DATETIME,
  "Overtime_Min" INTEGER,
  "Attendance_Status_Code" INTEGER,
  "Now" DATETIME
);

CREATE TABLE "Bank_Installments" (
  "Installment_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Bank_Loan_ID" INTEGER NOT NULL,
  "Installment_ExpectedPayDate" DATETIME NOT NULL,
  "Installment_IsPaied" BOOLEAN,
  "Installment_Value" DECIMAL NOT NULL,
  "Installment_ActualPayDate" DATETIME,
  "Status" BOOLEAN
);

CREATE TABLE "Bank_loan" (
  "Bank_Loan_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "Bank_Loan_Value" DECIMAL,
  "Bank_Loan_StartDate" DATETIME,
  "Bank_Loan_EndDate" DATETIME,
  "Bank_Loan_Status" BOOLEAN,
  "Bank_Loan_IsPaied" BOOLEAN,
  "Bank_Loan_BankName" TEXT
);

CREATE TABLE "Branch" (
  "Branch_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Branch_Department" (
  "Branch_Dept_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Branch_ID" INTEGER,
  "FK_Dept_ID" INTEGER,
  "Branch_Dept_Status" BOOLEAN
);

CREATE TABLE "Branch_Holiday" (
  "Br_HD_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Branch_ID" INTEGER,
  "Br_HD_Day" DATETIME,
  "Br_HD_Reason" TEXT,
  "Br_HD_Status" BOOLEAN
);

CREATE TABLE "Branch_Setting" (
  "Branch_Set_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Branch_ID" INTEGER,
  "FK_Sett_ID" INTEGER,
  "Branch_Sett_Value" TEXT
);

CREATE TABLE "Business_Sector" (
  "BusSector_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "BusSector_Name" TEXT
);

CREATE TABLE "Candidate" (
  "Cand_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Cand_FirstName" TEXT,
  "Cand_Middle_Name" TEXT,
  "Cand_Last_Name" TEXT,
  "Cand_BirthDate" DATETIME,
  "Cand_Gender" TEXT,
  "FK_NationalityID" INTEGER,
  "FK_Job_Post_Req_ID" INTEGER,
  "Cand_EMail" TEXT,
  "Cand_Mobile" TEXT,
  "Cand_Phone" TEXT,
  "FK_AcadimicGrade_ID" INTEGER,
  "Cand_From_Portal" BOOLEAN,
  "Cand_Qualifications" TEXT,
  "Cand_Interests" TEXT,
  "Cand_Address" TEXT,
  "FK_CityID" INTEGER,
  "Cand_PhotoPath" TEXT,
  "Time_Stamp" DATETIME,
  "Cand_English_Name" TEXT,
  "Cand_Experience" TEXT,
  "FK_OrgID" INTEGER,
  "FK_Candidate_Status_Type_ID" INTEGER,
  "Suggest_Job1" TEXT,
  "Suggest_Job2" TEXT
);

CREATE TABLE "Candidate_Attachment" (
  "Candidate_Attachment_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Candidate_Attachment_Type" (
  "Candidate_Attachment_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Candidate_Certification" (
  "Cand_Certi_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Cand_ID" INTEGER,
  "FK_Certification_ID" INTEGER,
  "Cand_Certi_AccessDate" DATETIME,
  "Cand_Certi_Notes" TEXT,
  "Cand_Certi_Status" BOOLEAN,
  "Cand_Certi_Path" TEXT,
  "Cand_Certi_Name" TEXT,
  "Cand_Certi_Dep" TEXT,
  "Cand_Certi_Degree" TEXT,
  "Cand_SchName" TEXT,
  "FK_Academic_Grade" INTEGER,
  "FK_University_Id" INTEGER,
  "Cand_EducationOrgType" INTEGER
);

CREATE TABLE "Candidate_Evaluation" (
  "Cand_Eval_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Cand_Eval_Status" BOOLEAN,
  "FK_Cand_ID" INTEGER,
  "Cand_Eval_Date" DATETIME,
  "FK_Eval_Type_ID" INTEGER
);

CREATE TABLE "Candidate_Evaluation_Option" (
  "Cand_Eval_Opt_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Cand_Eval_ID" INTEGER NOT NULL,
  "FK_Eval_Opt_ID" INTEGER NOT NULL,
  "Cand_Eval_Opt_Status" BOOLEAN,
  "Eval_Opt_Mark" DECIMAL,
  "FK_Eval_ID" INTEGER
);

CREATE TABLE "Candidate_File" (
  "File_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Cand_ID" INTEGER,
  "FilePath" TEXT,
  "FK_File_Type" INTEGER,
  "File_Notes" TEXT,
  "File_Name" TEXT
);

CREATE TABLE "Candidate_Position" (
  "Candidate_Position_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Candidate_Status_Type" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "NameAR" TEXT,
  "NameEN" TEXT,
  "Status" BOOLEAN
);

CREATE TABLE "Certification" (
  "Certification_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Certification_Name" TEXT
);

CREATE TABLE "City" (
  "City_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "City_Name" TEXT,
  "FK_Country_ID" INTEGER,
  "FK_State_ID" INTEGER
);

CREATE TABLE "Claim" (
  "Claim_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Claim_Type" (
  "Claim_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Contact_Type" (
  "Contact_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Contact_Type_Name" TEXT
);

CREATE TABLE "Contract" (
  "Contract_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Contract_Name" TEXT,
  "FK_Emp_ID" INTEGER,
  "FK_Contract_Type_ID" INTEGER,
  "Contract_StartDate" DATETIME,
  "Contract_EndDate" DATETIME,
  "Contract_Base_Salary" DECIMAL,
  "Contract_Annual_Appraisal_type" TEXT,
  "Contract_Annual_Appraisal" DECIMAL,
  "FK_WorkHour_Type_ID" INTEGER,
  "FK_Payroll_Turnover_Type_ID" INTEGER,
  "Contract_Is_Active" BOOLEAN,
  "Contract_Status" BOOLEAN,
  "Contract_Soc_Insurance" DECIMAL,
  "Contract_VacationDays" INTEGER,
  "Contract_Duration_V" DECIMAL,
  "Contract_Duration_K" TEXT,
  "Contract_AddOverTime" BOOLEAN,
  "Work_Hours" INTEGER,
  "Hour_Price" DECIMAL,
  "CalcSocialInsur" BOOLEAN,
  "Number_Of_Tickets" INTEGER,
  "Contract_Vac_Balance" INTEGER,
  "Contract_Soc_InsuranceValue" DECIMAL
);

CREATE TABLE "Contract_Merit" (
  "Contract_Merit_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Contract_ID" INTEGER,
  "FK_Merit_ID" INTEGER,
  "Merit_Name" TEXT,
  "Merit_Description" TEXT,
  "Merit_IsReceived" BOOLEAN,
  "Contract_Merit_Status" BOOLEAN
);

CREATE TABLE "Contract_NonMonthlyAllowances" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Contract_ID" INTEGER,
  "FK_Allowance_TypeID" INTEGER,
  "Amount" DECIMAL,
  "Is_Persent" BOOLEAN,
  "Status" BOOLEAN
);

CREATE TABLE "Contract_Position" (
  "Contract_Position_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_Position_ID" INTEGER,
  "FK_Contract_ID" INTEGER,
  "Contract_Position_Status" BOOLEAN
);

CREATE TABLE "Contract_Reign" (
  "Contract_Reign_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Contract_ID" INTEGER,
  "FK_Reign_ID" INTEGER,
  "Contract_Reign_Description" TEXT,
  "Contract_Reign_Status" BOOLEAN,
  "Contract_Reign_Deliverd" BOOLEAN
);

CREATE TABLE "Contract_Room_Node" (
  "Contract_Room_Node_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Contract_Type" (
  "Contract_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Contract_Type_Name" TEXT,
  "Contract_Type_Status" BOOLEAN,
  "Contract_Path" TEXT,
  "FK_Org_ID" INTEGER
);

CREATE TABLE "Country" (
  "Country_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Country_Name" TEXT
);

CREATE TABLE "Deduction_Type" (
  "Ded_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Ded_TypeName" TEXT,
  "Ded_Type_Status" BOOLEAN,
  "FK_Org_ID" INTEGER
);

CREATE TABLE "Department" (
  "Dept_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Dept_Code" TEXT,
  "Dept_Name" TEXT,
  "Dept_Status" BOOLEAN,
  "FK_Org_ID" INTEGER
);

CREATE TABLE "Department_Head" (
  "Dept_Head_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Branch_Dept_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "Dept_Head_Status" BOOLEAN
);

CREATE TABLE "Department_Setting" (
  "Dept_Set_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Branch_Dept_ID" INTEGER,
  "FK_Sett_ID" INTEGER,
  "Dept_Sett_Value" TEXT
);

CREATE TABLE "Department_Types" (
  "Dep_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Dep_Type_Name" TEXT
);

CREATE TABLE "Device_Type" (
  "Device_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Emp_Request_Attachment" (
  "Emp_Req_AttachID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Fk_Emp_Req_ID" INTEGER,
  "Filename" TEXT,
  "Original_file_name" TEXT
);

CREATE TABLE "Employee" (
  "Emp_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Emp_Code" TEXT,
  "Emp_First_Name" TEXT,
  "Emp_Middle_Name" TEXT,
  "Emp_Last_Name" TEXT,
  "Emp_First_NameEn" TEXT,
  "Emp_Middle_NameEn" TEXT,
  "Emp_Last_NameEn" TEXT,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "Emp_Gender" TEXT,
  "Emp_DOB" DATETIME,
  "Emp_PhotoPath" TEXT,
  "Emp_NID" TEXT,
  "Emp_Passport_No" TEXT,
  "Emp_Passport_Expiration_Date" DATETIME,
  "Emp_Iqama_No" TEXT,
  "Emp_Iqama_Expiration_Date" DATETIME,
  "Emp_Visa_No" TEXT,
  "Emp_Visa_Expiration_Date" DATETIME,
  "Emp_Driving_License_No" TEXT,
  "Emp_Driving_License_Expiration_Date" DATETIME,
  "Emp_IsUnderTraining" BOOLEAN,
  "Emp_IsUnderTesting" BOOLEAN,
  "Emp_Status" BOOLEAN,
  "Emp_Vac_Balance" INTEGER,
  "Emp_VacationDays" INTEGER,
  "Emp_FirstWorkDay" DATETIME,
  "FK_Emp_Academic_Grade_ID" INTEGER,
  "FK_Emp_Nationality_ID" INTEGER,
  "FK_Marital_Status" INTEGER,
  "FK_Emp_Salutation_ID" INTEGER,
  "FK_Org_ID" INTEGER,
  "FK_Branch_ID" INTEGER,
  "FK_UserID" INTEGER,
  "FK_Manager_Emp_ID" INTEGER
);

CREATE TABLE "EmployeeRequest_Type" (
  "EmpReq_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Req_Type_ID" INTEGER
);

CREATE TABLE "Employee_Account" (
  "Employee_Account_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Addition" (
  "Emp_Add_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Add_Type_ID" INTEGER,
  "FK_Contract_ID" INTEGER,
  "FK_Emp_Position_ID" INTEGER,
  "FK_Mon_Pay_ID" INTEGER,
  "Emp_Add_Status" BOOLEAN,
  "Emp_Add_Start" DATETIME,
  "Emp_Add_End" DATETIME,
  "Emp_Add_Total_Amount" DECIMAL
);

CREATE TABLE "Employee_Addition_Detail" (
  "Emp_Add_Det_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_Add_ID" INTEGER,
  "Emp_Add_Det_Date" DATETIME,
  "Emp_Add_Det_Amount" DECIMAL,
  "Emp_Add_Det_Payed" BOOLEAN
);

CREATE TABLE "Employee_Address" (
  "Emp_Add_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_City_ID" INTEGER,
  "Emp_Add_Address" TEXT,
  "Emp_Add_Status" BOOLEAN
);

CREATE TABLE "Employee_Attachment" (
  "Employee_Attachment_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Certification" (
  "Emp_Certi_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Certification_ID" INTEGER,
  "FK_Academic_Grade" INTEGER,
  "FK_University_Id" INTEGER,
  "Emp_Certi_Status" BOOLEAN
);

CREATE TABLE "Employee_Complaint" (
  "Emp_Comp_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "Emp_Comp_Title" TEXT,
  "Emp_Comp_Message" TEXT,
  "Emp_Comp_Date" DATETIME,
  "Emp_Comp_Status" BOOLEAN
);

CREATE TABLE "Employee_Contact" (
  "Emp_Contact_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Contact_Type_ID" INTEGER,
  "Emp_Contact_Contact" TEXT,
  "Emp_Contact_Status" BOOLEAN
);

CREATE TABLE "Employee_Contract_Template" (
  "Employee_Contract_Template_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Deduction" (
  "Emp_Ded_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Ded_Type_ID" INTEGER,
  "FK_Contract_ID" INTEGER,
  "FK_Emp_Position_ID" INTEGER,
  "FK_Mon_Pay_ID" INTEGER,
  "Emp_Ded_Status" BOOLEAN,
  "Emp_Ded_Start" DATETIME,
  "Emp_Ded_End" DATETIME,
  "Emp_Ded_Total_Amount" DECIMAL
);

CREATE TABLE "Employee_Deduction_Detail" (
  "Emp_Ded_Det_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_Ded_ID" INTEGER,
  "Emp_Ded_Det_Date" DATETIME,
  "Emp_Ded_Det_Amount" DECIMAL,
  "Emp_Ded_Det_Payed" BOOLEAN
);

CREATE TABLE "Employee_Defination" (
  "Employee_Defination_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Evacuation" (
  "Emp_Evac_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "Fk_Vac_ID" INTEGER,
  "FK_Evac_Type_ID" INTEGER,
  "Emp_Evav_Date" DATETIME,
  "Emp_Evac_End_Service_Benefits" DECIMAL,
  "Emp_Evac_Total" DECIMAL,
  "Reason_Notes" TEXT
);

CREATE TABLE "Employee_Evaluation" (
  "Emp_Eval_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Emp_Eval_Status" BOOLEAN,
  "FK_Emp_ID" INTEGER,
  "Emp_Eval_Date" DATETIME,
  "FK_Eval_Type_ID" INTEGER
);

CREATE TABLE "Employee_Evaluation_Options" (
  "Emp_Eval_Opt_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_Eval_ID" INTEGER NOT NULL,
  "FK_Eval_Opt_ID" INTEGER NOT NULL,
  "Emp_Eval_Opt_Status" BOOLEAN,
  "Eval_Opt_Mark" DECIMAL,
  "FK_Eval_ID" INTEGER
);

CREATE TABLE "Employee_Interval_Summary_Of_Absence" (
  "Employee_Interval_Summary_Of_Absence_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Machine" (
  "Emp_Machine_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Machine_ID" INTEGER,
  "Emp_Code_In_Machine" TEXT
);

CREATE TABLE "Employee_Notify" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Fk_Emp_ID" INTEGER,
  "Player_ID" TEXT
);

CREATE TABLE "Employee_OverTime" (
  "Emp_Overtime_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "Emp_Overtime_OvTime" DECIMAL,
  "Emp_Overtime_DnTime" DECIMAL,
  "Emp_Overtime_Status" BOOLEAN,
  "Emp_Overtime_Closed" BOOLEAN,
  "Emp_Overtime_Start" DATETIME,
  "Emp_Overtime_End" DATETIME,
  "Emp_Overtime_Price" DECIMAL,
  "FK_Branch_ID" INTEGER
);

CREATE TABLE "Employee_Position" (
  "Emp_Position_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Branch_Dept_ID" INTEGER,
  "FK_JobTitle_ID" INTEGER,
  "FK_Position_ID" INTEGER,
  "Emp_Position_IsActive" BOOLEAN,
  "Emp_Position_JoinDate" DATETIME,
  "Emp_Position_JobDescription" TEXT,
  "Emp_IsHRDF" BOOLEAN,
  "Emp_Position_Status" BOOLEAN,
  "Contract_Name" TEXT,
  "OverTime_Price" DECIMAL,
  "FK_Dep_Type" INTEGER,
  "Job_Code" TEXT
);

CREATE TABLE "Employee_Qualification" (
  "Employee_Qualification_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Relatives" (
  "Emp_Rel_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Emp_Rel_Name" TEXT,
  "FK_Rel_Type_ID" INTEGER,
  "Emp_Rel_Passport_No" TEXT,
  "Emp_Rel_ID_No" TEXT,
  "Emp_Rel_Passport_Expire" DATETIME,
  "Emp_Rel_Iqama_Expire" DATETIME,
  "Emp_Rel_Iqama_ID" TEXT,
  "FK_Emp_ID" INTEGER,
  "Emp_Rel_DOB" DATETIME,
  "Emp_Rel_Relegion" TEXT,
  "Fk_Nationality_ID" INTEGER,
  "Insurrance_IsCoverd" BOOLEAN,
  "Insurrance_Value" DECIMAL,
  "FlyingTickets_IsCoverd" BOOLEAN,
  "FlyingTickets_Value" DECIMAL,
  "OtherPayments_Value" DECIMAL,
  "Status" BOOLEAN,
  "Emp_InsurranceClass" TEXT,
  "Emp_RiskInsurranceNo" TEXT,
  "Rel_Gender" TEXT
);

CREATE TABLE "Employee_Request" (
  "Emp_Req_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Req_Type_ID" INTEGER,
  "Emp_Req_Status" BOOLEAN,
  "Emp_Req_Title" TEXT,
  "Emp_Req_Message" TEXT,
  "Emp_Req_Date" DATETIME,
  "Emp_FinalApprove" BOOLEAN,
  "Emp_Req_Executed" BOOLEAN,
  "Req_Approval_Date" DATETIME
);

CREATE TABLE "Employee_Request_File" (
  "Employee_Request_File_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Request_History" (
  "Employee_Request_History_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Employee_Warning" (
  "Emp_Warn_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "Emp_Warn_Title" TEXT,
  "Emp_Warn_Message" TEXT,
  "Emp_Warn_Date" DATETIME,
  "Emp_Warn_Status" BOOLEAN,
  "FK_War_Type_ID" INTEGER,
  "FK_Creator_ID" INTEGER,
  "IsReadable" BOOLEAN,
  "Emp_DeliveryDateTime" DATETIME
);

CREATE TABLE "Evacuation_Type" (
  "Evac_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Evac_Type_Name" TEXT,
  "Evac_Type_Status" BOOLEAN
);

CREATE TABLE "Evaluation" (
  "Eval_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Eval_Type_ID" INTEGER,
  "Eval_Description" TEXT,
  "Eval_Status" BOOLEAN,
  "FK_Branch_ID" INTEGER
);

CREATE TABLE "Evaluation_Option" (
  "Eval_Opt_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Eval_Opt_Name" TEXT,
  "Eval_Opt_Mark" DECIMAL,
  "Eval_Opt_Status" BOOLEAN,
  "FK_Eval_ID" INTEGER
);

CREATE TABLE "Evaluation_Type" (
  "Eval_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Eval_Type_Name" TEXT,
  "Eval_Type_Status" BOOLEAN
);

CREATE TABLE "File" (
  "File_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "File_Name" TEXT,
  "FK_File_Type_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "File_Reference" INTEGER,
  "File_Server_Name" TEXT,
  "File_Status" BOOLEAN,
  "File_Description" TEXT
);

CREATE TABLE "File_Type" (
  "File_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "File_Type_Name" TEXT
);

CREATE TABLE "Insurance" (
  "Insurance_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Interview" (
  "Intv_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Intv_Date" DATETIME,
  "FK_Job_Post_Req_ID" INTEGER,
  "Intv_Desc" TEXT
);

CREATE TABLE "Interview_Candidates" (
  "Intv_Cand_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Intv_ID" INTEGER,
  "FK_Cand_ID" INTEGER
);

CREATE TABLE "Interview_Interviewers" (
  "Intv_intv_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Intv_ID" INTEGER,
  "FK_EmpID" INTEGER
);

CREATE TABLE "JobTitle" (
  "JobTitle_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "JobTitle_Name" TEXT,
  "JobTitle_Status" BOOLEAN,
  "FK_Org_ID" INTEGER,
  "Job_Title_Code" TEXT,
  "JobTitle_Name_En" TEXT
);

CREATE TABLE "Job_Post_Requisition" (
  "Job_Post_Req_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Branch_Dept_ID" INTEGER,
  "FK_JobTitle_ID" INTEGER NOT NULL,
  "FK_Contract_Type_ID" INTEGER,
  "Job_Post_NumOfPos" INTEGER,
  "Job_Post_Age_Rang_Start" INTEGER,
  "Job_Post_Age_Range_End" INTEGER,
  "Job_Post_Salary_Start" DECIMAL,
  "Job_Post_Salary_End" DECIMAL,
  "Job_Post_Creation_Date" DATETIME,
  "Job_Post_Close_Date" DATETIME,
  "FK_Emp_ID_Creator" INTEGER,
  "Job_Post_Status" BOOLEAN,
  "Job_Post_Name" TEXT,
  "Job_Post_Experience_Years" INTEGER,
  "jop_post_qualification" TEXT
);

CREATE TABLE "Machine" (
  "Machine_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "User_Machine_Name" TEXT,
  "Machine_Serial" TEXT,
  "FK_BranchID" INTEGER,
  "Machine_Path" TEXT,
  "Machine_Ip" TEXT,
  "Port" INTEGER NOT NULL
);

CREATE TABLE "Machine_Users" (
  "Machine_Users_Id" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_MachineUser_Id" INTEGER,
  "FK_Emp_Id" INTEGER,
  "FK_Machine_Id" INTEGER
);

CREATE TABLE "MainContract_Template" (
  "MainContract_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "MainContract_Type_Name" TEXT,
  "MainContract_Type_Status" BOOLEAN,
  "MainContract_Path" TEXT,
  "FK_Work_Field_ID" INTEGER
);

CREATE TABLE "Marital_Status" (
  "Mari_Stat_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Mari_Stat_Name" TEXT
);

CREATE TABLE "Merit" (
  "Merit_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Merit_Name" TEXT,
  "FK_Org_ID" INTEGER,
  "Merit_Status" BOOLEAN
);

CREATE TABLE "Message" (
  "Msg_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Msg_Subject" TEXT,
  "Msg_Body" TEXT,
  "Msg_From" INTEGER,
  "Msg_IsRead" BOOLEAN,
  "Msg_Date" DATETIME,
  "Msg_In_Status" BOOLEAN,
  "Msg_Out_Status" BOOLEAN
);

CREATE TABLE "Message_Attachments" (
  "MsgAtt_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "MsgAtt_Name" TEXT,
  "MsgAtt_Path" TEXT,
  "MsgAtt_Status" BOOLEAN,
  "Fk_Msg_ID" INTEGER
);

CREATE TABLE "Message_To" (
  "MsgTo_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "MsgTo_EmpID" INTEGER,
  "FK_Msg_ID" INTEGER
);

CREATE TABLE "Money_Pay_Turnover" (
  "Mon_Pay_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Mon_Pay_Name" TEXT
);

CREATE TABLE "Nationality" (
  "Nat_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Nat_Name" TEXT
);

CREATE TABLE "Organization" (
  "Organization_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Organization_File" (
  "Organization_File_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Payroll" (
  "PYRL_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "PYRL_Name" TEXT,
  "PYRL_Start_Date" DATETIME,
  "PYRL_End_Date" DATETIME,
  "PYRL_IS_Locked" BOOLEAN,
  "FK_Branch_ID" INTEGER,
  "PYRL_Month" INTEGER,
  "PYRL_Year" INTEGER,
  "Actual_WorkDays" INTEGER NOT NULL
);

CREATE TABLE "Payroll_Employee_Addition" (
  "PYRL_Emp_Add_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_PYRL_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "PYRL_Emp_Add_Amount" DECIMAL,
  "FK_Emp_Add_ID" INTEGER,
  "Is_OverTime" BOOLEAN
);

CREATE TABLE "Payroll_Employee_Deduction" (
  "PYRL_Emp_Ded_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_PYRL_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "PYRL_Emp_Ded_Amount" DECIMAL,
  "FK_Emp_Ded_ID" INTEGER,
  "Is_DownTime" BOOLEAN
);

CREATE TABLE "Payroll_Employee_WorkingHours" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Payrol_ID" INTEGER NOT NULL,
  "FK_Emp_ID" INTEGER NOT NULL,
  "FK_Contract_ID" INTEGER NOT NULL,
  "WorkingHours" DECIMAL NOT NULL,
  "Actual_WorkDays" INTEGER NOT NULL,
  "OverWorkingHours" DECIMAL,
  "LateWorkingHours" DECIMAL
);

CREATE TABLE "Payroll_Overtime" (
  "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_ID" INTEGER,
  "FK_Payroll" INTEGER,
  "Overtime" DECIMAL,
  "Downtime" DECIMAL
);

CREATE TABLE "Payroll_Turnover_Type" (
  "Payroll_Turnover_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Payroll_Turnover_Type_Name" TEXT
);

CREATE TABLE "Position" (
  "Position_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Position_Name" TEXT,
  "FK_Org_ID" INTEGER,
  "FK_Parent_Position_ID" INTEGER,
  "Position_Status" BOOLEAN
);

CREATE TABLE "Reign" (
  "Reign_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Reign_Name" TEXT,
  "FK_Org_ID" INTEGER,
  "Reign_Cost" DECIMAL,
  "Reign_Damage_Penality" DECIMAL,
  "Reign_Status" BOOLEAN,
  "Reign_Code" TEXT,
  "Reign_Date" DATETIME,
  "Reign_Age" INTEGER,
  "FK_ReignCat_ID" INTEGER
);

CREATE TABLE "ReignCategory" (
  "ReignCat_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Reign_Cat_Name" TEXT,
  "Reign_Cat_Status" BOOLEAN,
  "Org_ID" INTEGER
);

CREATE TABLE "Relative_Types" (
  "Rel_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Rel_Type_Name" TEXT,
  "Rel_Type_Status" BOOLEAN
);

CREATE TABLE "Request_Attribute" (
  "Req_Attrib_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Req_Attrib_Name" TEXT,
  "Req_Attrib_Type" TEXT,
  "Req_Attrib_Status" BOOLEAN,
  "FK_Req_Type_ID" INTEGER,
  "Req_Attrib_Lable" TEXT,
  "Req_Attrib_Options" TEXT
);

CREATE TABLE "Request_Trace" (
  "Req_Trace_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_Req_ID" INTEGER,
  "FK_Req_WF_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "Req_Trace_Status" BOOLEAN,
  "Req_Trace_Reason" TEXT,
  "Req_Trace_DateTime" DATETIME
);

CREATE TABLE "Request_Trace_Auto" (
  "Req_Trace_Auto_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Emp_Req_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "Req_Trace_Auto_Date" DATETIME,
  "Req_Trace_Auto_Status" BOOLEAN,
  "Req_Trace_Auto_Reason" TEXT
);

CREATE TABLE "Request_Type" (
  "Req_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Req_Type_Name" TEXT,
  "Req_Type_Status" BOOLEAN,
  "FK_Position_ID" INTEGER,
  "Fk_ExecEmp_ID" INTEGER,
  "FK_BranchID" INTEGER
);

CREATE TABLE "Request_WorkFlow" (
  "Req_WF_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Req_WF_StepName" TEXT,
  "FK_Position_ID" INTEGER,
  "Req_WF_Order" INTEGER,
  "Req_WF_Accept" INTEGER,
  "Req_WF_Reject" INTEGER,
  "FK_Req_Type_ID" INTEGER,
  "Req_WF_Status" BOOLEAN,
  "Req_Direct_Manager" BOOLEAN,
  "Req_Head_Manager" BOOLEAN,
  "Req_Emp_ID" INTEGER
);

CREATE TABLE "Requset_Value" (
  "Req_Val_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Req_Attrib_ID" INTEGER NOT NULL,
  "FK_Emp_Req_ID" INTEGER NOT NULL,
  "Req_Val_Value" TEXT
);

CREATE TABLE "SalaryNet" (
  "Emp_Code" TEXT,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "PYRL_Start_Date" DATETIME,
  "PYRL_End_Date" DATETIME,
  "PYRL_IS_Locked" BOOLEAN,
  "PYRL_ID" INTEGER,
  "Emp_BankAccountNo" TEXT,
  "PYRL_Month" INTEGER,
  "Sum_Of_Additions" DECIMAL,
  "Sum_Of_Deduction" DECIMAL,
  "Emp_ID" INTEGER NOT NULL,
  "Net" DECIMAL,
  "Contract_Base_Salary" DECIMAL,
  PRIMARY KEY ("Emp_Code")
);

CREATE TABLE "Salary_transfer_Data" (
  "Salary_transfer_Data_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "Salutation" (
  "Salu_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Salu_Name" TEXT
);

CREATE TABLE "Setting" (
  "Sett_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Sett_Name" TEXT,
  "Sett_Status" BOOLEAN,
  "Sett_Default_Value" TEXT,
  "Sett_ForBranch" BOOLEAN,
  "Sett_Name_Ar" TEXT
);

CREATE TABLE "Shift" (
  "Shift_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Shift_Name" TEXT,
  "Shift_StartTime" TIMESPAN,
  "Shift_EndTime" TIMESPAN,
  "FK_Branch_ID" INTEGER,
  "Shift_Status" BOOLEAN,
  "Shift_WorkDays" TEXT,
  "FK_Parent_Shift" INTEGER,
  "Shift_Allowed_Late" TIMESPAN,
  "Shift_Allowed_Leave" TIMESPAN,
  "Shift_RangeStartFrom" TIMESPAN,
  "Shift_RangeStartTo" TIMESPAN,
  "Shift_RangeEndFrom" TIMESPAN,
  "Shift_RangeEndTo" TIMESPAN,
  "Shift_StartTime2" TIMESPAN,
  "Shift_EndTime2" TIMESPAN,
  "Shift_Allowed_Late2" TIMESPAN,
  "Shift_Allowed_Leave2" TIMESPAN,
  "Shift_RangeStartFrom2" TIMESPAN,
  "Shift_RangeStartTo2" TIMESPAN,
  "Shift_RangeEndFrom2" TIMESPAN,
  "Shift_RangeEndTo2" TIMESPAN,
  "Shift_StartTime3" TIMESPAN,
  "Shift_EndTime3" TIMESPAN,
  "Shift_Allowed_Late3" TIMESPAN,
  "Shift_Allowed_Leave3" TIMESPAN,
  "Shift_RangeStartFrom3" TIMESPAN,
  "Shift_RangeStartTo3" TIMESPAN,
  "Shift_RangeEndFrom3" TIMESPAN,
  "Shift_RangeEndTo3" TIMESPAN,
  "Shift_StartTime4" TIMESPAN,
  "Shift_EndTime4" TIMESPAN,
  "Shift_Allowed_Late4" TIMESPAN,
  "Shift_Allowed_Leave4" TIMESPAN,
  "Shift_RangeStartFrom4" TIMESPAN,
  "Shift_RangeStartTo4" TIMESPAN,
  "Shift_RangeEndFrom4" TIMESPAN,
  "Shift_RangeEndTo4" TIMESPAN
);

CREATE TABLE "Shift_Employee" (
  "Emp_Shift_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Fk_Shift_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "Emp_Shift_WorkDays" TEXT,
  "Emp_Shift_Status" BOOLEAN,
  "Emp_ShiftFromDate" DATETIME,
  "Emp_ShiftEndDate" DATETIME
);

CREATE TABLE "State" (
  "State_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "State_Name" TEXT,
  "FK_Country_ID" INTEGER
);

CREATE TABLE "Temp_Attendance" (
  "Temp_Att_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Fk_MachineUser_ID" TEXT,
  "Start_Date" TIMESPAN,
  "Leave_Date" TIMESPAN,
  "CheckDate" DATETIME,
  "CheckInOut" DATETIME,
  "Check_Type" TEXT
);

CREATE TABLE "Time_Policy" (
  "Policy_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "HoursFrom" DECIMAL,
  "HoursTo" DECIMAL,
  "Action" INTEGER,
  "Price" DECIMAL,
  "Is_Over" BOOLEAN,
  "Status" BOOLEAN
);

CREATE TABLE "Turnover" (
  "Turnover_ID" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE "UVW_EmploeeAllDataReport" (
  "Emp_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Emp_Code" TEXT,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "Emp_NickName" TEXT,
  "FK_Marital_Status" INTEGER,
  "Dept_ID" INTEGER,
  "Dept_Name" TEXT,
  "Position_Name" TEXT,
  "Emp_Position_Status" BOOLEAN,
  "JobTitle_Name" TEXT,
  "Allowance_Pup" DECIMAL,
  "Allowance_Food" DECIMAL,
  "Allowance_Trans" DECIMAL,
  "Allowance_Contacts" DECIMAL,
  "Allowance_Others" DECIMAL,
  "Allowance_Mang" DECIMAL,
  "Allowance_Vac" DECIMAL,
  "Allowance_RNW" DECIMAL,
  "Contract_Base_Salary" DECIMAL,
  "Contract_EndDate" DATETIME,
  "Contract_StartDate" DATETIME,
  "Mobile" TEXT,
  "OriginalPhone" TEXT,
  "ADDRESS" TEXT,
  "Emp_NickNameEn" TEXT,
  "FK_Emp_Nationality_ID" INTEGER,
  "Emp_Gender" TEXT,
  "Emp_DOB" DATETIME,
  "Emp_NID" TEXT,
  "Emp_Passport_No" TEXT,
  "Emp_Passport_Expiration_Date" DATETIME,
  "Emp_Driving_License_No" TEXT,
  "Emp_Driving_License_Expiration_Date" DATETIME,
  "Emp_Iqama_No" TEXT,
  "Emp_Iqama_Expiration_Date" DATETIME,
  "FK_Emp_Salutation_ID" INTEGER,
  "Emp_Visa_No" TEXT,
  "Emp_Visa_Expiration_Date" DATETIME,
  "FK_Emp_Academic_Grade_ID" INTEGER,
  "Emp_IsUnderTraining" BOOLEAN,
  "Emp_PhotoPath" TEXT,
  "Emp_VacationDays" INTEGER,
  "FK_Org_ID" INTEGER,
  "Emp_IsUnderTesting" BOOLEAN,
  "Emp_IsHRDF" BOOLEAN,
  "Emp_MinistryofHealthNum" TEXT,
  "Emp_DoctorLicExpireDate" DATETIME,
  "Emp_IsStudent" BOOLEAN,
  "Emp_BordersEntryDate" DATETIME,
  "Emp_Relegion" TEXT,
  "Emp_Status" BOOLEAN,
  "Emp_BankAccountNo" TEXT,
  "Emp_RiskInsuranceNo" TEXT,
  "Emp_RiskInsuranceExpire" DATETIME,
  "Emp_AuthCardExpire" DATETIME,
  "Emp_Vac_Balance" INTEGER,
  "Emp_FirstWorkDay" DATETIME,
  "FK_Branch_ID" INTEGER,
  "Emp_PassportIssueDate" DATETIME,
  "Emp_PassportIssuePalce" TEXT,
  "Emp_EntityType" INTEGER,
  "Emp_Entityname" TEXT,
  "Emp_BordersEntryNo" TEXT,
  "Nat_Name" TEXT,
  "HRDF_Period_From" DATETIME,
  "HRDF_Period_To" DATETIME,
  "InsuranceNumber" TEXT,
  "Emp_IDNumber_Expiration_Date" DATETIME,
  "NumericFrac_EmpCode" INTEGER,
  "Branch_Name" TEXT,
  "Emp_LastWorkDay" DATETIME,
  "Fk_Guarantor_ID" INTEGER,
  "Allowance_LivingCost" DECIMAL,
  "Allowance_MedicalInsurance" DECIMAL,
  "Allowance_Infection" DECIMAL,
  "Allowance_Addition" DECIMAL,
  "Emp_Position_IsActive" BOOLEAN,
  "Emp_BLSCertificate" TEXT,
  "Emp_BLSCertificateExpire" DATETIME,
  "Emp_SaudiCommission" TEXT,
  "Emp_SaudiCommissionExpire" DATETIME,
  "EmployeeEmail" TEXT
);

CREATE TABLE "UVW_EmployeeContract" (
  "Contract_Name" TEXT,
  "Contract_StartDate" DATETIME,
  "Contract_EndDate" DATETIME,
  "Contract_Base_Salary" DECIMAL,
  "Contract_Status" BOOLEAN,
  "Contract_Is_Active" BOOLEAN,
  "Contract_Type_Name" TEXT,
  "FK_Contract_Type_ID" INTEGER,
  "Emp_ID" INTEGER NOT NULL,
  "Emp_Code" TEXT,
  "Emp_Gender" TEXT,
  "Emp_DOB" DATETIME,
  "FK_Org_ID" INTEGER,
  "FK_UserID" INTEGER,
  "Emp_Status" BOOLEAN,
  "FK_Manager_Emp_ID" INTEGER,
  "Emp_FirstWorkDay" DATETIME,
  "FK_Branch_ID" INTEGER,
  "Emp_Name_En" TEXT,
  "Dept_Name" TEXT,
  "Dept_Code" TEXT,
  "FK_Machine_ID" INTEGER,
  "Emp_NID" TEXT,
  "FK_Marital_Status" INTEGER,
  "Emp_PhotoPath" TEXT,
  "Emp_Relegion" TEXT,
  "Emp_Name_Ar" TEXT,
  "Branch_Dept_ID" INTEGER NOT NULL,
  "Dept_ID" INTEGER NOT NULL,
  PRIMARY KEY ("Contract_Name")
);

CREATE TABLE "UVW_EmployeeLicense" (
  "Emp_Code" TEXT,
  "Emp_Passport_Expiration_Date" DATETIME,
  "Emp_Driving_License_Expiration_Date" DATETIME,
  "Emp_Iqama_Expiration_Date" DATETIME,
  "Emp_Visa_Expiration_Date" DATETIME,
  "Emp_DoctorLicExpireDate" DATETIME,
  "Emp_RiskInsuranceExpire" DATETIME,
  "Emp_AuthCardExpire" DATETIME,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "Emp_FirstWorkDay" DATETIME,
  "Emp_BordersEntryDate" DATETIME,
  "Emp_PassportIssueDate" DATETIME,
  "Contract_Is_Active" BOOLEAN,
  "Contract_StartDate" DATETIME,
  "Contract_EndDate" DATETIME,
  "Emp_ID" INTEGER NOT NULL,
  "FK_Branch_ID" INTEGER,
  "FK_Org_ID" INTEGER,
  "Emp_Status" BOOLEAN,
  "Emp_Iqama_No" TEXT,
  "Emp_First_Name" TEXT,
  "Emp_Middle_Name" TEXT,
  "Emp_Last_Name" TEXT,
  "Emp_First_NameEn" TEXT,
  "Emp_Middle_NameEn" TEXT,
  "Emp_Last_NameEn" TEXT,
  "Emp_IsUnderTraining" BOOLEAN,
  PRIMARY KEY ("Emp_Code")
);

CREATE TABLE "UVW_EmployeeLicensesDetails" (
  "Contract_Type_Name" TEXT,
  "Emp_ID" INTEGER NOT NULL,
  "Emp_Code" TEXT,
  "Emp_Gender" TEXT,
  "Emp_DOB" DATETIME,
  "FK_Org_ID" INTEGER,
  "FK_UserID" INTEGER,
  "Emp_Status" BOOLEAN,
  "FK_Manager_Emp_ID" INTEGER,
  "Emp_FirstWorkDay" DATETIME,
  "FK_Branch_ID" INTEGER,
  "Emp_Name_En" TEXT,
  "Dept_Name" TEXT,
  "Dept_Code" TEXT,
  "FK_Machine_ID" INTEGER,
  "Emp_NID" TEXT,
  "FK_Marital_Status" INTEGER,
  "Emp_PhotoPath" TEXT,
  "Emp_Relegion" TEXT,
  "Emp_Name_Ar" TEXT,
  "Branch_Dept_ID" INTEGER NOT NULL,
  "Dept_ID" INTEGER NOT NULL,
  "Emp_RiskInsuranceExpire" DATETIME,
  "Emp_AuthCardExpire" DATETIME,
  "Emp_BordersEntryDate" DATETIME,
  "Emp_PassportIssueDate" DATETIME,
  "Emp_Visa_Expiration_Date" DATETIME,
  "Emp_Iqama_Expiration_Date" DATETIME,
  "Emp_Driving_License_Expiration_Date" DATETIME,
  "Emp_Passport_Expiration_Date" DATETIME,
  "Emp_Passport_No" TEXT,
  "Emp_Driving_License_No" TEXT,
  "Emp_Iqama_No" TEXT,
  "Emp_VacationDays" INTEGER,
  "Contract_Is_Active" BOOLEAN,
  "Contract_ID" INTEGER NOT NULL,
  "Contract_endDate" DATETIME,
  PRIMARY KEY ("Contract_Type_Name")
);

CREATE TABLE "UVW_EmployeePayroll2" (
  "PYRL_Year" INTEGER PRIMARY KEY AUTOINCREMENT,
  "PYRL_Month" INTEGER,
  "PYRL_ID" INTEGER NOT NULL,
  "PYRL_Name" TEXT,
  "PYRL_Start_Date" DATETIME,
  "PYRL_End_Date" DATETIME,
  "PYRL_IS_Locked" BOOLEAN,
  "FK_Branch_ID" INTEGER,
  "Emp_ID" INTEGER NOT NULL,
  "Emp_Code" TEXT,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "Emp_BankAccountNo" TEXT,
  "Base_Salary" DECIMAL,
  "Add_Pup" DECIMAL,
  "Add_Food" DECIMAL,
  "Add_Trans" DECIMAL,
  "Add_Contacts" DECIMAL,
  "Add_Others" DECIMAL,
  "Ded_Absent" DECIMAL,
  "Ded_UnpaiedLeave" DECIMAL,
  "Ded_Leon" DECIMAL,
  "Ded_Gosi" DECIMAL
);

CREATE TABLE "University" (
  "Unversity_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "University_Name" TEXT,
  "Fk_Country_Id" INTEGER
);

CREATE TABLE "Uvw_DeletedEmployees" (
  "Emp_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Emp_Code" TEXT,
  "Nationality" TEXT,
  "Emp_Evacuation_Date" DATETIME,
  "Emp_Gender" TEXT,
  "Emp_Status" BOOLEAN,
  "Delete_Reason" TEXT,
  "Civil_Status_No" TEXT
);

CREATE TABLE "Vacation" (
  "Vac_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Vac_Type_ID" INTEGER,
  "FK_Emp_ID" INTEGER,
  "Vac_Date_Start" DATETIME,
  "Vac_Date_End" DATETIME,
  "Vac_Duration" INTEGER,
  "Vac_Status" BOOLEAN,
  "FK_Vac_Step_ID" INTEGER,
  "Vac_CreateDate" DATETIME,
  "IsTicketEntitiement" BOOLEAN,
  "NoOfTickets" INTEGER,
  "IsFamilyContract" BOOLEAN,
  "NoOfFamilyTickets" INTEGER,
  "IsRe_entryVisa" BOOLEAN,
  "Fk_Contract_ID" INTEGER,
  "Actual_Date" DATETIME,
  "Period_From" DATETIME,
  "Period_To" DATETIME,
  "Is_Settelment" BOOLEAN NOT NULL
);

CREATE TABLE "Vacation_Steps" (
  "Vac_Step_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Vac_Step_Name" TEXT,
  "Vac_Step_Status" BOOLEAN,
  "Vac_Step_IsFinal" BOOLEAN
);

CREATE TABLE "Vacation_Track" (
  "Vac_Req_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_Vac_ID" INTEGER,
  "FK_Emp_ID" TEXT,
  "FK_Vac_Step_ID" INTEGER
);

CREATE TABLE "Vacation_Type" (
  "Vac_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Vac_Type_Name" TEXT,
  "Vac_Type_Status" BOOLEAN,
  "Is_Deductible" BOOLEAN
);

CREATE TABLE "Vw_Egypt_PayrollMonthlyAmounts" (
  "Emp_Code" TEXT,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "PYRL_Start_Date" DATETIME,
  "PYRL_End_Date" DATETIME,
  "PYRL_IS_Locked" BOOLEAN,
  "PYRL_Month" INTEGER,
  "PYRL_Year" INTEGER,
  "PYRL_Emp_Add_Amount" DECIMAL,
  "Add_Type_Name" TEXT,
  "Ded_TypeName" TEXT,
  "PYRL_Emp_Ded_Amount" DECIMAL,
  "Emp_ID" INTEGER NOT NULL,
  PRIMARY KEY ("Emp_Code")
);

CREATE TABLE "Warning_Type" (
  "War_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "War_Type_Name" TEXT
);

CREATE TABLE "WorkDirectly" (
  "WorkDirectly_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "FK_WorkDirectly_Vac_ID" INTEGER,
  "WorkDirectly_ReturnDate" DATETIME,
  "WorkDirectly_UserID" INTEGER,
  "WorkDirectly_Status" BOOLEAN
);

CREATE TABLE "WorkHours_Type" (
  "WorkHour_Type_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "WorkHour_Type_Name" TEXT
);

CREATE TABLE "Work_Field" (
  "Work_Field_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Work_Field_Name" TEXT
);

CREATE TABLE "sysdiagram" (
  "name" TEXT,
  "principal_id" INTEGER NOT NULL,
  "diagram_id" INTEGER NOT NULL,
  "version" INTEGER,
  "definition" BLOB,
  PRIMARY KEY ("name")
);

CREATE TABLE "uvw_EgyptSalaryReport" (
  "Emp_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Emp_Code" TEXT,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "PYRL_Start_Date" DATETIME,
  "PYRL_End_Date" DATETIME,
  "PYRL_IS_Locked" BOOLEAN,
  "PYRL_Month" INTEGER,
  "PYRL_Year" INTEGER,
  "WorkDays" INTEGER,
  "FoodAtlernative" DECIMAL,
  "WorkersEid" DECIMAL,
  "BasicSalary" DECIMAL,
  "VariableSalary" DECIMAL,
  "C26De" DECIMAL,
  "C24De" DECIMAL,
  "TotalAdd" DECIMAL,
  "Deductions" DECIMAL,
  "TotalDeductions" DECIMAL,
  "C14EmpSharefromBasic" DECIMAL,
  "C11EmpSharefromNotBasic" DECIMAL,
  "IncomeTax" DECIMAL,
  "FK_Contract_Type_ID" INTEGER
);

CREATE TABLE "uvw_EgyptSalary_NoInsurance" (
  "Emp_ID" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Emp_Code" TEXT,
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "PYRL_Start_Date" DATETIME,
  "PYRL_End_Date" DATETIME,
  "PYRL_IS_Locked" BOOLEAN,
  "PYRL_Month" INTEGER,
  "PYRL_Year" INTEGER,
  "WorkDays" INTEGER,
  "FoodAtlernative" DECIMAL,
  "WorkersEid" DECIMAL,
  "BasicSalary" DECIMAL,
  "VariableSalary" DECIMAL,
  "C26De" DECIMAL,
  "C24De" DECIMAL,
  "TotalAdd" DECIMAL,
  "Deductions" DECIMAL,
  "TotalDeductions" DECIMAL,
  "C14EmpSharefromBasic" DECIMAL,
  "C11EmpSharefromNotBasic" DECIMAL,
  "IncomeTax" DECIMAL,
  "Basic" DECIMAL,
  "Food" DECIMAL,
  "IncomeTotal" DECIMAL,
  "Tax" DECIMAL,
  "FK_Contract_Type_ID" INTEGER
);

CREATE TABLE "uvw_EmployeeManagers" (
  "Emp_Name_Ar" TEXT,
  "Emp_Name_En" TEXT,
  "DirectManagerAr" TEXT,
  "DirectManagerEn" TEXT,
  "HeadAr" TEXT,
  "HeadEn" TEXT,
  "FK_Branch_ID" INTEGER,
  "FK_Org_ID" INTEGER,
  "Emp_Status" BOOLEAN,
  "Emp_ID" INTEGER NOT NULL,
  "FK_Emp_ID" INTEGER,
  "Dept_Head_ID" INTEGER,
  "FK_Dept_ID" INTEGER,
  "Expr1" INTEGER,
  "Dept_Name" TEXT,
  "Nat_Name" TEXT,
  "Emp_Code" TEXT,
  "HRDF_Period_From" DATETIME,
  "HRDF_Period_To" DATETIME,
  "Emp_IsHRDF" BOOLEAN,
  PRIMARY KEY ("Emp_Name_Ar")
);

CREATE VIEW "UVW_EmployeePayroll" AS
SELECT e.Emp_Code, e.Emp_Name_Ar, e.Emp_Name_En, p.PYRL_Start_Date, p.PYRL_End_Date, p.PYRL_IS_Locked, p.PYRL_ID,
  NULL AS Emp_BankAccountNo, p.PYRL_Month, p.PYRL_Year,
  (SELECT SUM(a.PYRL_Emp_Add_Amount) FROM Payroll_Employee_Addition a WHERE a.FK_PYRL_ID = p.PYRL_ID AND a.FK_Emp_ID = e.Emp_ID) AS Sum_Of_Additions,
  NULL AS Add_Type_Name, NULL AS Ded_TypeName,
  (SELECT SUM(d.PYRL_Emp_Ded_Amount) FROM Payroll_Employee_Deduction d WHERE d.FK_PYRL_ID = p.PYRL_ID AND d.FK_Emp_ID = e.Emp_ID) AS Sum_Of_Deduction,
  e.Emp_ID
FROM Payroll p JOIN Employee e ON e.Emp_ID IN (
  SELECT FK_Emp_ID FROM Payroll_Employee_Addition WHERE FK_PYRL_ID = p.PYRL_ID
  UNION SELECT FK_Emp_ID FROM Payroll_Employee_Deduction WHERE FK_PYRL_ID = p.PYRL_ID);

-- Stored procedures: the SQL Server stand-in (stubs/SqlServerStandIn) runs a call to one by its body here.
CREATE TABLE "__Procedures" (
  "Name" TEXT PRIMARY KEY,
  "Parameters" TEXT,
  "Body" TEXT NOT NULL
);

-- EMP.GetVacationBalanceByEmployee: the vacation days left to an employee from the active contracts before
-- @Contract_ID (with it too when @withContract is 1): the contracts' vacation days less the days of the active
-- vacations of deductible types taken on them.
INSERT INTO "__Procedures" VALUES ('GetVacationBalanceByEmployee', '@Emp_ID, @Contract_ID, @withContract',
'SELECT CAST(
   (SELECT IFNULL(SUM(c.Contract_VacationDays), 0) FROM Contract c
     WHERE c.FK_Emp_ID = @Emp_ID AND c.Contract_Status = 1
       AND (c.Contract_ID < @Contract_ID OR (@withContract = 1 AND c.Contract_ID = @Contract_ID)))
 - (SELECT IFNULL(SUM(v.Vac_Duration), 0) FROM Vacation v
     JOIN Contract c ON c.Contract_ID = v.Fk_Contract_ID
     JOIN Vacation_Type t ON t.Vac_Type_ID = v.FK_Vac_Type_ID
     WHERE v.FK_Emp_ID = @Emp_ID AND v.Vac_Status = 1 AND t.Is_Deductible = 1 AND c.Contract_Status = 1
       AND (c.Contract_ID < @Contract_ID OR (@withContract = 1 AND c.Contract_ID = @Contract_ID)))
 AS INTEGER)');

-- GetVacationBalanceByEmployee_New: an employee's vacation days from all active contracts (CountractsVacCount),
-- the days of active vacations of deductible types taken (VacationDays), and what is left (restvac).
INSERT INTO "__Procedures" VALUES ('GetVacationBalanceByEmployee_New', '@Emp_ID',
'SELECT CountractsVacCount, CountractsVacCount - VacationDays AS restvac, VacationDays FROM (
   SELECT CAST((SELECT IFNULL(SUM(c.Contract_VacationDays), 0) FROM Contract c
                 WHERE c.FK_Emp_ID = @Emp_ID AND c.Contract_Status = 1) AS INTEGER) AS CountractsVacCount,
          CAST((SELECT IFNULL(SUM(v.Vac_Duration), 0) FROM Vacation v
                 JOIN Vacation_Type t ON t.Vac_Type_ID = v.FK_Vac_Type_ID
                 WHERE v.FK_Emp_ID = @Emp_ID AND v.Vac_Status = 1 AND t.Is_Deductible = 1) AS INTEGER) AS VacationDays)');
