/*
 * Chooses the payment provider for credit and gift card transactions from DataCapParams settings,
 * falling back to Test when the matching service is disabled. The credit method reloads credit
 * settings before reading them. The gift card method loads nothing, yet also reads
 * Credit_IsOfflineCredit, so its result can depend on whether credit settings were loaded earlier.
 */
using EntityServices.Enums;
using POS2_5.EpsClasses.DataCapClasses;
using System;

namespace POS2_5.EpsClasses
{

    public static class EpsSettings
    {
        public static EpsProviderEnum GetProcessor_Credit()
        {
            var defaultProcessor = EpsProviderEnum.Test;

            DataCapParams.LoadCreditSettings();

            if (DataCapParams.Credit_Enabled)
            {
                switch (DataCapParams.Credit_Provider)
                {
                    case EpsProviderEnum.Inucapture:
                    case EpsProviderEnum.Storeanywhere:
                    case EpsProviderEnum.Grow:
                        // Offline credit overrides only these three providers. Any other provider
                        // is returned as configured.
                        if (DataCapParams.Credit_IsOfflineCredit)
                            return EpsProviderEnum.Grow;
                        return DataCapParams.Credit_Provider;
                    default:
                        return DataCapParams.Credit_Provider;
                }
            }

            return defaultProcessor;
        }

        public static EpsProviderEnum GetProcessor_GiftCard()
        {
            var defaultProcessor = EpsProviderEnum.Test;

            if (DataCapParams.PrePaid_Enabled)
            {
                // Offline mode on either the prepaid or the credit side outranks the other two
                // checks, which are tried in this order.
                if (DataCapParams.PrePaid_IsOfflineCredit || DataCapParams.Credit_IsOfflineCredit)
                    return EpsProviderEnum.Grow;
                if (DataCapParams.PrePaid_IsConfigured)
                    return EpsProviderEnum.Inucapture;
                // If prepaid is enabled but none of these checks match, control falls through to
                // the Test default.
                if (DataCapParams.Prepaid_ProviderInt.Equals(1))
                    return EpsProviderEnum.Storeanywhere;
            }

            return defaultProcessor;
        }
    }
}
