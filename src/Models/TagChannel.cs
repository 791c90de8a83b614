/*
 * Identifies one channel assigned to a tag by device type, device ID, unit and channel numbers.
 * DevUid is not stored: reading it packs DevType and DevID together, and writing it unpacks the
 * value back into those two properties.
 */
using Common;
using PropertyChanged;

namespace WpfCommon.Models
{
  [AddINotifyPropertyChangedInterface]
  public class TagChannel
  {
    private DevType.type _devType;
    private ushort _devID;

    public DevType.type DevType { get => _devType; set
      {
        if (_devType == value)
        {
          return;
        }
        _devType = value;
      }
    }
    public ushort DevID {
      get => _devID;
      set
      {
        if (_devID == value)
        {
          return;
        }
        _devID = value;
      }
    }
    public uint DevUid {
      // The cast keeps only the low eight bits of the device type's value.
      get => Common.ValueValidate.MakeDevUid((byte)DevType, DevID);
      set
      {
        if (DevUid == value)
        {
          return;
        }
        // Both parts are assigned through their properties, so each one skips an unchanged value.
        DevType = (Common.DevType.type)Common.ValueValidate.GetDevTypeFromDevUid(value);
        DevID = Common.ValueValidate.GetDevIDFromDevUid(value);
       }
    }
    public int UnitID { get; set; }
    public int ChlID { get; set; }
    public long TagID { get; set; }
  };
}
