-- Demo data of the security database, made by start.sh when the database is absent.
-- The organization is registered on trial on the day the database is made.
INSERT INTO Organization (Org_ID, Org_Code, Org_Name, Org_Status, Org_IsTrial, Org_TrialBlock, Org_RegisterDate)
VALUES (1, 'DEMO', 'Demo Company', 1, 1, 0, datetime('now', 'localtime'));
INSERT INTO Branch (Branch_ID, Branch_Code, Branch_Name, FK_Org_ID, Branch_Status, Branch_IsMain) VALUES (1, 'MAIN', 'Main Branch', 1, 1, 1);
-- The applications of eSecurityModulesByRespondentCode.
INSERT INTO Application (App_ID, App_Name, App_Status) VALUES (1, 'HrPortal', 1), (2, 'EServicePortal', 1);
INSERT INTO Branch_Application (FK_Branch_ID, FK_App_ID, Brnch_App_Status, Org_IsTrial, Org_TrialBlock, Org_RegisterDate)
VALUES (1, 1, 1, 1, 0, datetime('now', 'localtime')), (1, 2, 1, 1, 0, datetime('now', 'localtime'));
INSERT INTO User_Type (User_Type_ID, User_Type_Name, Fk_App_ID, Type_Status) VALUES (1, 'Employee', 1, 1), (2, 'Employee', 2, 1);
-- Passwords: employee123, manager123, hr123456, guest123 (MD5 with the salt, as SecurityHash computes them).
INSERT INTO User (Usr_ID, Usr_Full_Name, Usr_User_Name, Usr_Salt, Usr_Password, Usr_Status, Usr_CPNL, FK_Branch_ID, Usr_Email, Usr_Mobile, Usr_Admin) VALUES
 (1, 'Sara Ali', 'employee', 'Qx7pLm', '5Uo5cnPjUjl5RTfHXVbwzFF4N3BMbQ==', 1, 0, 1, 'employee@hrms.local', '0500000001', 0),
 (2, 'Omar Saleh', 'manager', 'Vb3kTz', 'eg5Kp6xjCy4WtGisTArKc1ZiM2tUeg==', 1, 0, 1, 'manager@hrms.local', '0500000002', 0),
 (3, 'Huda Nasser', 'hr', 'Rn8wYd', 'iHB+v7ReZeGOh5sjHcEA+1JuOHdZZA==', 1, 0, 1, 'hr@hrms.local', '0500000003', 1),
 (4, 'Guest User', 'guest', 'Hs2cFe', 'Et2FxYtPHBYpoxGRrdlSikhzMmNGZQ==', 1, 0, 1, 'guest@hrms.local', '0500000004', 0);
INSERT INTO User_Application (FK_User_ID, FK_App_ID, User_App_Status, Fk_User_Type_ID, User_Discount) VALUES
 (1, 1, 1, 1, 0), (2, 1, 1, 1, 0), (3, 1, 1, 1, 0), (4, 1, 1, 1, 0), (1, 2, 1, 2, 0), (2, 2, 1, 2, 0), (3, 2, 1, 2, 0);
-- HR's actions on the vacation pages.
INSERT INTO Action (Action_ID, Action_Name, FK_App_ID, Action_Status) VALUES (1, 'EnableUpdateDeleteVacation', 1, 1), (2, 'EditEmpVacBalance', 1, 1);
INSERT INTO User_Action (FK_Usr_ID, FK_Action_ID, FK_App_ID, Usr_Action_Status) VALUES (3, 1, 1, 1), (3, 2, 1, 1);
