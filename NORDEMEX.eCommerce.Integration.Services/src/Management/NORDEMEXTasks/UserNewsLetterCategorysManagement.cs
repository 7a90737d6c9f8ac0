namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXTasks
{
	#region Using Directives

	using Domain.Entities;
	using Repositories;
	using Repositories.EntityFramework;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;

	#endregion

	/// <summary>
	/// This Class Manages User New Letter Categorys Get
	/// </summary>
	internal class UserNewsLetterCategorysManagement :  ManagementBase
	{
		private IUserRepository userRepository { get; set; }
		private IUserNewsLetterCategoryRepository userNewsLetterCategoryRepository { get; set; }		    
	    private ITypeofGoodsRepository typeofGoodsRepository { get; set; }
		#region Constructor and Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="UserNewsLetterCategorysManagement" /> class.
		/// </summary>
		/// <param name="eCommerceConnectionString">The eCommerce connection string.</param>
		public UserNewsLetterCategorysManagement(string eCommerceConnectionString)
			: base(eCommerceConnectionString)
		{
            // All three repositories share this one context, so entities loaded through one are
            // tracked by the others and a single SaveChanges covers them all.
            NORDEMEXDbContext dbContext = this.GetNORDEMEXDbContext();
            this.userRepository = new UserRepository(dbContext);
			this.userNewsLetterCategoryRepository = new UserNewsLetterCategoryRepository(dbContext);
		    this.typeofGoodsRepository = new TypeofGoodsRepository(dbContext);
		}

		#endregion Constructor

		#region Logging Definition

		/// <summary>
		/// The _logger
		/// </summary>
		private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		/// <summary>
		///     <b>Description :-</b> <br />
		///     This Method Get User New Letter Categorys.
		/// </summary>
        /// <param name="userId">The User Id.</param>
        /// <returns>
        /// The news letter categories of the user
		/// </returns>
        public List<UserNewsLetterCategorys> GetTypeofGoodList(int userId)
		{           
		    // The empty list is replaced on the next line; a user with no categories gets an empty
		    // list from ToList, never null.
		    List<UserNewsLetterCategorys> typeofGoodsCategoryReturnDetailItems = new List<UserNewsLetterCategorys>();
            // Returns every category row stored for the user, in store order, with no
            // de-duplication.
            typeofGoodsCategoryReturnDetailItems = this.userNewsLetterCategoryRepository.Query.Where(x => x.UserId.Equals(userId)).ToList();
		    return typeofGoodsCategoryReturnDetailItems;
		}
    }
}
