namespace Models.Enums
{
    /// <summary>
    /// The levels of the organisation structure that a privilege may be given on.
    /// </summary>
    public enum EnumOrganization
    {
        بخش = 1,
        تشکیلات,
        حوزه,
        فنی,
        فنی_تخصصی,
        فنی_پشتیبانی,
        قسمت,
        مکان,
        واحد_سازمانی,
        پرسنل,
        پست,
        پژوهشکده
    }

    public enum EnumPrivilegeType
    {
        فرمان = 1
    }

    public enum EnumRowStatus
    {
        فعال = 1
    }
}
