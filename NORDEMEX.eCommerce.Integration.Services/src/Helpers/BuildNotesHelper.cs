/*
 * Converts a BuildNotes record of five string fields to and from JSON with Json.NET. Both methods
 * log failures through log4net instead of throwing, and they share only that logger. Text written
 * by SerializeNotes reads back through DeserializeNotes into the same field values.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Web;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    public class BuildNotesHelper
    {
        private static readonly log4net.ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public class BuildNotes
        {
            public string BuildCode { get; set; }
            public string FreeText { get; set; }
            public string OptionIds { get; set; }
            public string NewProductCode { get; set; }
            public string ProductDescription { get; set; }
        }

        public static string SerializeNotes(BuildNotesHelper.BuildNotes buildNotes)
        {
            // Stays empty if serialization throws, so callers get an empty string rather than an
            // exception.
            string serializedNotes = string.Empty;
            try
            {
                serializedNotes = JsonConvert.SerializeObject(buildNotes);
            }
            catch (Exception ex)
            {
                logger.Error("SerializeNotes : ", ex);
            }
            return serializedNotes;
        }

        public static BuildNotesHelper.BuildNotes DeserializeNotes(string buildNotes)
        {
            // Starts as an empty instance, so blank input or a failed parse returns an object
            // whose fields are all null, not null itself.
            BuildNotesHelper.BuildNotes deserializedNotes = new BuildNotes();
            try
            {
                if (!string.IsNullOrWhiteSpace(buildNotes))
                    deserializedNotes = JsonConvert.DeserializeObject<BuildNotesHelper.BuildNotes>(buildNotes);
            }
            catch (Exception ex)
            {
                logger.Error("DeserializeNotes : ", ex);
            }
            return deserializedNotes;
        }
    }
}
