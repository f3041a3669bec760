using System;

using FrontEndV1_4.Settings;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// How card tenders are taken, from EpsSettings.processor.
    /// </summary>
    public class cEpsSettings
    {
        /// <summary>
        /// True when a card processor is set, so cards are sent to it.
        /// </summary>
        public static bool UseOnline()
        {
            string lProcessor = EpsSettings.Default.processor;
            return !String.IsNullOrEmpty(lProcessor) && lProcessor != "None" && lProcessor != cCompanyConstants.Processor_OfflineCredit;
        }

        /// <summary>
        /// True when there is no processor: the card is charged elsewhere and only its amount taken.
        /// </summary>
        public static bool UseOfflineCredit()
        {
            return !UseOnline();
        }

        /// <summary>
        /// True when offline card tenders record their card type ("Offline Credit" processor).
        /// </summary>
        public static bool RecordOfflineCreditType()
        {
            return EpsSettings.Default.processor == cCompanyConstants.Processor_OfflineCredit;
        }
    }
}
