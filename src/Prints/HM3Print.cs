/*
 * Fills the canteen receipt template named in the HM3 configuration with data from an
 * HM3Transaction, then prints it. Each course, and the optional total and monthly lines, is laid
 * out as a fixed 40-character line: the description is padded or cut to whatever width the
 * quantity, price and currency text leave. Placeholders are then replaced with menu, rule, user
 * and current date/time values. The result is printed to the configured serial port as many times
 * as PrintCopies says.
 */
using IxmeTia.Interfaces.HM3.Classes;
using System.Globalization;
using System;
using CommonUtilities.Localization;
using ZTUtilities.Utility;
using ZTConfiguration;

namespace IxmeTia.Prints
{
    internal class HM3Print : Print
    {
        #region Costruttore

        public HM3Print() : base(Configuration.GetValue(SectionDef.HM3, ParamDef.PRINTER_TEMPLATE_PATH))
        {
        }

        #endregion
    

        public void PrintCanteenTicket(HM3Transaction transaction)
        {
            string jointCourseList = string.Empty;
            string part1, part2;
            int lenLineDesr;
            string descr, line;

            foreach (HM3Dish course in transaction.CourseList)
            {
                //part1 is the quantity if multiple abilited with 2 chars length, otherwise empty
                part1 = transaction.Conf.AllowMultipleQuantity ? string.Format(CultureInfo.InvariantCulture, "{0:0} ", course.VisibleQuantity) : string.Empty; //2 chracters length

                //part2 is the dish price with 6 chracters length
                part2 = transaction.Conf.ShowPrices ? string.Format(CultureInfo.InvariantCulture, " {0,5:#0.00}", course.Price) : string.Empty;

                //the remaining part has filled with description with blank spaces till 40
                lenLineDesr = 40 - part1.Length - part2.Length;
                // PadRight followed by Substring gives exactly lenLineDesr characters whether the
                // description is short or long. For example, with quantity 2 ("2 ", 2 chars) and
                // price 3.5 ("  3.50", 6 chars), the description gets 40 - 2 - 6 = 32 characters.
                descr = course.DishDescription.PadRight(lenLineDesr).Substring(0, lenLineDesr);
                
                line = part1 + descr + part2;

                // Lines are joined with "\n" only between them, so the list has no trailing
                // newline.
                jointCourseList += jointCourseList.Length > 0 ? "\n" + line : line;
            }

            string totalPriceLine = string.Empty;

            if (transaction.Conf.ShowPrices)
            {
                part2 = string.Format(CultureInfo.InvariantCulture, " {0,6:##0.00}", transaction.TotalPrice);
                part1 = string.Format(CultureInfo.InvariantCulture, " {0}", transaction.Conf.CurrencyCaption.Trim());

                // Here the label comes first, then the currency, then the amount. For example,
                // caption "EUR" (" EUR", 4 chars) and total 12.5 ("  12.50", 7 chars) leave 29
                // characters for the label.
                lenLineDesr = 40 - part1.Length - part2.Length;
                descr = Localize.GetStringLocalized(transaction.AppData.ApplicationName, "totalPrice", "Total price").PadRight(lenLineDesr).Substring(0, lenLineDesr);

                totalPriceLine = descr + part1 + part2;
            }

            string monthlyCostLine = string.Empty;
            
            // The monthly cost line is printed only when OkMonthlyPrice is set; otherwise its
            // placeholder becomes empty.
            if (transaction.OkMonthlyPrice)
            {
                part2 = string.Format(CultureInfo.InvariantCulture, " {0,6:##0.00}", transaction.MonthlyPrice);
                part1 = string.Format(CultureInfo.InvariantCulture, " {0}", transaction.Conf.CurrencyCaption.Trim());

                lenLineDesr = 40 - part1.Length - part2.Length;
                descr = Localize.GetStringLocalized(transaction.AppData.ApplicationName, "totalMonth", "Monthly cost").PadRight(lenLineDesr).Substring(0, lenLineDesr);

                monthlyCostLine = descr + part1 + part2;
            }

            // "%courselist" and "%cnv" are replaced before the shorter "%c", so a substring
            // replace of "%c" cannot cut into them.
            base.ReplaceInTemplate("%courselist", jointCourseList);
            base.ReplaceInTemplate("%totalprice", totalPriceLine);
            base.ReplaceInTemplate("%monthlycost", monthlyCostLine);
            base.ReplaceInTemplate("%gmn", transaction.SelectedCanteen.Description);
            // A null menu empties the menu name, date and time placeholders.
            base.ReplaceInTemplate("%mnu", transaction.SelectedMenu != null ? transaction.SelectedMenu.Desc : string.Empty);
            base.ReplaceInTemplate("%mdate", transaction.SelectedMenu != null ? transaction.SelectedMenu.Date.GetLocalizedDateTime(CommonUtilities.Localization.DateTimeFormat.SORTABLE_DATE) : string.Empty);
            // The menu time is the menu date plus its time of day.
            base.ReplaceInTemplate("%mtime", transaction.SelectedMenu != null ? transaction.SelectedMenu.Date.Add(transaction.SelectedMenu.Time).GetLocalizedDateTime(CommonUtilities.Localization.DateTimeFormat.SORTABLE_DATETIME) : string.Empty);
            base.ReplaceInTemplate("%cnv", transaction.SelectedRule != null ? transaction.SelectedRule.Description : string.Empty);
            base.ReplaceInTemplate("%n", transaction.User.Subject.Name);
            base.ReplaceInTemplate("%s", transaction.User.Subject.Surname);
            base.ReplaceInTemplate("%c", transaction.User.Badge.IdTicket);
            // %d and %h show the moment of printing, not the menu's date.
            base.ReplaceInTemplate("%d", DateTime.Now.GetLocalizedDateTime(CommonUtilities.Localization.DateTimeFormat.SHORT_DATE));
            base.ReplaceInTemplate("%h", DateTime.Now.GetLocalizedDateTime(CommonUtilities.Localization.DateTimeFormat.SORTABLE_TIME));

            //Execute the Print
            base.ExecutePrint(transaction.Conf.SerialPort, transaction.Conf.PrintCopies);
        }
    }
}
