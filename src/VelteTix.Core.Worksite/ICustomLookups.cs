/*
 * Marker interfaces, one for each custom field that has a lookup. Custom1, Custom3 to Custom12 and
 * Custom29 derive from ICustomParentLookupBase, and Custom2 and Custom30 from
 * ICustomChildLookupBase. None adds members, so each only gives its field a distinct type.
 */
namespace VelteTix.Core.Worksite
{
    public interface ICustom1Lookup : ICustomParentLookupBase { }
    public interface ICustom2Lookup : ICustomChildLookupBase { }
    public interface ICustom3Lookup : ICustomParentLookupBase { }
    public interface ICustom4Lookup : ICustomParentLookupBase { }
    public interface ICustom5Lookup : ICustomParentLookupBase { }
    public interface ICustom6Lookup : ICustomParentLookupBase { }
    public interface ICustom7Lookup : ICustomParentLookupBase { }
    public interface ICustom8Lookup : ICustomParentLookupBase { }
    public interface ICustom9Lookup : ICustomParentLookupBase { }
    public interface ICustom10Lookup : ICustomParentLookupBase { }
    public interface ICustom11Lookup : ICustomParentLookupBase { }
    public interface ICustom12Lookup : ICustomParentLookupBase { }
    public interface ICustom29Lookup : ICustomParentLookupBase { }
    public interface ICustom30Lookup : ICustomChildLookupBase { }
}
