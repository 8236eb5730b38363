/*
 * Holds one day's canteen delivery session, a list with one item per subject that badge swipes can
 * add to. Initialize sets the language and date and loads the configuration once.
 * CheckCanteenStatus selects the time interval for the current time, and CheckDownloadStatus
 * records whether data was downloaded; both must succeed for IsCanteenReady to be true.
 * ProcessBadge checks in order: readiness, known badge, canteen usage, duplicate subject and
 * reservation policy, then appends the item, printing it at once when configured. The remaining
 * methods trim the list.
 */
using System;
using System.Collections.Generic;

using ZTConfiguration;
using ZTUtilities;
using ZTUtilities.Logging;
using ZTTransactions.Classes;
using IxmeTia.BadgeReader;
using IxmeTia.Interfaces.TandA.Classes;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using CommonUtilities.Localization;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3DeliveryTransaction
    {
        private string language = null;
        public string Language { get { return language; } }

        private DateTime date;
        public DateTime Date { get { return date; } }

        private HM3Configuration config = null;
        public HM3Configuration Config { get { return config; } }

        private HM3TimeInterval canteen_interval = null;
        /// <summary>
        /// With no matching interval canteen_interval is null, so the status reads Close and
        /// IsCanteenReady is false.
        /// </summary>
        public TimeIntervalFunction CanteenStatus { get { return canteen_interval != null ? canteen_interval.Function : TimeIntervalFunction.Close; } }

        /// <summary>
        /// Without an interval both bounds fall back to NotReservedTime.
        /// </summary>
        public TimeSpan CanteenTimeStart { get { return canteen_interval != null ? canteen_interval.TimeStart : HM3DeliveryTransactionItem.NotReservedTime; } }
        public TimeSpan CanteenTimeEnd { get { return canteen_interval != null ? canteen_interval.TimeEnd : HM3DeliveryTransactionItem.NotReservedTime; } }

        private List<HM3DeliveryTransactionItem> items = null;

        public List<HM3DeliveryTransactionItem> Items { get { return items; } }

        /// <summary>
        /// Reads config, so Initialize or LoadConfig must run before this or CheckDownloadStatus.
        /// </summary>
        public HM3Canteen Canteen { get { return config.DefaultCanteen; } }

        private bool download_ok;
        private DateTime download_ts;

        public bool IsDataDownloaded { get { return download_ok; } }
        public DateTime DataDownloadTimestamp { get { return download_ts; } }

        public bool IsCanteenReady { get { return CanteenStatus == TimeIntervalFunction.Open && IsDataDownloaded; } }

        public void Initialize(string language, DateTime date)
        {
            // Only an empty string falls back to the configured HM3 language; null is kept as
            // given.
            this.language = (language == String.Empty) ? Configuration.GetValue(ZTConfiguration.SectionDef.HM3, ParamDef.HM3_Language) : language;
            this.date = date;
            // The configuration is loaded only on the first call; later calls keep it unless
            // LoadConfig is called.
            if (this.config == null)
                this.LoadConfig();
            // Each Initialize starts a fresh, empty item list.
            this.items = new List<HM3DeliveryTransactionItem>();
        }

        public void LoadConfig()
        {
            this.config = HM3Configuration.GetConfigurationFromLocalValues();
        }

        /// <summary>
        /// Returns false with a localized message at the first failing check; on success
        /// ErrorMessage stays empty.
        /// </summary>
        public bool ProcessBadge(BadgeRecord record, out string ErrorMessage)
        {
            ErrorMessage = String.Empty;

            if (! this.IsCanteenReady)
            {
                ErrorMessage = Localize.GetStringLocalized("HM3", "canteenClosed", "CANTEEN CLOSED");
                return false;
            }

            // controllo i dati
            SubjectBadge sb = SubjectsBadgesViewDBWrapper.GetOneByIdTicket(record.FilledIdTicket);

            // badge sconosciuto: errore della colpa del lavoratore
            if (sb == null)
            {
                ErrorMessage = Localize.GetStringLocalized("HM3", "badgeNotFound", "BADGE NOT FOUND");
                return false;
            }

            Subject s = sb.ToSubject();
            Badge b = sb.ToBadge();

            // badge non autorizzato a consumo mensa
            if (!b.IsEnabledForUsage(BadgeUsage.Mensa))
            {
                ErrorMessage = Localize.GetStringLocalized("HM3", "badgeNotAllowed", "BADGE NOT ALLOWED");
                return false;
            }

            // badge già presente in lista
            foreach (HM3DeliveryTransactionItem item in this.items)
            {
                // Duplicates are detected by subject, so a second badge of an already listed
                // subject is rejected too.
                if (item.Subject.Equals(s))
                {
                    ErrorMessage = s.FormalName + "\n" + Localize.GetStringLocalized("HM3", "alreadyInList", "ALREADY IN LIST");
                    return false;
                }
            }

            // The item is initialized before the grant decision because HasReservation is read
            // from it; a refused item is discarded and never added.
            HM3DeliveryTransactionItem nitem = new HM3DeliveryTransactionItem();

            // popolo prima di controllare il flag prenotato
            nitem.Initialize(this, s, b, record.SourceReader);

            // prenotato, oppure no reservation policy, oppure anonymous policy e utente presente nella scheda whitelisted
            bool granted = nitem.HasReservation || Config.ServiceType == HM3ServiceType.NO_RESERVATION || (Config.ServiceType == HM3ServiceType.ANONIMOUS_RESERVATION && sb.IsWhiteListed);
            
            // non prenotato
            if (!granted)
            {
                ErrorMessage = Localize.GetStringLocalized("HM3", "reservationNotFound", "RESERVATION NOT FOUND\nNOT BOOKED CONSUMPTION IS NOT ALLOWED");
                return false;
            }

            // Only granted items reach the list; printing happens after adding.
            this.items.Add(nitem);

            if (this.Config.OkPrint)
                nitem.ProcessDelivery(false);

            return true;
        }

        /// <summary>
        /// Scans TimeTable in order and keeps the first interval whose inclusive range holds the
        /// time; with 11:30–14:00 and 14:00–15:00, 14:00 picks the first. The reset to null makes a
        /// time outside every interval read as Close.
        /// </summary>
        public void CheckCanteenStatus(TimeSpan time)
        {
            this.canteen_interval = null;            
            foreach (HM3TimeInterval interval in this.config.TimeTable)
            {
                if (interval.TimeStart <= time && time <= interval.TimeEnd)
                {
                    this.canteen_interval = interval;
                    break;
                } 
            }
        }

        public void CheckDownloadStatus()
        {
            // download_ts is filled through the out parameter alongside the success flag.
            download_ok = HM3DownloadDAO.GetDownload(this.Date, this.Canteen, out download_ts);
        }

        /// <summary>
        /// keep_this false removes the first item with the same subject; true removes the first
        /// item with a different subject. The break right after Remove ends the loop before
        /// enumeration resumes over the changed list, so at most one item goes per call.
        /// </summary>
        protected void RemoveItems(HM3DeliveryTransactionItem item, bool keep_this)
        {
            foreach (HM3DeliveryTransactionItem i in this.items)
            {
                if (i.Subject.Equals(item.Subject) != keep_this)
                {
                    this.items.Remove(i);
                    break;
                }
            }
        }

        public void RemoveItem(HM3DeliveryTransactionItem item)
        {
            this.RemoveItems(item, false);
        }

        public void RemoveOthers(HM3DeliveryTransactionItem item)
        {
            this.RemoveItems(item, true);
        }

        /// <summary>
        /// Drops the oldest entries from the front until the count is within Config.DeliveryItems;
        /// with 7 items and a limit of 5, the first two are removed.
        /// </summary>
        public void ScrollOthers(HM3DeliveryTransactionItem item)
        {
            while(this.items.Count > this.Config.DeliveryItems)
                this.items.RemoveAt(0);
        }
    }
}
