/*
 * Represents one subject's line in a canteen delivery transaction. Initialize stores the owning
 * transaction, subject, badge and reader, then loads the subject's reservation and its dish lines
 * from local SQLite tables, and the existing delivery through the delivery DAO. ProcessDelivery
 * inserts a delivery if none exists. When the owner's config allows printing, it then scrolls or
 * removes the owner's other items and prints a ticket, and it can also drop this item from the
 * owner. The loaded records and the print flags decide the background colour the item reports.
 */
using System;
using System.Collections.Generic;
using ZTConfiguration;
using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using SQLiteDBManager;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using IxmeTia.Prints;

namespace IxmeTia.Interfaces.HM3.Classes
{
    //*******************************************************************************************
    public class HM3DeliveryTransactionItem
    {
        /// <summary>
        /// Owning transaction, which supplies date, canteen, time window and config; Initialize
        /// must run before HexBackColor or ProcessDelivery, since both read it.
        /// </summary>
        private HM3DeliveryTransaction owner;
        private ZTTransactions.Classes.Subject subject;
        private ZTTransactions.Classes.Badge badge;
        private SectionDef reader;

        /// <summary>
        /// Reservation found for the subject, or null when none matches; details are loaded only
        /// when it is not null.
        /// </summary>
        private HM3DeliveryTransactionItemReservation reserv;
        private List<HM3DeliveryTransactionItemReservationDetail> reserv_d;
        /// <summary>
        /// Delivery record, null until one is found at Initialize or inserted by ProcessDelivery.
        /// </summary>
        private HM3Delivery deliv;

        /// <summary>
        /// Both flags are set only by Print; is_reprinted holds the argument of the latest Print
        /// call.
        /// </summary>
        private bool is_printed;
        private bool is_reprinted;

        /// <summary>
        /// Constant for time of unreserved meal (00:00:00 minutes)
        /// </summary>
        public static TimeSpan NotReservedTime
        {
            get
            {
                // Zero time marks a reservation with no meal slot; the query formats it as HHmm to
                // find such rows, and deliveries without a reservation get the same zero time.
                return new TimeSpan(0, 0, 0);
            }
        }   // NotReservedTime

        public HM3DeliveryTransaction Owner
        {
            get
            {
                return owner;
            }   // get
        }   // Owner

        public ZTTransactions.Classes.Subject Subject
        {
            get
            {
                return subject;
            }   // get
        }   // Subject

        public ZTTransactions.Classes.Badge Badge
        {
            get
            {
                return badge;
            }   // get
        }   // Badge

        public SectionDef SourceReader
        {
            get
            {
                return reader;
            }   // get
        }   // SourceReader

        public HM3DeliveryTransactionItemReservation Reservation
        {
            get
            {
                return reserv;
            }   // get
        }   // Reservation

        public List<HM3DeliveryTransactionItemReservationDetail> ReservationDetails
        {
            get
            {
                // Null when no reservation was found; otherwise a list that may be empty.
                return reserv_d;
            }   // get
        }   // ReservationDetails

        public HM3Delivery Delivery
        {
            get
            {
                return deliv;
            }   // get
        }   // Delivery

        /// <summary>
        /// Indica se l'oggetto ha una prenotazione
        /// </summary>
        public bool HasReservation
        {
            get
            {
                return reserv != null;
            }
        }   // HasReservation

        /// <summary>
        ///  Indica se l'oggetto ha una consumazione
        /// </summary>
        public bool HasConsumption
        {
            get
            {
                return deliv != null;
            }
        }   // HasConsumption

        /// <summary>
        /// Indica il colore di sfondo da assegnare in base ai risultati:
        /// stampato : grigio
        /// consumazione o ristampa : rosso
        /// prenotazione : verde
        /// senza prenotazione : giallo
        /// </summary>
        public string HexBackColor
        {
            get
            {
                // The checks run in priority order, and custom delivery mode skips the printed and
                // consumption checks. Example: a printed, non-reprinted item with a reservation
                // shows grey in normal mode but green in custom mode; a reprinted item is red in
                // either mode.
                if ((is_printed) && !(owner.Config.CustomDeliveryMode))
                    return "#D0-D0-D0";

                else if (((HasConsumption) && !(owner.Config.CustomDeliveryMode)) || (is_reprinted))
                    return "#F0-00-00";

                else if (HasReservation)
                    return "#00-F0-00";

                else
                    return "#F0-F0-00";
            }   // get
        }   // HexBackColor

        public void Initialize(HM3DeliveryTransaction owner, ZTTransactions.Classes.Subject subject,
                               ZTTransactions.Classes.Badge badge,
                               SectionDef reader)
        {
            this.owner = owner;
            this.subject = subject;
            this.badge = badge;
            this.reader = reader;

            // Carico i dati della prenotazione
            reserv = GetReservationData(this.owner, this.subject);
            // Without a reservation no detail query runs, so reserv_d is never assigned and stays
            // null rather than empty.
            if (reserv != null)
                reserv_d = GetReservationDetailData(reserv);

            // Carico i dati della consumazione
            deliv = HM3DeliveryDAO.GetDeliveryData(owner, subject);
        }   // Initialize

        /// <summary>
        /// remove_from_list makes the owner drop this item at the end whether or not a ticket was
        /// printed. If a new delivery cannot be inserted, the method returns before any printing or
        /// removal.
        /// </summary>
        public void ProcessDelivery(bool remove_from_list)
        {
            // Eseguo la consumazione se non era stata registrata
            bool has_deliv = (deliv != null);
            // has_deliv records whether a delivery existed before this call, and later decides
            // between a first print and a reprint.
            if (!has_deliv)
            {
                deliv = new HM3Delivery();
                deliv.Date = owner.Date;
                deliv.IdCanteen = owner.Canteen.Code;
                deliv.IdSubComp = subject.IdSubcomp;
                deliv.IdSubject = subject.IdSubject;
                // With a reservation, the delivery copies its meal time and transaction code.
                // Without one, it gets zero time and an empty code, the same pair the reservation
                // query accepts for unreserved rows.
                if (reserv != null)
                {
                    deliv.Time = reserv.reserv.Time;
                    deliv.TransactionCode = reserv.reserv.TransactionCode;
                }
                else
                {
                    deliv.Time = new TimeSpan(0, 0, 0);
                    deliv.TransactionCode = string.Empty;
                }
                // DeliveryTS takes the local clock at insert time, while Date comes from the
                // transaction.
                deliv.DeliveryTS = DateTime.Now;

                bool result = HM3DeliveryDAO.Insert(deliv);
                // A failed insert clears deliv, so the item keeps reporting no consumption and the
                // rest of the method is skipped.
                if (!result)
                    deliv = null;
            }

            // Proseguo se deliv è stato creato
            if (deliv == null)
                return;


            // Gestisco le regole di scorrimento
            //  attenzione, se riassocio lo stesso prima di rimuoverlo
            //  potrebbero originarsi errori di identificazione negli scorrimenti
            //  (la transaction lo rimuove AFTER delivery, quindi è un non-problem)
            if (Owner.Config.OkPrint)
            {
                // Custom mode scrolls the other items and normal mode removes them; this item
                // itself is removed only by the remove_from_list step below.
                if (Owner.Config.CustomDeliveryMode)
                    Owner.ScrollOthers(this);
                else
                    Owner.RemoveOthers(this);

                // An item prints at most once per instance. Example: a first delivery (has_deliv
                // false) prints as a normal ticket; an already existing delivery prints only if
                // reprinting consumptions is allowed or custom mode is on, and Print is then told
                // it is a reprint.
                if (!is_printed)
                {
                    // Stampo se non ero in modalità di riconsumo oppure se avevo un riconsumo attivo
                    if (!has_deliv || Owner.Config.AllowReprintConsuption || Owner.Config.CustomDeliveryMode)
                        Print(has_deliv);
                }
            }

            // Rimuovo se sono in modalità appello
            if (remove_from_list)
                Owner.RemoveItem(this);
        }   // ProcessDelivery

        /// <summary>
        /// The flags are set after the ticket call, so an exception while printing leaves them
        /// unchanged and HexBackColor keeps the earlier colour.
        /// </summary>
        public void Print(bool is_reprint)
        {
            HM3DeliveryPrint dp = new HM3DeliveryPrint();
            dp.PrintDeliveryTicket(this, is_reprint);

            is_printed = true;
            is_reprinted = is_reprint;
        }   // Print

        private static string EscapeSqlValue(object value)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null becomes an empty string.
            return (value == null) ? string.Empty : value.ToString().Replace("'", "''");
        }   // EscapeSqlValue

        private static HM3DeliveryTransactionItemReservation GetReservationData(HM3DeliveryTransaction trans,
                                                                                ZTTransactions.Classes.Subject subject)
        {
            HM3DeliveryTransactionItemReservation reserv;

            // Matches on the transaction date, canteen, company and subject, plus either a meal
            // time inside the canteen window or an empty transaction with the zero time. Because
            // AND binds tighter than OR, these two alternatives stay grouped inside the
            // parentheses. The times are four-digit HHmm text, so BETWEEN compares them correctly
            // as strings. Example: a window from 11:30 to 14:00 matches TIME_MEAL '1230', as well
            // as IDTRANS '' with '0000'.
            string filter = "R.DATE_MEAL='" + trans.Date.ToString("yyyy-MM-dd HH:mm:ss") + "' AND " +
                            "R.IDCANTEEN='" + EscapeSqlValue(trans.Canteen.Code) + "' AND " +
                            "R.IDSUBCOMP='" + EscapeSqlValue(subject.IdSubcomp) + "' AND " +
                            "R.IDSUBJECT='" + EscapeSqlValue(subject.IdSubject) + "' AND " +
                            "( R.TIME_MEAL BETWEEN '" + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(trans.CanteenTimeStart, "HHmm") + "' AND '" + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(trans.CanteenTimeEnd, "HHmm") + "' OR " +
                            " R.IDTRANS = '' AND R.TIME_MEAL = '"+ CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(NotReservedTime, "HHmm") + "' )";
            string where = " WHERE " + filter;

            // The LEFT JOIN keeps a reservation even without a matching menu row, and DSMENU then
            // reads as an empty string.
            string selectCmd = "SELECT R.IDSUBCOMP,R.IDSUBJECT,R.TIME_MEAL,R.IDTRANS,R.IDMENU,M.DSMENU" +
                               " FROM HM3_RESERV AS R" +
                               " LEFT JOIN HM3_MENUS AS M ON R.IDMENU = M.IDMENU AND R.DATE_MEAL=M.DATE_MEAL" +
                               where;

            using (var row_reader = SQLiteDatabase.ExecuteReader(selectCmd))
            {
                // Returns null when no row matches; when several match, only the first one read is
                // used.
                if (!row_reader.HasRows)
                    return null;

                if (row_reader.Read())
                    reserv = GetReservationFromReader(row_reader);
                else
                    reserv = null;

                return reserv;
            }
        }   // GetReservationData

        private static HM3DeliveryTransactionItemReservation GetReservationFromReader(System.Data.SQLite.SQLiteDataReader reader)
        {
            // One row fills both the reservation and its menu; the FromDBValue extension turns the
            // TIME_MEAL text back into a TimeSpan.
            HM3DeliveryTransactionItemReservation reserv = new HM3DeliveryTransactionItemReservation()
            {
                reserv = new HM3Reservation()
                {
                    IdCompany = reader["IDSUBCOMP"].ToString(),
                    IdSubject = reader["IDSUBJECT"].ToString(),
                    MenuCode = reader["IDMENU"].ToString(),
                    Time = new TimeSpan(0).FromDBValue(reader["TIME_MEAL"].ToString()),
                    TransactionCode = reader["IDTRANS"].ToString()
                },
                reservMenu = new HM3ReservationMenu()
                {
                    MenuCode = reader["IDMENU"].ToString(),
                    MenuDesc = reader["DSMENU"].ToString()
                }
            };

            return reserv;
        }   // GetReservationFromReader

        public static List<HM3DeliveryTransactionItemReservationDetail> GetReservationDetailData(HM3DeliveryTransactionItemReservation res)
        {
            List<HM3DeliveryTransactionItemReservationDetail> res_d = new List<HM3DeliveryTransactionItemReservationDetail>();

            // Dish lines are selected by the reservation's transaction code and by the joined
            // dish's menu code. Because the filter tests D.IDMENU, lines whose dish has no
            // HM3_DISHES row for that date are left out despite the LEFT JOIN.
            string filter = "R.IDTRANS='" + EscapeSqlValue(res.reserv.TransactionCode) + "' AND " +
                            "D.IDMENU='" + EscapeSqlValue(res.reserv.MenuCode) + "'";

            string where = " WHERE " + filter;

            string selectCmd = "SELECT R.PROG,R.IDDISH,R.QUANTITY,D.DSDISH" +
                               " FROM HM3_RESERV_D AS R" +
                               " LEFT JOIN HM3_DISHES AS D ON R.IDDISH = D.IDDISH AND R.DATE_MEAL=D.DATE_MEAL" +
                               where;

            using (var reader = SQLiteDatabase.ExecuteReader(selectCmd))
            {
                // With no matching rows the list comes back empty, never null.
                while (reader.Read())
                {
                    HM3DeliveryTransactionItemReservationDetail detail = GetOneFromReader(reader);
                    res_d.Add(detail);
                }
            }

            return res_d;
        }   // GetReservationDetailData

        private static HM3DeliveryTransactionItemReservationDetail GetOneFromReader(System.Data.SQLite.SQLiteDataReader reader)
        {
            // The (int) cast unboxes QUANTITY directly, so the stored value must already be a
            // 32-bit integer; a missing dish description reads as empty.
            HM3DeliveryTransactionItemReservationDetail res_d = new HM3DeliveryTransactionItemReservationDetail()
            {
                reservDetail = new HM3ReservationDetailDishJSON()
                {
                    DishCode = reader["IDDISH"].ToString(),
                    Qty = (int)reader["QUANTITY"]
                },
                reservDish = new HM3ReservationDish()
                {
                    DishDesc = reader["DSDISH"].ToString()
                }
            };

            return res_d;
        }   // GetOneFromReader


        //************************************************************
        public class HM3DeliveryTransactionItemReservation
        {
            /// <summary>
            /// Both parts start as new objects, so a fresh instance never holds null members until
            /// they are reassigned.
            /// </summary>
            public HM3Reservation reserv = new HM3Reservation();
            public HM3ReservationMenu reservMenu = new HM3ReservationMenu();
        }   // HM3DeliveryTransactionItemReservation

        public class HM3DeliveryTransactionItemReservationDetail
        {
            public HM3ReservationDetailDishJSON reservDetail = new HM3ReservationDetailDishJSON();
            public HM3ReservationDish reservDish = new HM3ReservationDish();
        }   // HM3DeliveryTransactionItemReservationDetail

    }   // HM3DeliveryTransactionItem
}
