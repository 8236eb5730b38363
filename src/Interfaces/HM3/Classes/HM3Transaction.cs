/*
 * Runs one meal-reservation session for a user, step by step. The constructor loads the local
 * configuration and the default canteen. StartTransaction checks the service type and then either
 * fetches menus (restaurant) or goes straight to loading dishes (quick). Each Select method stores
 * the user's choice, makes the next web-service lookup and opens the next window. Every window
 * opened through RequestNewHM3AppWindow gets the user, the app data and this instance, so windows
 * read lists and totals from the same shared fields. WindowsStack holds window types newest first,
 * which lets PreviousStep reopen earlier windows, and dish quantities are split into a visible
 * part the user edits and a hidden part that ConfirmReservation adds back before reserving.
 */
using System;
using CommonUtilities.Localization;
using ZTTransactions.Classes;
using ZTConfiguration;
using ZTUtilities;
using ZTUtilities.WebServiceHandling;
using IxmeTia.Applications.HM3;
using IxmeTia.Applications.Home;
using IxmeTia.Applications.TandA;
using IxmeTia.HostApplication;
using System.Collections.Generic;
using System.Linq;
using IxmeTia.Prints;
using CommonUtilities.BSP;

namespace IxmeTia.Interfaces.HM3.Classes
{
    /// <summary>
    /// One instance per reservation session: it is passed as a window parameter to every HM3 window
    /// it opens, and the selection fields are overwritten by each Select call, so the list
    /// properties reflect the latest choice.
    /// </summary>
    public class HM3Transaction
    {
        /// <summary>
        /// Section name passed to Localize.GetStringLocalized for every message text this class
        /// looks up; each lookup also supplies an English default text.
        /// </summary>
        public const string HM3_LOCALIZE_SECTION = "HM3"; // HM3 LOCALIZE SECTION

        /// <summary>
        /// Read once in the constructor from local values and never reassigned; Conf returns the
        /// same object.
        /// </summary>
        private HM3Configuration _configuration;
        private string _language;
        private HRUser _user;
        private HRAppData _appData;
        /// <summary>
        /// Created only when the configuration enables printing; ConfirmReservation checks the same
        /// OkPrint flag before using it, so it is null otherwise.
        /// </summary>
        private HM3Print _print;

        // PARAMETRI ELEZIONI
        private DateTime _selectedOtherDate;
        /// <summary>
        /// Starts as the configured default canteen and is replaced by SelectCanteen; every menu,
        /// rule, dish, date and reservation lookup is scoped by it.
        /// </summary>
        private HM3Canteen _selectedCanteen;
        private HM3Menu _selectedMenu;
        private HM3Rule _selectedRule;
        /// <summary>
        /// Date plus time of the chosen menu slot; MenusList and reservedMenu keep menus whose
        /// Date.Add(Time) equals it exactly. Quick mode sets it to DateTime.Now.
        /// </summary>
        private DateTime _selectedDateTimeMenuFilter;
        private HM3Type _selectedType;

        // ELENCHI RITORNATI DA WEB SERVICE
        private List<DateTime> _nextDatesList;
        /// <summary>
        /// Filled by StartTransaction in restaurant mode only; while it is null, the menu-based
        /// properties return null.
        /// </summary>
        private List<HM3Menu> _menuList;
        /// <summary>
        /// Reset to null on each SelectMenu and filled only when the chosen menu has rules.
        /// </summary>
        private List<HM3Rule> _ruleList;
        /// <summary>
        /// Complete dish list for the current menu and rule, replaced by each SelectRule; every
        /// quantity total and dish view below is computed from it.
        /// </summary>
        private List<HM3Dish> _fullDishesList;

        /// <summary>
        /// Outcome of the last check, delete or reserve call; CanIgnoreWarnings and PreviousStep
        /// branch on it.
        /// </summary>
        HM3Message.Status _operationStatus;
        /// <summary>
        /// Messages shown by HM3DisplayWarnings; a new list is built before each outcome is
        /// recorded.
        /// </summary>
        List<HM3Message> _operationMessages;

        // OK MONTHLY PRICE
        bool _monthly_price_ok;
        /// <summary>
        /// Sum of ValueQty over every employee value from the monthly lookup; MonthlyPrice adds the
        /// current TotalPrice on top of it.
        /// </summary>
        decimal _monthly_price_value;

        /// <summary>
        /// Window types opened so far, newest at index 0; PreviousStep drops the head and reopens
        /// the next entry, and SetTopOfStack keeps only the head.
        /// </summary>
        private List<Type> WindowsStack = new List<Type>();

        #region Properties
        public HM3Configuration Conf
        {
            get
            {
                return _configuration;
            }
        }

        public string Language
        {
            get
            {
                return _language;
            }
        }

        public Subject Subject
        {
            get
            {
                return _user.Subject;
            }
        }

        public HRUser User
        {
            get
            {
                return _user;
            }
        }

        public HRAppData AppData
        {
            get
            {
                return _appData;
            }
        }

        public bool QuickMode
        {
            get
            {
                // True for the quick service type, and also for any service type when the
                // compressed view is configured.
                return (Conf.ServiceType == HM3ServiceType.QUICK) || (Conf.CompressedView);
            }
        }

        /// <summary>
        /// Set only by ConfirmReservation, after a successful reservation, when the configuration
        /// asks to exit after reserving and the app runs as a dedicated reservation app; no window
        /// is opened in that case.
        /// </summary>
        public bool UnattendedReservationWasConfirmed
        {
            get;
            private set;
        }

        public DateTime SelectedOtherDate
        {
            get
            {
                return _selectedOtherDate;
            }
        }

        public HM3Canteen SelectedCanteen
        {
            get
            {
                return _selectedCanteen;
            }
        }

        public HM3Menu SelectedMenu
        {
            get
            {
                return _selectedMenu;
            }
        }

        public HM3Rule SelectedRule
        {
            get
            {
                return _selectedRule;
            }
        }

        /// <summary>
        /// Multiplies price by visible quantity only, so units held in HiddenQuantity are left out;
        /// for example, dishes at 3.50 with visible quantities 2 and 1 give 10.50.
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                decimal totalPrice = 0;

                if (_fullDishesList != null)
                {
                    foreach (HM3Dish dish in _fullDishesList)
                    {
                        totalPrice += (dish.Price * dish.VisibleQuantity);
                    }
                }
                return totalPrice;
            }
        }

        /// <summary>
        /// Counts visible units only; CanReset and CanConfirm need it above zero, and SelectRule
        /// uses zero to tell that the server returned no preselected units.
        /// </summary>
        public int TotalCourses
        {
            get
            {
                int quantity = 0;

                if (_fullDishesList != null)
                {
                    foreach (HM3Dish dish in _fullDishesList)
                    {
                        quantity += dish.VisibleQuantity;
                    }
                }
                return quantity;
            }
        }

        /// <summary>
        /// First menu in the selected time slot that already has a reservation, or null when there
        /// is none or no menus were loaded; CanDeleteReservation depends on it.
        /// </summary>
        public HM3Menu reservedMenu
        {
            get
            {
                if (_menuList == null)
                    return null;

                HM3Menu[] tmpMenuList = _menuList
                    .Where(m => (((m.Date.Add(m.Time) == _selectedDateTimeMenuFilter) && (m.HasReservation)))).ToArray();
                if (tmpMenuList == null || tmpMenuList.Length <= 0)
                    return null;

                return tmpMenuList[0];
            }
        }

        /// <summary>
        /// Canteen choice is offered only when more than one canteen is configured.
        /// </summary>
        public bool CanSelectCanteen()
        {
            return (CanteenList.Count > 1);
        }

        public bool CanSelectNextDates()
        {
            // A null list means next dates were not fetched yet, so selection is still offered;
            // once fetched, an empty list turns it off.
            return (_nextDatesList == null) || (_nextDatesList.Count > 0);
        }

        public bool CanDeleteReservation()
        {
            // Needs both the configuration switch and an existing reservation in the selected time
            // slot.
            return _configuration.AllowDeleteReservation && (reservedMenu != null);
        }

        public bool CanReset()
        {
            return (TotalCourses > 0);
        }

        public bool CanConfirm()
        {
            return (TotalCourses > 0);
        }

        public bool CanIgnoreWarnings()
        {
            // Only ConfirmReservation records a WARNING outcome, so only a reserve attempt can be
            // resent with ignoreWarnings set.
            return _operationStatus == HM3Message.Status.WARNING;
        }

        /// <summary>
        /// Trims the stack down to its head entry, so that a restarted flow builds forward from the
        /// window where the new date or canteen was chosen; an empty or one-entry stack is left as
        /// it is.
        /// </summary>
        private void SetTopOfStack()
        {
            while(WindowsStack.Count > 1)
                WindowsStack.RemoveAt(1);
        }

        public bool OkMonthlyPrice
        {
            get { return _monthly_price_ok; }
        }

        public decimal MonthlyPrice
        {
            // Month-to-date amount plus the current selection; unless OkMonthlyPrice is true, the
            // first term is 0 and this equals TotalPrice.
            get { return _monthly_price_value + TotalPrice; }
        }
        #endregion

        #region Lists
        public DateTime SelectedDateTimeMenuFilter
        {
            get
            {
                return _selectedDateTimeMenuFilter;
            }
        }

        public HM3Type SelectedType
        {
            get
            {
                return _selectedType;
            }
        }

        public List<DateTime> NextDatesList
        {
            get
            {
                return _nextDatesList;
            }
        }

        public List<HM3Canteen> CanteenList
        {
            get
            {
                // Comes straight from the configuration, not from a web service.
                return _configuration.CanteensList;
            }
        }

        /// <summary>
        /// Groups loaded menus into one interval per exact date-plus-time, in order of first
        /// appearance, marking an interval reserved if any of its menus has a reservation. Example:
        /// menus at 12:00 (not reserved), 12:00 (reserved) and 13:00 give two intervals, 12:00
        /// reserved and 13:00 not.
        /// </summary>
        public List<HM3MenuTimeInterval> MenuTimeIntervals
        {
            get
            {
                if (_menuList == null)
                    return null;

                List<HM3MenuTimeInterval> retList = new List<HM3MenuTimeInterval>();

                foreach (HM3Menu menu in _menuList)
                {
                    DateTime datetime = menu.Date.Add(menu.Time);
                    HM3MenuTimeInterval intervalInList = null;

                    // Linear search over the intervals built so far; only one interval per
                    // datetime is ever added, so at most one matches.
                    foreach(HM3MenuTimeInterval i in retList)
                    {
                        if (i.datetime == datetime)
                            intervalInList = i;
                    }

                    if (intervalInList == null)
                    {
                        intervalInList = new HM3MenuTimeInterval();
                        intervalInList.datetime = datetime;
                        intervalInList.has_reservation = false;
                        retList.Add(intervalInList);
                    }
                    
                    // The OR keeps the flag true once any menu in the slot is reserved, whatever
                    // the order of the menus.
                    intervalInList.has_reservation |= menu.HasReservation;
                }
                return retList;
            }
        }

        /// <summary>
        /// Menus whose combined date and time equal the selected slot; a new list is built on every
        /// read.
        /// </summary>
        public List<HM3Menu> MenusList
        {
            get
            {
                if (_menuList != null)
                    return _menuList
                        .Where(m => ((m.Date.Add(m.Time) == _selectedDateTimeMenuFilter))).ToList();
                return null;
            }
        }

        /// <summary>
        /// Copies the rule list and flags only the rule whose Code matches the selected rule. The
        /// copy holds the same rule objects, so the has_reservation flag is also written onto the
        /// entries of _ruleList.
        /// </summary>
        public List<HM3Rule> RulesList
        {
            get
            {
                List<HM3Rule> retList = new List<HM3Rule>(_ruleList);

                foreach (HM3Rule rule in retList)
                {
                    rule.has_reservation = (SelectedRule != null) && (rule.Code == SelectedRule.Code);
                }
                return retList;
            }
        }

        /// <summary>
        /// Derives categories from the dishes: one HM3Type per distinct TypeCode, taking the
        /// description of the first dish with that code, in order of first appearance.
        /// </summary>
        public List<HM3Type> TypesList
        {
            get
            {
                if (_fullDishesList != null)
                    return _fullDishesList.Select(d => { return new HM3Type { Code = d.TypeCode, Description = d.TypeDescription }; })
                    .GroupBy(item => item.Code)
                    .Select(group => group.First())
                    .ToList();
                return null;
            }
        }

        /// <summary>
        /// Dishes of the selected category; the list is empty when no category is selected and null
        /// when no dishes are loaded.
        /// </summary>
        public List<HM3Dish> DishesList
        {
            get
            {
                if (_fullDishesList != null)
                    return _fullDishesList
                        .Where(d => ((_selectedType != null) && (d.TypeCode == _selectedType.Code))).ToList();
                return null;
            }
        }

        /// <summary>
        /// Dishes with at least one visible unit, that is, what the user has currently chosen.
        /// </summary>
        public List<HM3Dish> CourseList
        {
            get
            {
                if (_fullDishesList != null)
                    return _fullDishesList
                        .Where(d => (d.VisibleQuantity > 0)).ToList();
                return null;
            }
        }

        /// <summary>
        /// Builds the meal summary rows. In compact mode, each dish except the one whose code
        /// equals IdFakeDish becomes a row with a blank type. Otherwise, rows follow TypesList
        /// category by category: the matching dishes in list order, or a single row with a null
        /// dish when a category has none.
        /// </summary>
        public List<HM3MealDishItem> MealDishesList(bool compact)
        {
            List<HM3MealDishItem> retList = new List<HM3MealDishItem>();

            if (compact)
            {
                foreach (HM3Dish dish in _fullDishesList)
                {
                    if (dish.DishCode != _configuration.IdFakeDish)
                    {
                        HM3MealDishItem item = new HM3MealDishItem();
                        item.type = new HM3Type { Code = string.Empty, Description = string.Empty };
                        item.dish = dish;
                        item.isVisible = true;
                        retList.Add(item);
                    }
                }

                // DEFAULT_3fase puts dishes with a nonzero TotalQuantity first and sorts each
                // group by DishCode; DEFAULT_2fase and any other value keep the list order.
                switch (Conf.MealDishesListCustomOrder)
                {
                    case MealDishesListOrderType.DEFAULT_3fase:
                        retList = retList
                            .OrderByDescending(d => ((d.dish.TotalQuantity > 0) ? 1 : 0))
                            .ThenBy(d => d.dish.DishCode).ToList();
                        break;
                    case MealDishesListOrderType.DEFAULT_2fase:
                        break;
                }
            }
            else
            {
                foreach (HM3Type type in TypesList)
                {
                    // Excludes the IdFakeDish code; the quick-service clause keeps dishes whatever
                    // their visible quantity, while other services keep only dishes with visible
                    // units.
                    List<HM3Dish> dishList = _fullDishesList
                        .Where(d => ((d.TypeCode == type.Code)
                        && ((d.VisibleQuantity > 0) || (_configuration.ServiceType == HM3ServiceType.QUICK))
                        && (d.DishCode != _configuration.IdFakeDish))).ToList();

                    if ((dishList != null) && (dishList.Count > 0))
                    {
                        foreach (HM3Dish dish in dishList)
                        {
                            HM3MealDishItem item = new HM3MealDishItem();
                            item.type = type;
                            item.dish = dish;
                            item.isVisible = true;
                            retList.Add(item);
                        }
                    }
                    else
                    {
                        HM3MealDishItem item = new HM3MealDishItem();
                        item.type = type;
                        item.dish = null;
                        item.isVisible = true;
                        retList.Add(item);
                    }
                }
            }
            return retList;
        }

        public List<HM3Message> OperationMessages
        {
            get
            {
                return _operationMessages;
            }
        }

        public HM3Message.Status OperationStatus
        {
            get
            {
                return _operationStatus;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Starts with no other date chosen (MinValue), the configured default canteen and, if
        /// printing is enabled, a print helper; no web service is called until StartTransaction.
        /// </summary>
        public HM3Transaction(string language, HRUser user, HRAppData appData)
        {
            _language = language;
            _user = user;
            _appData = appData;
            _selectedOtherDate = DateTime.MinValue;

            _configuration = HM3Configuration.GetConfigurationFromLocalValues();
            _selectedCanteen = _configuration.DefaultCanteen;
            if (_configuration.OkPrint)
                _print = new HM3Print();
        }
        #endregion

        #region Transaction Flow Operations
        /// <summary>
        /// Start the canteen transaction
        /// </summary>
        /// <param name="window"></param>
        public void StartTransaction(ZTBaseWindow window)
        {
            // The wait started below is stopped in the finally block on every exit, including the
            // early error returns.
            try
            {
                window.StartWait(false);

                bool ret;

                // CONTROLLI
                if ((_configuration.ServiceType != HM3ServiceType.RESTAURANT)
                    && (_configuration.ServiceType != HM3ServiceType.QUICK))
                {
                    // Only RESTAURANT and QUICK are handled; any other type shows an error and
                    // goes back to the main menu.
                    window.ShowMsgBoxError(Localize.GetStringLocalized(HM3_LOCALIZE_SECTION, "configurationNotSupported", "<0> mode not supported.").Replace("<0>", _configuration.ServiceType.ToString()), out ret);
                    RequestNewMainMenuWindow(window);
                    return;
                }
                // A missing canteen, or one whose code is blank after trimming, stops the flow the
                // same way.
                if ((_selectedCanteen == null) || (_selectedCanteen.Code.Trim() == string.Empty))
                {
                    window.ShowMsgBoxError(Localize.GetStringLocalized(HM3_LOCALIZE_SECTION, "configurationNotValid", "Missing default canteen."), out ret);
                    RequestNewMainMenuWindow(window);
                    return;
                }
                // CONTROLLI

                if (_configuration.ServiceType == HM3ServiceType.RESTAURANT)
                {
                    // _selectedOtherDate is MinValue until SelectDate stores a date, and
                    // SelectCanteen resets it to MinValue.
                    ZTWBSResponse<List<HM3Menu>> response = HM3Menu.GetMenuList(_language, _selectedCanteen, _user.Subject, _selectedOtherDate);
                    if (response.Status != StatusValues.OK)
                    {
                        window.ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out ret);
                        return;
                    }
                    _menuList = response.DataContent;

                    // No slots lead to canteen selection when OpenOnMissingMenu is NO and no
                    // window was pushed yet, and otherwise to the next-dates list. Exactly one
                    // slot is selected directly, and several open the slot chooser. The first else
                    // binds to the inner if. GoToCanteenSelection opens nothing when there is one
                    // canteen or fewer.
                    if (MenuTimeIntervals.Count == 0)
                        if ((_configuration.OpenOnMissingMenu == HM3OpenOnMissingMenu.NO)
                            && (WindowsStack.Count == 0))
                            GoToCanteenSelection(window);
                        else
                            GoToNextDatesSelection(window);
                    else
                    if (MenuTimeIntervals.Count == 1)
                        SelectTimeInterval(window, MenuTimeIntervals[0].datetime);
                    else
                        RequestNewHM3AppWindow(window, typeof(HM3SelectTimeInterval));
                }
                else // ID_SERVICE == 5 // QUICK
                {
                    // Quick mode has no menu or slot choice: the slot becomes now, the menu null
                    // and the monthly figures are cleared; after the optional checks, the flow
                    // continues into SelectRule with a null rule.
                    _selectedDateTimeMenuFilter = DateTime.Now;
                    _selectedMenu = null;
                    _monthly_price_ok = false;
                    _monthly_price_value = 0;

                    // VERIFICA AUTO-CONSUME
                    if (_configuration.CheckConsumeBeforeUniqueMenu)
                    {
                        // Optional consume check. A status above WARNING shows the service error,
                        // a WARNING becomes an ERROR outcome shown in the warnings window, and OK
                        // continues.
                        ZTWBSResponse<object> responsecheckconsume = HM3ReservationResponse.CheckConsume(
                            _language,
                            _selectedCanteen,
                            _user.Subject,
                            string.Empty);
                        if (responsecheckconsume.Status > StatusValues.WARNING)
                        {
                            window.ShowMsgBoxErrorWBS(responsecheckconsume.FormattedErrorMessage, out ret);
                            return;
                        }
                        else if (responsecheckconsume.Status == StatusValues.WARNING)
                        {
                            _operationStatus = HM3Message.Status.ERROR;
                            _operationMessages = new List<HM3Message>();
                            _operationMessages.Add(
                                new HM3Message
                                {
                                    status = _operationStatus,
                                    message = responsecheckconsume.Message
                                });

                            RequestNewHM3AppWindow(window, typeof(HM3DisplayWarnings));
                            return;
                        }
                    }
                    // VERIFICA AUTO-CONSUME

                    // VERIFICA FINE MESE
                    if (Conf.ShowPrices && Conf.ShowMonthlyCost && (AppData.Variant >= 1) && (User.Employee != null))
                    {
                        // Runs only when prices and monthly cost are shown, AppData.Variant is at
                        // least 1 and the user has an employee record; DateTime.MinValue is passed
                        // as the date.
                        ZTWBSResponse<MonthlyQuantityJSON> responsemonthly = MonthlyQuantity.GetMonthlyQuantity(
                            _language, 
                            _selectedCanteen, 
                            _user.Subject, 
                            DateTime.MinValue);

                        // A WARNING blocks like an ERROR, except for the two
                        // NO_CLOSING_MONTH_SERVICE codes, which fall through with
                        // _monthly_price_ok left false, so the flow continues without a monthly
                        // total.
                        if (responsemonthly.Status > StatusValues.WARNING)
                        {
                            window.ShowMsgBoxErrorWBS(responsemonthly.FormattedErrorMessage, out ret);
                            return;
                        }
                        else if (   (responsemonthly.Status == StatusValues.WARNING)   
                                    && (( responsemonthly.ErrorCode != (int)MonthlyQuantity.WebServiceMessageErrorCode.NO_CLOSING_MONTH_SERVICE )
                                    && ( responsemonthly.ErrorCode != (int)MonthlyQuantity.WebServiceMessageErrorCode.NO_CLOSING_MONTH_SERVICE_ON_SERVER )))
                        {
                            _operationStatus = HM3Message.Status.ERROR;
                            _operationMessages = new List<HM3Message>();
                            _operationMessages.Add(
                                new HM3Message
                                {
                                    status = _operationStatus,
                                    message = responsemonthly.Message
                                });

                            RequestNewHM3AppWindow(window, typeof(HM3DisplayWarnings));
                            return;
                        }

                        if( responsemonthly.Status == StatusValues.OK)
                        {
                            // Totals every value of every employee; for example, values 4.00 and
                            // 6.50 give 10.50, and MonthlyPrice then adds the current selection.
                            _monthly_price_value = 0;
                            foreach (MonthlyQuantityEmployeeJSON employee in responsemonthly.DataContent.Employees)
                            {
                                foreach (MonthlyQuantityValueJSON value in employee.Values)
                                {
                                    _monthly_price_value += value.ValueQty;
                                }
                            }
                            _monthly_price_ok = true;
                        }
                    }
                        // VERIFICA FINE MESE

                    SelectRule(window, null);
                }
            }
            finally
            {
                // Runs on every exit path; nested steps such as SelectRule start and stop their
                // own wait inside this one.
                window.StopWait();
            }
        }

        /// <summary>
        /// Select the next working date
        /// </summary>
        /// <param name="window"></param>
        /// <param name="selectedDate"></param>
        public void SelectDate(ZTBaseWindow window, DateTime selectedDate)
        {
            // Stores the chosen date and restarts from the menu fetch; the stack is trimmed first
            // so the restart builds on the current window.
            _selectedOtherDate = selectedDate;

            SetTopOfStack();
            StartTransaction(window);
        }

        /// <summary>
        /// Select the canteen
        /// </summary>
        /// <param name="window"></param>
        /// <param name="selectedCanteen"></param>
        public void SelectCanteen(ZTBaseWindow window, HM3Canteen selectedCanteen)
        {
            // Changing canteen clears the chosen date and the cached next-dates list, because both
            // were tied to the previous canteen, and then restarts the flow.
            _selectedCanteen = selectedCanteen;
            _selectedOtherDate = DateTime.MinValue;
            _nextDatesList = null;

            SetTopOfStack();
            StartTransaction(window);
        }

        /// <summary>
        /// Select the date-time (menu timeinterval)
        /// </summary>
        /// <param name="window"></param>
        /// <param name="selectedTimeInterval"></param>
        public void SelectTimeInterval(ZTBaseWindow window, DateTime selectedTimeInterval)
        {
            // With exactly one menu in the slot and BypassMenuList set, the menu window is
            // skipped.
            _selectedDateTimeMenuFilter = selectedTimeInterval;

            if((MenusList.Count == 1) && Conf.BypassMenuList)
                SelectMenu(window, MenusList[0]);
            else
                RequestNewHM3AppWindow(window, typeof(HM3SelectMenu));
        }

        /// <summary>
        /// Select the menu
        /// </summary>
        /// <param name="window"></param>
        /// <param name="selectedMenu"></param>
        public void SelectMenu(ZTBaseWindow window, HM3Menu selectedMenu)
        {
            // The menu must be non-null, because HasRules is read from it directly below.
            _selectedMenu = selectedMenu;

            try
            {
                window.StartWait(false);

                bool ret;
                // Cleared first, so rules from a previously selected menu are not kept; the list
                // stays null for menus without rules.
                _ruleList = null;

                if (_selectedMenu.HasRules)
                {
                    ZTWBSResponse<List<HM3Rule>> response = HM3Rule.GetRuleList(_language, _selectedCanteen, _selectedMenu, _user.Subject);
                    if (response.Status != StatusValues.OK)
                    {
                        window.ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out ret);
                        return;
                    }
                    _ruleList = response.DataContent;
                }

                HM3Rule rule = null;

                // For an already reserved menu, the previously chosen rule is picked again by
                // code; if several matched, the last one would win.
                if ((_selectedMenu.HasReservation) && (_ruleList != null))
                {
                    foreach (HM3Rule r in _ruleList)
                    {
                        if (r.Code == _selectedMenu.PreviousSelectedRule)
                            rule = r;
                    }
                }
                // Otherwise a single available rule is chosen automatically. Example: one returned
                // rule skips the rule window, while two rules with no previous match open
                // HM3SelectRule.
                if( ( rule == null ) && (_selectedMenu.HasRules) && (_ruleList != null) && (_ruleList.Count == 1))
                {
                    rule = _ruleList[0];
                }

                // Menus without rules go straight to loading dishes with a null rule.
                if ((rule != null) || (_selectedMenu.HasRules == false))
                    SelectRule(window, rule);
                else
                    RequestNewHM3AppWindow(window, typeof(HM3SelectRule));
            }
            finally
            {
                window.StopWait();
            }
        }

        /// <summary>
        /// Select the rule
        /// </summary>
        /// <param name="window"></param>
        /// <param name="selectedRule"></param>
        public void SelectRule(ZTBaseWindow window, HM3Rule selectedRule)
        {
            _selectedRule = selectedRule;

            try
            {
                window.StartWait(false);

                bool ret;

                // Fetches dishes for the current canteen, menu (null in quick mode) and rule
                // (possibly null); any status other than OK shows the error and keeps the old
                // list.
                ZTWBSResponse<List<HM3Dish>> response = HM3Dish.GetDishList(_language, _selectedCanteen, _selectedMenu, _selectedRule, _user.Subject);
                if (response.Status != StatusValues.OK)
                {
                    window.ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out ret);
                    return;
                }
                _fullDishesList = response.DataContent;

                // In quick service with accumulation mode, the server quantities move into
                // HiddenQuantity, so the user starts from zero visible units while
                // ConfirmReservation still sends the sum; in every other case, they are shown as
                // visible.
                foreach (HM3Dish dish in _fullDishesList)
                {
                    // set the present
                    if ((_configuration.ServiceType == HM3ServiceType.QUICK) && _configuration.AccumulationMode)
                    {
                        dish.HiddenQuantity = dish.TotalQuantity;
                        dish.VisibleQuantity = 0;
                    }
                    else
                    {
                        dish.HiddenQuantity = 0;
                        dish.VisibleQuantity = dish.TotalQuantity;
                    }
                }

                // Auto-confirm path, for quick service or restaurant with BypassMenuList: when
                // accumulation and multiple quantities are off, there is exactly one dish and no
                // unit was preselected, that dish gets one unit and is reserved at once with
                // ignoreWarnings false.
                if ((_configuration.ServiceType == HM3ServiceType.QUICK)
                    || ((Conf.ServiceType == HM3ServiceType.RESTAURANT) && Conf.BypassMenuList))
                {
                    if ((_configuration.AccumulationMode == false)
                        && (_configuration.AllowMultipleQuantity == false)
                        && (_fullDishesList != null)
                        && (_fullDishesList.Count == 1)
                        && (TotalCourses == 0))
                    {
                        _fullDishesList[0].HiddenQuantity = 0;
                        _fullDishesList[0].VisibleQuantity = 1;
                        ConfirmReservation(window, false);
                        return;
                    }
                }

                // Otherwise the category window opens and is pushed like the other steps.
                RequestNewHM3AppWindow(window, typeof(HM3SelectType));
            }
            finally
            {
                window.StopWait();
            }
        }

        /// <summary>
        /// Select the tipology
        /// </summary>
        /// <param name="window"></param>
        /// <param name="selectedType"></param>
        public void SelectType(HM3AppWindow window, HM3Type selectedType)
        {
            // The dish window is not pushed onto the stack, so PreviousStep treats it as a special
            // case and returns to the category window.
            _selectedType = selectedType;

            RequestNewHM3AppWindow(window, typeof(HM3SelectDish), false);
        }

        /// <summary>
        /// Adds one unit to the given dish, found by reference in the full list. When multiple
        /// quantities are off, its count is reset first, and in restaurant service so is every dish
        /// of its category. Example: picking dish B after dish A of the same type leaves A at 0 and
        /// B at 1.
        /// </summary>
        public void SelectDish_(HM3Dish selectedDish)
        {
            int indexToUpdate = _fullDishesList.IndexOf(selectedDish);

            if (_configuration.AllowMultipleQuantity == false)
            {
                _fullDishesList[indexToUpdate].VisibleQuantity = 0;

                if (Conf.ServiceType == HM3ServiceType.RESTAURANT)
                {
                    foreach (HM3Dish dish in _fullDishesList.Where(d => (d.TypeCode == _fullDishesList[indexToUpdate].TypeCode)))
                    {
                        dish.VisibleQuantity = 0;
                    }
                }
            }

            _fullDishesList[indexToUpdate].VisibleQuantity += 1;
        }

        /// <summary>
        /// Select the dish
        /// </summary>
        /// <param name="window"></param>
        /// <param name="selectedDish"></param>
        public void SelectDish(HM3AppWindow window, HM3Dish selectedDish)
        {
            // With single quantities, first clears every dish of the selected category; in quick
            // service, SelectDish_ alone would reset only the chosen dish.
            if (_configuration.AllowMultipleQuantity == false)
            {
                foreach (HM3Dish dish in DishesList)
                {
                    dish.VisibleQuantity = 0;
                }
            }

            SelectDish_(selectedDish);

            // Returns to the category window, again without pushing it.
            RequestNewHM3AppWindow(window, typeof(HM3SelectType), false);
        }

        /// <summary>
        /// Delete the reservation for the specified menu
        /// </summary>
        /// <param name="window"></param>
        /// <param name="menu"></param>
        public void DeleteReservation(ZTBaseWindow window, HM3Menu menu)
        {
            try
            {
                window.StartWait(true);

                bool ret;

                // Deletes by the menu's stored reservation code. Above WARNING, the service error
                // is shown and nothing is recorded. OK records OK_DELETED with a localized text
                // and clears the menu's stored code and rule. WARNING or ERROR record an ERROR
                // with the service message.
                ZTWBSResponse<object> response = HM3ReservationResponse.DeleteReservation(_language, menu.PreviousReservationCode);
                if (response.Status > StatusValues.WARNING)
                {
                    window.ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out ret);
                    return;
                }

                _operationMessages = new List<HM3Message>();

                switch (response.Status)
                {
                    case StatusValues.OK:
                        _operationStatus = HM3Message.Status.OK_DELETED;
                        _operationMessages.Add(new HM3Message
                        {
                            status = _operationStatus,
                            message = Localize.GetStringLocalized(HM3_LOCALIZE_SECTION, "reservationDeleted", "RESERVATION DELETED")
                        });
                        menu.PreviousReservationCode = String.Empty;
                        menu.PreviousSelectedRule = String.Empty;
                        break;
                    case StatusValues.WARNING:
                    case StatusValues.ERROR:
                    default:
                        _operationStatus = HM3Message.Status.ERROR;
                        _operationMessages.Add(new HM3Message
                        {
                            status = _operationStatus,
                            message = response.Message
                        });
                        break;
                }

                // Every recorded outcome, success or not, is shown in the warnings window.
                RequestNewHM3AppWindow(window, typeof(HM3DisplayWarnings));
            }

            finally
            {
                window.StopWait();
            }
        }

        /// <summary>
        /// Confirm all dishes quantities in reservation
        /// </summary>
        /// <param name="window"></param>
        /// <param name="ignoreWarnings"></param>
        public void ConfirmReservation(ZTBaseWindow window, bool ignoreWarnings)
        {
            try
            {
                window.StartWait(true);

                bool ret;

                // Rebuilds TotalQuantity as hidden plus visible before sending, so units kept
                // aside in accumulation mode are included; for example, hidden 2 and visible 1
                // send 3.
                foreach (HM3Dish fullDish in _fullDishesList)
                {
                    fullDish.TotalQuantity = fullDish.HiddenQuantity + fullDish.VisibleQuantity;
                }

                // Only dishes with a nonzero total are sent; ignoreWarnings comes from the caller
                // and is false on the auto-confirm path.
                ZTWBSResponse<HM3ReservationResponse> response =
                    HM3ReservationResponse.Reserve(
                        _language,
                        _selectedCanteen,
                        _selectedMenu,
                        _selectedRule,
                        ignoreWarnings,
                        _user.Subject,
                        new HM3DishListJson
                        {
                            DishList = _fullDishesList.Where(d => (d.TotalQuantity != 0)).ToList()
                        });

                // Above WARNING, the service error is shown and no outcome is recorded, so the
                // previous messages stay.
                if (response.Status > StatusValues.WARNING)
                {
                    window.ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out ret);
                    return;
                }

                _operationMessages = new List<HM3Message>();

                switch (response.Status)
                {
                    case StatusValues.OK:
                        _operationStatus = HM3Message.Status.OK_RESERVED;
                        _operationMessages.Add(new HM3Message
                        {
                            status = _operationStatus,
                            message = response.DataContent.PositiveMessage
                        });
                        break;
                    case StatusValues.WARNING:
                        // Each warning string from the response becomes its own message.
                        _operationStatus = HM3Message.Status.WARNING;
                        foreach (string warn in response.DataContent.Warnings)
                            _operationMessages.Add(new HM3Message
                            {
                                status = _operationStatus,
                                message = warn
                            });
                        break;
                    case StatusValues.ERROR:
                    default:
                        _operationStatus = HM3Message.Status.ERROR;
                        _operationMessages.Add(new HM3Message
                        {
                            status = _operationStatus,
                            message = response.Message
                        });
                        break;
                }

                // Only a successful reservation prints the ticket, when printing is configured,
                // and may exit. A dedicated reservation app just sets
                // UnattendedReservationWasConfirmed, and otherwise the main menu opens; either
                // way, the warnings window is skipped.
                if (response.Status == StatusValues.OK)
                {
                    if (_configuration.OkPrint)
                    {
                        _print.PrintCanteenTicket(this);
                    }

                    if (Conf.ExitAfterReservation)
                    {
                        if (AppsLoader.IsDedicatedHM3reservation)
                        {
                            this.UnattendedReservationWasConfirmed = true;
                        }
                        else
                        {
                            RequestNewMainMenuWindow(window);
                        }
                        return;
                    }
                }

                // Otherwise the outcome is displayed, including the success message when no exit
                // is configured.
                RequestNewHM3AppWindow(window, typeof(HM3DisplayWarnings));
            }

            finally
            {
                window.StopWait();
            }
        }

        /// <summary>
        /// Sets to The Canteens Page
        /// </summary>
        /// <param name="window"></param>
        public void GoToCanteenSelection(ZTBaseWindow window)
        {
            // Does nothing when one canteen or fewer is configured, or when the canteen list is
            // null.
            if (CanSelectCanteen() == false)
                return;

            if (CanteenList == null)
                return;

            RequestNewHM3AppWindow(window, typeof(HM3SelectCanteen));
        }

        /// <summary>
        /// Sets to The Next Dates Page
        /// </summary>
        /// <param name="window"></param>
        public void GoToNextDatesSelection(ZTBaseWindow window)
        {
            try
            {
                // Next dates are fetched once and cached until SelectCanteen clears them; the
                // finally block calls StopWait even when no wait was started here.
                if (_nextDatesList == null)
                {
                    window.StartWait(false);

                    bool ret;

                    ZTWBSResponse<List<DateTime>> response = HM3NextDates.GetNextDates(_language, _selectedCanteen, _user.Subject);
                    if (response.Status != StatusValues.OK)
                    {
                        window.ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out ret);
                        return;
                    }

                    _nextDatesList = response.DataContent;
                }

                // With no next dates, the user goes to canteen selection only when no window was
                // pushed yet; otherwise the date window opens with the empty list.
                if ((_nextDatesList == null) || (_nextDatesList.Count <= 0))
                {
                    if (WindowsStack.Count == 0)
                    {
                        GoToCanteenSelection(window);
                        return;
                    }
                }

                RequestNewHM3AppWindow(window, typeof(HM3SelectDate));
            }
            finally
            {
                window.StopWait();
            }
        }

        /// <summary>
        /// Reset all dishes quantities
        /// </summary>
        /// <param name="window"></param>
        public void ResetDishes(ZTBaseWindow window)
        {
            // Clears visible quantities only; hidden accumulated units remain and are still added
            // by ConfirmReservation. ProcessData is then called on the window.
            foreach (HM3Dish dish in _fullDishesList)
            {
                dish.VisibleQuantity = 0;
            }

            window.ProcessData();
        }
        #endregion

        /// <summary>
        /// Go to the step before
        /// </summary>
        /// <param name="window"></param>
        public void PreviousStep(HM3AppWindow window)
        {
            // The dish window was never pushed, so it leads straight to the category window, which
            // pushes the category type again.
            if (typeof(HM3SelectDish) == window.GetType())
            {
                RequestNewHM3AppWindow(window, typeof(HM3SelectType));
                return;
            }
            else if ((typeof(HM3DisplayWarnings) == window.GetType()) && (OperationStatus == HM3Message.Status.OK_RESERVED))
            {
                // After a successful reservation, going back from the warnings window leads to the
                // main menu instead of earlier steps.
                RequestNewMainMenuWindow(window);
                return;
            }

            // With fewer than two entries, there is no earlier window to return to.
            if (WindowsStack.Count < 2)
            {
                RequestNewMainMenuWindow(window);
                return;
            }

            // Drops the current head and reopens the next entry without pushing, so the stack
            // shrinks by one. Example: [SelectType, SelectMenu, SelectTimeInterval] becomes
            // [SelectMenu, SelectTimeInterval] and SelectMenu opens.
            WindowsStack.RemoveAt(0);
            Type windowTypeToOpen = WindowsStack[0];
            RequestNewHM3AppWindow(window, windowTypeToOpen, false);
        }

        /// <summary>
        /// Request a new MainMenu
        /// </summary>
        /// <param name="window"></param>
        public void RequestNewMainMenuWindow(ZTBaseWindow window)
        {
            // On Mini and Midi form factors, the parent submenu id is read from the host-app
            // configuration. When it is non-null, the HR main menu opens with user and app data;
            // on Maxi, or when it is null, TandAMainUI opens instead.
            Enum menuid = null;

            switch (BspFormFactor.GetFormFactor())
            {
                case FormFactors.Mini:
                case FormFactors.Midi:
                    menuid = Configuration.GetValueAsEnum(SectionDef.HOSTAPP, ParamDef.HA_SELECTED_parentSubMenuID, typeof(SubMenuID));
                    break;

                case FormFactors.Maxi:
                default:
                    break;
            }

            if (menuid != null)
                RequestNewHRAppWindow(window, typeof(MainMenuUI), _language);
            else
                window.RequestNewWindow(typeof(TandAMainUI), string.Empty);
        }

        /// <summary>
        /// Request a new HRApp window passing HRUser as parameter
        /// </summary>
        /// <param name="window"></param>
        /// <param name="newWindowType"></param>
        /// <param name="language"></param>
        /// <param name="newWindowParams"></param>
        private void RequestNewHRAppWindow(ZTBaseWindow window, Type newWindowType, string language, params Object[] newWindowParams)
        {
            // Puts the user first and the app data second, followed by any extra parameters; HM3
            // windows receive this transaction as the extra parameter.
            List<object> tmpParams = new List<object>(newWindowParams);
            tmpParams.Insert(0, _user);
            tmpParams.Insert(1, _appData);
            window.RequestNewWindow(newWindowType, language, tmpParams.ToArray());
        }

        /// <summary>
        /// Request the new HM3 app window
        /// </summary>
        /// <param name="window"></param>
        /// <param name="newWindowType"></param>
        /// <param name="push_to_stack"></param>
        private void RequestNewHM3AppWindow(ZTBaseWindow window, Type newWindowType, bool push_to_stack)
        {
            // Pushing inserts at index 0, so the head of WindowsStack is the latest pushed window
            // type.
            if (push_to_stack)
                WindowsStack.Insert(0, newWindowType);

            RequestNewHRAppWindow(window, newWindowType, _language, this);
        }

        /// <summary>
        /// Request the new HM3 app window and push to stack
        /// </summary>
        /// <param name="window"></param>
        /// <param name="newWindowType"></param>
        private void RequestNewHM3AppWindow(ZTBaseWindow window, Type newWindowType)
        {
            // This overload pushes onto the stack; only SelectType, SelectDish and PreviousStep's
            // stack pop pass false.
            RequestNewHM3AppWindow(window, newWindowType, true);
        }
    }
}
