// Stand-in for an Entity Framework 4 store provider for MariaDB: the factory that Web.config
// registers under the invariant name the SSDL names. Connections, commands and parameters are
// MySqlConnector's own.
using System;
using System.Data.Common;
using System.Reflection;
using MySqlConnector;

namespace MariaDbEntity
{
    public sealed class MariaDbProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly MariaDbProviderFactory Instance = new MariaDbProviderFactory();

        static MariaDbProviderFactory()
        {
            // Mono's System.Data.Entity is built without its embedded schemas; EntityFramework 6
            // carries the same ones under the same names.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") ? Assembly.Load("EntityFramework") : null;
        }

        public override DbConnection CreateConnection()
        {
            return new MySqlConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new MySqlCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new MySqlParameter();
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? MariaDbProviderServices.Instance : null;
        }
    }
}
