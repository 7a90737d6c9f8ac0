/*
 * Describes one column of a named table: a description, a required flag, generated and default
 * values, a SortOrder, two visibility flags and a timestamp.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class CustomColumnSetting : Common.Domain.Entity
    {
        public virtual string TableName
        {
            get;
            set;
        }
        
        public virtual string ColumnName
        {
            get;
            set;
        }

        public virtual string Description
        {
            get;
            set;
        }

        public virtual bool Required
        {
            get;
            set;
        }

        /// <summary>
        /// GeneratedValue and DefaultValue are strings whatever type the column itself holds.
        /// </summary>
        public virtual string GeneratedValue
        {
            get;
            set;
        }

        public virtual string DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// SortOrder is a plain int, and nothing here stops two settings from sharing one.
        /// </summary>
        public virtual int SortOrder
        {
            get;
            set;
        }

        public virtual bool ShowAllColumn
        {
            get;
            set;
        }

        public virtual bool Visible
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
