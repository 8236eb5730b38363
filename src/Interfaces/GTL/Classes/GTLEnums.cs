namespace IxmeTia.Interfaces.GTL.Classes
{
    /// <summary>
    /// How an entity is shown in the lists: its code, its code and description, or its description.
    /// </summary>
    public enum GTLViewMode
    {
        CodeOnly = 0,
        CodAndDescription = 1,
        DescriptionOnly = 2,
        Code = CodeOnly,
        Both = CodAndDescription,
        Description = DescriptionOnly,
    }

    /// <summary>
    /// How the entity lists are filtered: not at all (filter hidden), by free text or by digits only;
    /// Disabled turns the filter off in the transaction steps.
    /// </summary>
    public enum GTLSearchMode
    {
        None = 0,
        SearchString = 1,
        SearchNumericString = 2,
        Disabled = None,
    }

    /// <summary>
    /// The entity types (TPENTITY) of a transaction row, in the order the server and the local
    /// database use them.
    /// </summary>
    public static class Entity
    {
        public const int COM = 1;
        public const int ATTI = 2;
        public const int CDC = 3;
        public const int REP = 4;
        public const int FIL = 5;
        public const int TEAM = 6;
        public const int ARTICO = 7;
        public const int K4 = 8;
        public const int K5 = 9;
        public const int CLIENTE = 10;
    }
}
