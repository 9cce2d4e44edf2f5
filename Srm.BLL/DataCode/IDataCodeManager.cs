using System.Collections.Generic;
using Srm.BLL.DataInterface;

namespace Srm.BLL.DataCode
{
    /// <summary>
    /// Maintains every reference code table. Each region follows the same
    /// Add/Edit/Remove/Get/GetAll pattern, and Add returns the stored object. Code keys are strings
    /// except where noted.
    /// </summary>
    public interface IDataCodeManager
    {
        #region AreaEconomy
        /// <summary>
        /// 增加AreaEconomy
        /// </summary>
        /// <param name="areaEconomy"></param>
        /// <returns></returns>
        Model.DataCode.AreaEconomy AddAreaEconomy(Model.DataCode.AreaEconomy areaEconomy);

        /// <summary>
        /// 修改AreaEconomy
        /// </summary>
        /// <param name="areaEconomy"></param>
        /// <returns></returns>
        bool EditAreaEconomy(Model.DataCode.AreaEconomy areaEconomy);

        /// <summary>
        /// 删除AreaEconomy
        /// </summary>
        /// <param name="areaEconomy"></param>
        /// <returns></returns>
        bool RemoveAreaEconomy(Model.DataCode.AreaEconomy areaEconomy);

        /// <summary>
        /// 根据AreaEconomy编码获取AreaEconomy对象
        /// </summary>
        /// <param name="areaEconomyCode"></param>
        /// <returns></returns>
        Model.DataCode.AreaEconomy GetAreaEconomy(string areaEconomyCode);

        /// <summary>
        /// 获取所有的AreaEconomy
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.AreaEconomy> GetAllAreaEconomies();
        #endregion

        #region AreaNation

        /// <summary>
        /// 增加AreaNation
        /// </summary>
        /// <param name="areaNation"></param>
        /// <returns></returns>
        Model.DataCode.AreaNation AddAreaNation(Model.DataCode.AreaNation areaNation);

        /// <summary>
        /// 修改AreaNation
        /// </summary>
        /// <param name="areaNation"></param>
        /// <returns></returns>
        bool EditAreaNation(Model.DataCode.AreaNation areaNation);

        /// <summary>
        /// 删除AreaNation
        /// </summary>
        /// <param name="areaNation"></param>
        /// <returns></returns>
        bool RemoveAreaNation(Model.DataCode.AreaNation areaNation);

        /// <summary>
        /// 根据AreaNation编码获取AreaNation对象
        /// </summary>
        /// <param name="areaNationCode"></param>
        /// <returns></returns>
        Model.DataCode.AreaNation GetAreaNation(string areaNationCode);

        /// <summary>
        /// 获取所有的AreaNation
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.AreaNation> GetAllAreaNations();
        #endregion

        #region AreaType

        /// <summary>
        /// 增加AreaType
        /// </summary>
        /// <param name="areaType"></param>
        /// <returns></returns>
        Model.DataCode.AreaType AddAreaType(Model.DataCode.AreaType areaType);

        /// <summary>
        /// 修改AreaType
        /// </summary>
        /// <param name="areaType"></param>
        /// <returns></returns>
        bool EditAreaType(Model.DataCode.AreaType areaType);

        /// <summary>
        /// 删除AreaType
        /// </summary>
        /// <param name="areaType"></param>
        /// <returns></returns>
        bool RemoveAreaType(Model.DataCode.AreaType areaType);

        /// <summary>
        /// 根据AreaType编码获取AreaType对象
        /// </summary>
        /// <param name="areaTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.AreaType GetAreaType(string areaTypeCode);

        /// <summary>
        /// 获取所有的AreaType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.AreaType> GetAllAreaTypes();
        #endregion

        #region AwardLevel
        /// <summary>
        /// 增加AwardLevel
        /// </summary>
        /// <param name="awardLevel"></param>
        /// <returns></returns>
        Model.DataCode.AwardLevel AddAwardLevel(Model.DataCode.AwardLevel awardLevel);

        /// <summary>
        /// 修改AwardLevel
        /// </summary>
        /// <param name="awardLevel"></param>
        /// <returns></returns>
        bool EditAwardLevel(Model.DataCode.AwardLevel awardLevel);

        /// <summary>
        /// 删除AwardLevel
        /// </summary>
        /// <param name="awardLevel"></param>
        /// <returns></returns>
        bool RemoveAwardLevel(Model.DataCode.AwardLevel awardLevel);

        /// <summary>
        /// 根据AwardLevel编码获取AwardLevel对象
        /// </summary>
        /// <param name="awardLevelCode"></param>
        /// <returns></returns>
        Model.DataCode.AwardLevel GetAwardLevel(string awardLevelCode);

        /// <summary>
        /// 获取所有的AwardLevel
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.AwardLevel> GetAllAwardLevels();
        #endregion

        #region AwardType
        /// <summary>
        /// 增加AwardType
        /// </summary>
        /// <param name="awardType"></param>
        /// <returns></returns>
        Model.DataCode.AwardType AddAwardType(Model.DataCode.AwardType awardType);

        /// <summary>
        /// 修改AwardType
        /// </summary>
        /// <param name="awardType"></param>
        /// <returns></returns>
        bool EditAwardType(Model.DataCode.AwardType awardType);

        /// <summary>
        /// 删除AwardType
        /// </summary>
        /// <param name="awardType"></param>
        /// <returns></returns>
        bool RemoveAwardType(Model.DataCode.AwardType awardType);

        /// <summary>
        /// 根据AwardType编码获取AwardType对象
        /// </summary>
        /// <param name="awardTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.AwardType GetAwardType(string awardTypeCode);

        /// <summary>
        /// 获取所有的AwardType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.AwardType> GetAllAwardTypes();
        #endregion

        #region BloodType
        /// <summary>
        /// 增加BloodType
        /// </summary>
        /// <param name="bloodType"></param>
        /// <returns></returns>
        Model.DataCode.BloodType AddBloodType(Model.DataCode.BloodType bloodType);

        /// <summary>
        /// 修改BloodType
        /// </summary>
        /// <param name="bloodType"></param>
        /// <returns></returns>
        bool EditBloodType(Model.DataCode.BloodType bloodType);

        /// <summary>
        /// 删除BloodType
        /// </summary>
        /// <param name="bloodType"></param>
        /// <returns></returns>
        bool RemoveBloodType(Model.DataCode.BloodType bloodType);

        /// <summary>
        /// 根据BloodType编码获取BloodType对象
        /// </summary>
        /// <param name="bloodTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.BloodType GetBloodType(string bloodTypeCode);

        /// <summary>
        /// 获取所有的BloodType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.BloodType> GetAllBloodTypes();
        #endregion

        #region ClassType
        /// <summary>
        /// 增加ClassType
        /// </summary>
        /// <param name="classType"></param>
        /// <returns></returns>
        Model.DataCode.ClassType AddClassType(Model.DataCode.ClassType classType);

        /// <summary>
        /// 修改ClassType
        /// </summary>
        /// <param name="classType"></param>
        /// <returns></returns>
        bool EditClassType(Model.DataCode.ClassType classType);

        /// <summary>
        /// 删除ClassType
        /// </summary>
        /// <param name="classType"></param>
        /// <returns></returns>
        bool RemoveClassType(Model.DataCode.ClassType classType);

        /// <summary>
        /// 根据ClassType编码获取ClassType对象
        /// </summary>
        /// <param name="classTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.ClassType GetClassType(string classTypeCode);

        /// <summary>
        /// 获取所有的ClassType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.ClassType> GetAllClassTypes();
        #endregion

        #region Country
        /// <summary>
        /// 增加Country
        /// </summary>
        /// <param name="country"></param>
        /// <returns></returns>
        Model.DataCode.Country AddCountry(Model.DataCode.Country country);

        /// <summary>
        /// 修改Country
        /// </summary>
        /// <param name="country"></param>
        /// <returns></returns>
        bool EditCountry(Model.DataCode.Country country);

        /// <summary>
        /// 删除Country
        /// </summary>
        /// <param name="country"></param>
        /// <returns></returns>
        bool RemoveCountry(Model.DataCode.Country country);

        /// <summary>
        /// 根据Country编码获取Country对象
        /// </summary>
        /// <param name="countryCode"></param>
        /// <returns></returns>
        Model.DataCode.Country GetCountry(string countryCode);

        /// <summary>
        /// 获取所有的Country
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.Country> GetAllCountries();
        #endregion

        #region EducationalResult
        /// <summary>
        /// 增加EducationalResult
        /// </summary>
        /// <param name="educationalResult"></param>
        /// <returns></returns>
        Model.DataCode.EducationalResult AddEducationalResult(Model.DataCode.EducationalResult educationalResult);

        /// <summary>
        /// 修改EducationalResult
        /// </summary>
        /// <param name="educationalResult"></param>
        /// <returns></returns>
        bool EditEducationalResult(Model.DataCode.EducationalResult educationalResult);

        /// <summary>
        /// 删除EducationalResult
        /// </summary>
        /// <param name="educationalResult"></param>
        /// <returns></returns>
        bool RemoveEducationalResult(Model.DataCode.EducationalResult educationalResult);

        /// <summary>
        /// 根据EducationalResult编码获取EducationalResult对象
        /// </summary>
        /// <param name="educationalResultCode"></param>
        /// <returns></returns>
        Model.DataCode.EducationalResult GetEducationalResult(string educationalResultCode);

        /// <summary>
        /// 获取所有的EducationalResult
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.EducationalResult> GetAllEducationalResults();
        #endregion

        #region Emigrant
        /// <summary>
        /// Same pattern as the other tables, but GetAllEmigrant uses the singular name, so callers
        /// must spell it that way.
        /// </summary>
        Model.DataCode.Emigrant AddEmigrant(Model.DataCode.Emigrant emigrant);

        bool EditEmigrant(Model.DataCode.Emigrant emigrant);

        bool RemoveEmigrant(Model.DataCode.Emigrant emigrant);

        Model.DataCode.Emigrant GetEmigrant(string emigrantCode);

        List<Model.DataCode.Emigrant> GetAllEmigrant();


        #endregion

        #region EnrollingMode
        /// <summary>
        /// 增加EnrollingMode
        /// </summary>
        /// <param name="enrollingMode"></param>
        /// <returns></returns>
        Model.DataCode.EnrollingMode AddEnrollingMode(Model.DataCode.EnrollingMode enrollingMode);

        /// <summary>
        /// 修改EnrollingMode
        /// </summary>
        /// <param name="enrollingMode"></param>
        /// <returns></returns>
        bool EditEnrollingMode(Model.DataCode.EnrollingMode enrollingMode);

        /// <summary>
        /// 删除EnrollingMode
        /// </summary>
        /// <param name="enrollingMode"></param>
        /// <returns></returns>
        bool RemoveEnrollingMode(Model.DataCode.EnrollingMode enrollingMode);

        /// <summary>
        /// 根据EnrollingMode编码获取EnrollingMode对象
        /// </summary>
        /// <param name="enrollingModeCode"></param>
        /// <returns></returns>
        Model.DataCode.EnrollingMode GetEnrollingMode(string enrollingModeCode);

        /// <summary>
        /// 获取所有的EnrollingMode
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.EnrollingMode> GetAllEnrollingModes();
        #endregion

        #region EntranceMode
        /// <summary>
        /// 增加EntranceMode
        /// </summary>
        /// <param name="entranceMode"></param>
        /// <returns></returns>
        Model.DataCode.EntranceMode AddEntranceMode(Model.DataCode.EntranceMode entranceMode);

        /// <summary>
        /// 修改EntranceMode
        /// </summary>
        /// <param name="entranceMode"></param>
        /// <returns></returns>
        bool EditEntranceMode(Model.DataCode.EntranceMode entranceMode);

        /// <summary>
        /// 删除EntranceMode
        /// </summary>
        /// <param name="entranceMode"></param>
        /// <returns></returns>
        bool RemoveEntranceMode(Model.DataCode.EntranceMode entranceMode);

        /// <summary>
        /// 根据EntranceMode编码获取EntranceMode对象
        /// </summary>
        /// <param name="entranceModeCode"></param>
        /// <returns></returns>
        Model.DataCode.EntranceMode GetEntranceMode(string entranceModeCode);

        /// <summary>
        /// 获取所有的EntranceMode
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.EntranceMode> GetAllEntranceModes();
        #endregion

        #region ExamType
        /// <summary>
        /// 增加ExamType
        /// </summary>
        /// <param name="examType"></param>
        /// <returns></returns>
        Model.DataCode.ExamType AddExamType(Model.DataCode.ExamType examType);

        /// <summary>
        /// 修改ExamType
        /// </summary>
        /// <param name="examType"></param>
        /// <returns></returns>
        bool EditExamType(Model.DataCode.ExamType examType);

        /// <summary>
        /// 删除ExamType
        /// </summary>
        /// <param name="examType"></param>
        /// <returns></returns>
        bool RemoveExamType(Model.DataCode.ExamType examType);

        /// <summary>
        /// 根据ExamType编码获取ExamType对象
        /// </summary>
        /// <param name="examTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.ExamType GetExamType(string examTypeCode);

        /// <summary>
        /// 获取所有的ExamType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.ExamType> GetAllExamTypes();
        #endregion

        #region FamilyRelation
        /// <summary>
        /// 增加FamilyRelation
        /// </summary>
        /// <param name="familyRelation"></param>
        /// <returns></returns>
        Model.DataCode.FamilyRelation AddFamilyRelation(Model.DataCode.FamilyRelation familyRelation);

        /// <summary>
        /// 修改FamilyRelation
        /// </summary>
        /// <param name="familyRelation"></param>
        /// <returns></returns>
        bool EditFamilyRelation(Model.DataCode.FamilyRelation familyRelation);

        /// <summary>
        /// 删除FamilyRelation
        /// </summary>
        /// <param name="familyRelation"></param>
        /// <returns></returns>
        bool RemoveFamilyRelation(Model.DataCode.FamilyRelation familyRelation);

        /// <summary>
        /// 根据FamilyRelation编码获取FamilyRelation对象
        /// </summary>
        /// <param name="familyRelationCode"></param>
        /// <returns></returns>
        Model.DataCode.FamilyRelation GetFamilyRelation(string familyRelationCode);

        /// <summary>
        /// 获取所有的FamilyRelation
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.FamilyRelation> GetAllFamilyRelations();
        #endregion

        #region GraduatedResult
        /// <summary>
        /// 增加GraduatedResult
        /// </summary>
        /// <param name="graduatedResult"></param>
        /// <returns></returns>
        Model.DataCode.GraduatedResult AddGraduatedResult(Model.DataCode.GraduatedResult graduatedResult);

        /// <summary>
        /// 修改GraduatedResult
        /// </summary>
        /// <param name="graduatedResult"></param>
        /// <returns></returns>
        bool EditGraduatedResult(Model.DataCode.GraduatedResult graduatedResult);

        /// <summary>
        /// 删除GraduatedResult
        /// </summary>
        /// <param name="graduatedResult"></param>
        /// <returns></returns>
        bool RemoveGraduatedResult(Model.DataCode.GraduatedResult graduatedResult);

        /// <summary>
        /// 根据GraduatedResult编码获取GraduatedResult对象
        /// </summary>
        /// <param name="graduatedResultCode"></param>
        /// <returns></returns>
        Model.DataCode.GraduatedResult GetGraduatedResult(string graduatedResultCode);

        /// <summary>
        /// 获取所有的GraduatedResult
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.GraduatedResult> GetAllGraduatedResults();
        #endregion

        #region HealthStatus
        /// <summary>
        /// 增加HealthStatus
        /// </summary>
        /// <param name="healthStatus"></param>
        /// <returns></returns>
        Model.DataCode.HealthStatus AddHealthStatus(Model.DataCode.HealthStatus healthStatus);

        /// <summary>
        /// 修改HealthStatus
        /// </summary>
        /// <param name="healthStatus"></param>
        /// <returns></returns>
        bool EditHealthStatus(Model.DataCode.HealthStatus healthStatus);

        /// <summary>
        /// 删除HealthStatus
        /// </summary>
        /// <param name="healthStatus"></param>
        /// <returns></returns>
        bool RemoveHealthStatus(Model.DataCode.HealthStatus healthStatus);

        /// <summary>
        /// 根据HealthStatus编码获取HealthStatus对象
        /// </summary>
        /// <param name="healthStatusCode"></param>
        /// <returns></returns>
        Model.DataCode.HealthStatus GetHealthStatus(string healthStatusCode);

        /// <summary>
        /// 获取所有的HealthStatus
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.HealthStatus> GetAllHealthStatuses();
        #endregion

        #region HouseholdType
        /// <summary>
        /// 增加HouseholdType
        /// </summary>
        /// <param name="householdType"></param>
        /// <returns></returns>
        Model.DataCode.HouseholdType AddHouseholdType(Model.DataCode.HouseholdType householdType);

        /// <summary>
        /// 修改HouseholdType
        /// </summary>
        /// <param name="householdType"></param>
        /// <returns></returns>
        bool EditHouseholdType(Model.DataCode.HouseholdType householdType);

        /// <summary>
        /// 删除HouseholdType
        /// </summary>
        /// <param name="householdType"></param>
        /// <returns></returns>
        bool RemoveHouseholdType(Model.DataCode.HouseholdType householdType);

        /// <summary>
        /// 根据HouseholdType编码获取HouseholdType对象
        /// </summary>
        /// <param name="householdTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.HouseholdType GetHouseholdType(string householdTypeCode);

        /// <summary>
        /// 获取所有的HouseholdType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.HouseholdType> GetAllHouseholdTypes();
        #endregion

        #region MarriageStatus
        /// <summary>
        /// 增加MarriageStatus
        /// </summary>
        /// <param name="marriageStatus"></param>
        /// <returns></returns>
        Model.DataCode.MarriageStatus AddMarriageStatus(Model.DataCode.MarriageStatus marriageStatus);

        /// <summary>
        /// 修改MarriageStatus
        /// </summary>
        /// <param name="marriageStatus"></param>
        /// <returns></returns>
        bool EditMarriageStatus(Model.DataCode.MarriageStatus marriageStatus);

        /// <summary>
        /// 删除MarriageStatus
        /// </summary>
        /// <param name="marriageStatus"></param>
        /// <returns></returns>
        bool RemoveMarriageStatus(Model.DataCode.MarriageStatus marriageStatus);

        /// <summary>
        /// 根据MarriageStatus编码获取MarriageStatus对象
        /// </summary>
        /// <param name="marriageStatusCode"></param>
        /// <returns></returns>
        Model.DataCode.MarriageStatus GetMarriageStatus(string marriageStatusCode);

        /// <summary>
        /// 获取所有的MarriageStatus
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.MarriageStatus> GetAllMarriageStatuses();
        #endregion

        #region Nation
        /// <summary>
        /// 增加Nation
        /// </summary>
        /// <param name="nation"></param>
        /// <returns></returns>
        Model.DataCode.Nation AddNation(Model.DataCode.Nation nation);

        /// <summary>
        /// 修改Nation
        /// </summary>
        /// <param name="nation"></param>
        /// <returns></returns>
        bool EditNation(Model.DataCode.Nation nation);

        /// <summary>
        /// 删除Nation
        /// </summary>
        /// <param name="nation"></param>
        /// <returns></returns>
        bool RemoveNation(Model.DataCode.Nation nation);

        /// <summary>
        /// 根据Nation编码获取Nation对象
        /// </summary>
        /// <param name="nationCode"></param>
        /// <returns></returns>
        Model.DataCode.Nation GetNation(string nationCode);

        /// <summary>
        /// 获取所有的Nation
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.Nation> GetAllNations();
        #endregion

        #region OrgType
        /// <summary>
        /// 增加OrgType
        /// </summary>
        /// <param name="orgType"></param>
        /// <returns></returns>
        Model.DataCode.OrgType AddOrgType(Model.DataCode.OrgType orgType);

        /// <summary>
        /// 修改OrgType
        /// </summary>
        /// <param name="orgType"></param>
        /// <returns></returns>
        bool EditOrgType(Model.DataCode.OrgType orgType);

        /// <summary>
        /// 删除OrgType
        /// </summary>
        /// <param name="orgType"></param>
        /// <returns></returns>
        bool RemoveOrgType(Model.DataCode.OrgType orgType);

        /// <summary>
        /// 根据OrgType编码获取OrgType对象
        /// </summary>
        /// <param name="orgTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.OrgType GetOrgType(byte orgTypeCode);

        /// <summary>
        /// 获取所有的OrgType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.OrgType> GetAllOrgTypes();
        #endregion

        #region PoliticalStatus
        /// <summary>
        /// 增加PoliticalStatus
        /// </summary>
        /// <param name="politicalStatus"></param>
        /// <returns></returns>
        Model.DataCode.PoliticalStatus AddPoliticalStatus(Model.DataCode.PoliticalStatus politicalStatus);

        /// <summary>
        /// 修改PoliticalStatus
        /// </summary>
        /// <param name="politicalStatus"></param>
        /// <returns></returns>
        bool EditPoliticalStatus(Model.DataCode.PoliticalStatus politicalStatus);

        /// <summary>
        /// 删除PoliticalStatus
        /// </summary>
        /// <param name="politicalStatus"></param>
        /// <returns></returns>
        bool RemovePoliticalStatus(Model.DataCode.PoliticalStatus politicalStatus);

        /// <summary>
        /// 根据PoliticalStatus编码获取PoliticalStatus对象
        /// </summary>
        /// <param name="politicalStatusCode"></param>
        /// <returns></returns>
        Model.DataCode.PoliticalStatus GetPoliticalStatus(string politicalStatusCode);

        /// <summary>
        /// 获取所有的PoliticalStatus
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.PoliticalStatus> GetAllPoliticalStatuses();
        #endregion

        #region Profession
        /// <summary>
        /// 增加Profession
        /// </summary>
        /// <param name="profession"></param>
        /// <returns></returns>
        Model.DataCode.Profession AddProfession(Model.DataCode.Profession profession);

        /// <summary>
        /// 修改Profession
        /// </summary>
        /// <param name="profession"></param>
        /// <returns></returns>
        bool EditProfession(Model.DataCode.Profession profession);

        /// <summary>
        /// 删除Profession
        /// </summary>
        /// <param name="profession"></param>
        /// <returns></returns>
        bool RemoveProfession(Model.DataCode.Profession profession);

        /// <summary>
        /// 根据Profession编码获取Profession对象
        /// </summary>
        /// <param name="professionCode"></param>
        /// <returns></returns>
        Model.DataCode.Profession GetProfession(string professionCode);

        /// <summary>
        /// 获取所有的Profession
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.Profession> GetAllProfessions();
        #endregion

        #region Punish
        /// <summary>
        /// 增加Punish
        /// </summary>
        /// <param name="punish"></param>
        /// <returns></returns>
        Model.DataCode.Punish AddPunish(Model.DataCode.Punish punish);

        /// <summary>
        /// 修改Punish
        /// </summary>
        /// <param name="punish"></param>
        /// <returns></returns>
        bool EditPunish(Model.DataCode.Punish punish);

        /// <summary>
        /// 删除Punish
        /// </summary>
        /// <param name="punish"></param>
        /// <returns></returns>
        bool RemovePunish(Model.DataCode.Punish punish);

        /// <summary>
        /// 根据Punish编码获取Punish对象
        /// </summary>
        /// <param name="punishCode"></param>
        /// <returns></returns>
        Model.DataCode.Punish GetPunish(string punishCode);

        /// <summary>
        /// 获取所有的Punish
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.Punish> GetAllPunishs();
        #endregion

        #region RunSchoolType
        /// <summary>
        /// 增加RunSchoolType
        /// </summary>
        /// <param name="runSchoolType"></param>
        /// <returns></returns>
        Model.DataCode.RunSchoolType AddRunSchoolType(Model.DataCode.RunSchoolType runSchoolType);

        /// <summary>
        /// 修改RunSchoolType
        /// </summary>
        /// <param name="runSchoolType"></param>
        /// <returns></returns>
        bool EditRunSchoolType(Model.DataCode.RunSchoolType runSchoolType);

        /// <summary>
        /// 删除RunSchoolType
        /// </summary>
        /// <param name="runSchoolType"></param>
        /// <returns></returns>
        bool RemoveRunSchoolType(Model.DataCode.RunSchoolType runSchoolType);

        /// <summary>
        /// 根据RunSchoolType编码获取RunSchoolType对象
        /// </summary>
        /// <param name="runSchoolCode"></param>
        /// <returns></returns>
        Model.DataCode.RunSchoolType GetRunSchoolType(string runSchoolCode);

        /// <summary>
        /// 获取所有的RunSchoolType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.RunSchoolType> GetAllRunSchoolTypes();
        #endregion

        #region SchoolingLength
        /// <summary>
        /// 增加SchoolingLength
        /// </summary>
        /// <param name="schoolingLength"></param>
        /// <returns></returns>
        Model.DataCode.SchoolingLength AddSchoolingLength(Model.DataCode.SchoolingLength schoolingLength);

        /// <summary>
        /// 修改SchoolingLength
        /// </summary>
        /// <param name="schoolingLength"></param>
        /// <returns></returns>
        bool EditSchoolingLength(Model.DataCode.SchoolingLength schoolingLength);

        /// <summary>
        /// 删除SchoolingLength
        /// </summary>
        /// <param name="schoolingLength"></param>
        /// <returns></returns>
        bool RemoveSchoolingLength(Model.DataCode.SchoolingLength schoolingLength);

        /// <summary>
        /// 根据SchoolingLength编码获取SchoolingLength对象
        /// </summary>
        /// <param name="schoolingLengthCode"></param>
        /// <returns></returns>
        Model.DataCode.SchoolingLength GetSchoolingLength(byte schoolingLengthCode);

        /// <summary>
        /// 获取所有的SchoolingLength
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.SchoolingLength> GetAllSchoolingLengths();
        #endregion

        #region SchoolType
        /// <summary>
        /// 增加SchoolType
        /// </summary>
        /// <param name="schoolType"></param>
        /// <returns></returns>
        Model.DataCode.SchoolType AddSchoolType(Model.DataCode.SchoolType schoolType);

        /// <summary>
        /// 修改SchoolType
        /// </summary>
        /// <param name="schoolType"></param>
        /// <returns></returns>
        bool EditSchoolType(Model.DataCode.SchoolType schoolType);

        /// <summary>
        /// 删除SchoolType
        /// </summary>
        /// <param name="schoolType"></param>
        /// <returns></returns>
        bool RemoveSchoolType(Model.DataCode.SchoolType schoolType);

        /// <summary>
        /// 根据SchoolType编码获取SchoolType对象
        /// </summary>
        /// <param name="schoolTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.SchoolType GetSchoolType(string schoolTypeCode);

        /// <summary>
        /// 获取所有的SchoolType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.SchoolType> GetAllSchoolTypes();
        #endregion

        #region SexType
        /// <summary>
        /// 增加SexType
        /// </summary>
        /// <param name="sexType"></param>
        /// <returns></returns>
        Model.DataCode.SexType AddSexType(Model.DataCode.SexType sexType);

        /// <summary>
        /// 修改SexType
        /// </summary>
        /// <param name="sexType"></param>
        /// <returns></returns>
        bool EditSexType(Model.DataCode.SexType sexType);

        /// <summary>
        /// 删除SexType
        /// </summary>
        /// <param name="sexType"></param>
        /// <returns></returns>
        bool RemoveSexType(Model.DataCode.SexType sexType);

        /// <summary>
        /// 根据SexType编码获取SexType对象
        /// </summary>
        /// <param name="sexTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.SexType GetSexType(string sexTypeCode);

        /// <summary>
        /// 获取所有的SexType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.SexType> GetAllSexTypes();
        #endregion

        #region StudentOrigin
        /// <summary>
        /// 增加StudentOrigin
        /// </summary>
        /// <param name="studentOrigin"></param>
        /// <returns></returns>
        Model.DataCode.StudentOrigin AddStudentOrigin(Model.DataCode.StudentOrigin studentOrigin);

        /// <summary>
        /// 修改StudentOrigin
        /// </summary>
        /// <param name="studentOrigin"></param>
        /// <returns></returns>
        bool EditStudentOrigin(Model.DataCode.StudentOrigin studentOrigin);

        /// <summary>
        /// 删除StudentOrigin
        /// </summary>
        /// <param name="studentOrigin"></param>
        /// <returns></returns>
        bool RemoveStudentOrigin(Model.DataCode.StudentOrigin studentOrigin);

        /// <summary>
        /// 根据StudentOrigin编码获取StudentOrigin对象
        /// </summary>
        /// <param name="studentOriginCode"></param>
        /// <returns></returns>
        Model.DataCode.StudentOrigin GetStudentOrigin(string studentOriginCode);

        /// <summary>
        /// 获取所有的StudentOrigin
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.StudentOrigin> GetAllStudentOrigins();
        #endregion

        #region StudentType
        /// <summary>
        /// 增加StudentType
        /// </summary>
        /// <param name="studentType"></param>
        /// <returns></returns>
        Model.DataCode.StudentType AddStudentType(Model.DataCode.StudentType studentType);

        /// <summary>
        /// 修改StudentType
        /// </summary>
        /// <param name="studentType"></param>
        /// <returns></returns>
        bool EditStudentType(Model.DataCode.StudentType studentType);

        /// <summary>
        /// 删除StudentType
        /// </summary>
        /// <param name="studentType"></param>
        /// <returns></returns>
        bool RemoveStudentType(Model.DataCode.StudentType studentType);

        /// <summary>
        /// 根据StudentType编码获取StudentType对象
        /// </summary>
        /// <param name="studentTypeCode"></param>
        /// <returns></returns>
        Model.DataCode.StudentType GetStudentType(string studentTypeCode);

        /// <summary>
        /// 获取所有的StudentType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.StudentType> GetAllStudentTypes();
        #endregion

        #region Subject
        /// <summary>
        /// Subject is keyed by an int id rather than a string code, unlike most tables here.
        /// </summary>
        Model.DataCode.Subject AddSubject(Model.DataCode.Subject subject);
        bool EditSubject(Model.DataCode.Subject subject);
        bool RemoveSubject(Model.DataCode.Subject subject);
        /// <summary>
        /// Takes the int id, not a code string.
        /// </summary>
        Model.DataCode.Subject GetSubject(int subjectId);
        List<Model.DataCode.Subject> GetAllSubjects();
        #endregion

        #region SubjectClass
        /// <summary>
        /// 增加SubjectClass
        /// </summary>
        /// <param name="subjectClass"></param>
        /// <returns></returns>
        Model.DataCode.SubjectClass AddSubjectClass(Model.DataCode.SubjectClass subjectClass);

        /// <summary>
        /// 修改SubjectClass
        /// </summary>
        /// <param name="subjectClass"></param>
        /// <returns></returns>
        bool EditSubjectClass(Model.DataCode.SubjectClass subjectClass);

        /// <summary>
        /// 删除SubjectClass
        /// </summary>
        /// <param name="subjectClass"></param>
        /// <returns></returns>
        bool RemoveSubjectClass(Model.DataCode.SubjectClass subjectClass);

        /// <summary>
        /// 根据SubjectClass编码获取SubjectClass对象
        /// </summary>
        /// <param name="subjectClassCode"></param>
        /// <returns></returns>
        Model.DataCode.SubjectClass GetSubjectClass(string subjectClassCode);

        /// <summary>
        /// 获取所有的SubjectClass
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.SubjectClass> GetAllSubjectClasses();
        #endregion

        #region TeachingLanguage
        /// <summary>
        /// 增加TeachingLanguage
        /// </summary>
        /// <param name="teachingLanguage"></param>
        /// <returns></returns>
        Model.DataCode.TeachingLanguage AddTeachingLanguage(Model.DataCode.TeachingLanguage teachingLanguage);

        /// <summary>
        /// 修改TeachingLanguage
        /// </summary>
        /// <param name="teachingLanguage"></param>
        /// <returns></returns>
        bool EditTeachingLanguage(Model.DataCode.TeachingLanguage teachingLanguage);

        /// <summary>
        /// 删除TeachingLanguage
        /// </summary>
        /// <param name="teachingLanguage"></param>
        /// <returns></returns>
        bool RemoveTeachingLanguage(Model.DataCode.TeachingLanguage teachingLanguage);

        /// <summary>
        /// 根据TeachingLanguage编码获取TeachingLanguage对象
        /// </summary>
        /// <param name="teachingLanguageCode"></param>
        /// <returns></returns>
        Model.DataCode.TeachingLanguage GetTeachingLanguage(string teachingLanguageCode);

        /// <summary>
        /// 获取所有的TeachingLanguage
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.TeachingLanguage> GetAllTeachingLanguages();
        #endregion

        #region TechnicalTitle
        /// <summary>
        /// 增加TechnicalTitle
        /// </summary>
        /// <param name="technicalTitle"></param>
        /// <returns></returns>
        Model.DataCode.TechnicalTitle AddTechnicalTitle(Model.DataCode.TechnicalTitle technicalTitle);

        /// <summary>
        /// 修改TechnicalTitle
        /// </summary>
        /// <param name="technicalTitle"></param>
        /// <returns></returns>
        bool EditTechnicalTitle(Model.DataCode.TechnicalTitle technicalTitle);

        /// <summary>
        /// 删除TechnicalTitle
        /// </summary>
        /// <param name="technicalTitle"></param>
        /// <returns></returns>
        bool RemoveTechnicalTitle(Model.DataCode.TechnicalTitle technicalTitle);

        /// <summary>
        /// 根据TechnicalTitle编码获取TechnicalTitle对象
        /// </summary>
        /// <param name="technicalTitleCode"></param>
        /// <returns></returns>
        Model.DataCode.TechnicalTitle GetTechnicalTitle(string technicalTitleCode);

        /// <summary>
        /// 获取所有的TechnicalTitle
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.TechnicalTitle> GetAllTechnicalTitles();
        #endregion

        #region Term
        /// <summary>
        /// 增加Term
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        Model.DataCode.Term AddTerm(Model.DataCode.Term term);

        /// <summary>
        /// 修改Term
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        bool EditTerm(Model.DataCode.Term term);

        /// <summary>
        /// 删除Term
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        bool RemoveTerm(Model.DataCode.Term term);

        /// <summary>
        /// 根据Term编码获取Term对象
        /// </summary>
        /// <param name="termCode"></param>
        /// <returns></returns>
        Model.DataCode.Term GetTerm(string termCode);

        /// <summary>
        /// 获取所有的Term
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.Term> GetAllTerms();
        #endregion

        #region Title
        /// <summary>
        /// 增加Title
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        Model.DataCode.Title AddTitle(Model.DataCode.Title title);

        /// <summary>
        /// 修改Title
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        bool EditTitle(Model.DataCode.Title title);

        /// <summary>
        /// 删除Title
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        bool RemoveTitle(Model.DataCode.Title title);

        /// <summary>
        /// 根据Title编码获取Title对象
        /// </summary>
        /// <param name="titleCode"></param>
        /// <returns></returns>
        Model.DataCode.Title GetTitle(string titleCode);

        /// <summary>
        /// 获取所有的Title
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.Title> GetAllTitles();
        #endregion

        #region UniformExamType
        /// <summary>
        /// 增加UniformExamType
        /// </summary>
        /// <param name="uniformExamType"></param>
        /// <returns></returns>
        Model.DataCode.UniformExamType AddUniformExamType(Model.DataCode.UniformExamType uniformExamType);

        /// <summary>
        /// 修改UniformExamType
        /// </summary>
        /// <param name="uniformExamType"></param>
        /// <returns></returns>
        bool EditUniformExamType(Model.DataCode.UniformExamType uniformExamType);

        /// <summary>
        /// 删除UniformExamType
        /// </summary>
        /// <param name="uniformExamType"></param>
        /// <returns></returns>
        bool RemoveUniformExamType(Model.DataCode.UniformExamType uniformExamType);

        /// <summary>
        /// 根据UniformExamType编码获取UniformExamType对象
        /// </summary>
        /// <param name="uniformExamId"></param>
        /// <returns></returns>
        Model.DataCode.UniformExamType GetUniformExamType(string uniformExamId);

        /// <summary>
        /// 获取所有的UniformExamType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.UniformExamType> GetAllUniformExamTypes();
        #endregion
        #region 学生变动

        #region AbnormalProcessType
        /// <summary>
        /// 增加AbnormalProcessType
        /// </summary>
        /// <param name="abnormalProcessType"></param>
        /// <returns></returns>
        Model.DataCode.AbnormalProcessType AddAbnormalProcessType(Model.DataCode.AbnormalProcessType abnormalProcessType);

        /// <summary>
        /// 修改AbnormalProcessType
        /// </summary>
        /// <param name="abnormalProcessType"></param>
        /// <returns></returns>
        bool EditAbnormalProcessType(Model.DataCode.AbnormalProcessType abnormalProcessType);

        /// <summary>
        /// 删除AbnormalProcessType
        /// </summary>
        /// <param name="abnormalProcessType"></param>
        /// <returns></returns>
        bool RemoveAbnormalProcessType(Model.DataCode.AbnormalProcessType abnormalProcessType);

        /// <summary>
        /// 根据AbnormalProcessType编码获取AbnormalProcessType对象
        /// </summary>
        /// <param name="abnormalProcessCode"></param>
        /// <returns></returns>
        Model.DataCode.AbnormalProcessType GetAbnormalProcessType(string abnormalProcessCode);

        /// <summary>
        /// 获取所有的AbnormalProcessType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.AbnormalProcessType> GetAllAbnormalProcessTypes();
        #endregion

        #region TransferType
        /// <summary>
        /// 增加TransferType
        /// </summary>
        /// <param name="transferType"></param>
        /// <returns></returns>
        Model.DataCode.TransferType AddTransferType(Model.DataCode.TransferType transferType);

        /// <summary>
        /// 修改TransferType
        /// </summary>
        /// <param name="transferType"></param>
        /// <returns></returns>
        bool EditTransferType(Model.DataCode.TransferType transferType);

        /// <summary>
        /// 删除TransferType
        /// </summary>
        /// <param name="transferType"></param>
        /// <returns></returns>
        bool RemoveTransferType(Model.DataCode.TransferType transferType);

        /// <summary>
        /// 根据TransferType编码获取TransferType对象
        /// </summary>
        /// <param name="transferCode"></param>
        /// <returns></returns>
        Model.DataCode.TransferType GetTransferType(int transferCode);

        /// <summary>
        /// 获取所有的TransferType
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.TransferType> GetAllTransferTypes();
        #endregion
        #endregion

        #region SchoolClass
        /// <summary>
        /// 增加SchoolClass
        /// </summary>
        /// <param name="schoolClass"></param>
        /// <returns></returns>
        Model.DataCode.SchoolClass AddSchoolClass(Model.DataCode.SchoolClass schoolClass);

        /// <summary>
        /// 修改SchoolClass
        /// </summary>
        /// <param name="schoolClass"></param>
        /// <returns></returns>
        bool EditSchoolClass(Model.DataCode.SchoolClass schoolClass);

        /// <summary>
        /// 删除SchoolClass
        /// </summary>
        /// <param name="schoolClass"></param>
        /// <returns></returns>
        bool RemoveSchoolClass(Model.DataCode.SchoolClass schoolClass);

        /// <summary>
        /// 根据SchoolClass编码获取SchoolClass对象
        /// </summary>
        /// <param name="schoolClassCode"></param>
        /// <returns></returns>
        Model.DataCode.SchoolClass GetSchoolClass(byte schoolClassCode);

        /// <summary>
        /// 获取所有的SchoolClass
        /// </summary>
        /// <returns></returns>
        List<Model.DataCode.SchoolClass> GetAllSchoolClasses();
        #endregion


        #region CheckType
        /// <summary>
        /// This region is titled CheckType, but the members work with CheckWorkType.
        /// GetAllCheckWorkType uses the singular name.
        /// </summary>
        Model.DataCode.CheckWorkType AddCheckWorkType(Model.DataCode.CheckWorkType checkWorkType);
        bool EditCheckWorkType(Model.DataCode.CheckWorkType checkWorkType);
        bool RemoveCheckWorkType(Model.DataCode.CheckWorkType checkWorkType);
        /// <summary>
        /// Looked up by a string code, like most tables.
        /// </summary>
        Model.DataCode.CheckWorkType GetCheckWorkType(string checkWorkTypeCode);
        List<Model.DataCode.CheckWorkType> GetAllCheckWorkType();

        #endregion

    }
}
