using AutoMapper;
using Models.Dashboard;
using Models.Recruitment;
using Models.Recruitment.PrintModel;
using Utility;
using ModelsCommon = Models.Common;
namespace DAL.Recruitment
{
    public static partial class RecruitmentAutoMapperConfig
    {
    }
}
