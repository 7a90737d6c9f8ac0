/*
 * Holds one configuration row: a type string, fifteen generic string columns whose meaning this
 * class does not fix, notes, a timestamp, category fields, an optional role id, a help link, a
 * release version and a setup flag. The constructor gives DictionaryUserBuyingSchemes an empty
 * list, so a new instance can take buying schemes without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    ///   Represents LoadSystemConfiguration for the system
    ///   </summary>
    public class SystemConfiguration : Entity
    {
        public virtual string SystemConfigType { get; set; }

        /// <summary>
        /// All fifteen columns are plain strings, so any numbers, flags or dates stored in them
        /// must be parsed by the reader.
        /// </summary>
        public virtual string SystemConfigColumn1 { get; set; }


        public virtual string SystemConfigColumn2 { get; set; }


        public virtual string SystemConfigColumn3 { get; set; }


        public virtual string SystemConfigColumn4 { get; set; }


        public virtual string SystemConfigColumn5 { get; set; }


        public virtual string SystemConfigColumn6 { get; set; }


        public virtual string SystemConfigColumn7 { get; set; }


        public virtual string SystemConfigColumn8 { get; set; }


        public virtual string SystemConfigColumn9 { get; set; }


        public virtual string SystemConfigColumn10 { get; set; }


        public virtual string SystemConfigColumn11 { get; set; }


        public virtual string SystemConfigColumn12 { get; set; }


        public virtual string SystemConfigColumn13 { get; set; }


        public virtual string SystemConfigColumn14 { get; set; }


        public virtual string SystemConfigColumn15 { get; set; }


        public virtual string Notes { get; set; }


        public virtual DateTime DateTimeStamp { get; set; }


        public virtual string MainCategory { get; set; }


        public virtual string SubCategory { get; set; }


        /// <summary>
        /// RoleId is a nullable Guid, so a row may have no role.
        /// </summary>
        public virtual Guid? RoleId { get; set; }


        public virtual string HelpTextHyperLink { get; set; } 


        public virtual string ReleaseVersion { get; set; }
        public virtual bool? SetupOnSite { get; set; }

        public virtual IList<UserBuyingScheme> DictionaryUserBuyingSchemes { get; set; }

        public SystemConfiguration()
        {
            DictionaryUserBuyingSchemes = new List<UserBuyingScheme>();
        }
    }
}
