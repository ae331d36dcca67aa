using AutoMapper;
using Models.Dashboard;
using Models.Recruitment;
using ModelsCommon = Models.Common;
namespace DAL.Recruitment
{
    public static partial class RecruitmentAutoMapperConfig
    {
    }
}
