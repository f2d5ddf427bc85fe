using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>Columns of a company.</summary>
    public abstract class CompanyInfoDataRow : Entity
    {
        /// <summary>The CompanyCode column.</summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyInfo), nameof(CompanyCode));

        /// <summary>The company's code (key).</summary>
        [Key]
        public long CompanyCode { get; set; }

        public string CompanyName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Phone { get; set; }

        /// <summary>Decimal places shown for costs.</summary>
        public int CostDecimalPlaces { get; set; }
    }

    /// <summary>A company.</summary>
    public class CompanyInfo : CompanyInfoDataRow
    {
        /// <summary>The company's field labels.</summary>
        public EntityList<CompanyLabel> CompanyLabels => GetChildren<CompanyLabel>(EntityRelations.CompanyInfo_CompanyLabel);
    }

    /// <summary>Columns of a company's field labels.</summary>
    public abstract class CompanyLabelDataRow : Entity
    {
        public long Id { get; set; }

        public long CompanyCode { get; set; }

        public string SkuLabel { get; set; }

        public string DescriptionLabel { get; set; }

        public string Size1Label { get; set; }

        public string Size2Label { get; set; }

        public string ColorLabel { get; set; }
    }

    /// <summary>The captions a company uses for product fields.</summary>
    public class CompanyLabel : CompanyLabelDataRow
    {
    }

    /// <summary>Columns of a company's settings.</summary>
    public abstract class CompanySettingsDataRow : Entity
    {
        public long Id { get; set; }

        public long CompanyCode { get; set; }

        public string ReceiptHeader { get; set; }

        public string ReceiptFooter { get; set; }
    }

    /// <summary>A company's settings.</summary>
    public class CompanySettings : CompanySettingsDataRow
    {
    }

    /// <summary>Columns of an inventory group (store).</summary>
    public abstract class InvGroupDataRow : Entity
    {
        /// <summary>The DisplayName column.</summary>
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(InvGroup), nameof(DisplayName));

        /// <summary>The InvGroupId column.</summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroup), nameof(InvGroupId));

        /// <summary>The key.</summary>
        [Key]
        public long InvGroupId { get; set; }

        public long CompanyCode { get; set; }

        public string DisplayName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Phone { get; set; }
    }

    /// <summary>An inventory group (store).</summary>
    public class InvGroup : InvGroupDataRow
    {
    }

    /// <summary>Columns of a workstation.</summary>
    public abstract class WorkstationDataRow : Entity
    {
        /// <summary>The key.</summary>
        [Key]
        public long WorkstationId { get; set; }

        public long CompanyCode { get; set; }

        public long InvGroupId { get; set; }

        public string WorkstationName { get; set; }

        /// <summary>The logging level (e.g. TRACE, INFO).</summary>
        public string LoggingLevel { get; set; }
    }

    /// <summary>A workstation.</summary>
    public class Workstation : WorkstationDataRow
    {
    }

    /// <summary>Columns of an employee.</summary>
    public abstract class EmployeeDataRow : Entity
    {
        /// <summary>The key.</summary>
        [Key]
        public long EmployeeId { get; set; }

        public long CompanyCode { get; set; }

        /// <summary>The employee's security group.</summary>
        public long? SecurityGroupId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public bool IsActive { get; set; }
    }

    /// <summary>An employee (user).</summary>
    public class Employee : EmployeeDataRow
    {
        /// <summary>The employee's security group, or its null entity.</summary>
        public SecurityGroup SecurityGroup => GetParent<SecurityGroup>(EntityRelations.SecurityGroup_Employee);
    }

    /// <summary>Columns of a security group.</summary>
    public abstract class SecurityGroupDataRow : Entity
    {
        /// <summary>The key.</summary>
        [Key]
        public long SecurityGroupId { get; set; }

        public long CompanyCode { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A security group: the permissions its employees hold.</summary>
    public class SecurityGroup : SecurityGroupDataRow
    {
        /// <summary>The group's permission grants.</summary>
        public EntityList<SecurityGroupPermission> SecurityGroupPermissions =>
            GetChildren<SecurityGroupPermission>(EntityRelations.SecurityGroup_SecurityGroupPermission);
    }

    /// <summary>Columns of a permission grant.</summary>
    public abstract class SecurityGroupPermissionDataRow : Entity
    {
        public long Id { get; set; }

        public long SecurityGroupId { get; set; }

        public long AppPermissionId { get; set; }
    }

    /// <summary>A security group's grant of an application permission.</summary>
    public class SecurityGroupPermission : SecurityGroupPermissionDataRow
    {
        /// <summary>The granted permission, or its null entity.</summary>
        public AppPermission AppPermission => GetParent<AppPermission>(EntityRelations.AppPermission_SecurityGroupPermission);
    }

    /// <summary>Columns of an application permission.</summary>
    public abstract class AppPermissionDataRow : Entity
    {
        /// <summary>The key.</summary>
        [Key]
        public long AppPermissionId { get; set; }

        /// <summary>The permission name (e.g. WEBORDER_EDIT_CONFIG).</summary>
        public string Display { get; set; }
    }

    /// <summary>An application permission.</summary>
    public class AppPermission : AppPermissionDataRow
    {
        /// <summary>The security groups' grants of this permission.</summary>
        public EntityList<SecurityGroupPermission> SecurityGroupPermissions =>
            GetChildren<SecurityGroupPermission>(EntityRelations.AppPermission_SecurityGroupPermission);
    }
}
