using System.Runtime.InteropServices;

namespace Epic.Imaging.CmdLine.Interface
{
   /// <summary>
   /// COM activation through the ProgId creates this class, so its Guid and ProgId must stay fixed
   /// once registered, or existing host clients can no longer create it.
   /// </summary>
   [ComVisible(true)]
   [Guid("EB67E127-FC4D-318D-9135-2C2F62CBA0DF")]              // Must match CoClass GUID inthe IDL
   [ProgId("Epic.Imaging.CmdLine.Interface.Dummy")]     // This is the human-readable object name used when instntiation
   public class Dummy
   {
      public Dummy() { }
   }
}
