// Stand-in: the import control keeps its own strings hidden behind numbers. They are not
// decoded here; every number gives an empty string.
namespace de.talvitra.ixsaria.GarroRix
{
    public static class ResourceStrings
    {
        public static string LookupString(int number)
        {
            return string.Empty;
        }
    }
}
