/*
 * Registers the AutoMapper maps between housing entities and their models; this must run on the
 * mapper configuration before the repository's Mapper.Map calls.
 */
using AutoMapper;
using Models.Housing;

namespace DAL.Housing
{
    public static class HousingAutoMapperConfig
    {
        public static void Configure(IMapperConfigurationExpression cfg)
        {
            // PayrollSerial is ignored, so entities created by Add and AddWithIdentity always
            // start with it null.
            cfg.CreateMap<HousingTransactionModel, HousingTransaction>()
                .ForMember(p => p.PayrollSerial, options => options.Ignore());
            // These members have no property on HousingTransaction; queries such as GetById fill
            // SectionCode from Employees.
            cfg.CreateMap<HousingTransaction, HousingTransactionModel>()
                .ForMember(p => p.EmployeeName, options => options.Ignore())
                .ForMember(p => p.PositionName, options => options.Ignore())
                .ForMember(p => p.HousingTypeName, options => options.Ignore())
                .ForMember(p => p.BuildingName, options => options.Ignore())
                .ForMember(p => p.SectionCode, options => options.Ignore());
            cfg.CreateMap<HousingTypes, HousingTypeModel>();
            cfg.CreateMap<StaffRoomsTypes, StaffRoomsTypesModel>();
            cfg.CreateMap<HousingBuildings, HousingBuildingModel>();
        }
    }
}
