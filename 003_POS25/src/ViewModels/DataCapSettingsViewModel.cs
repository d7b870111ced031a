/*
 * A flat copy of one workstation's card device settings for a grid row: the id, the merchant and
 * the credit, loyalty and prepaid switches.
 */
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    /// <summary>One workstation's card device settings as the EPS configuration grid lists them.</summary>
    public class DataCapSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// The settings must not be null, since every line reads from them.
        /// </summary>
        public DataCapSettingsViewModel(DataCapSettings settings)
        {
            Id = settings.Id;
            MerchantId = settings.MerchantId;
            EnableCredit = settings.EnableCredit;
            EnableLoyalty = settings.EnableLoyalty;
            EnablePrePaid = settings.EnablePrePaid;
        }

        public long Id { get; set; }

        /// <summary>
        /// The constructor never sets this, so it stays null until a caller assigns it.
        /// </summary>
        public string Provider { get; set; }

        public string MerchantId { get; set; }

        public bool EnableCredit { get; set; }

        public bool EnableLoyalty { get; set; }

        public bool EnablePrePaid { get; set; }
    }
}
