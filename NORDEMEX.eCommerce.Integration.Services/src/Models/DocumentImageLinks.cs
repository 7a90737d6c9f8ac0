using System;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    /// <summary>
    /// Gathers, from several tables, what is needed to find a document image. Each source table is
    /// named above its fields.
    /// </summary>
    public class DocumentImageLinks
    {
        //from table ASDistLedger
        public virtual string ASDIdentityThisDoc { get; set; }
        //from table ADLedger
        public virtual string ADLDocNoThisDoc { get; set; }
        public virtual int ADLDocNo { get; set; }
        public virtual string ADLRef { get; set; }
        //from table ADDocRef
        public virtual DateTime ADDDateCreated { get; set; }
        //from table ASRetailer
        public virtual string ASRArchiveFolder { get; set; }
        //from table ADNote
        public virtual string ASNBitmap { get; set; }
        public virtual string ASNBitmapPos { get; set; }
        /// <summary>
        /// Not tied to any table; it holds a temporary folder path.
        /// </summary>
        public virtual string TempFolder { get; set; }
    }
}
