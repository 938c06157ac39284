-- Demo data of the HR database, made by start.sh when the database is absent. @FTP, @FTP_USER, @FTP_PASSWORD and
-- @SMTP_PORT are bound by start.sh to the servers it runs on this machine.
INSERT INTO Nationality (Nat_ID, Nat_Name) VALUES (1, 'Saudi'), (2, 'Egyptian');
INSERT INTO Marital_Status (Mari_Stat_ID, Mari_Stat_Name) VALUES (1, 'Single'), (2, 'Married');
INSERT INTO Academic_Grade (Academic_Grade_ID, Academic_Grade_Name, Academic_Grade_Status, FK_Org_ID) VALUES (1, 'Bachelor', 1, 1);
INSERT INTO Contact_Type (Contact_Type_ID, Contact_Type_Name) VALUES (1, 'E-mail'), (2, 'Phone'), (3, 'Mobile');
INSERT INTO City (City_ID, City_Name) VALUES (1, 'Riyadh');
INSERT INTO Department (Dept_ID, Dept_Code, Dept_Name, Dept_Status, FK_Org_ID) VALUES (1, 'HR', 'Human Resources', 1, 1), (2, 'FIN', 'Finance', 1, 1);
INSERT INTO Branch_Department (Branch_Dept_ID, FK_Branch_ID, FK_Dept_ID, Branch_Dept_Status) VALUES (1, 1, 1, 1), (2, 1, 2, 1);
INSERT INTO Position (Position_ID, Position_Name, FK_Org_ID, Position_Status) VALUES (1, 'HR Manager', 1, 1), (2, 'Finance Manager', 1, 1), (3, 'Accountant', 1, 1);
INSERT INTO JobTitle (JobTitle_ID, JobTitle_Name, JobTitle_Name_En, JobTitle_Status, FK_Org_ID) VALUES (1, 'مدير', 'Manager', 1, 1), (2, 'محاسب', 'Accountant', 1, 1);
-- The employee (user "employee") reports to the manager (user "manager"); HR is user "hr".
INSERT INTO Employee (Emp_ID, Emp_Code, Emp_First_Name, Emp_Middle_Name, Emp_Last_Name, Emp_First_NameEn, Emp_Middle_NameEn, Emp_Last_NameEn,
  Emp_Name_Ar, Emp_Name_En, Emp_Gender, Emp_DOB, Emp_NID, Emp_Passport_No, Emp_Passport_Expiration_Date, Emp_Iqama_No, Emp_Iqama_Expiration_Date,
  Emp_Status, Emp_Vac_Balance, Emp_VacationDays, Emp_FirstWorkDay, FK_Emp_Academic_Grade_ID, FK_Emp_Nationality_ID, FK_Marital_Status,
  FK_Org_ID, FK_Branch_ID, FK_UserID, FK_Manager_Emp_ID, Emp_IsUnderTraining) VALUES
 (1, 'E001', 'عمر', 'خالد', 'صالح', 'Omar', 'Khaled', 'Saleh', 'عمر صالح', 'Omar Saleh', 'M', '1980-03-01 00:00:00', '1000000002', 'P2000002', '2029-01-31 00:00:00',
  'I3000002', '2027-06-30 00:00:00', 1, 30, 30, '2015-01-01 00:00:00', 1, 1, 2, 1, 1, 2, NULL, 0),
 (2, 'E002', 'سارة', 'محمد', 'علي', 'Sara', 'Mohammed', 'Ali', 'سارة علي', 'Sara Ali', 'F', '1990-05-12 00:00:00', '1000000001', 'P2000001', '2028-04-30 00:00:00',
  'I3000001', '2027-01-15 00:00:00', 1, 21, 21, '2020-02-01 00:00:00', 1, 2, 1, 1, 1, 1, 1, 0),
 (3, 'E003', 'هدى', 'أحمد', 'ناصر', 'Huda', 'Ahmed', 'Nasser', 'هدى ناصر', 'Huda Nasser', 'F', '1985-09-20 00:00:00', '1000000003', 'P2000003', '2030-02-28 00:00:00',
  'I3000003', '2027-09-30 00:00:00', 1, 30, 30, '2018-06-01 00:00:00', 1, 1, 2, 1, 1, 3, 1, 0);
INSERT INTO Employee_Position (FK_Emp_ID, FK_Branch_Dept_ID, FK_JobTitle_ID, FK_Position_ID, Emp_Position_IsActive, Emp_Position_Status, Emp_Position_JoinDate) VALUES
 (1, 2, 1, 2, 1, 1, '2015-01-01 00:00:00'), (2, 2, 2, 3, 1, 1, '2020-02-01 00:00:00'), (3, 1, 1, 1, 1, 1, '2018-06-01 00:00:00');
INSERT INTO Department_Head (FK_Branch_Dept_ID, FK_Emp_ID, Dept_Head_Status) VALUES (2, 1, 1), (1, 3, 1);
INSERT INTO Contract_Type (Contract_Type_ID, Contract_Type_Name, Contract_Type_Status, FK_Org_ID) VALUES (25, 'Full time', 1, 1);
INSERT INTO Contract (Contract_ID, Contract_Name, FK_Emp_ID, Contract_StartDate, Contract_EndDate, Contract_Base_Salary, Contract_Is_Active, Contract_Status, Contract_VacationDays,
  FK_Contract_Type_ID, Number_Of_Tickets) VALUES
 (1, 'Contract E001', 1, '2015-01-01 00:00:00', '2027-12-31 00:00:00', 20000, 1, 1, 30, 25, 4),
 (2, 'Contract E002', 2, '2020-02-01 00:00:00', '2027-01-31 00:00:00', 9000, 1, 1, 21, 25, NULL),
 (3, 'Contract E003', 3, '2018-06-01 00:00:00', '2027-05-31 00:00:00', 15000, 1, 1, 30, 25, NULL);
INSERT INTO Employee_Contact (FK_Emp_ID, FK_Contact_Type_ID, Emp_Contact_Contact, Emp_Contact_Status) VALUES
 (1, 3, '0500000002', 1), (1, 1, 'manager@hrms.local', 1), (2, 3, '0500000001', 1), (2, 1, 'employee@hrms.local', 1), (3, 3, '0500000003', 1), (3, 1, 'hr@hrms.local', 1);
INSERT INTO Employee_Address (FK_Emp_ID, FK_City_ID, Emp_Add_Address, Emp_Add_Status) VALUES (1, 1, 'Olaya St.', 1), (2, 1, 'King Fahd Rd.', 1), (3, 1, 'Tahlia St.', 1);
INSERT INTO Vacation_Type (Vac_Type_ID, Vac_Type_Name, Vac_Type_Status, Is_Deductible) VALUES (1, 'اجازة مدفوعة الأجر', 1, 1), (2, 'اجازة مرضية', 1, 0);
-- Branch settings that the pages read (OrganizationSettingsController / BranchSettingsController by setting id).
INSERT INTO Setting (Sett_ID, Sett_Name, Sett_Status, Sett_ForBranch) VALUES
 (1, 'FTP', 1, 1), (2, 'FTP user', 1, 1), (3, 'FTP password', 1, 1), (11, 'Document expiry warning days', 1, 1),
 (12, 'Contract expiry warning days', 1, 1), (15, 'Mail from', 1, 1), (16, 'SMTP port', 1, 1), (17, 'SMTP server', 1, 1),
 (27, 'Internal regulation', 1, 1), (40, 'Approval needs SMS confirm code', 1, 1), (41, 'VacationReport', 1, 1),
 (42, 'DisplayFirstNameAndLastNameOfEmployee', 1, 1);
INSERT INTO Branch_Setting (FK_Branch_ID, FK_Sett_ID, Branch_Sett_Value) VALUES
 (1, 1, @FTP), (1, 2, @FTP_USER), (1, 3, @FTP_PASSWORD), (1, 11, '60'), (1, 12, '60'), (1, 15, 'portal@hrms.local'),
 (1, 16, @SMTP_PORT), (1, 17, '127.0.0.1'), (1, 27, '<h3>Internal regulation</h3><p>Working hours are 8:00 to 16:00, Sunday to Thursday.</p>'),
 (1, 40, '1'), (1, 41, '1'), (1, 42, 'false');
-- Requests (issue 8): type 1 has a field of each kind the posting pages build and two approval steps (the direct
-- manager, then HR's position); type 2 has no steps and goes straight to its executor when the branch setting
-- TakeActionWithoutWorkflow is '1'. HR's position (1, Employee 3) executes both. Every employee may post both.
INSERT INTO Setting (Sett_ID, Sett_Name, Sett_Status, Sett_ForBranch) VALUES (81, 'TakeActionWithoutWorkflow', 1, 1);
INSERT INTO Branch_Setting (FK_Branch_ID, FK_Sett_ID, Branch_Sett_Value) VALUES (1, 81, '0');
INSERT INTO Request_Type (Req_Type_ID, Req_Type_Name, Req_Type_Status, FK_Position_ID, Fk_ExecEmp_ID, FK_BranchID) VALUES
 (1, 'Salary advance', 1, 1, NULL, 1), (2, 'Experience letter', 1, 1, NULL, 1);
INSERT INTO Request_Attribute (Req_Attrib_ID, Req_Attrib_Name, Req_Attrib_Type, Req_Attrib_Status, FK_Req_Type_ID, Req_Attrib_Lable, Req_Attrib_Options) VALUES
 (1, 'Amount', 'Number', 1, 1, 'Amount / المبلغ', NULL), (2, 'Purpose', 'Text', 1, 1, 'Purpose / الغرض', NULL),
 (3, 'NeededBy', 'Date', 1, 1, 'Needed by / مطلوب في', NULL), (4, 'Details', 'BigText', 1, 1, 'Details / التفاصيل', NULL),
 (5, 'PayIn', 'Select', 1, 1, 'Paid in / طريقة الصرف', 'Cash|Bank transfer'), (6, 'Addressee', 'Text', 1, 2, 'Addressed to / موجه إلى', NULL);
INSERT INTO Request_WorkFlow (Req_WF_ID, Req_WF_StepName, FK_Position_ID, Req_WF_Order, Req_WF_Accept, Req_WF_Reject, FK_Req_Type_ID, Req_WF_Status,
  Req_Direct_Manager, Req_Head_Manager, Req_Emp_ID) VALUES
 (1, 'Direct manager', NULL, 1, 2, NULL, 1, 1, 1, 0, NULL), (2, 'HR', 1, 2, NULL, NULL, 1, 1, 0, 0, NULL);
INSERT INTO EmployeeRequest_Type (EmpReq_Type_ID, FK_Emp_ID, FK_Req_Type_ID) VALUES (1, 1, 1), (2, 1, 2), (3, 2, 1), (4, 2, 2), (5, 3, 1), (6, 3, 2);
-- Salaries and appointments (jobs 20, 21): the employee's payrolls of November 2025 and January 2026 (basic salary,
-- housing and transport; absence and loan), a sick leave, and the employee's and the manager's appointments.
INSERT INTO Addition_Type (Add_Type_ID, Add_Type_Name, Add_Type_NameAr, FK_Org_ID, Add_Type_Status) VALUES
 (2001, 'Housing', 'بدل سكن', 1, 1), (2002, 'Transport', 'بدل نقل', 1, 1);
INSERT INTO Deduction_Type (Ded_Type_ID, Ded_TypeName, Ded_Type_Status, FK_Org_ID) VALUES (2001, 'Absence', 1, 1), (2002, 'Loan', 1, 1);
INSERT INTO Employee_Addition (Emp_Add_ID, FK_Emp_ID, FK_Add_Type_ID, FK_Contract_ID, Emp_Add_Status, Emp_Add_Total_Amount) VALUES
 (2001, 2, 2001, 2, 1, 2250), (2002, 2, 2002, 2, 1, 900);
INSERT INTO Employee_Deduction (Emp_Ded_ID, FK_Emp_ID, FK_Ded_Type_ID, FK_Contract_ID, Emp_Ded_Status, Emp_Ded_Total_Amount) VALUES
 (2001, 2, 2001, 2, 1, 300), (2002, 2, 2002, 2, 1, 500);
INSERT INTO Payroll (PYRL_ID, PYRL_Name, PYRL_Start_Date, PYRL_End_Date, PYRL_IS_Locked, FK_Branch_ID, PYRL_Month, PYRL_Year, Actual_WorkDays) VALUES
 (2001, 'November 2025', '2025-11-01 00:00:00', '2025-11-30 00:00:00', 1, 1, 11, 2025, 30),
 (2002, 'January 2026', '2026-01-01 00:00:00', '2026-01-31 00:00:00', 1, 1, 1, 2026, 31);
INSERT INTO Payroll_Employee_Addition (PYRL_Emp_Add_ID, FK_PYRL_ID, FK_Emp_ID, PYRL_Emp_Add_Amount, FK_Emp_Add_ID) VALUES
 (2001, 2001, 2, 9000, NULL), (2002, 2001, 2, 2250, 2001), (2003, 2001, 2, 900, 2002), (2004, 2002, 2, 9000, NULL), (2005, 2002, 2, 2250, 2001);
INSERT INTO Payroll_Employee_Deduction (PYRL_Emp_Ded_ID, FK_PYRL_ID, FK_Emp_ID, PYRL_Emp_Ded_Amount, FK_Emp_Ded_ID) VALUES
 (2001, 2001, 2, 300, 2001), (2002, 2002, 2, 500, 2002), (2003, 2002, 2, 150, 2001);
INSERT INTO Vacation (Vac_ID, FK_Vac_Type_ID, FK_Emp_ID, Vac_Date_Start, Vac_Date_End, Vac_Duration, Vac_Status, Vac_CreateDate, Fk_Contract_ID, Is_Settelment) VALUES
 (2001, 2, 2, '2025-10-05 00:00:00', '2025-10-07 00:00:00', 3, 1, '2025-10-04 00:00:00', 2, 0);
INSERT INTO Appointment (Appointment_ID, Appointment_Subject, Appointment_Start, Appointment_End, Appointment_Description, Appointment_Location, Appointment_Status, Fk_Emp_ID) VALUES
 (2101, 'Budget review', '2026-12-20 09:00:00', '2026-12-20 10:00:00', 'Quarterly figures', 'Finance room', 1, 2),
 (2102, 'Medical check', '2026-12-22 11:00:00', '2026-12-22 11:30:00', 'Yearly check', 'Clinic', 1, 2),
 (2103, 'Board meeting', '2026-12-21 13:00:00', '2026-12-21 15:00:00', 'Year end', 'Board room', 1, 1);
-- Complaints and warnings: warning types, and an unread warning from the manager (Employee 1) to the employee (Employee 2).
INSERT INTO Warning_Type (War_Type_ID, War_Type_Name) VALUES (1, 'First warning / إنذار أول'), (2, 'Second warning / إنذار ثاني'), (3, 'Final warning / إنذار نهائي');
INSERT INTO Employee_Warning (Emp_Warn_ID, FK_Emp_ID, Emp_Warn_Title, Emp_Warn_Message, Emp_Warn_Date, Emp_Warn_Status, FK_War_Type_ID, FK_Creator_ID, IsReadable) VALUES
 (1, 2, 'Absence without notice', 'You were absent on 2026-11-10 without notice.', '2026-11-15 00:00:00', 1, 1, 1, 0);
-- Self-service pages (my files, notifications, attendance): the employee's files, whose contents are in
-- seed/files under their server names (start.sh puts them in the FTP server's EMPFILES folder). File type 29 is
-- the one that PG_AssignVacation gives a vacation's attachment.
INSERT INTO File_Type (File_Type_ID, File_Type_Name) VALUES (1101, 'Passport copy'), (1102, 'Letter'), (29, 'Vacation attachment');
INSERT INTO File (File_ID, File_Name, FK_File_Type_ID, FK_Emp_ID, File_Server_Name, File_Status, File_Description) VALUES
 (1101, 'passport_copy.png', 1101, 2, 'E002-1101.png', 1, 'Passport copy'),
 (1102, 'employment_letter.txt', 1102, 2, 'E002-1102.txt', 1, 'Employment letter');
-- The employee's driving licence expires within the warning window (setting 12) and the visa has expired, counted
-- from the day the database is made.
UPDATE Employee SET Emp_Driving_License_No = 'D4000001', Emp_Driving_License_Expiration_Date = datetime('now', 'localtime', 'start of day', '+20 days'),
 Emp_Visa_No = 'V5000001', Emp_Visa_Expiration_Date = datetime('now', 'localtime', 'start of day', '-5 days') WHERE Emp_ID = 2;
-- An attendance machine of branch 1 with check-in and check-out logs of the employee and the manager.
INSERT INTO Machine (Machine_ID, User_Machine_Name, Machine_Serial, FK_BranchID, Port) VALUES (1101, 'Main entrance', 'SN-1101', 1, 4370);
INSERT INTO Shift (Shift_ID, Shift_Name, Shift_StartTime, Shift_EndTime, FK_Branch_ID, Shift_Status) VALUES (1101, 'Morning', '08:00:00', '16:00:00', 1, 1);
INSERT INTO Attendance (Attend_ID, FK_Emp_ID, Attend_Check_In, Attend_Check_Out, Attend_Day, FK_Machine_ID, FK_Shift_ID, FK_Branch_Id) VALUES
 (1101, 2, '07:58:00', '16:05:00', '2026-11-01 00:00:00', 1101, 1101, 1), (1102, 2, '08:12:00', '16:00:00', '2026-11-02 00:00:00', 1101, 1101, 1),
 (1103, 2, '08:01:00', '15:47:00', '2026-11-03 00:00:00', 1101, 1101, 1), (1104, 1, '07:45:00', '16:30:00', '2026-11-01 00:00:00', 1101, 1101, 1);
-- My vacations (PG_Vacation) and the vacation query: an earlier, approved (step 3) sick leave of the employee.
INSERT INTO Vacation (Vac_ID, FK_Vac_Type_ID, FK_Emp_ID, Vac_Date_Start, Vac_Date_End, Vac_Duration, Vac_Status, FK_Vac_Step_ID, Vac_CreateDate, Is_Settelment) VALUES
 (50, 2, 2, '2025-03-09 00:00:00', '2025-03-12 00:00:00', 3, 1, 3, '2025-03-08 00:00:00', 0);
-- Employee evaluation (PG_EmployeeEvaluation): an evaluation type with its questions and their options.
INSERT INTO Evaluation_Type (Eval_Type_ID, Eval_Type_Name, Eval_Type_Status) VALUES (1, 'Annual performance / الأداء السنوي', 1);
INSERT INTO Evaluation (Eval_ID, FK_Eval_Type_ID, Eval_Description, Eval_Status, FK_Branch_ID) VALUES
 (1, 1, 'Quality of work / جودة العمل', 1, 1), (2, 1, 'Punctuality / الالتزام بالمواعيد', 1, 1), (3, 1, 'Teamwork / العمل الجماعي', 1, 1);
INSERT INTO Evaluation_Option (Eval_Opt_ID, Eval_Opt_Name, Eval_Opt_Mark, Eval_Opt_Status, FK_Eval_ID) VALUES
 (1, 'Excellent / ممتاز', 3, 1, 1), (2, 'Good / جيد', 2, 1, 1), (3, 'Poor / ضعيف', 1, 1, 1),
 (4, 'Excellent / ممتاز', 3, 1, 2), (5, 'Good / جيد', 2, 1, 2), (6, 'Poor / ضعيف', 1, 1, 2),
 (7, 'Excellent / ممتاز', 3, 1, 3), (8, 'Good / جيد', 2, 1, 3), (9, 'Poor / ضعيف', 1, 1, 3);
-- Incoming and executed requests (issue 9): the employee's shift that the approver sees.
INSERT INTO Shift_Employee (Fk_Shift_ID, FK_Emp_ID, Emp_Shift_Status, Emp_ShiftFromDate) VALUES (1101, 2, 1, '2020-02-01 00:00:00');
-- Assign vacation (HR, job 25): the step that HR's vacations take (3), and an earlier vacation of the manager on his
-- contract (type 25, 4 tickets).
INSERT INTO Vacation_Steps (Vac_Step_ID, Vac_Step_Name, Vac_Step_Status, Vac_Step_IsFinal) VALUES (3, 'Approved', 1, 1);
INSERT INTO Vacation (Vac_ID, FK_Vac_Type_ID, FK_Emp_ID, Vac_Date_Start, Vac_Date_End, Vac_Duration, Vac_Status, FK_Vac_Step_ID, Vac_CreateDate,
  IsTicketEntitiement, NoOfTickets, NoOfFamilyTickets, IsRe_entryVisa, Fk_Contract_ID, Is_Settelment) VALUES
 (1, 1, 1, '2026-03-01 00:00:00', '2026-03-05 00:00:00', 5, 1, 3, '2026-02-20 00:00:00', 1, 1, 0, 0, 1, 0);
