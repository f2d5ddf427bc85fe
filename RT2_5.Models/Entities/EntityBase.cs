using System;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>An entity with create and modify dates; ModifyDate is stamped on every save.</summary>
    public abstract class TrackedEntity : Entity
    {
        /// <summary>When the row was created.</summary>
        public DateTime CreateDate { get; set; }

        /// <summary>When the row was last saved.</summary>
        public DateTime ModifyDate { get; set; }

        /// <inheritdoc/>
        protected override void OnSaving()
        {
            ModifyDate = DateTime.Now;
            if (CreateDate == default(DateTime))
            {
                CreateDate = ModifyDate;
            }
        }
    }

    internal static class EntityFactory
    {
        /// <summary>A new entity added to the manager, its key taken from the table's sequence.</summary>
        internal static T Create<T>(PersistenceManager pm, IModelLogger logger, string loggingLevel) where T : Entity, new()
        {
            var entity = new T();
            pm.AddEntity(entity);
            logger?.LogTrace($"Created {entity.PrimaryKey}", loggingLevel);
            return entity;
        }
    }

    /// <summary>The relations between the entities.</summary>
    public static class EntityRelations
    {
        /// <summary>CompanyInfo.CompanyCode to CompanyLabel.CompanyCode.</summary>
        public static readonly EntityRelation CompanyInfo_CompanyLabel =
            new EntityRelation(nameof(CompanyInfo_CompanyLabel), typeof(CompanyInfo), "CompanyCode", typeof(CompanyLabel), "CompanyCode");

        /// <summary>AppPermission to the security groups' grants of it.</summary>
        public static readonly EntityRelation AppPermission_SecurityGroupPermission =
            new EntityRelation(nameof(AppPermission_SecurityGroupPermission), typeof(AppPermission), "AppPermissionId", typeof(SecurityGroupPermission), "AppPermissionId");

        /// <summary>SecurityGroup to its permission grants.</summary>
        public static readonly EntityRelation SecurityGroup_SecurityGroupPermission =
            new EntityRelation(nameof(SecurityGroup_SecurityGroupPermission), typeof(SecurityGroup), "SecurityGroupId", typeof(SecurityGroupPermission), "SecurityGroupId");

        /// <summary>SecurityGroup to its employees.</summary>
        public static readonly EntityRelation SecurityGroup_Employee =
            new EntityRelation(nameof(SecurityGroup_Employee), typeof(SecurityGroup), "SecurityGroupId", typeof(Employee), "SecurityGroupId");

        /// <summary>Web product to its variants.</summary>
        public static readonly EntityRelation A2Cv1_1_Product_A2Cv1_1_Variant =
            new EntityRelation(nameof(A2Cv1_1_Product_A2Cv1_1_Variant), typeof(A2Cv1_1_Product), "Id", typeof(A2Cv1_1_Variant), "A2CProductId");

        /// <summary>Web order to its items.</summary>
        public static readonly EntityRelation Api2Cart_Order_Api2Cart_OrderItem =
            new EntityRelation(nameof(Api2Cart_Order_Api2Cart_OrderItem), typeof(Api2Cart_Order), "Id", typeof(Api2Cart_OrderItem), "A2COrderId");

        /// <summary>Web order to the transactions made from it.</summary>
        public static readonly EntityRelation Api2Cart_Order_Transaction =
            new EntityRelation(nameof(Api2Cart_Order_Transaction), typeof(Api2Cart_Order), "Id", typeof(Transaction), "A2COrderId");

        /// <summary>Transaction to its lines.</summary>
        public static readonly EntityRelation Transaction_TransactionDetail =
            new EntityRelation(nameof(Transaction_TransactionDetail), typeof(Transaction), "Id", typeof(TransactionDetail), "TransactionId");
    }
}
