// Stand-in for the TalkingData Game Analytics SDK's account types (TDGAAccount.SetAccountType).
public enum AccountType
{
    ANONYMOUS = 0
}
