/*
 * Defines int status flags; apart from nrActiveCommand, which is zero, each value is a distinct
 * power of two, so flags combine with OR, for example nrGrayedCommand | nrCheckedCommand = 1 | 8 =
 * 9.
 */
namespace IMANEXTLib {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  public enum CommandStatus {
    
    nrActiveCommand = 0,
    
    nrGrayedCommand = 1,
    
    nrDisabledCommand = 2,
    
    nrCheckedCommand = 8,
    
    nrUnCheckedCommand = 16,
    
    nrRadioCheckedCommand = 512,
    
    nrDefaultCommand = 4096,
    
    nrInactiveCommand = 65536,
    
    [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
    nrCommandStatusMask = 201227,
  }
}
