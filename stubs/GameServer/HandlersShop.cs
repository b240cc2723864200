// Stand-in game server: shop handlers — purchase orders and purchase results (in-app billing).
// An order (ReqCreatTradeSeq) gets an order serial and stays pending in the player's pay info;
// a result request (ReqGetBuyResult) is accepted only with a store receipt whose developer payload
// is that order serial (the Google Play purchase JSON the billing plugin hands over). The cash of
// the product comes from the offer catalogue the HTTP folder serves
// (www/purchase/conf_rechargegoods_s.xml): the player's cash is raised (pushed first as a cash
// notice), the product is recorded as bought, the spending points grow by the cash, and the
// player's alliance receives a gift (RspNoticeAddUnionGift).
using System;
using System.IO;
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
                || string.IsNullOrEmpty(req.session) || req.session.IndexOf("\"" + order.orderserial + "\"", StringComparison.Ordinal) == -1)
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

        /// <summary>Cash of a product in the served offer catalogue; -1 for an unknown product.</summary>
        private int ShopProductCash(int productId)
        {
            string path = Path.Combine(Server.WwwRoot, "purchase", "conf_rechargegoods_s.xml");
            if (!File.Exists(path))
            {
                return -1;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlNode row in doc.SelectNodes("/Conf_RichargeGoods_Tab/Conf_RichargeGoods"))
            {
                XmlNode id = row.SelectSingleNode("richargegoods_id");
                XmlNode cash = row.SelectSingleNode("richargegoods_getcashclient");
                if (id != null && cash != null && int.Parse(id.InnerText) == productId)
                {
                    return int.Parse(cash.InnerText);
                }
            }
            return -1;
        }
    }
}
