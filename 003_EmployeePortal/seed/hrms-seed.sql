-- Demo data of the HR database, made by start.sh when the database is absent. @FTP, @FTP_USER, @FTP_PASSWORD and
-- @SMTP_PORT are bound by start.sh to the servers it runs on this machine.
INSERT INTO Nationality (Nat_ID, Nat_Name) VALUES (1, 'Saudi'), (2, 'Egyptian');
INSERT INTO Marital_Status (Mari_Stat_ID, Mari_Stat_Name) VALUES (1, 'Single'), (2, 'Married');
INSERT INTO Academic_Grade (Academic_Grade_ID, Academic_Grade_Name, Academic_Grade_Status, FK_Org_ID) VALUES (1, 'Bachelor', 1, 1);
INSERT INTO Contact_Type (Contact_Type_ID, Contact_Type_Name) VALUES (1, 'Phone'), (2, 'E-mail'), (3, 'Mobile');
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
INSERT INTO Contract (Contract_ID, Contract_Name, FK_Emp_ID, Contract_StartDate, Contract_EndDate, Contract_Base_Salary, Contract_Is_Active, Contract_Status, Contract_VacationDays) VALUES
 (1, 'Contract E001', 1, '2015-01-01 00:00:00', '2027-12-31 00:00:00', 20000, 1, 1, 30),
 (2, 'Contract E002', 2, '2020-02-01 00:00:00', '2027-01-31 00:00:00', 9000, 1, 1, 21),
 (3, 'Contract E003', 3, '2018-06-01 00:00:00', '2027-05-31 00:00:00', 15000, 1, 1, 30);
INSERT INTO Employee_Contact (FK_Emp_ID, FK_Contact_Type_ID, Emp_Contact_Contact, Emp_Contact_Status) VALUES
 (1, 3, '0500000002', 1), (1, 2, 'manager@hrms.local', 1), (2, 3, '0500000001', 1), (2, 2, 'employee@hrms.local', 1), (3, 3, '0500000003', 1), (3, 2, 'hr@hrms.local', 1);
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
-- Assign vacation (HR, job 25): a contract type for the contracts' list, tickets on the manager's contract, the step that
-- HR's vacations take (3), and an earlier vacation of the manager on that contract.
INSERT INTO Contract_Type (Contract_Type_ID, Contract_Type_Name, Contract_Type_Status, FK_Org_ID) VALUES (25, 'Full time', 1, 1);
UPDATE Contract SET FK_Contract_Type_ID = 25 WHERE Contract_ID IN (1, 2, 3) AND FK_Contract_Type_ID IS NULL;
UPDATE Contract SET Number_Of_Tickets = 4 WHERE Contract_ID = 1;
INSERT OR IGNORE INTO Vacation_Steps (Vac_Step_ID, Vac_Step_Name, Vac_Step_Status, Vac_Step_IsFinal) VALUES (3, 'Approved', 1, 1);
INSERT INTO Vacation (Vac_ID, FK_Vac_Type_ID, FK_Emp_ID, Vac_Date_Start, Vac_Date_End, Vac_Duration, Vac_Status, FK_Vac_Step_ID, Vac_CreateDate,
  IsTicketEntitiement, NoOfTickets, NoOfFamilyTickets, IsRe_entryVisa, Fk_Contract_ID, Is_Settelment) VALUES
 (1, 1, 1, '2026-03-01 00:00:00', '2026-03-05 00:00:00', 5, 1, 3, '2026-02-20 00:00:00', 1, 1, 0, 0, 1, 0);
