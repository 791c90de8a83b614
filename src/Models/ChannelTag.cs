/*
 * A tag node with ID, name, type, remark, parent ID and colour; Children starts as an empty
 * thread-safe observable collection, so tags can nest into a tree.
 */
using Infrastructure.Utils;
using PropertyChanged;

namespace WpfCommon.Models
{
  [AddINotifyPropertyChangedInterface]
  public class ChannelTag
  {
    public long ID { get; set; }
    public string Name { get; set; }
    public ChannelTagType TagType { get; set; }
    public string Remark { get; set; }
    public long ParentID { get; set; }
    public int Color { get; set; }
    public ThreadSafeObservableCollection<ChannelTag> Children { get; set; } = new ThreadSafeObservableCollection<ChannelTag>();
  }
}
