/*
 * Maps the Communication entity to the Communications table, gives the key the column name
 * CommunicationId and stores all contact and message text as non-Unicode.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class CommunicationConfiguration : EntityTypeConfiguration<Communication>
    {
        public CommunicationConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            
            Property(x => x.Id).HasColumnName("CommunicationId");

            // IsUnicode(false) maps these strings to varchar, so characters outside the database
            // code page in names or message text may be lost or replaced.
            Property(x => x.UserName).IsUnicode(false);
            Property(x => x.EmailAddress).IsUnicode(false);
            // CommunicationType and CommunicationStatus get no facets and follow EF conventions
            // for their property types.
            Property(x => x.CommunicationType);
            Property(x => x.CommunicationStatus);
            Property(x => x.ContactName).IsUnicode(false);
            Property(x => x.CompanyName).IsUnicode(false);
            Property(x => x.CompanyAddress1).IsUnicode(false);
            Property(x => x.CompanyAddress2).IsUnicode(false);
            Property(x => x.CompanyAddress3).IsUnicode(false);
            Property(x => x.Town).IsUnicode(false);
            Property(x => x.County).IsUnicode(false);
            Property(x => x.PostCode).IsUnicode(false);
            // CountryId is a plain column here. No navigation or foreign-key relationship is
            // configured for it in this class.
            Property(x => x.CountryId);
            Property(x => x.TelephoneNumber).IsUnicode(false);
            Property(x => x.FaxNumber).IsUnicode(false);
            Property(x => x.MobileNumber).IsUnicode(false);
            Property(x => x.AccountNumber).IsUnicode(false);
            Property(x => x.SubjectText).IsUnicode(false);
            Property(x => x.MessageText).IsUnicode(false);
            Property(x => x.DateTimeStamp);
        
            // Table & Column Mappings
            ToTable("Communications");
        }
	}
}
