/*
 * Registers AutoMapper maps between data-layer entities and the personal and attendance models,
 * with both directions defined for most pairs. A caller passes the configuration expression to
 * Configure while building the mapper configuration. Ignored members are not written by these
 * maps, so navigation properties and display-only names are left for other code to fill.
 */
using AutoMapper;
using DAL.Personal;
using Models.Personal;

namespace BLL.Personal
{
    public static class PersonalAutoMapperConfig
    {
        public static void Configure(IMapperConfigurationExpression cfg)
        {
            // Model-to-entity mapping ignores the employee, the delegator and both child
            // collections, so mapping a model onto an entity sets only its scalar fields and
            // leaves related entities untouched.
            cfg.CreateMap<EmpDelegationModel, Emp_Delegation>().
                        ForMember(p => p.Employee, options => options.Ignore()).
                        ForMember(p => p.DelegatorEmployee, options => options.Ignore()).
                        ForMember(p => p.Emp_DelegationDetail, options => options.Ignore()).
                        ForMember(p => p.Emp_DelegationSection, options => options.Ignore());
            // The reverse direction copies the detail and section collections, which relies on the
            // detail and section maps defined below. The two name fields are not filled here.
            cfg.CreateMap<Emp_Delegation, EmpDelegationModel>()
                .ForMember(p => p.EmployeeName, options => options.Ignore())
                .ForMember(p => p.DelegationName, options => options.Ignore())
                .ForMember(p => p.Emp_DelegationDetail, options => options.MapFrom(p => p.Emp_DelegationDetail))
                .ForMember(p => p.Emp_DelegationSection, options => options.MapFrom(p => p.Emp_DelegationSection));

            // RequestTypeName and Ischecked are not mapped from the entity.
            cfg.CreateMap<Emp_DelegationDetail, EmpDelegationDetailModel>()
               .ForMember(p => p.RequestTypeName, options => options.Ignore())
               .ForMember(p => p.Ischecked, options => options.Ignore())
               ;

            cfg.CreateMap<EmpDelegationDetailModel, Emp_DelegationDetail>()
              .ForMember(p => p.Emp_Delegation, options => options.Ignore());

            // Budget maps one way only, because no model-to-entity map is registered.
            cfg.CreateMap<Budget, BudgetModel>();

            cfg.CreateMap<Emp_DelegationSection, EmpDelegationSectionModel>()
            .ForMember(p => p.SectionName, options => options.Ignore());

            cfg.CreateMap<EmpDelegationSectionModel, Emp_DelegationSection>()
            .ForMember(p => p.Emp_Delegation, options => options.Ignore())
            .ForMember(p => p.Section, options => options.Ignore());




            cfg.CreateMap<EmployeeGroup, EmployeeGroupModel>();
            // Mapping a model back to a group skips the code, the modification fields and the
            // membership collection, so the map does not write them.
            cfg.CreateMap<EmployeeGroupModel, EmployeeGroup>()
                .ForMember(p => p.EmployeeGroupCode, options => options.Ignore())
                .ForMember(p => p.ModificationDate, options => options.Ignore())
                .ForMember(p => p.ModifiedBy, options => options.Ignore())
                .ForMember(p => p.Employee_EmployeeGroup, options => options.Ignore());

            cfg.CreateMap<Employee_EmployeeGroup, Employee_EmployeeGroupModel>();
            cfg.CreateMap<Employee_EmployeeGroupModel, Employee_EmployeeGroup>()
                .ForMember(p => p.Employee, options => options.Ignore())
                .ForMember(p => p.Employee_EmployeeGroupCode, options => options.Ignore())
                .ForMember(p => p.EmployeeGroup, options => options.Ignore());

            // The employee names, MDT, machine name and selection flag are not filled from the
            // entity. The reverse map on the next line has no ignores, so every matching member is
            // copied back.
            cfg.CreateMap<TimeCheckInOutPureData, Models.Attendance.TimeCheckInOutPureDataModel>()
                .ForMember(p => p.EmployeeNameAr, options => options.Ignore())
                .ForMember(p => p.EmployeeNameEn, options => options.Ignore())
                .ForMember(p => p.MDT, options => options.Ignore())
                .ForMember(p => p.MachineName, options => options.Ignore())
                .ForMember(p => p.IsSelected, options => options.Ignore());
            cfg.CreateMap<Models.Attendance.TimeCheckInOutPureDataModel, TimeCheckInOutPureData>();

            cfg.CreateMap<Machine, Models.Attendance.MachineModel>();
            cfg.CreateMap<Models.Attendance.MachineModel, Machine>();
        }
    }

}
