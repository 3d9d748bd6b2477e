/*
 * Describes one user account: identity, tokens, role, password fields, staff links, wallet,
 * counters, rate, deposit, company data and popup image.
 */
using GartaFen.Const.Enum;
using System;

namespace GartaFen.Data.Model.Response
{
    public class UserModel
    {
        /// <summary>
        /// ID and StoreID are nullable, so an absent ID stays distinct from 0.
        /// </summary>
        public int? ID { get; set; }
        public int? StoreID { get; set; }
        public string? StoreName { get; set; }
        public string? TokenJwt { get; set; }
        public string? RefreshToken { get; set; }
        public string? UserName { get; set; }
        public string? FullName { get; set; }
        public string? Email { get; set; }
        public RoleAccountEnum Role { get; set; }
        public string? Phone { get; set; }
        /// <summary>
        /// Password and PasswordConfirm are plain text properties; nothing here checks that they
        /// match.
        /// </summary>
        public string? Password { get; set; }
        public string? PasswordConfirm { get; set; }
        public string? Address { get; set; }
        public DateTime? BirthDay { get; set; }
        public int Status { get; set; }
        public int SalerID { get; set; }
        public string Saler { get; set; }
        public int StaffOrderID { get; set; }
        /// <summary>
        /// TotalWallet, Reward and AmountLeft are text, while AmountLeftWallet, ExchangeRate and
        /// Deposit are decimals, so only the latter can be used in arithmetic directly.
        /// </summary>
        public string TotalWallet { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Note { get; set; }
        public string Reward { get; set; }
        public string AmountLeft { get; set; }
        public decimal AmountLeftWallet { get; set; }
        public string Photo { get; set; }
        public int CartCount { get; set; }
        public int NotifyCount { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal Deposit { get; set; }
        public string CompanyName { get; set; }
        public string CompanyTaxNumber { get; set; }
        public string CompanyAddress { get; set; }
        public string ContentBanking { get; set; }
        public string PopupIMG { get; set; }
        public bool GiaLai { get; set; }
    }
}
