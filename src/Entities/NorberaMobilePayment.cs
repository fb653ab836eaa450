/*
 * Extends a mobile payment with a pay-way string derived from its method code.
 */
using RetailPOS.cls;
using RetailPOS.Enums;

namespace RetailPOS.Entities
{
    public class NorberaMobilePayment : MobilePayment
    {

        public string PayWay {
            get {
                // Any other method code yields alipay.
                return MethodWid == PaymentCode.WECHATPAYAPI ? "weixin" : "alipay";
            }
        } 
    }
}
