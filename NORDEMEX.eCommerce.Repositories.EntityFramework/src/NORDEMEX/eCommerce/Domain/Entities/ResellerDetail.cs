/*
 * Result types for the reseller search: ResellerResult wraps a list of ResellerDetail records,
 * each holding the contact, address and coordinate fields that ResellerRepository.GetResellers
 * copies from the stored procedure's columns.
 */
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ResellerResult
    {
        public ResellerResult()
        {
            // Starts as an empty list, so a search with no matches yields zero resellers rather
            // than null, and GetResellers can add rows straight away.
            Resellers = new System.Collections.Generic.List<ResellerDetail>();
        }
        public List<ResellerDetail> Resellers { get; set; }
    }
    public class ResellerDetail
    {
        public string AccountName { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public string URL { get; set; }

        public string MediaPath { get; set; }  

        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string PostCode { get; set; }
        public string Region { get; set; } 
       
        public decimal Latitude { get; set; }
       
        public decimal Longitude { get; set; }
       
        public string LocationList { get; set; }
        public string LocationId { get; set; }
        

    }  
   
}
