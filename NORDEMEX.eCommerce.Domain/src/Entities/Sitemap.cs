/*
 * Stores, for each search engine and page type, a change frequency and a priority, both as
 * strings, plus a timestamp.
 */
using System;
using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class Sitemap : Entity
    {        
        public string SearchEngineName { get; set; }
        public string WebPageType { get; set; }
        public string ChangeFrequency { get; set; }
        public string Priority { get; set; }
        public DateTime DateTimeStamp { get; set; }              
    }
}
