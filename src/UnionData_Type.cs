/// <summary>
/// Which part of the alliance ALManageService.reqChangeUnionSimpleData changes; the value is sent
/// as CmdReqChangeUnionInfo.type.
/// </summary>
public enum UnionData_Type
{
    UNION_DESC = 1,
    UNION_PIC = 2,
}
