// Stand-in for the Helpshift SDK (namespace Helpshift; in-app FAQ and support). Nothing is shown
// or sent. Records: Calls ("install <apiKey> <domainName> <appId>", "showFAQs", in call order);
// FaqShownCount, how many times the FAQ was opened after install (before install the SDK shows
// nothing).
using System.Collections.Generic;

namespace Helpshift
{
    public class HelpshiftSdk
    {
        public static readonly List<string> Calls = new List<string>();
        public static int FaqShownCount = 0;

        private static HelpshiftSdk s_pInstance;
        private bool m_bIsInstalled;

        public static HelpshiftSdk getInstance()
        {
            if (s_pInstance == null)
            {
                s_pInstance = new HelpshiftSdk();
            }
            return s_pInstance;
        }

        public void install(string apiKey, string domainName, string appId)
        {
            Calls.Add("install " + apiKey + " " + domainName + " " + appId);
            m_bIsInstalled = true;
        }

        public void showFAQs()
        {
            Calls.Add("showFAQs");
            if (m_bIsInstalled)
            {
                FaqShownCount++;
            }
        }
    }
}
