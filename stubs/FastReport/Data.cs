// Stand-in for the FastReport library: the report's dictionary holds the registered tables and
// the parameter values.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

namespace FastReport.Data
{
    public class DataSourceBase
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        internal DataTable Table { get; set; }
    }

    public class Dictionary
    {
        internal readonly List<DataSourceBase> DataSources = new List<DataSourceBase>();
        internal readonly OrderedDictionary Parameters = new OrderedDictionary();

        /// <summary>Loading a template keeps the registered tables here, so there is nothing to register again.</summary>
        public void ReRegisterData(Dictionary dictionary)
        {
        }
    }
}
