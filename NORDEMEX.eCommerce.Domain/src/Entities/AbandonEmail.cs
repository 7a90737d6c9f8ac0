/*
 * Holds a reminder e-mail setting: send time and user type as strings, a reminder number, template
 * id, subject, timestamp and the WebContent used as its template.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class AbandonEmail : Common.Domain.Entity
    {
        /// <summary>
        /// SendTime is a string rather than a DateTime, so its format is set by whatever writes it.
        /// </summary>
        public virtual string SendTime
        {
            get;
            set;
        }
        public virtual string UserType
        {
            get;
            set;
        }

        public virtual int Reminder
        {
            get;
            set;
        }

        public virtual int EmailTemplateId
        {
            get;
            set;
        }

        public virtual string Subject
        {
            get;
            set;
        }

        public virtual DateTime DateTimeStamp
        {
            get;
            set;
        }


        public virtual WebContent AbandonEmailTemplate
        {
            get;
            set;
        }
    }
}
