/*
 * Switches for optional application features, copied along with AppInformation.
 */
namespace AlbeLix.Models
{
    public class Features
    {
        public bool LiteRegistration { get; set; }
        public bool TipScreen { get; set; }
        public bool Advertisements { get; set; }
        public bool Expires { get; set; }
        public bool UseOptionalRegistration { get; set; }
        public bool CobiRegistration { get; set; }

        public Features DeepCopy()
        {
            // A memberwise clone is a full copy here, since every member is a bool.
            return (Features)this.MemberwiseClone();
        }
    }
}
