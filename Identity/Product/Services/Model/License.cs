/*
 * A software key, the product version it belongs to, and whether it is registered.
 */
namespace Identity.Product.Services.Model
{
    public class License
    {
        public enum KeyTypeEnum
        {
            SingleUser,
            MultiUser
        }

        public string Key { get; set; }
        public string ProductVersion { get; set; }
        public bool KeyRegistered { get; set; }
        public KeyTypeEnum KeyType { get; set; }

        /// <summary>
        /// Clear resets every field to its default, with SingleUser as the key type, the same as a
        /// new instance.
        /// </summary>
        public void Clear()
        {
            Key = null;
            ProductVersion = null;
            KeyRegistered = false;
            KeyType = KeyTypeEnum.SingleUser;
        }
    }
}
