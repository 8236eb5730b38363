// Stand-in for the maker's static parameter values (values fixed by the maker beside the
// configurable parameters). The program defines none, so there is nothing to list or to sync.
namespace ZTConfiguration
{
    public static class StaticValues
    {
        public static class StaticValuesDefintions
        {
            public static void CreateList()
            {
            }
        }

        public static class StaticParameterValuesCollection
        {
            public static void SyncDBValues()
            {
            }
        }
    }
}
