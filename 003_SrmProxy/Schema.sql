-- The data layer's tables (SQLite), applied once per database by SrmDatabase.Open.
-- Table = entity class name, column = property name (see Gxi/Orm/EntityDaoBroker.cs for the broker's rules).

-- BEGIN datacode
CREATE TABLE IF NOT EXISTS AbnormalProcessType (AbnormalProcessCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS ArchiveChange (ArchiveChangeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS AreaEconomy (AreaEconomyCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS AreaNation (AreaNationCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS AreaType (AreaTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS AwardLevel (AwardLevelCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS AwardType (AwardTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS BloodType (BloodTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS CheckWorkType (CheckWorkTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS ClassType (ClassTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS Country (CountryCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS EducationalResult (EducationalResultCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS Emigrant (EmigrantCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS EnrollingMode (EnrollingModeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS EntranceMode (EntranceModeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS ExamType (ExamTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS FamilyRelation (FamilyRelationCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS GraduatedResult (GraduatedResultCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS HealthStatus (HealthStatusCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS HouseholdType (HouseholdTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS MarriageStatus (MarriageStatusCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS Nation (NationCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS PoliticalStatus (PoliticalStatusCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS Profession (ProfessionCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS Punish (PunishCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS RunSchoolType (RunSchoolCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS SchoolType (SchoolTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS SexType (SexTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS StudentOrigin (StudentOriginCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS StudentType (StudentTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS SubjectClass (SubjectClassCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS TeachingLanguage (TeachingLanguageCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS TechnicalTitle (TechnicalTitleCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS Term (TermCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS Title (TitleCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS UniformExamType (UniformExamId TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS EhsGraduateType (GraduateTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS EhsStudentType (StudentTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS ErsFamilyStatus (FamilyStatusCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS ErsStudentType (StudentTypeCode TEXT PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS OrgType (OrgTypeCode INTEGER PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS SchoolClass (SchoolClassCode INTEGER PRIMARY KEY, ClassCodeName TEXT);
CREATE TABLE IF NOT EXISTS SchoolingLength (SchoolingLengthCode INTEGER PRIMARY KEY, CodeName TEXT, SetSchoolingLength INTEGER, EntranceAge INTEGER);
CREATE TABLE IF NOT EXISTS Subject (SubjectId INTEGER PRIMARY KEY AUTOINCREMENT, SubjectCode TEXT, SubjectCodeName TEXT, SubjectClassCode TEXT, CodeName TEXT);
CREATE TABLE IF NOT EXISTS TransferType (TransferCode INTEGER PRIMARY KEY, CodeName TEXT);
CREATE TABLE IF NOT EXISTS NationRegion (RegionCode TEXT PRIMARY KEY, CodeName TEXT, ParentRegionCode TEXT);
CREATE TABLE IF NOT EXISTS CityRegion (RegionId INTEGER PRIMARY KEY AUTOINCREMENT, RegionCode TEXT, CodeName TEXT, ParentCityRegionId INTEGER);
-- END datacode

-- BEGIN org
CREATE TABLE IF NOT EXISTS CityOrg (OrgId INTEGER PRIMARY KEY AUTOINCREMENT, OrgName TEXT, Status INTEGER, Comment TEXT, ParentOrgId INTEGER, CityRegionId INTEGER, OrgTypeCode INTEGER, SchoolingGradeId INTEGER);
CREATE TABLE IF NOT EXISTS School (OrgId INTEGER PRIMARY KEY, IsVirtual INTEGER, SchoolCode TEXT, SchoolName TEXT, SchoolAddress TEXT, InnerSchoolCode TEXT, SchoolMaster TEXT, PartyMaster TEXT, SchoolBirth TEXT, SchoolBirthday TEXT, SchoolSuperior TEXT, PostCode TEXT, ContactTel TEXT, FaxTel TEXT, EMail TEXT, HomePage TEXT, OrgCode TEXT, AreaEconomyCode TEXT, AreaNationCode TEXT, AreaTypeCode TEXT, RunSchoolTypeRunSchoolCode TEXT, SchoolTypeCode TEXT, SchoolClassCode INTEGER, MainTeachingLanguageCode TEXT, AssistantTeachingLanguageCode TEXT);
CREATE TABLE IF NOT EXISTS SchoolScholingLength (OrgId INTEGER, SchoolingLengthCode INTEGER, PRIMARY KEY (OrgId, SchoolingLengthCode));
CREATE TABLE IF NOT EXISTS SchoolingGrade (SchoolingGradeId INTEGER PRIMARY KEY AUTOINCREMENT, No INTEGER, GradeName TEXT, SchoolingLengthCode INTEGER);
CREATE TABLE IF NOT EXISTS Grade (GradeId INTEGER PRIMARY KEY AUTOINCREMENT, GradeCode TEXT, GradeName TEXT, InnerGradeCode TEXT, InnerGradeName TEXT, Status INTEGER, CreatedTime TEXT, EntranceYear TEXT, ClassCount INTEGER, EntranceCount INTEGER, AssignCount INTEGER, CityOrgId INTEGER, SchoolId INTEGER, SchoolingGradeId INTEGER);
CREATE TABLE IF NOT EXISTS Class (ClassId INTEGER PRIMARY KEY AUTOINCREMENT, ClassCode TEXT, ClassName TEXT, ClassNo INTEGER, InnerClassCode TEXT, InnerClassName TEXT, ClassGloryName TEXT, CreatedTime TEXT, ClassDirector TEXT, ClassMaster TEXT, IsVirtual INTEGER, Status INTEGER, ClassTypeCode TEXT, CityOrgId INTEGER, GradeId INTEGER);
CREATE TABLE IF NOT EXISTS OrgFramework (FrameworkId INTEGER PRIMARY KEY AUTOINCREMENT, FrameworkName TEXT, CityOrgId INTEGER, ParentOrgFrameworkId INTEGER);
-- Org types the business layer compares with: 1 bureau, 3 school, 4 grade, 5 class.
INSERT OR IGNORE INTO OrgType (OrgTypeCode, CodeName) VALUES (1, '教育局'), (3, '学校'), (4, '年级'), (5, '班级');
-- END org

-- BEGIN authority
-- "Right" is a keyword in SQLite: quote it. Accounts, roles and scopes are made through the managers;
-- only the kinds, modules and rights that [ApplicationKind], [ApplicationModule] and [Right] name are seeded.
CREATE TABLE IF NOT EXISTS ApplicationKind (AppId INTEGER PRIMARY KEY, AppName TEXT);
CREATE TABLE IF NOT EXISTS ApplicationModule (ModuleId INTEGER PRIMARY KEY, ModuleName TEXT, Status INTEGER, ApplicationKindId INTEGER);
CREATE TABLE IF NOT EXISTS "Right" (RightId INTEGER PRIMARY KEY, RightName TEXT, Status INTEGER, ApplicationModuleId INTEGER);
CREATE TABLE IF NOT EXISTS ApplicationRole (RoleId INTEGER PRIMARY KEY AUTOINCREMENT, RoleName TEXT, OrgTypeCode INTEGER, RoleType INTEGER, ApplicationKindId INTEGER);
CREATE TABLE IF NOT EXISTS RoleRight (RoleId INTEGER, RightId INTEGER, PRIMARY KEY (RoleId, RightId));
CREATE TABLE IF NOT EXISTS Account (AccountId INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, Password TEXT, Name TEXT, MobilePhone TEXT, Status INTEGER, IdentifyCode TEXT, OrgFrameworkId INTEGER, OrgTypeCode INTEGER, AccountType INTEGER);
CREATE TABLE IF NOT EXISTS AccountRole (AccountId INTEGER, RoleId INTEGER, PRIMARY KEY (AccountId, RoleId));
CREATE TABLE IF NOT EXISTS AccountScope (ScopeId INTEGER PRIMARY KEY AUTOINCREMENT, SchoolingLengthCode INTEGER, CityOrgId INTEGER, AccountId INTEGER);
CREATE TABLE IF NOT EXISTS RightOrgType (OrgTypeCode INTEGER, RightId INTEGER, AppId INTEGER, PRIMARY KEY (OrgTypeCode, RightId));
INSERT OR IGNORE INTO ApplicationKind (AppId, AppName) VALUES (1, '学籍'), (2, '小考'), (3, '中考'), (4, '会考');
INSERT OR IGNORE INTO ApplicationModule (ModuleId, ModuleName, Status, ApplicationKindId) VALUES
    (2, '学校组织管理', 1, 1), (3, '组织机构管理', 1, 1), (7, '基础数据管理', 1, 1), (8, '账户管理', 1, 1), (9, '角色管理', 1, 1);
INSERT OR IGNORE INTO "Right" (RightId, RightName, Status, ApplicationModuleId) VALUES
    (3, '学校组织管理查看权限', 1, 2), (4, '学校组织管理完全权限', 1, 2), (6, '组织机构管理完全权限', 1, 3),
    (11, '账户管理完全权限', 1, 8), (12, '角色管理完全权限', 1, 9), (504, '学籍_管理学校', 1, 7);
-- END authority

-- BEGIN schoolroll
-- END schoolroll

-- BEGIN abnormal
-- END abnormal

-- BEGIN exam
CREATE TABLE IF NOT EXISTS GradeExamine (ExamId INTEGER PRIMARY KEY AUTOINCREMENT, ExamTypeCode TEXT, TermCode TEXT, GradeId INTEGER, SchoolYear TEXT);
CREATE VIEW IF NOT EXISTS GradeExamineView AS
    SELECT e.*, g.GradeCode, g.GradeName, g.InnerGradeCode, g.InnerGradeName
    FROM GradeExamine e LEFT JOIN Grade g ON g.GradeId = e.GradeId;
CREATE TABLE IF NOT EXISTS ExamineSubject (ExamId INTEGER, SubjectId INTEGER, ExamDate TEXT, PRIMARY KEY (ExamId, SubjectId));
CREATE TABLE IF NOT EXISTS StudentExamResultSum (SumId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, ExamId INTEGER, ExamResultType INTEGER, SumValue TEXT, UNIQUE (StudentId, ExamId));
CREATE TABLE IF NOT EXISTS StudentSubjectExamResult (ExamResultId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, SubjectId INTEGER, ExamId INTEGER, ExamResultType INTEGER, ExamResult TEXT, UNIQUE (StudentId, ExamId, SubjectId));
CREATE TABLE IF NOT EXISTS EhsStudentExamResult (StudentId TEXT, SubjectId TEXT, ExamResult TEXT, ExamResultType INTEGER, PRIMARY KEY (StudentId, SubjectId));
CREATE TABLE IF NOT EXISTS StudentGraduateExamResult (ExamResultId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, SubjectId INTEGER, ExamResultType INTEGER, ExamResult TEXT, CreateTime TEXT, ExamYear TEXT, UNIQUE (StudentId, SubjectId, ExamYear));
CREATE TABLE IF NOT EXISTS OperationHistory (HistoryId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, AccountId INTEGER, OperateLog TEXT, OperateDataTime TEXT, OperateKind INTEGER);
CREATE VIEW IF NOT EXISTS OperationHistoryView AS
    SELECT h.*, s.StudentCode, s.StudentName, a.UserName AS AccountUserName, a.Name AS AccountName
    FROM OperationHistory h LEFT JOIN Student s ON s.StudentId = h.StudentId LEFT JOIN Account a ON a.AccountId = h.AccountId;
CREATE TABLE IF NOT EXISTS NewsBoard (NewsId INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Context TEXT, SendTime TEXT, ReaderKindCode INTEGER, AppId INTEGER, StatusCode INTEGER);
CREATE TABLE IF NOT EXISTS ShoolGroups (ShoolGroupId INTEGER PRIMARY KEY AUTOINCREMENT, AccountId INTEGER, ShoolGroupName TEXT, Comment TEXT);
CREATE TABLE IF NOT EXISTS SchoolGroupsRelation (ShoolGroupId INTEGER, OrgId INTEGER, PRIMARY KEY (ShoolGroupId, OrgId));
CREATE VIEW IF NOT EXISTS ShoolGroupsView AS
    SELECT g.*, (SELECT COUNT(*) FROM SchoolGroupsRelation r WHERE r.ShoolGroupId = g.ShoolGroupId) AS SchoolCount
    FROM ShoolGroups g;
-- END exam

-- BEGIN graduate
-- END graduate
