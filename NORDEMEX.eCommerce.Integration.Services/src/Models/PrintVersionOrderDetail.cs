/*
 * Pairs one order header with its SpecialOrderHistoryLine rows. The list is null until it is
 * assigned.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    public class PrintVersionOrderDetail
    {
        public UserOrderHistoryHeaderDetail UserOrderHistoryHeaderDetail { get; set; }

        public List<SpecialOrderHistoryLine> SpecialOrderHistoryLines { get; set; }
    }
}
