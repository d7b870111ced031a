using EntityServices.Enums;

namespace EntityServices.Utilities
{
    public static class DataCapDataFormat
    {
        /// <summary>
        /// The card service set-ups the settings screen lays out; each number is the provider stored with the
        /// workstation's settings (EpsProviderEnum).
        /// </summary>
        public enum Provider
        {
            Core_plus_Gift_Loyalty = (int)EpsProviderEnum.NoProcessing,
            Core_Only = (int)EpsProviderEnum.DATACAP,
            Shift4 = (int)EpsProviderEnum.Shift4,
            NetSpend = (int)EpsProviderEnum.Factor4
        }
    }
}
