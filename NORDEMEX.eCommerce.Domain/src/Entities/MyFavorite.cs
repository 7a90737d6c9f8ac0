using System;
using System.ComponentModel.DataAnnotations.Schema;
using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// This is a mapping of table MyFavorite
    /// </summary>
    public class MyFavorite : Entity
    {
        ///// <summary>
        ///// Gets or sets (skey) Primary Key of User Table
        ///// </summary>
        public int UserId  { get; set; }

        ///// <summary>
        ///// Gets or sets (skey) Primary Key of table ProductDetail
        ///// </summary>
        public int ProductDetailId   { get; set; }

        /// <summary>
        /// Gets or sets Quantity
        /// </summary>
        public int Quantity  { get; set; }

        /// <summary>
        /// Gets or sets DateAdded     
        /// </summary>
        public DateTime DateAdded   { get; set; }

        /// <summary>
        /// Gets or sets Associated User
        /// </summary>
        public virtual User Users { get; set; }

        /// <summary>
        /// Gets or sets Associated Product Detail
        /// </summary>
        public virtual ProductDetail ProductDetails { get; set; }
    }
}
