/*
 * Holds one logged API exchange: its APITrafficType, a bool Status, the request and response text
 * and a timestamp; UserId is nullable, so a record can be kept with no user.
 */
using NORDEMEX.eCommerce.Domain.Enums;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class APITraffic : Common.Domain.Entity
    {
        public virtual APITrafficType MessageType
        {
            get;
            set;
        }

        public virtual bool Status
        {
            get;
            set;
        }

        public virtual int? UserId
        {
            get;
            set;
        }

        public virtual string RequestMessage
        {
            get;
            set;
        }

        public virtual string ResponseMessage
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
