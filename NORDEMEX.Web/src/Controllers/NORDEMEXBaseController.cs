/*
 * Gives derived MVC controllers three repositories that share one DbContext per controller
 * instance, plus a lazily built UrlHelper and helpers for finding the session's user and an "AR
 * Customer" account. The field initializer runs before the constructor body, so the context exists
 * by the time the repositories are built. RedirectToHomePage removes extra route values from the
 * live request before it redirects.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;

namespace NORDEMEX.Web.Controllers
{
    public class NORDEMEXBaseController : Controller
    {

        /// <summary>
        /// Built with the argument true, once per controller instance. All three repositories below
        /// receive this same context.
        /// </summary>
        public NORDEMEXDbContext dbContextReadOnly = new NORDEMEXDbContext(true);

        protected IAccountRepository accountRepository { get; set; }
        //instance of the systemConfigurationRepository to retrieve system configuration values
        protected ISystemConfigurationRepository systemConfigurationRepository { get; set; }
        protected IUserRepository userRepository { get; set; }

        private UrlHelper _urlHelper;

        protected UrlHelper UrlHelper
        {
            // Built from Request.RequestContext on first access and reused afterwards. Request is
            // null until the controller has a context, so read this only after Initialize has run.
            get { return _urlHelper ?? (_urlHelper = new UrlHelper(Request.RequestContext)); }
        }

        protected override void Initialize(RequestContext requestContext)
        {
            base.Initialize(requestContext);
        }

        public NORDEMEXBaseController()
        {
            userRepository = new UserRepository(dbContextReadOnly);

            systemConfigurationRepository = new SystemConfigurationRepository(dbContextReadOnly);

            accountRepository = new AccountRepository(dbContextReadOnly);
        }

        //redirect to the home page
        public ActionResult RedirectToHomePage()
        {
            // This UrlHelper wraps the current request's own RequestContext, so the removals below
            // change the live route data. RedirectToAction would otherwise reuse those values.
            var urlHelper = new UrlHelper(HttpContext.Request.RequestContext);
            var routeValueDictionary = new RouteValueDictionary(urlHelper.RequestContext.RouteData.Values);
            // Keys are copied into a list first, so removing entries inside the loop does not
            // change the collection being enumerated.
            var keyList = new List<string>(routeValueDictionary.Keys);
            string[] knownKeys = new string[] { "Area", "Controller", "Action" };
            foreach (var key in keyList)
            {
                // The check ignores case. For route values {controller=Product, action=Detail,
                // id=5}, only id is removed.
                if (!knownKeys.Contains(key, StringComparer.CurrentCultureIgnoreCase))
                    urlHelper.RequestContext.RouteData.Values.Remove(key);
            }
            return RedirectToAction("Index", "Home", new { param = "" });
        }

        /// <summary>
        /// Get The User
        /// </summary>
        /// <returns></returns>
        public User GetUser()
        {
            // userId stays 0 when there is no session or no "UserId" entry. In that case null is
            // returned without querying.
            int userId = 0;

            if (Session != null && Session["UserId"] != null)
                userId = Convert.ToInt32(Session["UserId"]);

            // SingleOrDefault returns null when no user has this id and throws if more than one
            // does.
            return userId > 0 ? userRepository.Query.SingleOrDefault(u => u.Id == userId) : null;
        }

        /// <summary>
        /// Get the details for the current BackOffice customer
        /// </summary>
        /// <param name="accountId">Id of Account Entity</param>
        /// <returns></returns>
        protected Account GetBackOfficeCustomer(int accountId)
        {
            // Returns null when the id is missing or when the account's Type is anything other
            // than "AR Customer".
            return accountRepository.Query.SingleOrDefault(d => d.Type == "AR Customer" && d.Id == accountId);
        }
    }
}
