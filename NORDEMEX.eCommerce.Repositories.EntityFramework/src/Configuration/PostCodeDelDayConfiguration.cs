/*
 * Maps PostCodeDelDay to the All_PostCode_Delivery_Days table, with the Id key stored in a column
 * named PostCodeId. Each row holds a post code and an area code, both varchar. It also holds seven
 * weekday delivery flags from Sunday to Saturday and a congestion-charge flag.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class PostCodeDelDayConfiguration : EntityTypeConfiguration<PostCodeDelDay>
    {
        public PostCodeDelDayConfiguration()
        {
            // Primary Key
            this.HasKey(x => x.Id);

            // Properties

            this.Property(x => x.Id)
                .HasColumnName("PostCodeId");


            this.Property(x => x.PostCode)
                 .IsUnicode(false);

            this.Property(x => x.AreaCode).IsUnicode(false);

            // This day flag, the other six, and ApplyCongestionCharge below are all fixed-length
            // non-Unicode (char) columns. IsFixedLength and IsUnicode are string-property
            // settings, so these properties must stay strings.
            this.Property(x => x.DeliverSunFlag)
                .IsFixedLength()
                .IsUnicode(false);

            this.Property(x => x.DeliverMonFlag)
                .IsFixedLength()
                .IsUnicode(false);

            this.Property(x => x.DeliverTuesFlag)
                .IsFixedLength()
                .IsUnicode(false);

            this.Property(x => x.DeliverWedFlag)
                .IsFixedLength()
                .IsUnicode(false);

            this.Property(x => x.DeliverThurFlag)
                .IsFixedLength()
                .IsUnicode(false);

            this.Property(x => x.DeliverFriFlag)
                .IsFixedLength()
                .IsUnicode(false);

            this.Property(x => x.DeliverSatFlag)
                .IsFixedLength()
                .IsUnicode(false);

            this.Property(x => x.DateTimeStamp);

            this.Property(x => x.ApplyCongestionCharge)
                .IsFixedLength()
                .IsUnicode(false);

            // Table & Column Mappings
            this.ToTable("All_PostCode_Delivery_Days");
        }
    }
}
