/*
 * Declares one empty interface per custom profile field that has a lookup list, giving each field
 * its own type. Custom2 and Custom30 extend the child lookup base, and every other field here
 * extends the parent lookup base. Only fields 1 to 12, 29 and 30 have one.
 */
namespace VelteTix.Worksite.Services
{
    public interface ICustom1LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom2LookupService : ICustomChildLookupServiceBase { }
    public interface ICustom3LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom4LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom5LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom6LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom7LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom8LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom9LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom10LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom11LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom12LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom29LookupService : ICustomParentLookupServiceBase { }
    public interface ICustom30LookupService : ICustomChildLookupServiceBase { }
}
