/*
 * Filter scopes as explicit values; zero selects both enabled and disabled.
 */
using System.Dynamic;

namespace VelteTix.Core.Worksite.Domain {
	public enum FilterScope : int {
		EnabledOrDisabled = 0,
		EnabledOnly = 1024,
		DisabledOnly = 2048
	}
}
