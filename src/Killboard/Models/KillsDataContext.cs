using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Killboard.Models
{
    public partial class KillsDataContext
    {
        /// <summary>
        /// Makes the connection through the provider that the connection string names, so that
        /// LINQ to SQL works over it whatever the provider is.
        /// </summary>
        private static IDbConnection CreateConnection()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ebs_DATADUMPConnectionString"];
            IDbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            return connection;
        }
    }
}
