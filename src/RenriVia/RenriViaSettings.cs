/*
 * Defines the connection settings (serial port name, IP address, TCP port and connection method),
 * each registered in the constructor with a key name and a default value, along with a default
 * file name and directory for the group.
 */
using System.Collections.Generic;

using PWLib.Config;

namespace AlraDex.RenriVia {
   /// <summary>
   /// Saves configuration info in directory Paths.ZenbeTroHomeDir
   /// </summary>
   internal class RenriViaSettings : SettingsGroup {
      /// <summary>
      /// Default constructor
      /// </summary>
      public RenriViaSettings () {
         DefaultFilename = "RenriVia.cfg";
         DefaultDirectory = PWLib.Paths.ZenbeTroHomeDir;
         // Passing the readonly fields by out is only allowed inside the constructor, so every
         // setting must be registered here.
         Add (out ComPort, "ComPort", "COM18");
         Add (out IpAddress, "IpAddress", "192.168.10.60");
         Add (out TcpPort, "TcpPort", 2242);
         Add (out ConnectionMethod, "ConnectionMethod", ConnectionMethodType.Serial, ConnectionMethodStrings);
      }

      //-------------------------------------------------------
      //  Public Variables
      //-------------------------------------------------------  

      public readonly Setting <string> ComPort;
      public readonly Setting <string> IpAddress;
      public readonly Setting <int> TcpPort;
      public readonly EnumSetting <ConnectionMethodType> ConnectionMethod;

      /// <summary>
      /// Static initialization finishes before any instance constructor runs, so this map is
      /// already filled when the constructor passes it with the connection method setting.
      /// </summary>
      static readonly Dictionary<ConnectionMethodType, string> ConnectionMethodStrings = new Dictionary<ConnectionMethodType, string> {
         { ConnectionMethodType.Ethernet, "ethernet" },
         { ConnectionMethodType.Serial , "serial" },
      };
   }  // end class
} // end namespace
