using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtilities.SmartCard;
using CommonUtilities.Localization;

namespace IxmeTia.Interfaces.Edenred.Classes {
    /// <summary>Oggetto raggruppato dei buoni pasto validi presenti su una smart card</summary>
    public class AggregatedCarnetItem {
        /// <summary>Totale dei buoni dello stesso valore</summary>
        public int AvaliableQuantity { get; private set; }
        /// <summary>Valore del buoni formattato (ES: "5,29€")</summary>
        public string FormattedValue { get; private set; }
        /// <summary>Data ultimo utilizzo utente</summary>
        public string ExpirationDate { get; private set; }
        /// <summary>Stringa rappresentante il tempo rimanente all'utilizzo dei buoni</summary>
        public string ExpirationTimer { get; private set; }
        /// <summary>Mesi rimanenti all'utilizzo dei buoni</summary>
        public int ExpirationInMonths { get; private set; }
        /// <summary>Giorni rimanenti all'utilizzo dei buoni</summary>
        public int ExpirationInDays { get; private set; }


        /// <summary>Costruttore</summary>
        public AggregatedCarnetItem(int quantity, decimal value, DateTime expirationDate) {
            // Values are computed once at construction against the current date and are not
            // refreshed afterwards.
            AvaliableQuantity = quantity;
            FormattedValue = value.ToString("#0.00 €");
            ExpirationDate = Localize.GetLocalizedDateTime(expirationDate, DateTimeFormat.DateShort);
            // Counted in calendar months, including both the current and the expiry month:
            // expiring in June seen in April gives 6 - 4 + 1 = 3.
            ExpirationInMonths = (expirationDate.Year * 12 + expirationDate.Month) - ((DateTime.Now.Year * 12 + DateTime.Now.Month)) + 1;
            // Includes the expiry day itself: expiring today gives 1 and tomorrow gives 2.
            ExpirationInDays = ((int)(expirationDate - DateTime.Today).TotalDays) + 1;

            // Below 4 calendar months the remaining time is shown in days, otherwise in months.
            if(ExpirationInMonths < 4) {
                ExpirationTimer = Localize.GetStringLocalized("EDENRED", "carnetExpirationPeriodDays", "<1> days").Replace("<1>", ExpirationInDays.ToString());
            }
            else {
                ExpirationTimer = Localize.GetStringLocalized("EDENRED", "carnetExpirationPeriodMonths", "<1> months").Replace("<1>", ExpirationInMonths.ToString());
            }
        }

        /// <summary>Aggregare i buoni pasto sulla smart card distinti per data e valore</summary>
        public static List<AggregatedCarnetItem> GetAggregatedFromCarnetList(List<Carnet> carnetList) {
            // Expired vouchers are dropped; the others are grouped by value and expiry date,
            // ordered by date then value, with the quantities summed.
            var result = carnetList.Where(c => c.ExpirationDate >= DateTime.Today)
                .GroupBy(c => new { Value = c.Value, Date = c.ExpirationDate })
                .OrderBy(aggr => aggr.Key.Date)
                .ThenBy(aggr => aggr.Key.Value)
                .Select(aggr => new AggregatedCarnetItem(aggr.Sum(c => c.AvailableQuantity), aggr.Key.Value, aggr.Key.Date));
            return result.ToList();
        }

    }
}
