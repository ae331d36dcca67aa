using AutoMapper;
using Models.Logging;

namespace DAL.Logging
{
    public static class LoggingAutoMapperConfig
    {
        /// <summary>
        /// Call this once while building the AutoMapper configuration; the BLL.Logging
        /// repositories map with the static Mapper.
        /// </summary>
        public static void Configure(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<AuditActionModel, AuditAction>();
            cfg.CreateMap<ForeignerAuditActionModel, ForeignerAuditAction>();
            cfg.CreateMap<ForeignerAuditAction, ForeignerAuditActionModel>();
            cfg.CreateMap<SecurityLoginLogModel, SecurityLoginLog>();
        }
    }
}
