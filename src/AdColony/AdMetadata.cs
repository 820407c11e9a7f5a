/*
 * Demographic categories for describing an ad audience: education level, gender and marital
 * status, each starting with an Unknown value.
 */
namespace AdColony
{
    public enum AdMetadataEducationLevelType
    {
        Unknown,
        GradeSchool,
        SomeHighSchool,
        HighSchool,
        SomeCollege,
        AssociateDegree,
        BachelorDegree,
        GraduateDegree
    }
    public enum AdMetadataGenderType
    {
        Unknown,
        Male,
        Female
    }
    public enum AdMetadataMaritalStatusType
    { 
        Unknown,
        Single,
        Married
    }
}
