// Stand-in for the TalkingData Game Analytics SDK's player account. Nothing is sent.
// Records: Accounts, every account set with SetAccount, holding what was set on it (id, type,
// name, level, game server).
using System.Collections.Generic;

public class TDGAAccount
{
    public static readonly List<TDGAAccount> Accounts = new List<TDGAAccount>();

    public string accountId;
    public AccountType accountType = AccountType.ANONYMOUS;
    public string accountName;
    public int level;
    public string gameServer;

    public static TDGAAccount SetAccount(string accountId)
    {
        TDGAAccount pAccount = new TDGAAccount();
        pAccount.accountId = accountId;
        Accounts.Add(pAccount);
        return pAccount;
    }

    public void SetAccountType(AccountType type)
    {
        accountType = type;
    }

    public void SetAccountName(string name)
    {
        accountName = name;
    }

    public void SetLevel(int level)
    {
        this.level = level;
    }

    public void SetGameServer(string gameServer)
    {
        this.gameServer = gameServer;
    }
}
