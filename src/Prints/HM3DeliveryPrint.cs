/*
 * Prints a meal delivery ticket by filling placeholders in a template whose content comes from the
 * HM3 delivery template setting. PrintDeliveryTicket works out the reprint notice, menu, course
 * list and badge text, replaces each placeholder with a value from the delivery item, and then
 * sends the result to the configured serial port for the configured number of copies.
 */
using CommonUtilities.Localization;

using IxmeTia.Interfaces.HM3.Classes;

using ZTConfiguration;
using ZTUtilities.Utility;

namespace IxmeTia.Prints
{
    class HM3DeliveryPrint : Print 
    {
        public HM3DeliveryPrint()
            : base(Configuration.GetValue(SectionDef.HM3, ParamDef.HM3_DELIVERY_TEMPLATE))
        {
        }

        public void PrintDeliveryTicket(HM3DeliveryTransactionItem item, bool is_reprint)
        {
            string reprint = string.Empty;
            string courseList = string.Empty;
            string menuDesc = string.Empty;
            string badgeID = string.Empty;
            // On a reprint, custom delivery mode prints a fixed notice instead of the localized
            // reprint label; a first print leaves the notice empty.
            if (is_reprint)
            {
                if (item.Owner.Config.CustomDeliveryMode)
                    reprint = "PASTO NON AUTORIZZATO O GIA' CONSUMATO";
                else
                    reprint = CommonUtilities.Localization.Localize.GetStringLocalized("HM3", "isReprint", "_reprint_");
            }

            // Without a reservation the course list stays empty and the menu shows the localized
            // not-booked text.
            if (item.HasReservation)
            {
                menuDesc = item.Reservation.reservMenu.MenuDesc;
                foreach (HM3DeliveryTransactionItem.HM3DeliveryTransactionItemReservationDetail item_detail in item.ReservationDetails)
                {
                    // A quantity above one adds a count prefix, so two pasta and one salad give "2
                    // x Pasta" and "Salad" on separate lines.
                    string strDish = (item_detail.reservDetail.Qty > 1 ? item_detail.reservDetail.Qty.ToString() + " x " : string.Empty) + item_detail.reservDish.DishDesc;
                    // The newline goes only between entries, so the list has no leading or
                    // trailing line break.
                    courseList = courseList + (courseList.Length > 0 ? "\n" : string.Empty) + strDish;
                }
            }
            else
                menuDesc = CommonUtilities.Localization.Localize.GetStringLocalized("HM3", "isNotBooked", "_not_booked_");

            // Deliveries from the HM3_DELIVERY source print the localized missing-badge text in
            // place of a ticket id.
            if (item.SourceReader == SectionDef.HM3_DELIVERY)
                badgeID = CommonUtilities.Localization.Localize.GetStringLocalized("HM3", "isKeyboardBadge", "_missing_badge_");
            else
                badgeID = item.Badge.IdTicket;

            ReplaceInTemplate("%reprint", reprint);
            // %courselist is replaced before %c, which is also its prefix.
            ReplaceInTemplate("%courselist", courseList);
            ReplaceInTemplate("%gmn", item.Owner.Canteen.Description);
            ReplaceInTemplate("%mnu", menuDesc);
            ReplaceInTemplate("%n", item.Subject.Name);
            ReplaceInTemplate("%s", item.Subject.Surname);
            ReplaceInTemplate("%c", badgeID);
            ReplaceInTemplate("%d", CommonUtilities.Localization.Localize.GetLocalizedDateTime(item.Delivery.DeliveryTS));
            // %d and %h come from the same timestamp: the full localized date and time, then only
            // the short time.
            ReplaceInTemplate("%h", CommonUtilities.Localization.Localize.GetLocalizedDateTime(item.Delivery.DeliveryTS,CommonUtilities.Localization.DateTimeFormat.ShortTime));

            ExecutePrint(item.Owner.Config.SerialPort, item.Owner.Config.PrintCopies);
        }
    }
}
