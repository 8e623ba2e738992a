// Stand-in for Plugin.BLE.Abstractions.EventArgs.CharacteristicUpdatedEventArgs: the characteristic whose value changed.
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE.Abstractions.EventArgs
{
    public class CharacteristicUpdatedEventArgs : System.EventArgs
    {
        public CharacteristicUpdatedEventArgs(ICharacteristic characteristic)
        {
            Characteristic = characteristic;
        }

        public ICharacteristic Characteristic { get; set; }
    }
}
