/*
 * Holds the state of one HRW transaction: the chosen date, anomaly and justification, the
 * data-entry details, the month, the lists to choose from, the time-card rows and the module that
 * started it.
 */
using System;
using System.Collections.Generic;
using CommonUtilities;
using ZTConfiguration;

namespace IxmeTia.Interfaces.HRW.Classes {
    public class HRWTransaction {
        public DateTime SelectedDate {
            get;
            set;
        }
        public Anomaly SelectedAnomaly {
            get;
            set;
        }
        public Justification SelectedJustification {
            get;
            set;
        }

        public JustifyDataEntry DataEntry {
            get;
            set;
        }

        public YearMonth YearMonth {
            get;
            set;
        }

        /// <summary>
        /// No defaults are set, so every list stays null until assigned.
        /// </summary>
        public List<Anomaly> Anomalies {
            get;
            set;
        }

        public List<Justification> Justifications {
            get;
            set;
        }

        public List<TimeCardRow> TimeCardRows {
            get;
            set;
        }

        public GenericModuleID SourceModule {
            get;
            set;
        }
    }
}
