// Stand-in game server: shop handlers — purchase orders and purchase results (in-app billing).
// An order (ReqCreatTradeSeq) gets an order serial and stays pending in the player's pay info;
// a result request (ReqGetBuyResult) is accepted only with a store receipt for it: on Google Play
// the purchase JSON the billing plugin hands over, whose developer payload is that order serial; on
// the App Store (pay type 1) the base64 receipt the StoreKit plugin hands over, naming the order's
// product by its App Store id (Resources/conf/conf_purchaseid_c.xml beside the server). The cash of
// the product comes from the offer catalogue the HTTP folder serves
// (www/purchase/conf_rechargegoods_s.xml): the player's cash is raised (pushed first as a cash
// notice), the product is recorded as bought, the spending points grow by the cash, and the
// player's alliance receives a gift (RspNoticeAddUnionGift).
using System;
using System.IO;
using System.Text;
using System.Xml;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        private int shopOrderCounter;

        [Handles(CmdID.ReqCreatTradeSeq)]
        private CsInfo CreatTradeSeq(CsInfo request)
        {
            CmdReqCreatTradeSeq req = request.ext_info1.req_create_trade_seq;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspCreatTradeSeq;
            if (ShopProductCash(req.product_id) < 0)
            {
                reply.result = 1;
                return reply;
            }

            shopOrderCounter++;
            PayInfo order = new PayInfo();
            order.orderserial = "ORD" + State.User.base_info.uin + "-" + State.Now + "-" + shopOrderCounter;
            order.product_id = req.product_id;
            order.create_time = (uint)State.Now;
            order.pay_type = req.pay_type;
            ShopSetPendingOrder(req.pay_type, order);
            Server.Log("trade " + order.orderserial + " product " + order.product_id + " pay type " + order.pay_type);

            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_create_trade_seq = new CmdRspCreatTradeSeq();
            reply.ext_info1.rsp_create_trade_seq.pay_info = order;
            return reply;
        }

        [Handles(CmdID.ReqGetBuyResult)]
        private CsInfo GetBuyResult(CsInfo request)
        {
            CmdReqGetBuyResult req = request.ext_info1.req_get_buy_result;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetBuyResult;
            // Refused or not, the reply carries the request's GUID: the client's per-transaction
            // verifier (AppleVerifyPayControler) waits for it to report the result.
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_get_buy_result = new CmdRspGetBuyResult();
            reply.ext_info1.rsp_get_buy_result.guid = req.guid;

            PayInfo order = ShopPendingOrder(req.pay_type);
            int cash = order == null ? -1 : ShopProductCash(order.product_id);
            if (order == null || string.IsNullOrEmpty(order.orderserial) || cash < 0
                || string.IsNullOrEmpty(req.session) || !ShopReceiptMatches(req.pay_type, req.session, order))
            {
                Server.Log("buy result refused: no pending order or receipt does not match");
                reply.result = 1;
                return reply;
            }

            DBPay pay = State.User.pay;
            State.User.base_info.cash += cash;
            if (pay.product_id.IndexOf(order.product_id) == -1)
            {
                pay.product_id.Add(order.product_id);
            }
            if (pay.product_level.IndexOf(order.product_id) == -1)
            {
                pay.product_level.Add(order.product_id);
            }
            pay.normal_points += cash;
            pay.act_points += cash;
            ShopSetPendingOrder(req.pay_type, new PayInfo());
            Server.Log("paid " + order.orderserial + ": +" + cash + " cash");

            CsInfo cashNotice = new CsInfo();
            cashNotice.cmd = CmdID.RspNoticeCashOrGoodsUpdate;
            cashNotice.ext_info = new CsExtInfo();
            cashNotice.ext_info.rsp_notice_cash_or_goods_update = new CmdRspNoticeCashOrGoodsUpdate();
            cashNotice.ext_info.rsp_notice_cash_or_goods_update.cash = State.User.base_info.cash;
            Server.Push(cashNotice);
            // A member's purchase brings the whole alliance a gift.
            AllianceGiveGift(1);

            reply.ext_info1.rsp_get_buy_result.pay = pay;
            reply.ext_info1.rsp_get_buy_result.orderserial = order.orderserial;
            return reply;
        }

        /// <summary>Pay type 1 is the App Store, any other Google Play.</summary>
        private PayInfo ShopPendingOrder(int payType)
        {
            if (State.User.pay == null)
            {
                State.User.pay = new DBPay();
            }
            return payType == 1 ? State.User.pay.ios_pay_info_list : State.User.pay.google_pay_info_list;
        }

        private void ShopSetPendingOrder(int payType, PayInfo order)
        {
            ShopPendingOrder(payType);
            if (payType == 1)
            {
                State.User.pay.ios_pay_info_list = order;
            }
            else
            {
                State.User.pay.google_pay_info_list = order;
            }
        }

        /// <summary>Whether a receipt is the store's for the order: an App Store one (pay type 1) names the
        /// order's product by its App Store id, a Google Play one carries the order serial.</summary>
        private bool ShopReceiptMatches(int payType, string receipt, PayInfo order)
        {
            if (payType != 1)
            {
                return receipt.IndexOf("\"" + order.orderserial + "\"", StringComparison.Ordinal) != -1;
            }
            string purchaseId = ShopCatalogueValue(order.product_id, "richargegoods_richargeid");
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "conf", "conf_purchaseid_c.xml"));
            XmlNode storeId = doc.SelectSingleNode("/Conf_PurchaseID_Tab/Conf_PurchaseID[purchaseid_id='" + purchaseId + "']/purchaseid_ios");
            try
            {
                receipt = Encoding.UTF8.GetString(Convert.FromBase64String(receipt));
            }
            catch (FormatException)
            {
                return false;
            }
            return storeId != null && receipt.IndexOf("\"product_id\":\"" + storeId.InnerText + "\"", StringComparison.Ordinal) != -1;
        }

        /// <summary>Cash of a product in the served offer catalogue; -1 for an unknown product.</summary>
        private int ShopProductCash(int productId)
        {
            string cash = ShopCatalogueValue(productId, "richargegoods_getcashclient");
            return cash == null ? -1 : int.Parse(cash);
        }

        /// <summary>A field of a product's row in the served offer catalogue; null for an unknown product.</summary>
        private string ShopCatalogueValue(int productId, string field)
        {
            string path = Path.Combine(Server.WwwRoot, "purchase", "conf_rechargegoods_s.xml");
            if (!File.Exists(path))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlNode row in doc.SelectNodes("/Conf_RichargeGoods_Tab/Conf_RichargeGoods"))
            {
                XmlNode id = row.SelectSingleNode("richargegoods_id");
                XmlNode value = row.SelectSingleNode(field);
                if (id != null && value != null && int.Parse(id.InnerText) == productId)
                {
                    return value.InnerText;
                }
            }
            return null;
        }
    }
}
