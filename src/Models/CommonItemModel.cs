/*
 * A row model with ten separate string slots, Item1 to Item10, which carry no fixed meaning of
 * their own; each slot starts null and can be set freely.
 */
using System.ComponentModel;

namespace WpfCommon.Models
{
    public class CommonItemModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public string Item3 { get; set; }
        public string Item4 { get; set; }
        public string Item5 { get; set; }
        public string Item6 { get; set; }
        public string Item7 { get; set; }
        public string Item8 { get; set; }
        public string Item9 { get; set; }
        public string Item10 { get; set; }
    }
}
