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
-- END authority

-- BEGIN schoolroll
-- END schoolroll

-- BEGIN abnormal
-- A status change: the common columns in AbnormalProcessBase, the kind's own in the table of its class.
CREATE TABLE IF NOT EXISTS AbnormalProcessBase (AbnormalId INTEGER PRIMARY KEY AUTOINCREMENT, AbnormalProcessCode TEXT, StudentId TEXT,
    OriginClassId INTEGER, OriginClassName TEXT, OriginGradeId INTEGER, OriginGradeName TEXT, OriginSchoolId INTEGER, OriginSchoolName TEXT,
    SchoolId INTEGER, SchoolCode TEXT, SchoolName TEXT, InnerSchoolCode TEXT,
    ApplyAccountId INTEGER, ApplyUserName TEXT, ApplyName TEXT, ApplyDateTime TEXT,
    AuditAccountId INTEGER, AuditUserName TEXT, AuditName TEXT, AuditOrgId INTEGER, AuditOrgName TEXT, AuditRemark TEXT, AuditDateTime TEXT,
    Status INTEGER, SchoolingGradeId INTEGER, SchoolingGradeName TEXT);
CREATE INDEX IF NOT EXISTS AbnormalProcessBase_StudentId ON AbnormalProcessBase (StudentId);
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
CREATE INDEX IF NOT EXISTS TransferIn_TransferOutAbnormalId ON TransferIn (TransferOutAbnormalId);
-- Reads: the stored names, else those found by join (origin class/grade/school, school, audit org, schooling grade).
CREATE VIEW IF NOT EXISTS AbnormalProcessBaseView AS
SELECT b.AbnormalId, b.AbnormalProcessCode, b.StudentId, s.StudentName, s.StudentCode,
    b.OriginClassId, COALESCE(b.OriginClassName, oc.ClassName) AS OriginClassName,
    COALESCE(NULLIF(b.OriginGradeId, 0), oc.GradeId) AS OriginGradeId, COALESCE(b.OriginGradeName, og.GradeName) AS OriginGradeName,
    COALESCE(NULLIF(b.OriginSchoolId, 0), og.SchoolId) AS OriginSchoolId, COALESCE(b.OriginSchoolName, os.SchoolName) AS OriginSchoolName,
    b.SchoolId, COALESCE(b.SchoolCode, sc.SchoolCode) AS SchoolCode, COALESCE(b.SchoolName, sc.SchoolName) AS SchoolName, b.InnerSchoolCode,
    b.ApplyAccountId, b.ApplyUserName, b.ApplyName, b.ApplyDateTime,
    b.AuditAccountId, b.AuditUserName, b.AuditName, b.AuditOrgId, COALESCE(b.AuditOrgName, ao.OrgName) AS AuditOrgName,
    b.AuditRemark, b.AuditDateTime, b.Status,
    b.SchoolingGradeId, COALESCE(b.SchoolingGradeName, sg.GradeName) AS SchoolingGradeName
FROM AbnormalProcessBase b
LEFT JOIN Student s ON s.StudentId = b.StudentId
LEFT JOIN Class oc ON oc.ClassId = b.OriginClassId
LEFT JOIN Grade og ON og.GradeId = oc.GradeId
LEFT JOIN School os ON os.OrgId = og.SchoolId
LEFT JOIN School sc ON sc.OrgId = b.SchoolId
LEFT JOIN CityOrg ao ON ao.OrgId = b.AuditOrgId
LEFT JOIN SchoolingGrade sg ON sg.SchoolingGradeId = b.SchoolingGradeId;
-- The statuses the code compares with (AbnormalProcessStatus, TransferInStatus) and the process types.
CREATE TABLE IF NOT EXISTS AbnormalProcessStatus (StatusCode INTEGER PRIMARY KEY, StatusName TEXT);
INSERT OR IGNORE INTO AbnormalProcessStatus VALUES (1, '未审批'), (2, '审批同意'), (3, '审批不同意'), (4, '撤销');
CREATE TABLE IF NOT EXISTS TransferInStatus (StatusCode INTEGER PRIMARY KEY, StatusName TEXT);
INSERT OR IGNORE INTO TransferInStatus VALUES (1, '学校未确认'), (2, '学校确认同意'), (3, '学校确认不同意'), (4, '审批同意'),
    (5, '审批不同意'), (6, '已选班'), (7, '撤销');
INSERT OR IGNORE INTO AbnormalProcessType VALUES ('02', '留级'), ('03', '跳级'), ('11', '休学'), ('12', '复学'), ('21', '转学（转出）'),
    ('22', '转学（转入）'), ('31', '勒令退学'), ('51', '死亡'), ('61', '辍学'), ('98', '其他（转出）'), ('99', '其他（转入）');
-- END abnormal

-- BEGIN exam
-- END exam

-- BEGIN graduate
-- END graduate
