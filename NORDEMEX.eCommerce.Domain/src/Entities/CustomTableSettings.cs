/*
 * Holds settings for a named table: a CustomTableConfigType, five free-form string slots from
 * Config1 to Config5, and a timestamp.
 */
using NORDEMEX.eCommerce.Domain.Enums;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class CustomTableSettings : Common.Domain.Entity
    {
        public virtual string TableName 
        { 
            get; 
            set; 
        }

        public virtual CustomTableConfigType ConfigType 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// The class gives the five slots no meaning of its own; what each holds depends on
        /// ConfigType and on the code that reads it.
        /// </summary>
        public virtual string Config1 
        { 
            get; 
            set; 
        }

        public virtual string Config2 
        { 
            get; 
            set; 
        }

        public virtual string Config3 
        { 
            get; 
            set; 
        }

        public virtual string Config4 
        { 
            get; 
            set; 
        }

        public virtual string Config5 
        { 
            get; 
            set; 
        }

        public virtual DateTime DateTimeStamp 
        { 
            get; 
            set; 
        }
    }
}
