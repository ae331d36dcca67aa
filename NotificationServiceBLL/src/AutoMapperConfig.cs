/*
 * Registers AutoMapper maps, mostly from model classes to their data-layer entities, with a few
 * back from entities to models. Each map copies members by matching names. Members marked Ignore
 * are left untouched on the destination object, so they keep whatever value they already had.
 * Ignored members also do not count as unmapped when AutoMapper validates the configuration. A
 * conversion only works in the direction a CreateMap declares.
 */
using AutoMapper;
using NotificationServiceDAL;
using NotificationServiceModels;

namespace NotificationServiceBLL
{
    public static  class AutoMapperConfig
    {
        /// <summary>
        /// Must be applied to the configuration before any mapper built from it maps these pairs;
        /// otherwise Map throws for a missing type map.
        /// </summary>
        public static void Configure(IMapperConfigurationExpression cfg)
        {
            // The entity's EmailTemplateType and EmailTemplateLevels are never filled from the
            // model, so mapping a model cannot overwrite them.
            cfg.CreateMap<EmailTemplateModel, EmailTemplate>()
                .ForMember(p => p.EmailTemplateType, options => { options.Ignore(); })
                .ForMember(p => p.EmailTemplateLevels, options => { options.Ignore(); });
            // Entity-to-model direction: EmailTemplate and IsApply stay at their defaults here and
            // must be set by the caller.
            cfg.CreateMap<EmailTemplateType, EmailTemplateTypeModel>()
                .ForMember(p => p.EmailTemplate, options => { options.Ignore(); })
                .ForMember(p => p.IsApply, options => { options.Ignore(); });
            cfg.CreateMap<EmailRecieverDetailModel, EmailRecieverDetail>()
                .ForMember(p => p.EmailTemplateType, options => { options.Ignore(); })
                .ForMember(p => p.EmailUserType, options => { options.Ignore(); });
            cfg.CreateMap<EmailPaySlipModel, EmailPaySlip>()
                .ForMember(p => p.CreatedByUser, options => { options.Ignore(); })
                .ForMember(p => p.ModifiedByUser, options => { options.Ignore(); })
                .ForMember(p => p.EmailMonth, options => { options.Ignore(); });
            cfg.CreateMap<EmailPaySlipDetailModel, EmailPaySlipDetail>()
                .ForMember(p => p.MDT, options => { options.Ignore(); })
                .ForMember(p => p.EmailPaySlip, options => { options.Ignore(); })
                .ForMember(p => p.Employee, options => { options.Ignore(); });
            // EmailMonth and EmailMonth1 are ignored separately; ignoring one does not cover the
            // other.
            cfg.CreateMap<EmailVactionDueModel, EmailVactionDue>()
                .ForMember(p => p.CreatedByUser, options => { options.Ignore(); })
                .ForMember(p => p.ModifiedByUser, options => { options.Ignore(); })
                .ForMember(p => p.EmailMonth, options => { options.Ignore(); })
                .ForMember(p => p.EmailMonth1, options => { options.Ignore(); });
            cfg.CreateMap<EmailVactionDueDetailModel, EmailVactionDueDetail>()
                .ForMember(p => p.MDT, options => { options.Ignore(); })
                .ForMember(p => p.EmailVactionDue, options => { options.Ignore(); })
                .ForMember(p => p.Employees, options => { options.Ignore(); });
            // UserModel and EmailUser map in both directions; this one skips the four payslip and
            // vacation-due collections on the entity.
            cfg.CreateMap<UserModel, EmailUser >()
               .ForMember(p => p.EmailPaySlips, options => { options.Ignore(); })
               .ForMember(p => p.EmailPaySlips1, options => { options.Ignore(); })
               .ForMember(p => p.EmailVactionDue, options => { options.Ignore(); })
               .ForMember(p => p.EmailVactionDue1, options => { options.Ignore(); });


            // OldPassword and RememberMe exist only on the model side, so they are not filled when
            // reading a user back.
            cfg.CreateMap<EmailUser, UserModel>()
                .ForMember(p => p.OldPassword, options => { options.Ignore(); })
                .ForMember(p => p.RememberMe, options => { options.Ignore(); });

            // With no Ignore calls, configuration validation requires every EmailEmployeesGroup
            // member to match a source member.
            cfg.CreateMap<EmailEmployeesGroupModel, EmailEmployeesGroup>();
            cfg.CreateMap<EmailEmployeesGroup , EmailEmployeesGroupModel >()
               .ForMember(p => p.ListSectionCode, options => { options.Ignore(); })
                ;

            cfg.CreateMap<EmailEmployeesGroupDetailsModel, EmailEmployeesGroupDetails >();

            // EmployeeName, EMail and IsSelected are not filled by this map and stay at their
            // defaults.
            cfg.CreateMap<EmailEmployeesGroupDetails, EmailEmployeesGroupDetailsModel>()
                .ForMember(p => p.EmployeeName, options => { options.Ignore(); })
                .ForMember(p => p.EMail, options => { options.Ignore(); } )
                .ForMember(p => p.IsSelected, options => { options.Ignore(); } );
        }
    }
}
