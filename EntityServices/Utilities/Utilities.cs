using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using EntityServices.Interfaces;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using RT2_5.Models;
using static EntityServices.Queries.QueryBuilder;
using Form = RT2_5.Models.Unmapped.Form;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Persistence manager checks.
    /// </summary>
    public static class PmUtilities
    {
        /// <summary>
        /// True when pm is connected and its data source answers.
        /// </summary>
        public static bool IsConnected(PersistenceManager pm, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                return pm != null && pm.IsConnected && pm.CheckDataSourceKey() == DataSourceKeyStatus.Exists;
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return false;
            }
        }

        /// <summary>
        /// True when the running program is a Debug build (its JIT tracking is on).
        /// </summary>
        public static bool CheckIsDebug() =>
            Assembly.GetEntryAssembly()?.GetCustomAttribute<DebuggableAttribute>()?.IsJITTrackingEnabled ?? false;
    }

    /// <summary>
    /// Look-ups of the session's workstation, company settings and permissions.
    /// </summary>
    public static class EntityTools
    {
        /// <summary>
        /// The workstation of that name in the inventory group and company, or the null entity.
        /// </summary>
        public static Workstation GetWorkstationByWorkstationName(PersistenceManager pm, string workstationName, long invGroupId, long companyCode,
            QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                return pm.GetEntities<Workstation>(Where<Workstation>(("WorkstationName", EntityQueryOp.EQ, workstationName),
                    ("InvGroupId", EntityQueryOp.EQ, invGroupId), ("CompanyCode", EntityQueryOp.EQ, companyCode)), queryStrategy).FirstOrDefault()
                    ?? Entity.GetNullEntity<Workstation>();
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return Entity.GetNullEntity<Workstation>();
            }
        }

        /// <summary>
        /// The company's settings, or the null entity.
        /// </summary>
        public static CompanySettings GetCompanySettings(PersistenceManager pm, QueryStrategy queryStrategy, long companyCode) =>
            pm.GetEntities<CompanySettings>(Where<CompanySettings>(("CompanyCode", EntityQueryOp.EQ, companyCode)), queryStrategy).FirstOrDefault()
                ?? Entity.GetNullEntity<CompanySettings>();

        /// <summary>
        /// The permissions that the employee's security group grants (Id: AppPermissionId, Display: its name).
        /// </summary>
        public static List<GeneralLookupViewModel> GetEmployeePerms(PersistenceManager pm, QueryStrategy queryStrategy, long employeeId)
        {
            var groupId = pm.GetEntities<Employee>(Where<Employee>(("EmployeeId", EntityQueryOp.EQ, employeeId)), queryStrategy).FirstOrDefault()?.SecurityGroupId;
            if (groupId == null)
            {
                return new List<GeneralLookupViewModel>();
            }
            var ids = pm.GetEntities<SecurityGroupPermission>(Where<SecurityGroupPermission>(("SecurityGroupId", EntityQueryOp.EQ, groupId)), queryStrategy)
                .Select(s => s.AppPermissionId).ToList();
            return pm.GetEntities<AppPermission>(Where<AppPermission>(("AppPermissionId", EntityQueryOp.In, ids)), queryStrategy)
                .Select(s => new GeneralLookupViewModel(s.AppPermissionId, s.Display)).ToList();
        }
    }

    /// <summary>
    /// Form labels in other languages.
    /// </summary>
    public static class LanguageService
    {
        /// <summary>
        /// The forms of the language pack Languages/&lt;langName&gt;.json beside the program; none without a pack.
        /// </summary>
        public static List<Form> GetLanguageLabels(string langName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", langName + ".json");
                return File.Exists(file) ? JsonConvert.DeserializeObject<List<Form>>(File.ReadAllText(file)) : new List<Form>();
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return new List<Form>();
            }
        }
    }
}
