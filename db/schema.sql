-- The tables and columns the Security Settings page reads and writes, and the two stored
-- procedures it calls. T-SQL; batches are split at GO lines.

-- Colleges, users and groups
create table collinfo (college_code int, collname varchar(200), coll_acronymn varchar(50))
create table usermaster (user_code int, user_id varchar(100), college_code int, group_code varchar(50))
create table groupmaster (group_code int, groupname varchar(100))
create table collegeprivilages (user_code int, college_code int)

-- Courses, degrees, students and exams
create table Course (Course_Id int, Course_Name varchar(100), Edu_Level varchar(50), Priority int, type varchar(50), college_code int)
create table Department (Dept_Code int, Dept_Name varchar(100), college_code int)
create table Degree (Degree_Code int, Course_Id int, Dept_Code int, college_code int)
create table DeptPrivilages (user_code int, group_code varchar(50), degree_code int)
create table Registration (degree_code int, Batch_Year int, Current_Semester int, college_code int, CC int, DelFlag int, Exam_Flag varchar(20))
create table exam_details (degree_code int, Exam_Month int, Exam_year int)
create table syllabus_master (syll_code int, degree_code int, Batch_Year int, semester int)
create table CriteriaForInternal (Criteria_no int, criteria varchar(100), syll_code int)
create table Exam_type (criteria_no int)
create table sub_sem (subject_type varchar(100))
create table textvaltable (TextCode int, TextVal varchar(100), TextCriteria varchar(10), college_code int)
create table PeriodAttndSchedule (No_of_hrs_per_day int, schorder int)
create table absent_fine_amt (day_value varchar(20), hr1 float, hr2 float, hr3 float, hr4 float, hr5 float, hr6 float, hr7 float, hr8 float, hr9 float, hr10 float)
create table coe_classification (frompoint float, topoint float, classification varchar(100), grade varchar(10), batch_year varchar(10), edu_level varchar(50), collegecode int)
create table coe_classification_allpass (cgpa varchar(10), classification varchar(100), edu_level varchar(50), college_code int)
create table CertificateNameDetail (Certificate_ID int, CertificateName varchar(100), CertifcateFormat varchar(50), Collegecode int)

-- Staff, hostel and stores
create table stafftrans (stftype varchar(50))
create table hrdept_master (dept_code varchar(20), dept_name varchar(100), college_code int)
create table HrPayMonths (PayYear int, College_Code int)
create table leave_category (shortname varchar(20), college_code int)
create table HM_MessMaster (MessMasterPK int, MessName varchar(100), MessAcr varchar(20))
create table IM_StoreMaster (StorePK int, StoreName varchar(100))
create table HR_ITCalculationSettings (ITCalculationPK int identity(1,1), FromRange float, ToRange float, Mode bit, Amount varchar(20), sex varchar(10), collegeCode int)

-- Finance
create table FM_FinYearMaster (FinYearPK int, FinYearName varchar(50), FinYearStart datetime, FinYearEnd datetime, CollegeCode int)
create table FM_HeaderMaster (HeaderPK int, HeaderName varchar(100), CollegeCode int)
create table FM_LedgerMaster (LedgerPK int, LedgerName varchar(100), HeaderFK int, LedgerMode int, CollegeCode int)
create table FM_FinBankMaster (BankPK int, BankName varchar(100), AccNo varchar(50), City varchar(50), CollegeCode int)
create table FS_FinYearPrivilage (UserCode int, FinYearFK int, CollegeCode int)
create table FS_HeaderPrivilage (UserCode int, HeaderFK int, CollegeCode int)
create table FS_LedgerPrivilage (UserCode int, HeaderFK int, LedgerFK int, CollegeCode int)
create table tbl_OnlineSettings (onlineSetting_FinYearFk int, onlineSetting_HeaderFK int, onlineSetting_LedgerFK int, onlineSetting_CollegeCode int)
create table acctheader (header_id int, header_name varchar(100), acct_id int)
create table account_info (acct_id int, finyear_start datetime, finyear_end datetime)
create table fee_info (fee_code int, fee_type varchar(100), priority int, header_id int)
create table bank_master1 (bankname varchar(100))
create table advance_payment_settings (collegecode int, fee_code int, adv_date varchar(20), mode varchar(20))
create table rcptprint_settings (collegecode int, show_month_name int, college_name int, city int, rcpt_time int, degree_acr int, batch_year int, semester int, regno int, father_name int, rollas_adm int, rcpt_valid varchar(20), allot int, fine int, balance int, semoryear int, prev_paid int, stu_copy int, off_copy int, for_collname int, narration int, author_sign int, author_name varchar(100), header_rcpt int, priority int, cur_sem_year int, get_monthly_fee int, dup_fine_amt float, due_only int, counter_no varchar(20), counter_name varchar(100), preprint varchar(10), cashier_sign int, cashier_name varchar(100), single_page varchar(10), pay_demandordirect varchar(10))

-- Settings
create table New_InsSettings (LinkName varchar(200), LinkValue varchar(4000), user_code int, college_code int)
create table inssettings (LinkName varchar(200), LinkValue varchar(4000), college_code int)
create table Master_Settings (settings varchar(200), value varchar(4000), template varchar(4000), usercode int, group_code varchar(50))
create table COE_Master_Settings (settings varchar(200), value varchar(4000))
create table co_mastervalues (MasterCriteria varchar(100), MasterCriteria1 varchar(100), MasterCriteriaValue1 varchar(200), MasterValue varchar(4000), CollegeCode int)
create table setting_application (type_College varchar(50), Edu_level varchar(50), fromdate datetime, todate datetime, college_Code int, setting_type varchar(50))
create table sms_template (Template varchar(4000), istemplate varchar(10), college_code int)
create table AttendanceSetting (UserId int, TextName varchar(200), TextVal varchar(4000), College_Code int)
create table COEFinanceSetting (FinYearId int, HeaderId int, LedgerId int, CollegeCode int, Type varchar(50))
GO

-- One attendance setting per user, setting name and college.
create procedure ProcAttendanceSettingSave @UserId int, @TextName varchar(200), @TextVal varchar(4000), @College_Code int
as
begin
    if exists (select * from AttendanceSetting where UserId = @UserId and TextName = @TextName and College_Code = @College_Code)
        update AttendanceSetting set TextVal = @TextVal where UserId = @UserId and TextName = @TextName and College_Code = @College_Code
    else
        insert into AttendanceSetting (UserId, TextName, TextVal, College_Code) values (@UserId, @TextName, @TextVal, @College_Code)
end
GO

-- One COE finance setting per college and type.
create procedure uspInsertUpdateCOEFinanceSetting @finYearId int, @headerId int, @ledgerId int, @collegeCode int, @type varchar(50)
as
begin
    if exists (select * from COEFinanceSetting where CollegeCode = @collegeCode and Type = @type)
        update COEFinanceSetting set FinYearId = @finYearId, HeaderId = @headerId, LedgerId = @ledgerId where CollegeCode = @collegeCode and Type = @type
    else
        insert into COEFinanceSetting (FinYearId, HeaderId, LedgerId, CollegeCode, Type) values (@finYearId, @headerId, @ledgerId, @collegeCode, @type)
end
GO
