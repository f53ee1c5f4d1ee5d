using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
/// <summary>
/// Represents a class that encapsulates document search settings.
/// </summary>
public class DocumentSearchSettings : IDocumentSearchSettings
  {
    /// <summary>
    /// Databases starts out null and is never defaulted, unlike SearchParameters, so readers must
    /// check it before iterating.
    /// </summary>
    private List<string> _databases;
    private Dictionary<ProfileAttribute, string> _searchParameters;
    private bool _recursiveSearch;

    /// <summary>
    /// Initializes a new instance of the <see cref="DocumentSearchSettings"/> class.
    /// </summary>
    public DocumentSearchSettings()
    {
      // SearchParameters always starts as an empty dictionary, so callers can add attributes at
      // once without a null check.
      SearchParameters = new Dictionary<ProfileAttribute, string>();
    }

    /// <summary>
    /// Gets or sets the databases.
    /// </summary>
    /// <value>The databases.</value>
    public List<string> Databases
    {
      get { return _databases; }
      set { _databases = value; }
    }

    /// <summary>
    /// Gets or sets the search parameters.
    /// </summary>
    /// <value>The search parameters.</value>
    public Dictionary<ProfileAttribute, string> SearchParameters
    {
      get { return _searchParameters; }
      set { _searchParameters = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [recursive search].
    /// </summary>
    /// <value><c>true</c> if [recursive search]; otherwise, <c>false</c>.</value>
    public bool RecursiveSearch
    {
      get { return _recursiveSearch; }
      set { _recursiveSearch = value; }
    }
  }
}
