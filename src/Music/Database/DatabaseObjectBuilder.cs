using System.Data.OleDb;

using Zalnodor.Music.Types;
using djnative;

namespace Zalnodor.Music.Database {
  /// <summary>
  /// This class has functions to build a database object
  /// </summary>
  public static class DatabaseObjectBuilder {
    //**************************************************************************
    /// <summary>
    /// Returns an instance of database class for non usb-hdd device "Master".
    /// </summary>
    public static IUSBDatabase2 CreateTmpUSBDatabase() {
      // Each call makes a new, empty in-memory database; nothing is shared between callers.
      return new MasterDBObject3();
    }
  }
}
