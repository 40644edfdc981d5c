/*
 * Holds the text values printed on a report. Each property except DetectionTime replaces a null or
 * empty value with a single space on read, so report bindings never get null or blank text from
 * those properties. DetectionTime is a plain field with no such substitution.
 */
namespace BELTEDEX
{
    /// <summary>
    /// 报告打印参数类
    /// </summary>
    public class ReportParamClass
    {
        #region 报告打印用属性
        /// <summary>
        /// 诊断意见
        /// </summary>
        private string _DiagnosticOpinion;
        /// <summary>
        /// 诊断意见
        /// </summary>
        public string DiagnosticOpinion
        {
            // IsNullOrEmpty does not trim, so whitespace-only text is returned unchanged, while
            // both null and "" come back as " ".
            get { return string.IsNullOrEmpty(_DiagnosticOpinion) ? " " : _DiagnosticOpinion; }
            // The setter stores exactly what it is given. Setting "" and reading it back returns "
            // ", not "".
            set { _DiagnosticOpinion = value; }
        }
        /// <summary>
        /// 宠物的名字
        /// </summary>
        private string _PetsName;
        /// <summary>
        /// 宠物的名字
        /// </summary>
        public string PetsName
        {
            get { return string.IsNullOrEmpty(_PetsName) ? " " : _PetsName; }
            set { _PetsName = value; }
        }
        /// <summary>
        /// 宠物主人的名字
        /// </summary>
        private string _PetsOwnerName;
        /// <summary>
        /// Reading PetsOwnerName gives the same " " fallback as the others, so callers cannot tell
        /// an unset value from one explicitly set to empty.
        /// </summary>
        public string PetsOwnerName
        {
            get { return string.IsNullOrEmpty(_PetsOwnerName) ? " " : _PetsOwnerName; }
            set { _PetsOwnerName = value; }
        }
        /// <summary>
        /// 动物种类
        /// </summary>
        private string _AnimalSpecies;
        public string AnimalSpecies
        {
            get { return string.IsNullOrEmpty(_AnimalSpecies) ? " " : _AnimalSpecies; }
            set { _AnimalSpecies = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        private string _PetsSex;
        public string PetsSex
        {
            get { return string.IsNullOrEmpty(_PetsSex) ? " " : _PetsSex; }
            set { _PetsSex = value; }
        }
        /// <summary>
        /// 动物的年龄
        /// </summary>
        private string _PetsAge;
        public string PetsAge
        {
            // The age is kept as free text; no numeric format is checked or converted.
            get { return string.IsNullOrEmpty(_PetsAge) ? " " : _PetsAge; }
            set { _PetsAge = value; }

        }
        /// <summary>
        /// 病历号
        /// </summary>
        private string _AnamnesisNo;
        public string AnamnesisNo
        {
            get { return string.IsNullOrEmpty(_AnamnesisNo) ? " " : _AnamnesisNo; }
            set { _AnamnesisNo = value; }
        }
        /// <summary>
        /// 样本编号
        /// </summary>
        private string _SampleNo;
        public string SampleNo
        {
            // Like the other text properties, an empty sample number prints as a space, not as
            // nothing.
            get { return string.IsNullOrEmpty(_SampleNo) ? " " : _SampleNo; }
            set { _SampleNo = value; }
        }
        /// <summary>
        /// 检测时间
        /// </summary>
        public string DetectionTime;
        /// <summary>
        /// 临床症状
        /// </summary>
        private string _ClinicalSymptoms;
        public string ClinicalSymptoms
        {
            get { return string.IsNullOrEmpty(_ClinicalSymptoms) ? " " : _ClinicalSymptoms; }
            set { _ClinicalSymptoms = value; }
        }
        /// <summary>
        /// 描述这个就是读出的数据样本名
        /// </summary>
        private string _Description;
        public string Description
        {
            // Description falls back to " " in the same way, so an unread sample name still yields
            // printable text.
            get { return string.IsNullOrEmpty(_Description) ? " " : _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// 审核时间
        /// </summary>
        private string _CensorshipTime;
        public string CensorshipTime
        {
            get { return string.IsNullOrEmpty(_CensorshipTime) ? " " : _CensorshipTime; }
            set { _CensorshipTime = value; }
        }
        /// <summary>
        /// 审核人
        /// </summary>
        private string _CensorshipPeople;
        public string CensorshipPeople
        {
            get { return string.IsNullOrEmpty(_CensorshipPeople) ? " " : _CensorshipPeople; }
            set { _CensorshipPeople = value; }
        }
        /// <summary>
        /// 检测人
        /// </summary>
        private string _DetectionPeople;
        public string DetectionPeople
        {
            get { return string.IsNullOrEmpty(_DetectionPeople) ? " " : _DetectionPeople; }
            set { _DetectionPeople = value; }
        }
        /// <summary>
        /// 复核人
        /// </summary>
        private string _Reviewer;
        public string Reviewer
        {
            get { return string.IsNullOrEmpty(_Reviewer) ? " " : _Reviewer; }
            set { _Reviewer = value; }
        }
        #endregion

        /// <summary>
        /// All backing fields start as null, so every property reads as " " until it is assigned.
        /// </summary>
        public ReportParamClass()
        {

        }
    }
}
