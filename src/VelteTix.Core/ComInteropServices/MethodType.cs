namespace VelteTix.Core.ComInteropServices
{
    /// <summary>
    /// The kind of a COM member, from its invoke kind.
    /// </summary>
    public enum MethodType
    {
        Method,
        PropertyGetter,
        PropertyPutter,
        PropertyPutRef
    }
}
