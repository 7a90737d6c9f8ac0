/*
 * Entity Framework 6 context that maps its entity types onto an existing database and can force
 * every session it opens to read uncommitted data. All three constructors turn off the initializer
 * and remove the command time limit. The two constructors that take a flag optionally run the
 * isolation statement at once and then reissue it through a static StateChange handler on each
 * later connection opening. The flag-only constructor reports success or failure through the
 * application-wide "DbError" entry and the logger instead of throwing. OnModelCreating builds the
 * model from the registered fluent configuration classes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using System.Web;
using NORDEMEX.Common.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration;
using NORDEMEX.eCommerce.Utils;
using log4net;
using System.Data.SqlClient;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
    /// <summary>
    /// Each instance owns its own connection, and the isolation handler is attached to that
    /// connection only, so the READ UNCOMMITTED setting never spreads to other context instances.
    /// </summary>
    public class NORDEMEXDbContext : DbContext, IODSDbContext
    {
        /// <summary>
        /// Returns the ObjectContext that EF keeps beneath this DbContext, reached through the same
        /// IObjectContextAdapter cast the constructors use to clear CommandTimeout, so a timeout
        /// change made here affects this context's later commands.
        /// </summary>
        public ObjectContext ObjectContext
        {
            get { return ((IObjectContextAdapter)this).ObjectContext; }
        }

        /// <summary>
        /// Named after the declaring type, which is found by reflection at construction; only the
        /// flag-only constructor writes to it.
        /// </summary>
        private readonly ILog logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A plain name passed to the base constructor makes EF look for a connection string of
        /// that name in configuration and, if none exists, treat it as a database name by
        /// convention.
        /// </summary>
        public NORDEMEXDbContext()
            : base("NORDEMEXDbContext")
        {
            // A null initializer stops EF from checking, creating or migrating the schema, so the
            // mappings must match the existing tables; the setting is static and holds for every
            // instance of this type. A CommandTimeout of 0 means commands wait with no limit.
            Database.SetInitializer<NORDEMEXDbContext>(null);
            ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = 0;
        }

        /// <summary>
        /// The argument may be a full connection string or a name, as the base constructor decides;
        /// with the flag left false this behaves like the parameterless overload apart from where
        /// the connection comes from.
        /// </summary>
        public NORDEMEXDbContext(string connectionString, bool isReadUnCommited = false)
            : base(connectionString)
        {
            Database.SetInitializer<NORDEMEXDbContext>(null);
            ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = 0;
            // The isolation statement is sent at construction, so this overload opens a connection
            // immediately; a bad connection string or unreachable server throws from the
            // constructor, unlike the parameterless-name overload with the flag, which catches
            // failures. EF closes the connection after each command, so every later opening sets
            // the level again.
            if (isReadUnCommited)
            {
                Database.ExecuteSqlCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
                // Subscribing only after the first statement has run matters: the opening done by
                // ExecuteSqlCommand happens before the handler exists, so the SET is not sent
                // twice on that first connection.
                Database.Connection.StateChange += SetReadUnCommitted;
            }
        }

        /// <summary>
        /// Uses the same configured name as the parameterless overload, but keeps all setup inside
        /// the try, so the caller always gets an object back even when the database cannot be
        /// reached.
        /// </summary>
        public NORDEMEXDbContext(bool isReadUnCommited)
            : base("NORDEMEXDbContext")
        {
            try
            {
                Database.SetInitializer<NORDEMEXDbContext>(null);
                ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = 0;
                // READ UNCOMMITTED applies at session level, so it holds only while EF keeps this
                // connection open; EF closes it after each command, so every later opening sets
                // the level again.
                if (isReadUnCommited)
                {
                    // The same order as in the connection-string overload: run the statement
                    // first, then subscribe, so the first opening sends the SET only once.
                    Database.ExecuteSqlCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
                    Database.Connection.StateChange += SetReadUnCommitted;
                }

                // Application state is shared by every request, so the entry reflects whichever
                // construction of this overload ran most recently, not this instance alone;
                // callers that need to know whether setup failed must read it, since no exception
                // escapes.
                HttpContext.Current.Application["DbError"] = "false";
            }
            catch (SqlException err)
            {
                // A SqlException is marked as a database error like any other failure, but the log
                // line also records the connection's state at the time, for example Closed when
                // the server could not be reached.
                HttpContext.Current.Application["DbError"] = "true";
                logger.Error("NORDEMEXDbContext : Connection State : " + this.Database.Connection.State + " " + err.GetException());
            }
            catch (Exception err)
            {
                HttpContext.Current.Application["DbError"] = "true";
                // Any other failure, such as one from initializer or timeout setup, sets the same
                // flag; its log line leaves out the connection state.
                logger.Error("NORDEMEXDbContext : " + err.GetException());
            }
        }

        /// <summary>
        /// Sets READ UNCOMMITTED on the session each time the connection opens.
        /// </summary>
        private static void SetReadUnCommitted(object sender, StateChangeEventArgs e)
        {
            // StateChange fires on every transition, including Open to Closed, so only openings
            // are acted on. For example, a query that opens, runs and closes the connection raises
            // two events: Closed to Open sends the SET, and Open to Closed is ignored.
            if (e.CurrentState != ConnectionState.Open)
                return;
            // The command is built on the sender, which is already open, so running it raises no
            // further StateChange and does not call this handler again; the command is disposed
            // right after use. Being static, the handler keeps no reference to the context.
            using (DbCommand command = ((DbConnection)sender).CreateCommand())
            {
                command.CommandText = "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// EF calls this when it first builds the model for this context type and caches the
        /// result, so changes here take effect only in a new process, not per instance.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder
modelBuilder)
        {
            // Configurations.Add takes only entity or complex type configuration objects, so each
            // argument carries the key, table and column mapping for one type; the mapping rules
            // live in those classes, not here.
            modelBuilder.Configurations.Add(new AsSysDataTransferInConfiguration());
            modelBuilder.Configurations.Add(new AsSysDataTransferInCopyConfiguration());
            modelBuilder.Configurations.Add(new AsSysDataTransferOutConfiguration());
            modelBuilder.Configurations.Add(new AsSysDataTransferOutCopyConfiguration());
            modelBuilder.Configurations.Add(new BomBuildConfiguration());
            modelBuilder.Configurations.Add(new BomComponentConfiguration());
            modelBuilder.Configurations.Add(new BomHeaderConfiguration());
            modelBuilder.Configurations.Add(new BrandConfiguration());
            modelBuilder.Configurations.Add(new CollectionRequestConfiguration());
            modelBuilder.Configurations.Add(new ColourConfiguration());
            modelBuilder.Configurations.Add(new CommunicationConfiguration());
            modelBuilder.Configurations.Add(new CompanyDetailConfiguration());
            modelBuilder.Configurations.Add(new ConfigurationOptionConfiguration());
            modelBuilder.Configurations.Add(new CountryConfiguration());
            modelBuilder.Configurations.Add(new CurrencyConfiguration());
            modelBuilder.Configurations.Add(new CustomerTypeConfiguration());
            modelBuilder.Configurations.Add(new CustomerTypeLinkConfiguration());
            modelBuilder.Configurations.Add(new DataExchangeAuditConfiguration());
            modelBuilder.Configurations.Add(new DataExchangeConfiguration());
            modelBuilder.Configurations.Add(new DictionaryLookupConfiguration());
            modelBuilder.Configurations.Add(new ECommerceControlConfiguration());
            modelBuilder.Configurations.Add(new FilterItemConfiguration());
            modelBuilder.Configurations.Add(new FilterTypeConfiguration());
            modelBuilder.Configurations.Add(new GroupAssociationConfiguration());
            modelBuilder.Configurations.Add(new GroupConfiguration());
            modelBuilder.Configurations.Add(new GroupFilterTypeConfiguration());
            modelBuilder.Configurations.Add(new GroupSortOrderConfiguration());
            modelBuilder.Configurations.Add(new PostCodeDelDayConfiguration());
            modelBuilder.Configurations.Add(new PriceBreakConfiguration());
            modelBuilder.Configurations.Add(new PriceDetailConfiguration());
            modelBuilder.Configurations.Add(new PriceListConfiguration());
            modelBuilder.Configurations.Add(new PricePointerConfiguration());
            modelBuilder.Configurations.Add(new ProductAssociationConfiguration());
            modelBuilder.Configurations.Add(new ProductBackOfficeLinkConfiguration());
            modelBuilder.Configurations.Add(new ProductDetailConfiguration());
            modelBuilder.Configurations.Add(new ProductFilterItemConfiguration());
            modelBuilder.Configurations.Add(new ProductGenericConfiguration());
            modelBuilder.Configurations.Add(new ProductMediaConfiguration());
            modelBuilder.Configurations.Add(new ProductLinkConfiguration());
            modelBuilder.Configurations.Add(new ProductPriceConfiguration());
            modelBuilder.Configurations.Add(new PromotionConfiguration());
            modelBuilder.Configurations.Add(new PromotionLineConfiguration());
            modelBuilder.Configurations.Add(new PromotionGroupConfiguration());
            modelBuilder.Configurations.Add(new PromotionGroupLinkConfiguration());
            modelBuilder.Configurations.Add(new PromotionHeaderConfiguration());
            modelBuilder.Configurations.Add(new PromotionListConfiguration());
            modelBuilder.Configurations.Add(new PromotionListHeaderConfiguration());
            modelBuilder.Configurations.Add(new PromotionListLineConfiguration());
            modelBuilder.Configurations.Add(new PromotionOfferTypeConfiguration());
            modelBuilder.Configurations.Add(new PromotionPriceOfferTypeConfiguration());
            modelBuilder.Configurations.Add(new PromotionTypeConfiguration());
            modelBuilder.Configurations.Add(new PromotionResultConfiguration());
            modelBuilder.Configurations.Add(new PromotionProductListConfiguration());
            modelBuilder.Configurations.Add(new RepLinkConfiguration());
            modelBuilder.Configurations.Add(new ServiceConfigurationConfiguration());
            modelBuilder.Configurations.Add(new SizeConfiguration());
            modelBuilder.Configurations.Add(new SubGroupConfiguration());
            modelBuilder.Configurations.Add(new TypeofGoodConfiguration());
            modelBuilder.Configurations.Add(new UserAddressConfiguration());
            modelBuilder.Configurations.Add(new UserBuyingSchemeConfiguration());
            modelBuilder.Configurations.Add(new UserConfiguration());
            modelBuilder.Configurations.Add(new UserOrderBasketHeaderDetailConfiguration());
            modelBuilder.Configurations.Add(new UserOrderBasketLineDetailConfiguration());
            modelBuilder.Configurations.Add(new UserOrderHistoryHeaderDetailConfiguration());
            modelBuilder.Configurations.Add(new UserOrderHistoryLineDetailConfiguration());
            modelBuilder.Configurations.Add(new UrlLookupConfiguration());
            modelBuilder.Configurations.Add(new MediaLibrarysConfiguration());
            modelBuilder.Configurations.Add(new ComponentGroupConfiguration());
            modelBuilder.Configurations.Add(new WebContentConfiguration());
            modelBuilder.Configurations.Add(new LanguageConfiguration());
            modelBuilder.Configurations.Add(new LanguageDescriptionConfiguration());
            modelBuilder.Configurations.Add(new ProductVisibilityConfiguration());
            modelBuilder.Configurations.Add(new CarrierConfiguration());
            modelBuilder.Configurations.Add(new DeliveryChargeConfiguration());
            modelBuilder.Configurations.Add(new AllServiceConfiguration());
            // The class is referenced under the name spelled here, and a rename must keep this
            // line in step or the build fails.
            modelBuilder.Configurations.Add(new MagentoHeaderConfuguration());
            modelBuilder.Configurations.Add(new MagentoLineConfiguration());
            modelBuilder.Configurations.Add(new FormTableConfiguration());
            modelBuilder.Configurations.Add(new FormFieldValuesTableConfiguration());
            modelBuilder.Configurations.Add(new FormFormFieldsTableConfiguration());
            modelBuilder.Configurations.Add(new FormBuilderTableMapConfiguration());
            modelBuilder.Configurations.Add(new FormFieldsTableConfiguration());
            modelBuilder.Configurations.Add(new SEODetailsConfiguration());
            modelBuilder.Configurations.Add(new MenuBuilderConfiguration());
            modelBuilder.Configurations.Add(new MyFavoriteConfiguration());
            modelBuilder.Configurations.Add(new BlogNewsPostConfiguration());
            modelBuilder.Configurations.Add(new TagMasterConfiguration());
            modelBuilder.Configurations.Add(new BlogCommentConfiguration());
            modelBuilder.Configurations.Add(new TagDetailConfiguration());
            modelBuilder.Configurations.Add(new AllAreasConfiguration());
            modelBuilder.Configurations.Add(new AllPostCodeGroupConfiguration());
            modelBuilder.Configurations.Add(new CarrierAssignmentRuleConfiguration());
            modelBuilder.Configurations.Add(new RedirectUrlConfiguration());
            modelBuilder.Configurations.Add(new UserNewsLetterCategoryConfiguration());
            modelBuilder.Configurations.Add(new PostCodeGroupLineConfiguration());
            modelBuilder.Configurations.Add(new SearchSynonymConfiguration());
            modelBuilder.Configurations.Add(new PromotionVoucherConfiguration());
            modelBuilder.Configurations.Add(new StoreCreditConfiguration());
            modelBuilder.Configurations.Add(new RecentlyViewedProductConfiguration());
            modelBuilder.Configurations.Add(new SitemapConfiguration());
            modelBuilder.Configurations.Add(new ProductCustomerPromotionConfiguration());
            modelBuilder.Configurations.Add(new CurrencyRatesConfiguration());
            modelBuilder.Configurations.Add(new SizeGroupingConfiguration());
            modelBuilder.Configurations.Add(new AllPaymentMethodConfiguration());
            modelBuilder.Configurations.Add(new PaymentProfileBOConfiguration());
            modelBuilder.Configurations.Add(new PaymentProfileBOLineConfiguration());
            modelBuilder.Configurations.Add(new SystemConfigurationConfiguration());
            modelBuilder.Configurations.Add(new PackagingGroupConfiguration());
            modelBuilder.Configurations.Add(new DataExchangeMessageConfiguration());
            modelBuilder.Configurations.Add(new AccountConfiguration());
            modelBuilder.Configurations.Add(new NoteConfiguration());
            modelBuilder.Configurations.Add(new CustomerMediaConfiguration());
            modelBuilder.Configurations.Add(new ProductBuildConfiguration());
            modelBuilder.Configurations.Add(new ProductBuildOptionGroupConfiguration());
            modelBuilder.Configurations.Add(new ProductBuildOptionConfiguration());
            modelBuilder.Configurations.Add(new ProductBuildOptionsSettingConfiguration());
            modelBuilder.Configurations.Add(new ProductBuildOptionRulesConfiguration());
            modelBuilder.Configurations.Add(new ConfigurationHistoryConfiguration());
            modelBuilder.Configurations.Add(new CustomerCardConfiguration());
            modelBuilder.Configurations.Add(new ProductLookupConfiguration());
            modelBuilder.Configurations.Add(new DeliveryWeekendHolidayConfiguration());
            modelBuilder.Configurations.Add(new ProductCustomerPriceConfiguration());
            modelBuilder.Configurations.Add(new AbandonEmailConfiguration());
            modelBuilder.Configurations.Add(new AbandonEmailHistoryConfiguration());
            modelBuilder.Configurations.Add(new APITrafficConfiguration());
            modelBuilder.Configurations.Add(new ResellerConfiguration());
            modelBuilder.Configurations.Add(new ResellerAddressConfiguration());
            modelBuilder.Configurations.Add(new SubGroupSortOrderConfiguration());
            modelBuilder.Configurations.Add(new ProductServiceConfiguration());
            modelBuilder.Configurations.Add(new CustomFieldValidationConfiguration());
            modelBuilder.Configurations.Add(new CustomColumnSettingConfiguration());
            modelBuilder.Configurations.Add(new CustomTableSettingConfiguration());
            modelBuilder.Configurations.Add(new OrderSeriesConfiguration());
            modelBuilder.Configurations.Add(new WareHouseConfiguration());
            modelBuilder.Configurations.Add(new UnitOfMeasurementConfiguration());
            modelBuilder.Configurations.Add(new UnitOfMeasurementGroupConfiguration());
            modelBuilder.Configurations.Add(new UnitOfMeasurementGroupDetailConfiguration());
            modelBuilder.Configurations.Add(new CustomerPartNumberConfiguration());
            modelBuilder.Configurations.Add(new BrandGroupSortOrderConfiguration());
            // Types reached only through navigation properties or sets, with no configuration
            // listed above, still enter the model under EF's default conventions, so a new entity
            // whose table or key does not follow those conventions needs its configuration added
            // to this list.
            modelBuilder.Configurations.Add(new DeliverySurchargeConfiguration());
        }
    }
}
