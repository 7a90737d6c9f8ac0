/*
 * Maps one account's own part number to a product detail, keeping both ids and the Account and
 * ProductDetail references, with a timestamp.
 */
using NORDEMEX.Common.Domain;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class CustomerPartNumber:Entity
    {
        public virtual ProductDetail ProductDetail {get;set;}
        public virtual Account Account {get;set;}
        public virtual int AccountId {get;set;}
        public virtual int ProductDetailId {get;set;}
        public virtual string CustomerPartNo {get;set;}
        public virtual DateTime DateTimeStamp {get;set;}
    }
}
