using System;
using System.IO;
using System.Reflection;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Utilities;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection
    {
    }

    // Each test builds its own store from the seed data in a temporary folder, then sets up what
    // startup would have set behind the licence: the company, store and workstation of the seed.
    internal static class TestSession
    {
        internal const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        internal static void NewStore()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pos25-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            IdeaBladeConfig.Instance.DataStoreFile = Path.Combine(folder, "DataStore.xml");
            IdeaBladeConfig.Instance.SeedDataFolder = SeedFolder();
        }

        internal static GlobalPM StartBehindLicence()
        {
            NewStore();
            GlobalPM global = GlobalPM.Instance;
            global.PersistenceManager = new PersistenceManager();
            global.PersistenceManager.Connect();
            RdbQuery query = new RdbQuery(typeof(InvGroup));
            query.AddClause(InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, 1L);
            global.InvGroup = global.GetEntity<InvGroup>(query);
            POSQuickRefreshCacheDataUtil.LoadWorkstation(global, "POS-01");
            POSQuickRefreshCacheDataUtil.LoadCompanyInfo(global, 1);
            return global;
        }

        // A new manager on the same store file, as another workstation would see the data.
        internal static PersistenceManager Reconnect()
        {
            PersistenceManager pm = new PersistenceManager();
            pm.Connect();
            return pm;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static string SeedFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "003_POS25", "Data")))
            {
                dir = dir.Parent;
            }

            return Path.Combine(dir.FullName, "003_POS25", "Data");
        }
    }
}
