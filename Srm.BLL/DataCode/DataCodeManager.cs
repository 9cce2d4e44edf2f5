/*
 * Gives read and write access to a fixed set of code-table entity types. Every public method is a
 * one-line call into one of five private generic helpers: GetDataCode<T> for single-row lookups,
 * GetAllDataCode<T> for full listings, and Add<T>, Edit<T> and Remove<T> for writes. Each helper
 * creates a new EntityDaoBroker<T>, makes a single call on it and then discards it. The class
 * keeps no fields, so calls share no state and can run in any order. No helper catches or checks
 * anything, so missing rows, bad keys and storage errors come back from the broker to the caller
 * unchanged.
 */
using Gxi.Orm.EntityBroker;
using Srm.Model.DataCode;
using System;
using System.Collections.Generic;
namespace Srm.BLL.DataCode
{
    /// <summary>
    /// 数据代码管理
    /// </summary>
    public class DataCodeManager : IDataCodeManager
    {
        #region AreaEconomy
        /// <summary>
        /// Hands the string key to GetDataCode&lt;T&gt; unchanged. An empty or null string reaches
        /// the broker's Find as it is, and the caller receives whatever Find returns for that key.
        /// </summary>
        public AreaEconomy GetAreaEconomy(String areaEconomyCode)
        {
            return GetDataCode<AreaEconomy>(areaEconomyCode);
        }
        /// <summary>
        /// Returns null rather than an empty list when the broker's FindAll result is not a
        /// List&lt;AreaEconomy&gt;, because of the as cast in GetAllDataCode&lt;T&gt;. Code that
        /// iterates the result should allow for that.
        /// </summary>
        public List<AreaEconomy> GetAllAreaEconomies()
        {
            return GetAllDataCode<AreaEconomy>();
        }
        #endregion

        #region AreaNation
        /// <summary>
        /// Takes the same string-keyed path as GetAreaEconomy. The only difference is that the
        /// broker is built for AreaNation.
        /// </summary>
        public AreaNation GetAreaNation(String areaNationCode)
        {
            return GetDataCode<AreaNation>(areaNationCode);
        }
        /// <summary>
        /// Builds a new broker on every call, so each repeated call goes back to the broker instead
        /// of reusing a list held by this class.
        /// </summary>
        public List<AreaNation> GetAllAreaNations()
        {
            return GetAllDataCode<AreaNation>();
        }
        #endregion

        #region AreaType
        /// <summary>
        /// The key is typed String here. It is boxed to object only in the sense that a reference
        /// is passed through, so the broker receives the same string instance.
        /// </summary>
        public AreaType GetAreaType(String areaTypeCode)
        {
            return GetDataCode<AreaType>(areaTypeCode);
        }
        /// <summary>
        /// Has the same null-on-mismatch rule as every GetAll method, because the list comes from
        /// the shared as cast.
        /// </summary>
        public List<AreaType> GetAllAreaTypes()
        {
            return GetAllDataCode<AreaType>();
        }
        #endregion

        #region AwardLevel
        /// <summary>
        /// Neither trims nor changes the case of the code. Matching depends only on what the broker
        /// does with the exact string it is given.
        /// </summary>
        public AwardLevel GetAwardLevel(String awardLevelCode)
        {
            return GetDataCode<AwardLevel>(awardLevelCode);
        }
        public List<AwardLevel> GetAllAwardLevels()
        {
            return GetAllDataCode<AwardLevel>();
        }
        #endregion

        #region AwardType
        /// <summary>
        /// Is a string-keyed lookup like its neighbours. The key parameter is declared as object in
        /// GetDataCode&lt;T&gt;, so passing a key of the wrong type would compile and only fail, if
        /// it fails at all, inside the broker.
        /// </summary>
        public AwardType GetAwardType(String awardTypeCode)
        {
            return GetDataCode<AwardType>(awardTypeCode);
        }
        public List<AwardType> GetAllAwardTypes()
        {
            return GetAllDataCode<AwardType>();
        }
        #endregion

        #region BloodType
        /// <summary>
        /// Adds no validation of the code before the lookup. Whatever the caller passes is the key
        /// Find sees.
        /// </summary>
        public BloodType GetBloodType(String bloodTypeCode)
        {
            return GetDataCode<BloodType>(bloodTypeCode);
        }
        public List<BloodType> GetAllBloodTypes()
        {
            return GetAllDataCode<BloodType>();
        }
        #endregion

        #region ClassType
        /// <summary>
        /// Uses the same single-row path. The result is the broker's object for ClassType, returned
        /// without copying or conversion.
        /// </summary>
        public ClassType GetClassType(String classTypeCode)
        {
            return GetDataCode<ClassType>(classTypeCode);
        }
        public List<ClassType> GetAllClassTypes()
        {
            return GetAllDataCode<ClassType>();
        }
        #endregion

        #region Country
        /// <summary>
        /// Hands the country code straight through to GetDataCode&lt;T&gt;. No lookup result is
        /// cached, so two calls with the same code each reach the broker.
        /// </summary>
        public Country GetCountry(String countryCode)
        {
            return GetDataCode<Country>(countryCode);
        }
        public List<Country> GetAllCountries()
        {
            return GetAllDataCode<Country>();
        }
        #endregion

        #region EducationalResult
        /// <summary>
        /// Is string-keyed like most lookups here. Only OrgType, SchoolingLength and SchoolClass
        /// take Byte keys, and only Subject and TransferType take Int32 keys.
        /// </summary>
        public EducationalResult GetEducationalResult(String educationalResultCode)
        {
            return GetDataCode<EducationalResult>(educationalResultCode);
        }
        public List<EducationalResult> GetAllEducationalResults()
        {
            return GetAllDataCode<EducationalResult>();
        }
        #endregion

        #region Emigrant
        /// <summary>
        /// Has a listing counterpart, GetAllEmigrant, that uses the same GetAllDataCode&lt;T&gt;
        /// path as the plural-named listings.
        /// </summary>
        public Emigrant GetEmigrant(String emigrantCode)
        {
            return GetDataCode<Emigrant>(emigrantCode);
        }
        public List<Emigrant> GetAllEmigrant()
        {
            return GetAllDataCode<Emigrant>();
        }
        #endregion

        #region EnrollingMode
        /// <summary>
        /// Resolves the code through a broker built for EnrollingMode.
        /// </summary>
        public EnrollingMode GetEnrollingMode(String enrollingModeCode)
        {
            return GetDataCode<EnrollingMode>(enrollingModeCode);
        }
        public List<EnrollingMode> GetAllEnrollingModes()
        {
            return GetAllDataCode<EnrollingMode>();
        }
        #endregion

        #region EntranceMode
        public EntranceMode GetEntranceMode(String entranceModeCode)
        {
            return GetDataCode<EntranceMode>(entranceModeCode);
        }
        public List<EntranceMode> GetAllEntranceModes()
        {
            return GetAllDataCode<EntranceMode>();
        }
        #endregion

        #region ExamType
        public ExamType GetExamType(String examTypeCode)
        {
            return GetDataCode<ExamType>(examTypeCode);
        }
        public List<ExamType> GetAllExamTypes()
        {
            return GetAllDataCode<ExamType>();
        }
        #endregion

        #region FamilyRelation
        /// <summary>
        /// Passes the string code unchanged and returns the broker's FamilyRelation result,
        /// including whatever it yields when no row matches.
        /// </summary>
        public FamilyRelation GetFamilyRelation(String familyRelationCode)
        {
            return GetDataCode<FamilyRelation>(familyRelationCode);
        }
        public List<FamilyRelation> GetAllFamilyRelations()
        {
            return GetAllDataCode<FamilyRelation>();
        }
        #endregion

        #region GraduatedResult
        public GraduatedResult GetGraduatedResult(String graduatedResultCode)
        {
            return GetDataCode<GraduatedResult>(graduatedResultCode);
        }
        public List<GraduatedResult> GetAllGraduatedResults()
        {
            return GetAllDataCode<GraduatedResult>();
        }
        #endregion

        #region HealthStatus
        public HealthStatus GetHealthStatus(String healthStatusCode)
        {
            return GetDataCode<HealthStatus>(healthStatusCode);
        }
        public List<HealthStatus> GetAllHealthStatuses()
        {
            return GetAllDataCode<HealthStatus>();
        }
        #endregion

        #region HouseholdType
        public HouseholdType GetHouseholdType(String householdTypeCode)
        {
            return GetDataCode<HouseholdType>(householdTypeCode);
        }
        public List<HouseholdType> GetAllHouseholdTypes()
        {
            return GetAllDataCode<HouseholdType>();
        }
        #endregion

        #region MarriageStatus
        public MarriageStatus GetMarriageStatus(String marriageStatusCode)
        {
            return GetDataCode<MarriageStatus>(marriageStatusCode);
        }
        public List<MarriageStatus> GetAllMarriageStatuses()
        {
            return GetAllDataCode<MarriageStatus>();
        }
        #endregion

        #region Nation
        public Nation GetNation(String nationCode)
        {
            return GetDataCode<Nation>(nationCode);
        }
        public List<Nation> GetAllNations()
        {
            return GetAllDataCode<Nation>();
        }
        #endregion

        #region OrgType
        /// <summary>
        /// Takes a Byte key, not a string. The value is boxed as a Byte on its way into
        /// GetDataCode&lt;T&gt;, so for orgTypeCode 3 the broker's Find receives a boxed (byte)3,
        /// not an Int32 3 or the string "3".
        /// </summary>
        public OrgType GetOrgType(Byte orgTypeCode)
        {
            return GetDataCode<OrgType>(orgTypeCode);
        }
        /// <summary>
        /// Lists OrgType rows through the same untyped helper. The Byte key type matters only for
        /// single-row lookups.
        /// </summary>
        public List<OrgType> GetAllOrgTypes()
        {
            return GetAllDataCode<OrgType>();
        }
        #endregion

        #region PoliticalStatus
        public PoliticalStatus GetPoliticalStatus(String politicalStatusCode)
        {
            return GetDataCode<PoliticalStatus>(politicalStatusCode);
        }
        public List<PoliticalStatus> GetAllPoliticalStatuses()
        {
            return GetAllDataCode<PoliticalStatus>();
        }
        #endregion

        #region Profession
        public Profession GetProfession(String professionCode)
        {
            return GetDataCode<Profession>(professionCode);
        }

        /// <summary>
        /// Shares one broker-per-call pattern with every listing, so the list returned is whatever
        /// FindAll produced, after the as cast.
        /// </summary>
        public List<Profession> GetAllProfessions()
        {
            return GetAllDataCode<Profession>();
        }
        #endregion

        #region Punish
        public Punish GetPunish(String punishCode)
        {
            return GetDataCode<Punish>(punishCode);
        }
        public List<Punish> GetAllPunishs()
        {
            return GetAllDataCode<Punish>();
        }
        #endregion

        #region RunSchoolType
        public RunSchoolType GetRunSchoolType(String runSchoolCode)
        {
            return GetDataCode<RunSchoolType>(runSchoolCode);
        }
        public List<RunSchoolType> GetAllRunSchoolTypes()
        {
            return GetAllDataCode<RunSchoolType>();
        }
        #endregion

        #region SchoolingLength
        /// <summary>
        /// Takes a Byte key like GetOrgType. A schoolingLengthCode of 4 reaches Find as a boxed
        /// Byte of 4.
        /// </summary>
        public SchoolingLength GetSchoolingLength(Byte schoolingLengthCode)
        {
            return GetDataCode<SchoolingLength>(schoolingLengthCode);
        }
        public List<SchoolingLength> GetAllSchoolingLengths()
        {
            return GetAllDataCode<SchoolingLength>();
        }
        #endregion

        #region SchoolType
        public SchoolType GetSchoolType(String schoolTypeCode)
        {
            return GetDataCode<SchoolType>(schoolTypeCode);
        }
        public List<SchoolType> GetAllSchoolTypes()
        {
            return GetAllDataCode<SchoolType>();
        }
        #endregion

        #region SexType
        /// <summary>
        /// Is a plain string-keyed lookup. The caller gets back the broker's SexType instance
        /// unchanged.
        /// </summary>
        public SexType GetSexType(String sexTypeCode)
        {
            return GetDataCode<SexType>(sexTypeCode);
        }
        public List<SexType> GetAllSexTypes()
        {
            return GetAllDataCode<SexType>();
        }
        #endregion

        #region StudentOrigin
        public StudentOrigin GetStudentOrigin(String studentOriginCode)
        {
            return GetDataCode<StudentOrigin>(studentOriginCode);
        }
        public List<StudentOrigin> GetAllStudentOrigins()
        {
            return GetAllDataCode<StudentOrigin>();
        }
        #endregion

        #region StudentType
        public StudentType GetStudentType(String studentTypeCode)
        {
            return GetDataCode<StudentType>(studentTypeCode);
        }
        public List<StudentType> GetAllStudentTypes()
        {
            return GetAllDataCode<StudentType>();
        }
        #endregion

        #region Subject
        /// <summary>
        /// Uses an Int32 key, so subjectId 12 arrives at Find as a boxed Int32 12. A caller holding
        /// a subject code as text must convert it before calling.
        /// </summary>
        public Subject GetSubject(Int32 subjectId)
        {
            return GetDataCode<Subject>(subjectId);
        }
        public List<Subject> GetAllSubjects()
        {
            return GetAllDataCode<Subject>();
        }
        #endregion

        #region SubjectClass
        /// <summary>
        /// Is keyed by a string code, unlike GetSubject, even though both deal with subject-related
        /// tables.
        /// </summary>
        public SubjectClass GetSubjectClass(String subjectClassCode)
        {
            return GetDataCode<SubjectClass>(subjectClassCode);
        }
        public List<SubjectClass> GetAllSubjectClasses()
        {
            return GetAllDataCode<SubjectClass>();
        }
        #endregion

        #region TeachingLanguage
        public TeachingLanguage GetTeachingLanguage(String teachingLanguageCode)
        {
            return GetDataCode<TeachingLanguage>(teachingLanguageCode);
        }
        public List<TeachingLanguage> GetAllTeachingLanguages()
        {
            return GetAllDataCode<TeachingLanguage>();
        }
        #endregion

        #region TechnicalTitle
        public TechnicalTitle GetTechnicalTitle(String technicalTitleCode)
        {
            return GetDataCode<TechnicalTitle>(technicalTitleCode);
        }
        public List<TechnicalTitle> GetAllTechnicalTitles()
        {
            return GetAllDataCode<TechnicalTitle>();
        }
        #endregion

        #region Term
        public Term GetTerm(String termCode)
        {
            return GetDataCode<Term>(termCode);
        }
        public List<Term> GetAllTerms()
        {
            return GetAllDataCode<Term>();
        }
        #endregion

        #region Title
        public Title GetTitle(String titleCode)
        {
            return GetDataCode<Title>(titleCode);
        }
        public List<Title> GetAllTitles()
        {
            return GetAllDataCode<Title>();
        }
        #endregion

        #region UniformExamType
        /// <summary>
        /// The parameter is named as an id but typed String. It follows the same string-keyed path
        /// as the other code lookups.
        /// </summary>
        public UniformExamType GetUniformExamType(String uniformExamId)
        {
            return GetDataCode<UniformExamType>(uniformExamId);
        }
        public List<UniformExamType> GetAllUniformExamTypes()
        {
            return GetAllDataCode<UniformExamType>();
        }
        #endregion

        #region AbnormalProcessType
        public AbnormalProcessType GetAbnormalProcessType(String abnormalProcessCode)
        {
            return GetDataCode<AbnormalProcessType>(abnormalProcessCode);
        }
        public List<AbnormalProcessType> GetAllAbnormalProcessTypes()
        {
            return GetAllDataCode<AbnormalProcessType>();
        }
        #endregion

        #region TransferType
        /// <summary>
        /// Takes an Int32 key. transferCode 2 is boxed as an Int32 and passed to the broker as it
        /// is.
        /// </summary>
        public TransferType GetTransferType(Int32 transferCode)
        {
            return GetDataCode<TransferType>(transferCode);
        }
        public List<TransferType> GetAllTransferTypes()
        {
            return GetAllDataCode<TransferType>();
        }
        #endregion

        #region SchoolClass
        /// <summary>
        /// Takes a Byte key, the third lookup here to do so, so schoolClassCode 1 reaches Find as a
        /// boxed (byte)1.
        /// </summary>
        public SchoolClass GetSchoolClass(Byte schoolClassCode)
        {
            return GetDataCode<SchoolClass>(schoolClassCode);
        }
        public List<SchoolClass> GetAllSchoolClasses()
        {
            return GetAllDataCode<SchoolClass>();
        }

        #endregion
        #region CheckWorkType
        /// <summary>
        /// Declared ahead of its single-row lookup in this region. That order has no effect,
        /// because the two methods share no state.
        /// </summary>
        public List<CheckWorkType> GetAllCheckWorkType()
        {
            return GetAllDataCode<CheckWorkType>();
        }
        /// <summary>
        /// 单个实体类
        /// </summary>
        public CheckWorkType GetCheckWorkType(string checkWorkTypeCode)
        {
            // Passes the string code through with no changes. The result comes from a broker built
            // for CheckWorkType.
            return GetDataCode<CheckWorkType>(checkWorkTypeCode);
        }
        #endregion
        /// <summary>
        /// Backs every single-row lookup. Typing the key as object lets String, Byte and Int32 keys
        /// share one method, but the compiler cannot check that a key's type suits the entity. The
        /// class constraint on T lets the result be a reference that can be null.
        /// </summary>
        private T GetDataCode<T>(object id) where T : class
        {
            // Creates a new broker for each call, so nothing about an earlier lookup is kept.
            EntityDaoBroker<T> entityDao = new EntityDaoBroker<T>();
            // Returns Find's result with no null check or conversion. A miss or an exception from
            // the broker reaches the caller unchanged.
            return entityDao.Find(id);
        }

        /// <summary>
        /// Backs every GetAll method. Like GetDataCode&lt;T&gt;, it builds a broker per call and
        /// keeps nothing between calls.
        /// </summary>
        private List<T> GetAllDataCode<T>() where T : class
        {
            EntityDaoBroker<T> entityDao = new EntityDaoBroker<T>();
            // The as cast yields null instead of throwing when FindAll returns some other
            // collection type. For example, if FindAll returned a T[] array, every GetAll method
            // here would return null rather than the rows.
            return entityDao.FindAll() as List<T>;
        }

        /// <summary>
        /// Returns the same AreaEconomy reference it was given once Create has run. Any values
        /// Create sets on that object are visible to the caller through either reference.
        /// </summary>
        public AreaEconomy AddAreaEconomy(AreaEconomy areaEconomy)
        {
            return Add<AreaEconomy>(areaEconomy);
        }

        /// <summary>
        /// Returns true whenever Update completes without throwing. The method never returns false,
        /// so a caller can only detect a failure by catching an exception.
        /// </summary>
        public bool EditAreaEconomy(AreaEconomy areaEconomy)
        {
            return Edit<AreaEconomy>(areaEconomy);
        }

        /// <summary>
        /// Passes the whole entity to Delete, not a bare code. A caller holding only a code needs
        /// an AreaEconomy object, for example one loaded with GetAreaEconomy.
        /// </summary>
        public bool RemoveAreaEconomy(AreaEconomy areaEconomy)
        {
            return Remove<AreaEconomy>(areaEconomy);
        }

        /// <summary>
        /// Goes through the shared Add&lt;T&gt;. The return value is the argument itself, not a new
        /// or reloaded object.
        /// </summary>
        public AreaNation AddAreaNation(AreaNation areaNation)
        {
            return Add<AreaNation>(areaNation);
        }

        /// <summary>
        /// Reports success as a constant true from Edit&lt;T&gt;. The flag tells the caller nothing
        /// beyond the absence of an exception.
        /// </summary>
        public bool EditAreaNation(AreaNation areaNation)
        {
            return Edit<AreaNation>(areaNation);
        }

        /// <summary>
        /// Returns true as soon as Delete returns. A caller that needs to know whether a row was
        /// actually removed cannot learn it from this value.
        /// </summary>
        public bool RemoveAreaNation(AreaNation areaNation)
        {
            return Remove<AreaNation>(areaNation);
        }

        public AreaType AddAreaType(AreaType areaType)
        {
            return Add<AreaType>(areaType);
        }

        public bool EditAreaType(AreaType areaType)
        {
            return Edit<AreaType>(areaType);
        }

        public bool RemoveAreaType(AreaType areaType)
        {
            return Remove<AreaType>(areaType);
        }

        public AwardLevel AddAwardLevel(AwardLevel awardLevel)
        {
            return Add<AwardLevel>(awardLevel);
        }

        public bool EditAwardLevel(AwardLevel awardLevel)
        {
            return Edit<AwardLevel>(awardLevel);
        }

        public bool RemoveAwardLevel(AwardLevel awardLevel)
        {
            return Remove<AwardLevel>(awardLevel);
        }

        /// <summary>
        /// Does not check for a duplicate code before Create. Whatever Create does with a duplicate
        /// is what the caller sees.
        /// </summary>
        public AwardType AddAwardType(AwardType awardType)
        {
            return Add<AwardType>(awardType);
        }

        public bool EditAwardType(AwardType awardType)
        {
            return Edit<AwardType>(awardType);
        }

        public bool RemoveAwardType(AwardType awardType)
        {
            return Remove<AwardType>(awardType);
        }

        /// <summary>
        /// Passes the entity as it is, so a null argument goes into Create without any check here.
        /// </summary>
        public BloodType AddBloodType(BloodType bloodType)
        {
            return Add<BloodType>(bloodType);
        }

        public bool EditBloodType(BloodType bloodType)
        {
            return Edit<BloodType>(bloodType);
        }

        public bool RemoveBloodType(BloodType bloodType)
        {
            return Remove<BloodType>(bloodType);
        }

        public ClassType AddClassType(ClassType classType)
        {
            return Add<ClassType>(classType);
        }

        public bool EditClassType(ClassType classType)
        {
            return Edit<ClassType>(classType);
        }

        public bool RemoveClassType(ClassType classType)
        {
            return Remove<ClassType>(classType);
        }

        /// <summary>
        /// Hands the same Country instance back after Create. Callers that keep using the argument
        /// are working with the returned object.
        /// </summary>
        public Country AddCountry(Country country)
        {
            return Add<Country>(country);
        }

        /// <summary>
        /// Passes the entity to Update and always returns true when no exception escapes.
        /// </summary>
        public bool EditCountry(Country country)
        {
            return Edit<Country>(country);
        }

        public bool RemoveCountry(Country country)
        {
            return Remove<Country>(country);
        }

        public EducationalResult AddEducationalResult(EducationalResult educationalResult)
        {
            return Add<EducationalResult>(educationalResult);
        }

        public bool EditEducationalResult(EducationalResult educationalResult)
        {
            return Edit<EducationalResult>(educationalResult);
        }

        public bool RemoveEducationalResult(EducationalResult educationalResult)
        {
            return Remove<EducationalResult>(educationalResult);
        }

        /// <summary>
        /// Uses the same write path as the other types.
        /// </summary>
        public Emigrant AddEmigrant(Emigrant emigrant)
        {
            return Add<Emigrant>(emigrant);
        }

        public bool EditEmigrant(Emigrant emigrant)
        {
            return Edit<Emigrant>(emigrant);
        }

        public bool RemoveEmigrant(Emigrant emigrant)
        {
            return Remove<Emigrant>(emigrant);
        }

        public EnrollingMode AddEnrollingMode(EnrollingMode enrollingMode)
        {
            return Add<EnrollingMode>(enrollingMode);
        }

        public bool EditEnrollingMode(EnrollingMode enrollingMode)
        {
            return Edit<EnrollingMode>(enrollingMode);
        }

        public bool RemoveEnrollingMode(EnrollingMode enrollingMode)
        {
            return Remove<EnrollingMode>(enrollingMode);
        }

        public EntranceMode AddEntranceMode(EntranceMode entranceMode)
        {
            return Add<EntranceMode>(entranceMode);
        }

        public bool EditEntranceMode(EntranceMode entranceMode)
        {
            return Edit<EntranceMode>(entranceMode);
        }

        public bool RemoveEntranceMode(EntranceMode entranceMode)
        {
            return Remove<EntranceMode>(entranceMode);
        }

        /// <summary>
        /// Has no check before Create for whether an ExamType with the same code already exists.
        /// That outcome depends on the broker.
        /// </summary>
        public ExamType AddExamType(ExamType examType)
        {
            return Add<ExamType>(examType);
        }

        public bool EditExamType(ExamType examType)
        {
            return Edit<ExamType>(examType);
        }

        public bool RemoveExamType(ExamType examType)
        {
            return Remove<ExamType>(examType);
        }

        public FamilyRelation AddFamilyRelation(FamilyRelation familyRelation)
        {
            return Add<FamilyRelation>(familyRelation);
        }

        public bool EditFamilyRelation(FamilyRelation familyRelation)
        {
            return Edit<FamilyRelation>(familyRelation);
        }

        public bool RemoveFamilyRelation(FamilyRelation familyRelation)
        {
            return Remove<FamilyRelation>(familyRelation);
        }

        public GraduatedResult AddGraduatedResult(GraduatedResult graduatedResult)
        {
            return Add<GraduatedResult>(graduatedResult);
        }

        public bool EditGraduatedResult(GraduatedResult graduatedResult)
        {
            return Edit<GraduatedResult>(graduatedResult);
        }

        public bool RemoveGraduatedResult(GraduatedResult graduatedResult)
        {
            return Remove<GraduatedResult>(graduatedResult);
        }

        public HealthStatus AddHealthStatus(HealthStatus healthStatus)
        {
            return Add<HealthStatus>(healthStatus);
        }

        public bool EditHealthStatus(HealthStatus healthStatus)
        {
            return Edit<HealthStatus>(healthStatus);
        }

        public bool RemoveHealthStatus(HealthStatus healthStatus)
        {
            return Remove<HealthStatus>(healthStatus);
        }

        public HouseholdType AddHouseholdType(HouseholdType householdType)
        {
            return Add<HouseholdType>(householdType);
        }

        public bool EditHouseholdType(HouseholdType householdType)
        {
            return Edit<HouseholdType>(householdType);
        }

        public bool RemoveHouseholdType(HouseholdType householdType)
        {
            return Remove<HouseholdType>(householdType);
        }

        /// <summary>
        /// Returns the argument instance, so the caller can chain on the result or ignore it with
        /// the same effect.
        /// </summary>
        public MarriageStatus AddMarriageStatus(MarriageStatus marriageStatus)
        {
            return Add<MarriageStatus>(marriageStatus);
        }

        public bool EditMarriageStatus(MarriageStatus marriageStatus)
        {
            return Edit<MarriageStatus>(marriageStatus);
        }

        public bool RemoveMarriageStatus(MarriageStatus marriageStatus)
        {
            return Remove<MarriageStatus>(marriageStatus);
        }

        public Nation AddNation(Nation nation)
        {
            return Add<Nation>(nation);
        }

        public bool EditNation(Nation nation)
        {
            return Edit<Nation>(nation);
        }

        public bool RemoveNation(Nation nation)
        {
            return Remove<Nation>(nation);
        }

        /// <summary>
        /// Writes an OrgType through the generic path. The Byte key used by GetOrgType plays no
        /// part here, since the whole object is passed.
        /// </summary>
        public OrgType AddOrgType(OrgType orgType)
        {
            return Add<OrgType>(orgType);
        }

        public bool EditOrgType(OrgType orgType)
        {
            return Edit<OrgType>(orgType);
        }

        /// <summary>
        /// Returns a constant true after Delete, like every Remove method here.
        /// </summary>
        public bool RemoveOrgType(OrgType orgType)
        {
            return Remove<OrgType>(orgType);
        }

        public PoliticalStatus AddPoliticalStatus(PoliticalStatus politicalStatus)
        {
            return Add<PoliticalStatus>(politicalStatus);
        }

        public bool EditPoliticalStatus(PoliticalStatus politicalStatus)
        {
            return Edit<PoliticalStatus>(politicalStatus);
        }

        public bool RemovePoliticalStatus(PoliticalStatus politicalStatus)
        {
            return Remove<PoliticalStatus>(politicalStatus);
        }

        public Profession AddProfession(Profession profession)
        {
            return Add<Profession>(profession);
        }

        public bool EditProfession(Profession profession)
        {
            return Edit<Profession>(profession);
        }

        public bool RemoveProfession(Profession profession)
        {
            return Remove<Profession>(profession);
        }

        public Punish AddPunish(Punish punish)
        {
            return Add<Punish>(punish);
        }

        public bool EditPunish(Punish punish)
        {
            return Edit<Punish>(punish);
        }

        public bool RemovePunish(Punish punish)
        {
            return Remove<Punish>(punish);
        }

        public RunSchoolType AddRunSchoolType(RunSchoolType runSchoolType)
        {
            return Add<RunSchoolType>(runSchoolType);
        }

        public bool EditRunSchoolType(RunSchoolType runSchoolType)
        {
            return Edit<RunSchoolType>(runSchoolType);
        }

        public bool RemoveRunSchoolType(RunSchoolType runSchoolType)
        {
            return Remove<RunSchoolType>(runSchoolType);
        }

        /// <summary>
        /// Creates the row through a broker built for SchoolingLength and returns the same
        /// instance.
        /// </summary>
        public SchoolingLength AddSchoolingLength(SchoolingLength schoolingLength)
        {
            return Add<SchoolingLength>(schoolingLength);
        }

        public bool EditSchoolingLength(SchoolingLength schoolingLength)
        {
            return Edit<SchoolingLength>(schoolingLength);
        }

        public bool RemoveSchoolingLength(SchoolingLength schoolingLength)
        {
            return Remove<SchoolingLength>(schoolingLength);
        }

        public SchoolType AddSchoolType(SchoolType schoolType)
        {
            return Add<SchoolType>(schoolType);
        }

        public bool EditSchoolType(SchoolType schoolType)
        {
            return Edit<SchoolType>(schoolType);
        }

        public bool RemoveSchoolType(SchoolType schoolType)
        {
            return Remove<SchoolType>(schoolType);
        }

        public SexType AddSexType(SexType sexType)
        {
            return Add<SexType>(sexType);
        }

        public bool EditSexType(SexType sexType)
        {
            return Edit<SexType>(sexType);
        }

        public bool RemoveSexType(SexType sexType)
        {
            return Remove<SexType>(sexType);
        }

        public StudentOrigin AddStudentOrigin(StudentOrigin studentOrigin)
        {
            return Add<StudentOrigin>(studentOrigin);
        }

        public bool EditStudentOrigin(StudentOrigin studentOrigin)
        {
            return Edit<StudentOrigin>(studentOrigin);
        }

        public bool RemoveStudentOrigin(StudentOrigin studentOrigin)
        {
            return Remove<StudentOrigin>(studentOrigin);
        }

        public StudentType AddStudentType(StudentType studentType)
        {
            return Add<StudentType>(studentType);
        }

        public bool EditStudentType(StudentType studentType)
        {
            return Edit<StudentType>(studentType);
        }

        public bool RemoveStudentType(StudentType studentType)
        {
            return Remove<StudentType>(studentType);
        }

        /// <summary>
        /// Writes a Subject through Add&lt;T&gt;. Whatever Int32 key it carries is whatever the
        /// caller or Create places on the object.
        /// </summary>
        public Subject AddSubject(Subject subject)
        {
            return Add<Subject>(subject);
        }

        public bool EditSubject(Subject subject)
        {
            return Edit<Subject>(subject);
        }

        public bool RemoveSubject(Subject subject)
        {
            return Remove<Subject>(subject);
        }

        public SubjectClass AddSubjectClass(SubjectClass subjectClass)
        {
            return Add<SubjectClass>(subjectClass);
        }

        public bool EditSubjectClass(SubjectClass subjectClass)
        {
            return Edit<SubjectClass>(subjectClass);
        }

        public bool RemoveSubjectClass(SubjectClass subjectClass)
        {
            return Remove<SubjectClass>(subjectClass);
        }

        public TeachingLanguage AddTeachingLanguage(TeachingLanguage teachingLanguage)
        {
            return Add<TeachingLanguage>(teachingLanguage);
        }

        public bool EditTeachingLanguage(TeachingLanguage teachingLanguage)
        {
            return Edit<TeachingLanguage>(teachingLanguage);
        }

        public bool RemoveTeachingLanguage(TeachingLanguage teachingLanguage)
        {
            return Remove<TeachingLanguage>(teachingLanguage);
        }

        public TechnicalTitle AddTechnicalTitle(TechnicalTitle technicalTitle)
        {
            return Add<TechnicalTitle>(technicalTitle);
        }

        /// <summary>
        /// Sends the TechnicalTitle to Update and returns true once Update returns.
        /// </summary>
        public bool EditTechnicalTitle(TechnicalTitle technicalTitle)
        {
            return Edit<TechnicalTitle>(technicalTitle);
        }

        public bool RemoveTechnicalTitle(TechnicalTitle technicalTitle)
        {
            return Remove<TechnicalTitle>(technicalTitle);
        }

        public Term AddTerm(Term term)
        {
            return Add<Term>(term);
        }

        public bool EditTerm(Term term)
        {
            return Edit<Term>(term);
        }

        public bool RemoveTerm(Term term)
        {
            return Remove<Term>(term);
        }

        public Title AddTitle(Title title)
        {
            return Add<Title>(title);
        }

        public bool EditTitle(Title title)
        {
            return Edit<Title>(title);
        }

        public bool RemoveTitle(Title title)
        {
            return Remove<Title>(title);
        }

        public UniformExamType AddUniformExamType(UniformExamType uniformExamType)
        {
            return Add<UniformExamType>(uniformExamType);
        }

        public bool EditUniformExamType(UniformExamType uniformExamType)
        {
            return Edit<UniformExamType>(uniformExamType);
        }

        public bool RemoveUniformExamType(UniformExamType uniformExamType)
        {
            return Remove<UniformExamType>(uniformExamType);
        }

        public AbnormalProcessType AddAbnormalProcessType(AbnormalProcessType abnormalProcessType)
        {
            return Add<AbnormalProcessType>(abnormalProcessType);
        }

        public bool EditAbnormalProcessType(AbnormalProcessType abnormalProcessType)
        {
            return Edit<AbnormalProcessType>(abnormalProcessType);
        }

        public bool RemoveAbnormalProcessType(AbnormalProcessType abnormalProcessType)
        {
            return Remove<AbnormalProcessType>(abnormalProcessType);
        }

        /// <summary>
        /// Follows the shared Add&lt;T&gt; path for TransferType.
        /// </summary>
        public TransferType AddTransferType(TransferType transferType)
        {
            return Add<TransferType>(transferType);
        }

        public bool EditTransferType(TransferType transferType)
        {
            return Edit<TransferType>(transferType);
        }

        public bool RemoveTransferType(TransferType transferType)
        {
            return Remove<TransferType>(transferType);
        }

        /// <summary>
        /// Returns the same SchoolClass instance after Create.
        /// </summary>
        public SchoolClass AddSchoolClass(SchoolClass schoolClass)
        {
            return Add<SchoolClass>(schoolClass);
        }

        public bool EditSchoolClass(SchoolClass schoolClass)
        {
            return Edit<SchoolClass>(schoolClass);
        }

        public bool RemoveSchoolClass(SchoolClass schoolClass)
        {
            return Remove<SchoolClass>(schoolClass);
        }

        /// <summary>
        /// Backs every Add method. It creates a broker, calls Create once and returns the same
        /// reference, so the return value and the argument are one object.
        /// </summary>
        private T Add<T>(T entity) where T : class
        {
            EntityDaoBroker<T> entityDao = new EntityDaoBroker<T>();
            entityDao.Create(entity);
            // Returns the argument rather than anything from the broker, so the result carries
            // only what Create may have set on the object itself.
            return entity;
        }
        /// <summary>
        /// Backs every Edit method. Nothing returned by Update is read, so the result is true in
        /// every case where Update does not throw.
        /// </summary>
        private bool Edit<T>(T entity) where T : class
        {
            EntityDaoBroker<T> entityDao = new EntityDaoBroker<T>();
            entityDao.Update(entity);
            // Is the only success signal Edit<T> gives. A failure reaches the caller only as an
            // exception from Update.
            return true;
        }
        /// <summary>
        /// Backs every Remove method. The whole entity goes to Delete, and the method returns true
        /// once Delete returns.
        /// </summary>
        private bool Remove<T>(T entity) where T : class
        {
            EntityDaoBroker<T> entityDao = new EntityDaoBroker<T>();
            entityDao.Delete(entity);
            return true;
        }
        /// <summary>
        /// Declared after the private helpers, but it follows the same path as every other Add: one
        /// fresh broker, one Create call, and the same instance returned.
        /// </summary>
        public CheckWorkType AddCheckWorkType(CheckWorkType checkWorkType)
        {
            return Add<CheckWorkType>(checkWorkType);
        }

        /// <summary>
        /// Returns true whenever Update completes, matching the other Edit methods.
        /// </summary>
        public bool EditCheckWorkType(CheckWorkType checkWorkType)
        {
            return Edit<CheckWorkType>(checkWorkType);
        }

        /// <summary>
        /// Returns true once Delete finishes. The flag cannot distinguish a removed row from one
        /// the broker did not find.
        /// </summary>
        public bool RemoveCheckWorkType(CheckWorkType checkWorkType)
        {
            return Remove<CheckWorkType>(checkWorkType);
        }
    }
}
