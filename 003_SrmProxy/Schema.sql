-- The data layer's tables (SQLite), applied once per database by SrmDatabase.Open.
-- Table = entity class name, column = property name (see Gxi/Orm/EntityDaoBroker.cs for the broker's rules).

CREATE TABLE IF NOT EXISTS AbnormalProcessType (AbnormalProcessCode TEXT PRIMARY KEY, CodeName TEXT);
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

CREATE TABLE IF NOT EXISTS CityOrg (OrgId INTEGER PRIMARY KEY AUTOINCREMENT, OrgName TEXT, Status INTEGER, Comment TEXT, ParentOrgId INTEGER, CityRegionId INTEGER, OrgTypeCode INTEGER, SchoolingGradeId INTEGER);
CREATE TABLE IF NOT EXISTS School (OrgId INTEGER PRIMARY KEY, IsVirtual INTEGER, SchoolCode TEXT, SchoolName TEXT, SchoolAddress TEXT, InnerSchoolCode TEXT, SchoolMaster TEXT, PartyMaster TEXT, SchoolBirth TEXT, SchoolBirthday TEXT, SchoolSuperior TEXT, PostCode TEXT, ContactTel TEXT, FaxTel TEXT, EMail TEXT, HomePage TEXT, OrgCode TEXT, AreaEconomyCode TEXT, AreaNationCode TEXT, AreaTypeCode TEXT, RunSchoolTypeRunSchoolCode TEXT, SchoolTypeCode TEXT, SchoolClassCode INTEGER, MainTeachingLanguageCode TEXT, AssistantTeachingLanguageCode TEXT);
CREATE TABLE IF NOT EXISTS SchoolScholingLength (OrgId INTEGER, SchoolingLengthCode INTEGER, PRIMARY KEY (OrgId, SchoolingLengthCode));
CREATE TABLE IF NOT EXISTS SchoolingGrade (SchoolingGradeId INTEGER PRIMARY KEY AUTOINCREMENT, No INTEGER, GradeName TEXT, SchoolingLengthCode INTEGER);
CREATE TABLE IF NOT EXISTS Grade (GradeId INTEGER PRIMARY KEY AUTOINCREMENT, GradeCode TEXT, GradeName TEXT, InnerGradeCode TEXT, InnerGradeName TEXT, Status INTEGER, CreatedTime TEXT, EntranceYear TEXT, ClassCount INTEGER, EntranceCount INTEGER, AssignCount INTEGER, CityOrgId INTEGER, SchoolId INTEGER, SchoolingGradeId INTEGER);
CREATE TABLE IF NOT EXISTS Class (ClassId INTEGER PRIMARY KEY AUTOINCREMENT, ClassCode TEXT, ClassName TEXT, ClassNo INTEGER, InnerClassCode TEXT, InnerClassName TEXT, ClassGloryName TEXT, CreatedTime TEXT, ClassDirector TEXT, ClassMaster TEXT, IsVirtual INTEGER, Status INTEGER, ClassTypeCode TEXT, CityOrgId INTEGER, GradeId INTEGER);
CREATE TABLE IF NOT EXISTS OrgFramework (FrameworkId INTEGER PRIMARY KEY AUTOINCREMENT, FrameworkName TEXT, CityOrgId INTEGER, ParentOrgFrameworkId INTEGER);
-- Org types the business layer compares with: 1 bureau, 3 school, 4 grade, 5 class.
INSERT OR IGNORE INTO OrgType (OrgTypeCode, CodeName) VALUES (1, '教育局'), (3, '学校'), (4, '年级'), (5, '班级');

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

-- Student keeps its own GradeId/SchoolId/SchoolingGradeId for a student without a class; StudentView
-- takes the current class's grade and school when there is one.
CREATE TABLE IF NOT EXISTS Student (StudentId TEXT PRIMARY KEY, StudentCode TEXT, InnerStudentCode TEXT, StudentName TEXT, OldName TEXT, IdentityCard TEXT, Birthday TEXT, Religion TEXT, Address TEXT, AddressDoorplate INTEGER, HouseholAddress TEXT, HouseholdAddressNationRegionCode TEXT, HouseholdAddressNationRegionName TEXT, HouseholdDoorplate INTEGER, FloatingPopulationStatus INTEGER, Speciality TEXT, ContactTel TEXT, CorrespondAddress TEXT, PostCode TEXT, EMail TEXT, HomePage TEXT, Photo BLOB, Status INTEGER, BloodTypeCode TEXT, Class INTEGER, HouseholdAddressRegionId INTEGER, HouseholdAddressRegionName TEXT, AddressRegionId INTEGER, AddressRegionName TEXT, CountryCode TEXT, EmigrantCode TEXT, HealthStatusCode TEXT, HouseholdTypeCode TEXT, NationCode TEXT, BirthRegion TEXT, BirthRegionName TEXT, NativeRegion TEXT, NationRegionName TEXT, PoliticalStatusCode TEXT, SexTypeCode TEXT, StudentOriginCode TEXT, StudentTypeCode TEXT, IsAreaStudent INTEGER, RecruitClassCode INTEGER, UpGradeType INTEGER, AreaStudentType INTEGER, GradeId INTEGER, SchoolId INTEGER, SchoolingGradeId INTEGER);
CREATE VIEW IF NOT EXISTS StudentView AS SELECT s.StudentId, s.StudentCode, s.InnerStudentCode, s.StudentName, s.OldName, s.IdentityCard, s.Birthday, s.Religion, s.Address, s.AddressDoorplate, s.HouseholAddress, s.HouseholdAddressNationRegionCode, s.HouseholdAddressNationRegionName, s.HouseholdDoorplate, s.FloatingPopulationStatus, s.Speciality, s.ContactTel, s.CorrespondAddress, s.PostCode, s.EMail, s.HomePage, s.Photo, s.Status, s.BloodTypeCode, s.Class, s.HouseholdAddressRegionId, s.HouseholdAddressRegionName, s.AddressRegionId, s.AddressRegionName, s.CountryCode, s.EmigrantCode, s.HealthStatusCode, s.HouseholdTypeCode, s.NationCode, s.BirthRegion, s.BirthRegionName, s.NativeRegion, s.NationRegionName, s.PoliticalStatusCode, s.SexTypeCode, s.StudentOriginCode, s.StudentTypeCode, s.IsAreaStudent, s.RecruitClassCode, s.UpGradeType, s.AreaStudentType,
    c.ClassName, COALESCE(c.GradeId, s.GradeId) AS GradeId, g.GradeName, COALESCE(g.SchoolingGradeId, s.SchoolingGradeId) AS SchoolingGradeId,
    COALESCE(g.SchoolId, s.SchoolId) AS SchoolId, sc.SchoolName
    FROM Student s LEFT JOIN Class c ON c.ClassId = s.Class
    LEFT JOIN Grade g ON g.GradeId = COALESCE(c.GradeId, s.GradeId)
    LEFT JOIN School sc ON sc.OrgId = COALESCE(g.SchoolId, s.SchoolId);
CREATE TABLE IF NOT EXISTS StudentFamilyMember (FamilyMemberId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, MemberName TEXT, UnitName TEXT, ContactTel TEXT, EmigrantCountryCode TEXT, FamilyRelationCode TEXT, MarriageStatusCode TEXT, PoliticalStatusCode TEXT, ProfessionCode TEXT, TechnicalTitleCode TEXT, TitleCode TEXT, HouseholdAddress TEXT, HouseholdAddressRegionCode TEXT);
CREATE TABLE IF NOT EXISTS StudentResume (ResumeId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, StartDate TEXT, EndDate TEXT, SchoolName TEXT, Title TEXT, Prover TEXT, Remark TEXT);
CREATE TABLE IF NOT EXISTS StudentAward (AwardId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, AwardName TEXT, AwardReason TEXT, AwardMoney INTEGER, AwardFileNo TEXT, AwardTime TEXT, AwardUnit TEXT, AwardLevelCode TEXT, AwardTypeCode TEXT);
CREATE TABLE IF NOT EXISTS StudentPunish (PunishId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, PunishDate TEXT, PunishReason TEXT, PunishFileNo TEXT, CancellationDate TEXT, CancellationFileNo TEXT, PunishCode TEXT);
CREATE TABLE IF NOT EXISTS StudentSource (StudentId TEXT PRIMARY KEY, OldSchoolName TEXT, EnrollingModeCode TEXT, EntranceModeCode TEXT, SourceRegion TEXT, StudentOriginCode TEXT);
CREATE TABLE IF NOT EXISTS StudentRegist (RegisterId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, RegisterStatus INTEGER, UnregisterReason TEXT, UnregisterYear TEXT, RegisterPatchDate TEXT, TermUnregisterCode TEXT, School INTEGER);
CREATE TABLE IF NOT EXISTS StudentTermComment (CommentId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, SchoolYear TEXT, Comment TEXT, TermCode TEXT);
CREATE TABLE IF NOT EXISTS StudentTermAppraise (AppraiseId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, TermCode TEXT, SchoolYear INTEGER, Appraise TEXT);
CREATE TABLE IF NOT EXISTS StudentTermEvaluate (EvaluateId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, TermCode TEXT, SchoolYear INTEGER, RemarkLevel INTEGER);
CREATE TABLE IF NOT EXISTS StudentTermCheckWork (CheckWorkId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, CheckWorkTypeCode TEXT, TermCode TEXT, CheckCount INTEGER, SchoolYear INTEGER);
CREATE TABLE IF NOT EXISTS StudentMilitaryTraining (TrainingId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, TrainingStartDate TEXT, TrainingEndDate TEXT, TrainingArmy TEXT, TrainingResult TEXT);
CREATE TABLE IF NOT EXISTS StudentGraduation (GraduatedId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, GraduatedYm TEXT, GraduatedReason TEXT, GraduatedRemark TEXT, RemarkLevel TEXT, EducationalResultCode TEXT, GraduatedResultCode TEXT);
-- Queues, applications and class history. Their views add the student's current code and name.
CREATE TABLE IF NOT EXISTS WaitingAssignClass (StudentId TEXT, WaitingAssignClassType INTEGER, OrgId INTEGER, SchoolingGradeId INTEGER, AbnormalId INTEGER, PRIMARY KEY (StudentId, WaitingAssignClassType));
CREATE VIEW IF NOT EXISTS WaitingAssignClassView AS SELECT w.StudentId, w.WaitingAssignClassType, w.OrgId, w.SchoolingGradeId, w.AbnormalId, s.StudentCode, s.StudentName, x.CodeName AS Sex, s.Birthday
    FROM WaitingAssignClass w LEFT JOIN Student s ON s.StudentId = w.StudentId LEFT JOIN SexType x ON x.SexTypeCode = s.SexTypeCode;
CREATE TABLE IF NOT EXISTS StudentMatriculateApply (StudentId TEXT, OrgId INTEGER, StudentName TEXT, StudentCode TEXT, ApplyDate TEXT, ApplyContent TEXT, Status INTEGER, FormerOrgId INTEGER, SchoolingLengthCode INTEGER, PRIMARY KEY (StudentId, OrgId));
CREATE TABLE IF NOT EXISTS OutsideStudentApply (StudentId TEXT PRIMARY KEY, StudentCode TEXT, StudentName TEXT, Sex TEXT, Birthday TEXT, OrgId INTEGER, AccountId INTEGER, AccountUserName TEXT, AccountName TEXT, ApplyDateTime TEXT);
CREATE TABLE IF NOT EXISTS StudentClassHistory (HistoryId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, ClassId INTEGER, StudentName TEXT, StudentCode TEXT, InnerStudentCode TEXT, JoinTime TEXT);
CREATE TABLE IF NOT EXISTS StudentCodeReset (GradeId INTEGER PRIMARY KEY, IsLocked INTEGER);
CREATE TABLE IF NOT EXISTS AffirmAreaStudentControl (SchoolId INTEGER PRIMARY KEY, IsLocked INTEGER);
-- Ehs/Ers records of a student.
CREATE TABLE IF NOT EXISTS EhsStudentInfo (StudentId TEXT PRIMARY KEY, StudentCode TEXT, InnerStudentCode TEXT, StudentName TEXT, EhsGraduateTypeGraduateTypeCode TEXT, EhsStudentTypeStudentTypeCode TEXT, IsAreaStudent INTEGER, PriseHistory TEXT, Opinion TEXT, Speciality TEXT, RemarkLevel TEXT);
CREATE VIEW IF NOT EXISTS EhsStudentInfoView AS SELECT e.StudentId, COALESCE(s.StudentCode, e.StudentCode) AS StudentCode, COALESCE(s.InnerStudentCode, e.InnerStudentCode) AS InnerStudentCode, COALESCE(s.StudentName, e.StudentName) AS StudentName, e.EhsGraduateTypeGraduateTypeCode, e.EhsStudentTypeStudentTypeCode, e.IsAreaStudent, e.PriseHistory, e.Opinion, e.Speciality, e.RemarkLevel
    FROM EhsStudentInfo e LEFT JOIN Student s ON s.StudentId = e.StudentId;
CREATE TABLE IF NOT EXISTS ErsStudentInfo (StudentId TEXT PRIMARY KEY, StudentCode TEXT, InnerStudentCode TEXT, StudentName TEXT, ErsStudentTypeStudentTypeCode TEXT, ParentHouseholdAddress TEXT, HouseholdAddress TEXT, ParentAddress TEXT, Remark TEXT, PriseHistory TEXT, Speciality TEXT);
CREATE VIEW IF NOT EXISTS ErsStudentInfoView AS SELECT e.StudentId, COALESCE(s.StudentCode, e.StudentCode) AS StudentCode, COALESCE(s.InnerStudentCode, e.InnerStudentCode) AS InnerStudentCode, COALESCE(s.StudentName, e.StudentName) AS StudentName, e.ErsStudentTypeStudentTypeCode, e.ParentHouseholdAddress, e.HouseholdAddress, e.ParentAddress, e.Remark, e.PriseHistory, e.Speciality
    FROM ErsStudentInfo e LEFT JOIN Student s ON s.StudentId = e.StudentId;
CREATE TABLE IF NOT EXISTS ErsStudentFamilyStatus (StudentId TEXT, FamilyStatusCode TEXT, PRIMARY KEY (StudentId, FamilyStatusCode));
CREATE TABLE IF NOT EXISTS ErsGraduateExamine (ExamId INTEGER PRIMARY KEY AUTOINCREMENT, StudentId TEXT, StudentCode TEXT, InnerStudentCode TEXT, StudentName TEXT, SubjectId INTEGER, Score TEXT);
CREATE VIEW IF NOT EXISTS ErsGraduateExamineView AS SELECT e.ExamId, e.StudentId, COALESCE(s.StudentCode, e.StudentCode) AS StudentCode, COALESCE(s.InnerStudentCode, e.InnerStudentCode) AS InnerStudentCode, COALESCE(s.StudentName, e.StudentName) AS StudentName, e.SubjectId, e.Score
    FROM ErsGraduateExamine e LEFT JOIN Student s ON s.StudentId = e.StudentId;
-- The student origin that StudentHelper gives a student without one.
INSERT OR IGNORE INTO StudentOrigin (StudentOriginCode, CodeName) VALUES ('1', '正常入学');

-- A status change: the common columns in AbnormalProcessBase, the kind's own in the table of its class.
CREATE TABLE IF NOT EXISTS AbnormalProcessBase (AbnormalId INTEGER PRIMARY KEY AUTOINCREMENT, AbnormalProcessCode TEXT, StudentId TEXT,
    OriginClassId INTEGER, OriginClassName TEXT, OriginGradeId INTEGER, OriginGradeName TEXT, OriginSchoolId INTEGER, OriginSchoolName TEXT,
    SchoolId INTEGER, SchoolCode TEXT, SchoolName TEXT, InnerSchoolCode TEXT,
    ApplyAccountId INTEGER, ApplyUserName TEXT, ApplyName TEXT, ApplyDateTime TEXT,
    AuditAccountId INTEGER, AuditUserName TEXT, AuditName TEXT, AuditOrgId INTEGER, AuditOrgName TEXT, AuditRemark TEXT, AuditDateTime TEXT,
    Status INTEGER, SchoolingGradeId INTEGER, SchoolingGradeName TEXT);
CREATE TABLE IF NOT EXISTS SuspendSchooling (AbnormalId INTEGER PRIMARY KEY, PreviousSuspendSchoolingId INTEGER, SuspendReason TEXT,
    SuspendDateTime TEXT, BackDateTime TEXT, SchoolRemark TEXT);
CREATE TABLE IF NOT EXISTS BackToSchool (AbnormalId INTEGER PRIMARY KEY, SuspendSchoolingId INTEGER, ClassId INTEGER, ClassCode TEXT,
    ClassName TEXT, BackReason TEXT, BackDateTime TEXT, SchoolRemark TEXT);
CREATE TABLE IF NOT EXISTS Death (AbnormalId INTEGER PRIMARY KEY, DeathKindCode INTEGER, DeathReason TEXT, SchoolRemark TEXT, Memo TEXT);
CREATE TABLE IF NOT EXISTS LeaveSchool (AbnormalId INTEGER PRIMARY KEY, LeaveReason TEXT, SchoolRemark TEXT, Memo TEXT);
CREATE TABLE IF NOT EXISTS DiscontinueStudying (AbnormalId INTEGER PRIMARY KEY, ContinueSchoolingGradeId INTEGER, ContinueSchoolingGradeName TEXT,
    ContinueClassId INTEGER, ContinueClassName TEXT, DiscontinueTime TEXT, ContinueTime TEXT, DiscontinueTrace INTEGER, DiscontinueType INTEGER,
    DiscontinueReason TEXT, DiscontinueRemark TEXT, DiscontinueStatus INTEGER);
CREATE TABLE IF NOT EXISTS FailToNextGrade (AbnormalId INTEGER PRIMARY KEY, ClassId INTEGER, ClassCode TEXT, ClassName TEXT,
    GradeId INTEGER, GradeCode TEXT, GradeName TEXT, FailReason TEXT);
CREATE TABLE IF NOT EXISTS SkipToHigherGrade (AbnormalId INTEGER PRIMARY KEY, ClassId INTEGER, ClassCode TEXT, ClassName TEXT,
    GradeId INTEGER, GradeCode TEXT, GradeName TEXT, SkipReason TEXT);
CREATE TABLE IF NOT EXISTS TransferOut (AbnormalId INTEGER PRIMARY KEY, TransferCode INTEGER, OutSchoolName TEXT, InSchoolId INTEGER,
    InSchoolCode TEXT, InSchoolName TEXT, InInnerSchoolCode TEXT, OutReason TEXT, OutSchoolRemark TEXT, OutDateTime TEXT,
    IsOutSystemTransferOut INTEGER, IsOutSystemTransferIn INTEGER);
CREATE TABLE IF NOT EXISTS TransferIn (AbnormalId INTEGER PRIMARY KEY, TransferCode INTEGER, TransferOutAbnormalId INTEGER, InSchoolName TEXT,
    ClassId INTEGER, ClassCode TEXT, ClassName TEXT, InReason TEXT, InSchoolRemark TEXT, InDateTime TEXT, InStatus INTEGER,
    IsOutSystemTransferIn INTEGER);
-- Reads: the stored names, else those found by join (origin class/grade/school, school, accounts, audit org, schooling grade).
CREATE VIEW IF NOT EXISTS AbnormalProcessBaseView AS
SELECT b.AbnormalId, b.AbnormalProcessCode, b.StudentId, s.StudentName, s.StudentCode,
    b.OriginClassId, COALESCE(b.OriginClassName, oc.ClassName) AS OriginClassName,
    COALESCE(NULLIF(b.OriginGradeId, 0), oc.GradeId) AS OriginGradeId, COALESCE(b.OriginGradeName, og.GradeName) AS OriginGradeName,
    COALESCE(NULLIF(b.OriginSchoolId, 0), og.SchoolId) AS OriginSchoolId, COALESCE(b.OriginSchoolName, os.SchoolName) AS OriginSchoolName,
    b.SchoolId, COALESCE(b.SchoolCode, sc.SchoolCode) AS SchoolCode, COALESCE(b.SchoolName, sc.SchoolName) AS SchoolName, b.InnerSchoolCode,
    b.ApplyAccountId, COALESCE(b.ApplyUserName, aa.UserName) AS ApplyUserName, COALESCE(b.ApplyName, aa.Name) AS ApplyName, b.ApplyDateTime,
    b.AuditAccountId, COALESCE(b.AuditUserName, au.UserName) AS AuditUserName, COALESCE(b.AuditName, au.Name) AS AuditName,
    b.AuditOrgId, COALESCE(b.AuditOrgName, ao.OrgName) AS AuditOrgName,
    b.AuditRemark, b.AuditDateTime, b.Status,
    b.SchoolingGradeId, COALESCE(b.SchoolingGradeName, sg.GradeName) AS SchoolingGradeName
FROM AbnormalProcessBase b
LEFT JOIN Student s ON s.StudentId = b.StudentId
LEFT JOIN Class oc ON oc.ClassId = b.OriginClassId
LEFT JOIN Grade og ON og.GradeId = oc.GradeId
LEFT JOIN School os ON os.OrgId = og.SchoolId
LEFT JOIN School sc ON sc.OrgId = b.SchoolId
LEFT JOIN CityOrg ao ON ao.OrgId = b.AuditOrgId
LEFT JOIN SchoolingGrade sg ON sg.SchoolingGradeId = b.SchoolingGradeId
LEFT JOIN Account aa ON aa.AccountId = b.ApplyAccountId
LEFT JOIN Account au ON au.AccountId = b.AuditAccountId;
-- The statuses the code compares with (AbnormalProcessStatus, TransferInStatus) and the process types.
CREATE TABLE IF NOT EXISTS AbnormalProcessStatus (StatusCode INTEGER PRIMARY KEY, StatusName TEXT);
INSERT OR IGNORE INTO AbnormalProcessStatus VALUES (1, '未审批'), (2, '审批同意'), (3, '审批不同意'), (4, '撤销');
CREATE TABLE IF NOT EXISTS TransferInStatus (StatusCode INTEGER PRIMARY KEY, StatusName TEXT);
INSERT OR IGNORE INTO TransferInStatus VALUES (1, '学校未确认'), (2, '学校确认同意'), (3, '学校确认不同意'), (4, '审批同意'),
    (5, '审批不同意'), (6, '已选班'), (7, '撤销');
INSERT OR IGNORE INTO AbnormalProcessType VALUES ('02', '留级'), ('03', '跳级'), ('11', '休学'), ('12', '复学'), ('21', '转学（转出）'),
    ('22', '转学（转入）'), ('31', '勒令退学'), ('51', '死亡'), ('61', '辍学'), ('98', '其他（转出）'), ('99', '其他（转入）');

-- Exam results are upserted on their unique keys (their managers save the Ehs and graduation results through Edit only);
-- the views add the grade's, student's and account's display fields and a group's SchoolCount.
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

-- Graduation registers: the current graduates and those of former years (历届毕业生), same columns.
CREATE TABLE IF NOT EXISTS StudentGraduate (GraduateId INTEGER PRIMARY KEY AUTOINCREMENT, GraduateCode TEXT, StudentId TEXT, StudentCode TEXT, StudentName TEXT, SexTypeCode TEXT, NationCode TEXT, Birthday TEXT, ProvinceRegionCode TEXT, ProvinceName TEXT, CityRegionCode TEXT, CityName TEXT, CountyName TEXT, SchoolingLengthCode INTEGER, BeginYm TEXT, GraduateYmd TEXT, GraduateYear TEXT, SchoolId INTEGER, EducationalResultCode TEXT);
CREATE TABLE IF NOT EXISTS StudentGraduateForFormer (GraduateId INTEGER PRIMARY KEY AUTOINCREMENT, GraduateCode TEXT, StudentId TEXT, StudentCode TEXT, StudentName TEXT, SexTypeCode TEXT, NationCode TEXT, Birthday TEXT, ProvinceRegionCode TEXT, ProvinceName TEXT, CityRegionCode TEXT, CityName TEXT, CountyName TEXT, SchoolingLengthCode INTEGER, BeginYm TEXT, GraduateYmd TEXT, GraduateYear TEXT, SchoolId INTEGER, EducationalResultCode TEXT);
-- Educational results the business layer names: 1 fail, 2 pass, 3 excellent.
INSERT OR IGNORE INTO EducationalResult (EducationalResultCode, CodeName) VALUES ('1', '不合格'), ('2', '合格'), ('3', '优秀');
