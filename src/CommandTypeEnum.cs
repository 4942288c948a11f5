/*
 * Lists command value kinds numbered from 1; zero is no member.
 */
namespace IxtaVan
{
    public enum CommandTypeEnum
    {
        Filespec = 1,
        ShortDateString,
        LongDateString,
        Value,
        RegExpression,
        Flag,
        ExistingFile
    }
}
