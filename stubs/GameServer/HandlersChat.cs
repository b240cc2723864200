// Stand-in chat server: translation. It cannot translate: the answer is the source text marked
// with the target language ("[en] text"), the detected source language in param (from the
// letters: Arabic, Thai, Cyrillic, Chinese, else English), and the source text itself so the
// client can match the answer to its request. An empty text or target is answered with result 1.
using chat;

namespace GameServer
{
    public partial class GameHandlers
    {
        [ChatHandles(ChatCmdID.ReqTranslator)]
        private CSChatInfo Translator(CSChatInfo request)
        {
            CmdReqTranslator req = request.req_translator;
            string text = req != null && req.trans_info != null ? req.trans_info.text : null;
            string to = req != null && req.trans_info != null ? req.trans_info.to_lan : null;

            CSChatInfo reply = new CSChatInfo();
            reply.cmd = ChatCmdID.RspTranslator;
            reply.rsp_translator = new CmdRspTranslator();
            reply.rsp_translator.src_text = text;
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(to))
            {
                reply.result = 1;
                return reply;
            }
            reply.rsp_translator.param = ChatDetectLanguage(text);
            reply.rsp_translator.trans_info = new TranslatorInfo();
            reply.rsp_translator.trans_info.to_lan = to;
            reply.rsp_translator.trans_info.text = "[" + to + "] " + text;
            return reply;
        }

        private static string ChatDetectLanguage(string text)
        {
            foreach (char c in text)
            {
                // Arabic letters, also in the presentation forms the client's shaping (LM.fixArab) sends.
                if ((c >= '\u0600' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFC')) return "ar";
                if (c >= '\u0E00' && c <= '\u0E7F') return "th";
                if (c >= '\u0400' && c <= '\u04FF') return "ru";
                if (c >= '\u4E00' && c <= '\u9FFF') return "zh";
            }
            return "en";
        }
    }
}
