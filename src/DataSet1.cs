using System.ComponentModel;
using System.Data;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Datenquelle des Berichts: ein DataSet mit der Tabelle DataTableReport1.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            Tables.Add("DataTableReport1");
        }
    }
}

namespace de.talvitra.ixsaria.GarroRix.DataSet1TableAdapters
{
    /// <summary>
    /// TableAdapter der Tabelle DataTableReport1.
    /// </summary>
    public class DataTableReport1TableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
