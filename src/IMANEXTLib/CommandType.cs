/*
 * Numbers the command kinds 0 to 4 in sequence; the hidden nrLastCommandType, 5, sits one past
 * nrGroupCommand.
 */
namespace IMANEXTLib {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  public enum CommandType {
    
    nrNullCommand = 0,
    
    nrStandardCommand = 1,
    
    nrSeparatorCommand = 2,
    
    nrSubmenuCommand = 3,
    
    nrGroupCommand = 4,
    
    [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
    nrLastCommandType = 5,
  }
}
