/*
 * Holds token, user and shop data for a WeChat service session; the constructor sets most strings
 * to empty and most numbers to zero, so new instances start blank rather than null.
 */
using System;

namespace RetailPOS.Entities
{
    public class WeChatInfo
    {
        public string Token { get; set; }
        public int ExpiresIn { get; set; }
        public DateTime Expiration { get; set; }
        public long ApiExpiresIn { get; set; }
        public string RefreshToken { get; set; }
        public int Uid { get; set; }
        public string Username { get; set; }
        public int CompanyId { get; set; }
        public string Cname { get; set; }
        public int ShopId { get; set; }
        public string ShopName { get; set; }
        public int Mid { get; set; }
        public int Acid { get; set; }
        public string RefundMode { get; set; }
        public string SignKey { get; set; }

        public WeChatInfo()
        {
            Token = "";
            ExpiresIn = 0;
            // new DateTime() is DateTime.MinValue, so Expiration starts at the earliest
            // representable date until it is set.
            Expiration = new DateTime();
            ApiExpiresIn = 0;
            RefreshToken = "";
            Uid = 0;
            Username = "";
            CompanyId = 0;
            Cname = "";
            ShopId = 0;
            ShopName = "";
            Mid = 0;
            // RefundMode and SignKey are not assigned here and stay null until set.
            Acid = 0;
        }
    }
}
