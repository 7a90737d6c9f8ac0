/*
 * Holds string constants that name remote API method paths, grouped into nested classes by
 * section, along with format suffixes and a member status enum. There are no methods and no
 * instance state, so each value is read directly as a constant, such as
 * CampaignsRelatedMethods.campaigns_send.
 */
using System.Xml.Serialization;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Acts only as a namespace-like container; its nested classes are never instantiated for their
    /// data, since every value they hold is const.
    /// </summary>
    public class MailChimpHelper
    {
        /// <summary>
        /// Each suffix begins with a dot so it can be appended directly to a method path; nothing
        /// in this class performs that join.
        /// </summary>
        public class MethodType
        {
            public const string json = ".json";
            public const string xml = ".xml";
            public const string php = ".php";
        }

        /// <summary>
        /// Members take the default values subscribed 0, unsubscribed 1 and cleaned 2, so
        /// reordering them changes any integer stored or cast from this enum. Names are lowercase,
        /// so ToString yields lowercase text.
        /// </summary>
        public enum Status
        {
            subscribed,
            unsubscribed,
            cleaned
        }

        /// <summary>
        /// Paths take the form section/action, and the section part matches the class name's
        /// prefix.
        /// </summary>
        public class AutomationsRelatedMethods
        {
            /// <summary>
            /// These are C# const fields, so their values are compiled into any assembly that uses
            /// them; changing a value means rebuilding those callers too.
            /// </summary>
            public const string automations_list = "automations/list";
            public const string automations_pause = "automations/pause";
            public const string automations_start = "automations/start";
        }

        /// <summary>
        /// Constant names use underscores where the path uses a slash or hyphen, for example
        /// campaigns_schedule_batch maps to campaigns/schedule-batch.
        /// </summary>
        public class CampaignsRelatedMethods
        {
            public const string campaigns_content = "campaigns/content";
            public const string campaigns_create = "campaigns/create";
            public const string campaigns_delete = "campaigns/delete";
            public const string campaigns_list = "campaigns/list";
            public const string campaigns_pause = "campaigns/pause";
            public const string campaigns_ready = "campaigns/ready";
            public const string campaigns_replicate = "campaigns/replicate";
            public const string campaigns_resume = "campaigns/resume";
            public const string campaigns_schedule_batch = "campaigns/schedule-batch";
            public const string campaigns_schedule = "campaigns/schedule";
            public const string campaigns_segment_test = "campaigns/segment-test";
            public const string campaigns_send = "campaigns/send";
            public const string campaigns_send_test = "campaigns/send-test";
            public const string campaigns_template_content = "campaigns/template-content";
            public const string campaigns_unschedule = "campaigns/unschedule";
            public const string campaigns_update = "campaigns/update";
        }

        /// <summary>
        /// Covers adding, deleting and listing ecommerce orders.
        /// </summary>
        public class EcommRelatedMethods
        {
            public const string ecomm_order_add = "ecomm/order-add";
            public const string ecomm_order_del = "ecomm/order-del";
            public const string ecomm_orders = "ecomm/orders";
        }

        /// <summary>
        /// Covers adding, deleting, listing and updating folders.
        /// </summary>
        public class FoldersRelatedMethods
        {
            public const string folders_add = "folders/add";
            public const string folders_del = "folders/del";
            public const string folders_list = "folders/list";
            public const string folders_update = "folders/update";
        }

        /// <summary>
        /// Declares no paths, so no constants exist for this section.
        /// </summary>
        public class GalleryRelatedMethods
        {
        }

        /// <summary>
        /// Holds the largest set of paths, covering list members, interest groups and groupings,
        /// merge variables, segments, static segments and webhooks.
        /// </summary>
        public class ListsRelatedMethods
        {
            public const string lists_abuse_reports = "lists/abuse-reports";
            public const string lists_activity = "lists/activity";
            public const string lists_batch_subscribe = "lists/batch-subscribe";
            public const string lists_batch_unsubscribe = "lists/batch-unsubscribe";
            public const string lists_clients = "lists/clients";
            public const string lists_growth_history = "";
            public const string lists_interest_group_add = "lists/interest-group-add";
            public const string lists_interest_group_del = "lists/interest-group-del";
            public const string lists_interest_group_update = "lists/interest-group-update";
            public const string lists_interest_grouping_add = "lists/interest-grouping-add";
            public const string lists_interest_grouping_del = "lists/interest-grouping-del";
            public const string lists_interest_grouping_update = "lists/interest-grouping-update";
            public const string lists_interest_groupings = "lists/interest-groupings";
            public const string lists_list = "lists/list";
            public const string lists_locations = "lists/locations";
            public const string lists_member_activity = "lists/member-activity";
            public const string lists_member_info = "lists/member-info";
            public const string lists_members = "lists/members";
            public const string lists_merge_var_add = "lists/merge-var-add";
            public const string lists_merge_var_del = "lists/merge-var-del";
            public const string lists_merge_var_reset = "lists/merge-var-reset";
            public const string lists_merge_var_set = "lists/merge-var-set";
            public const string lists_merge_var_update = "lists/merge-var-update";
            public const string lists_merge_vars = "lists/merge-vars";
            public const string lists_segment_add = "lists/segment-add";
            public const string lists_segment_del = "lists/segment-del";
            public const string lists_segment_test = "lists/segment-test";
            public const string lists_segment_update = "lists/segment-update";
            public const string lists_segments = "lists/segments";
            public const string lists_static_segment_add = "lists/static-segment-add";
            public const string lists_static_segment_del = "lists/static-segment-del";
            public const string lists_static_segment_members_add = "lists/static-segment-members-add";
            public const string lists_static_segment_members_del = "lists/static-segment-members-del";
            public const string lists_static_segment_reset = "lists/static-segment-reset";
            public const string lists_static_segments = "lists/static-segments";
            /// <summary>
            /// Single-member subscribe and unsubscribe sit beside the batch variants above; each is
            /// a distinct path.
            /// </summary>
            public const string lists_subscribe = "lists/subscribe";
            public const string lists_unsubscribe = "lists/unsubscribe";
            public const string lists_update_member = "lists/update-member";
            public const string lists_webhook_add = "lists/webhook-add";
            public const string lists_webhook_del = "lists/webhook-del";
            public const string lists_webhooks = "lists/webhooks";
        }

        /// <summary>
        /// This class and the classes below it declare no members.
        /// </summary>
        public class HelperRelatedMethods
        {
        }

        public class ReportsRelatedMethods
        {
        }

        public class TemplatesRelatedMethods
        {
        }

        public class UsersRelatedMethods
        {
        }

        public class VipRelatedMethods
        {
        }

        public class GoalRelatedMethods
        {
        }

        public class ConversationsRelatedMethods
        {
        }
    }
}
