using System.Runtime.InteropServices;

namespace Epic.Imaging.CmdLine.Interface
{
   /// <summary>
   /// InterfaceIsIDispatch exposes the methods only through late binding, so callers resolve them
   /// by name at run time and renaming a method breaks them silently.
   /// </summary>
   [Guid("72A0342B-9665-3F37-9249-4E7A550DED2B")]     // Must match GUID in the IDL
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRISImgCmdLine
   {
      /// <summary>
      /// Execute a script or a command given the 'CmdLine'
      /// </summary>
      void ExecuteCommand(string CmdLine);

      /// <summary>
      /// Execute a finite list of actions. Each action name maps to a corresponding
      /// method in the implementing assembly. It takes 0, 1 or 2 arguments according
      /// to the implementation.
      /// </summary>
      object DoAction(string Action, ref object Arg1, ref object Arg2);
   }
}
