namespace IxmeTia.Interfaces.HM3.Classes
{
    /// <summary>
    /// What the reservation does when the chosen date has no menu: nothing (the canteen choice is
    /// offered again), open the first menu, or create a new one.
    /// </summary>
    public enum HM3OpenOnMissingMenu
    {
        NO = 0,
        FIRST_MENU = 1,
        CREATE_NEW_ONE = 2
    }

    /// <summary>
    /// Orders of the dish list when dishes are shown without their types
    /// (HM3Configuration.MealDishesListCustomOrder holds one of these values).
    /// </summary>
    public static class MealDishesListOrderType
    {
        /// <summary>Dishes in the order the server sent them.</summary>
        public const int DEFAULT_2fase = 0;

        /// <summary>Dishes with a quantity first, then by dish code.</summary>
        public const int DEFAULT_3fase = 1;
    }
}
