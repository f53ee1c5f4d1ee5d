using System;
using System.ComponentModel;

namespace VelteTix.Worksite.Domain
{
/// <summary>
/// Id is the unique string id and WorkspaceId the numeric relative id, matching
/// IFolder.WorkspaceId. Custom fields mirror IDocument, except that 17 to 20 are double? rather
/// than int? and there is no Custom31.
/// </summary>
public interface IWorkspace
{
    /// <summary>
    /// Gets the unique Worksite Id
    /// </summary>
    string Id { get; set; }

    /// <summary>
    /// Gets the relative Id of the folder
    /// </summary>
    int WorkspaceId { get; set; }

    /// <summary>
    /// Gets the name of the folder
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// Gets the description for the folder
    /// </summary>
    string Description { get; set; }

    /// <summary>
    /// Gets the database id
    /// </summary>
    string Database { get; set; }

    /// <summary>
    /// Gets the owner id of the folder
    /// </summary>
    string OwnerId { get; set; }

    /// <summary>
    /// Gets the security level of the folder
    /// </summary>
    [DefaultValue(SecurityType.Default)]
    string DefaultVisibility { get; set; }

    /// <summary>
    /// Gets the first custom attribute
    /// </summary>
    string Custom1 { get; set; }

    /// <summary>
    /// Gets the first custom attribute description
    /// </summary>
    string Custom1Description { get; set; }

    /// <summary>
    /// Gets the second custom attribute
    /// </summary>
    string Custom2 { get; set; }

    /// <summary>
    /// Gets the second custom attribute description
    /// </summary>
    string Custom2Description { get; set; }

    /// <summary>
    /// Gets the third custom attribute
    /// </summary>
    string Custom3 { get; set; }

    /// <summary>
    /// Gets the third custom attribute description
    /// </summary>
    string Custom3Description { get; set; }

    /// <summary>
    /// Gets the forth custom attribute
    /// </summary>
    string Custom4 { get; set; }

    /// <summary>
    /// Gets the forth custom attribute description
    /// </summary>
    string Custom4Description { get; set; }

    /// <summary>
    /// Gets the fifth custom attribute
    /// </summary>
    string Custom5 { get; set; }

    /// <summary>
    /// Gets the fifth custom attribute description
    /// </summary>
    string Custom5Description { get; set; }

    /// <summary>
    /// Gets the six custom attribute
    /// </summary>
    string Custom6 { get; set; }

    /// <summary>
    /// Gets the six custom attribute description
    /// </summary>
    string Custom6Description { get; set; }

    /// <summary>
    /// Gets the seventh custom attribute
    /// </summary>
    string Custom7 { get; set; }

    /// <summary>
    /// Gets the seventh custom attribute description
    /// </summary>
    string Custom7Description { get; set; }

    /// <summary>
    /// Gets the eighth custom attribute
    /// </summary>
    string Custom8 { get; set; }

    /// <summary>
    /// Gets the eighth custom attribute description
    /// </summary>
    string Custom8Description { get; set; }

    /// <summary>
    /// Gets the nineth custom attribute
    /// </summary>
    string Custom9 { get; set; }

    /// <summary>
    /// Gets the nineth custom attribute description
    /// </summary>
    string Custom9Description { get; set; }

    /// <summary>
    /// Gets the tenth custom attribute
    /// </summary>
    string Custom10 { get; set; }

    /// <summary>
    /// Gets the tenth custom attribute description
    /// </summary>
    string Custom10Description { get; set; }

    /// <summary>
    /// Gets the eleventh custom attribute
    /// </summary>
    string Custom11 { get; set; }

    /// <summary>
    /// Gets the eleventh custom attribute description
    /// </summary>
    string Custom11Description { get; set; }

    /// <summary>
    /// Gets the twelth custom attribute
    /// </summary>
    string Custom12 { get; set; }

    /// <summary>
    /// Gets the twelth custom attribute description
    /// </summary>
    string Custom12Description { get; set; }

    /// <summary>
    /// Gets the thirteenth custom attribute
    /// </summary>
    string Custom13 { get; set; }

    /// <summary>
    /// Gets the fourteenth custom attribute
    /// </summary>
    string Custom14 { get; set; }

    /// <summary>
    /// Gets the fifteenth custom attribute
    /// </summary>
    string Custom15 { get; set; }

    /// <summary>
    /// Gets the sixteenth custom attribute
    /// </summary>
    string Custom16 { get; set; }

    /// <summary>
    /// Gets the seventeenth custom attribute
    /// </summary>
    double? Custom17 { get; set; }

    /// <summary>
    /// Gets the eighteenth custom attribute
    /// </summary>
    double? Custom18 { get; set; }

    /// <summary>
    /// Gets the nineteenth custom attribute
    /// </summary>
    double? Custom19 { get; set; }

    /// <summary>
    /// Gets the twentieth custom attribute
    /// </summary>
    double? Custom20 { get; set; }

    /// <summary>
    /// Gets the twenty first custom attribute
    /// </summary>
    DateTime? Custom21 { get; set; }

    /// <summary>
    /// Gets the twenty second custom attribute
    /// </summary>
    DateTime? Custom22 { get; set; }

    /// <summary>
    /// Gets the twenty third custom attribute
    /// </summary>
    DateTime? Custom23 { get; set; }

    /// <summary>
    /// Gets the twenty fourth custom attribute
    /// </summary>
    DateTime? Custom24 { get; set; }

    /// <summary>
    /// Gets the twenty fifth custom attribute
    /// </summary>
    bool? Custom25 { get; set; }

    /// <summary>
    /// Gets the twenty sixth custom attribute
    /// </summary>
    bool? Custom26 { get; set; }

    /// <summary>
    /// Gets the twenty seventh custom attribute
    /// </summary>
    bool? Custom27 { get; set; }

    /// <summary>
    /// Gets the twenty eighth custom attribute
    /// </summary>
    bool? Custom28 { get; set; }

    /// <summary>
    /// Gets the twenty ninth custom attribute
    /// </summary>
    string Custom29 { get; set; }

    /// <summary>
    /// Gets the twenty ninth custom attribute description
    /// </summary>
    string Custom29Description { get; set; }

    /// <summary>
    /// Gets the thirtieth custom attribute
    /// </summary>
    string Custom30 { get; set; }

    /// <summary>
    /// Gets the thirtieth custom attribute description
    /// </summary>
    string Custom30Description { get; set; }
}
}
