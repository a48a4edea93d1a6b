#if PART012
using System;
using System.Data.Odbc;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

using Xunit;

namespace Tests.Part012
{
    /// <summary>012: the IDB add-in's model, connection strings, property-grid logic, XML of where statements and triggers, and plug-in helpers.</summary>
    public class IdbCommonControlsTests
    {
        private const string Ext = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.";

        [Fact]
        public void CredentialsAreWrittenIntoConnectionStringsWithoutClosingSeparatorOrWithTrailingBlank()
        {
            // connection string tail, credential, value, part of the connection string written
            foreach (string[] edit in new[]
            {
                new[] { "", "UserName", "sa", "Initial Catalog=plant;User=sa;" },
                new[] { "", "Password", "pw", "Initial Catalog=plant;Password=pw;" },
                new[] { "; ", "ServerName", "srv02", "Data Source=srv02;" },
                new[] { "; ", "UserName", "sa", "User=sa;" },
                new[] { "; ", "Password", "pw", "Password=pw;" },
                new[] { "; ", "Database", "db2", "Initial Catalog=db2;" },
            })
            {
                Start.Part012.IdbLink m = Start.Part012.NewLink("Data Source=srv01;Initial Catalog=plant" + edit[0], DatabaseOptions.MSSQL, 0);
                new ServerCredentialsLogicFactory().CreateBusinessLogicObject(m.Provider, 1);
                CommonHelper.SingletonInstance.RetrievePropertyContainer(m.Provider)[Ext + "IServerCredentialsExt." + edit[1]].PropertyValue = edit[2];
                Assert.Contains(edit[3], ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).ConnectionStr);
            }
        }

        [Fact]
        public void ModelKeepsAttributesArraysAndLinksOfOneLink()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("Driver={MySQL ODBC 3.51 Driver};Server=db1", DatabaseOptions.MySQL, 3);
            var ts = (ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false);
            var list = new TPConnectionList();
            list.Add(new ITPConnectionData { AliasName = "T1", TriggerItem = "Plant.Level" });
            ts.TPConnectionList = list;
            list.Add(new ITPConnectionData { AliasName = "T2", TriggerItem = "Plant.Temp" });

            Assert.Single(ts.TPConnectionList);
            Assert.Equal("Plant.Level", ts.TPConnectionList[0].TriggerItem);
            Assert.Equal(DatabaseOptions.MySQL, ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).DatabaseEnum);
            Assert.Equal(new[] { "Column1", "Column2", "Column3" },
                         CommonHelper.SingletonInstance.ConnectionsFromSettings(m.Settings).Cast<ICoreObject>()
                             .Select(c => ((IConnectionData)c.GetAttributeSet(typeof(IConnectionData), false)).ShortDescProvider));
        }

        [Fact]
        public void HelpersNavigateBetweenConnectionsSettingsAndConfigurations()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MSSQL, 2);
            CommonHelper h = CommonHelper.SingletonInstance;
            Assert.Same(m.Settings, h.SettingsFromConnection(m.Connections[1]));
            Assert.Same(m.Consumer, h.ConsumerConfigFromConsumerConnection(m.Connections[0]));
            Assert.Same(m.Provider, h.ProviderConfigFromSettings(m.Settings));
            Assert.Same(m.ConnectionList, h.ConnectionListFromConsumerConfig(m.Consumer));
            Assert.Null(h.ConnectionsFromSettings(null));
            Assert.Equal("Siemens.Welrator.Hmi.WinCCIDB.Database.DBProviderMappingView", CommonHelper.GetViewName(m.Connections[0]));
            Assert.False(CommonHelper.TypeOfProviderConsumer(m.Provider));
            Assert.True(CommonHelper.TypeOfProviderConsumer(m.Consumer));
        }

        [Fact]
        public void UpdateRateIsStoredInMillisecondsWithinItsLimits()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MSSQL, 0);
            CommonHelper h = CommonHelper.SingletonInstance;
            IPropertyContainer settings = h.RetrievePropertyContainer(m.Settings);
            IPropertyAdapter unit = settings[Ext + "ModelData.ITimeUnit.TimeUnit"];
            IPropertyAdapter rate = settings[Ext + "ModelData.IUpdateTime.UpdateTime"];
            object entered = null;
            IPropertyAdapter shown = StandInPropertyAdapter.Create("entered", () => entered, v => entered = v, typeof(object));

            unit.PropertyValue = "COM_SecondLabelResX";
            h.SetUpdatedRate(unit, rate, "90");
            Assert.Equal("90000", rate.PropertyValue);
            Assert.Equal("90", h.GetUpdatedRate(unit, rate, shown));

            unit.PropertyValue = "COM_MilliSecmsResX";
            IErrorInfo error = StandInErrorInfo.Create();
            h.ValidateInput("5", error, unit);
            Assert.Equal(ErrorState.ErrorExists, error.ErrorState);
            h.SetUpdatedRate(unit, rate, "5");
            Assert.Equal("10", rate.PropertyValue);
            Assert.Throws<ArgumentNullException>(() => h.GetUpdatedRate(unit, null, shown));
        }

        [Fact]
        public void ConnectionStringsAreNormalisedPerDatabaseKind()
        {
            ServerConnectionManager s = ServerConnectionManager.SingletonInstance;
            string cs = s.SetConnectionString(DatabaseOptions.MSSQL, "Data Source=srv01;Initial Catalog=plant;User ID=sa;Password=pw");
            Assert.StartsWith("Provider=SQLOLEDB.1;", cs);
            Assert.Equal("plant", s.SelectedDatabaseName(cs));
            Assert.Equal(DatabaseOptions.MSSQL, s.DatabaseType(cs));
            Assert.Contains("Password=;", s.RemovePassword(cs, DatabaseOptions.MSSQL));
            string my = s.SetConnectionString(DatabaseOptions.MySQL, "Server=db1;Database=plant;User ID=u;Password=p");
            Assert.StartsWith("Driver={MySQL ODBC 3.51 Driver};Server=db1;Database=plant;", my);
            Assert.Equal(DatabaseOptions.MySQL, s.DatabaseType(my));
        }

        [Fact]
        public void LiveMariaDbIsBrowsedThroughOdbc()
        {
            ServerConnectionManager s = ServerConnectionManager.SingletonInstance;
            string cs = s.SetConnectionString(DatabaseOptions.MySQL, "Server=localhost;Database=plant;User ID=idb;Password=idb");
            using (var c = new OdbcConnection(cs))
            {
                c.Open();
                new OdbcCommand("CREATE TABLE IF NOT EXISTS t012 (id INT PRIMARY KEY, level DOUBLE)", c).ExecuteNonQuery();
                new OdbcCommand("CREATE TABLE IF NOT EXISTS t012b (n INT PRIMARY KEY, tank INT, FOREIGN KEY (tank) REFERENCES t012(id))", c).ExecuteNonQuery();
                new OdbcCommand("DROP PROCEDURE IF EXISTS p012", c).ExecuteNonQuery();
                new OdbcCommand("CREATE PROCEDURE p012(IN minLevel DOUBLE) SELECT id FROM t012 WHERE level > minLevel", c).ExecuteNonQuery();
            }
            Assert.Contains("t012", s.DatabaseTables(null, DatabaseOptions.MySQL, cs));
            Assert.Equal(new[] { "id", "level" }, s.ColumnsList(DatabaseOptions.MySQL, cs, "t012", true).Columns.Cast<System.Data.DataColumn>().Select(col => col.ColumnName));
            Assert.Equal("id", s.ForeignKeyData("t012b", "tank", cs, DatabaseOptions.MySQL).PrimaryKey.Single().ColumnName);
            Assert.Equal("minLevel", s.ProcedureInfo(null, "p012", cs, DatabaseOptions.MySQL).Rows[0]["Parameter"]);
            Assert.True(s.ConnectServer(DatabaseOptions.MySQL, cs, ""));
            Assert.False(s.ConnectServer(DatabaseOptions.MySQL, cs.Replace("Password=idb", "Password=no"), ""));
        }

        [Fact]
        public void CredentialsInThePropertyGridRewriteTheConnectionString()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("Data Source=srv01;Initial Catalog=plant;User ID=sa;Password=secret", DatabaseOptions.MSSQL, 0);
            new ServerCredentialsLogicFactory().CreateBusinessLogicObject(m.Provider, 1);
            new HiddenPwdConnectionStringLogicFactory().CreateBusinessLogicObject(m.Provider, 2);
            IPropertyContainer grid = CommonHelper.SingletonInstance.RetrievePropertyContainer(m.Provider);
            // The password cell hears each change of the connection string once, however often its subscriber is added.
            int told = 0;
            EventHandler<PropertyAdapterUpdateEventArgs> count = (s, e) => told++;
            grid[Ext + "IServerCredentialsExt.Password"].PropertyChanged += count;
            grid[Ext + "IServerCredentialsExt.Password"].PropertyChanged += count;

            grid[Ext + "IServerCredentialsExt.ServerName"].PropertyValue = "srv02";

            Assert.Equal(1, told);
            Assert.Contains("Data Source=srv02;", ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).ConnectionStr);
            string shown = (string)grid[Ext + "IDatabaseAttributesExt.HiddenPwdConnectionString"].PropertyValue;
            Assert.DoesNotContain("secret", shown);
            Assert.Contains("Data Source=srv02;", shown);
        }

        [Fact]
        public void ServerConfigurationShowsAndEditsTheProvidersCredentials()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("Data Source=srv01;Initial Catalog=plant;User ID=sa;Password=pw", DatabaseOptions.MSSQL, 0);
            Start.Part012.AddLogic(m);
            using (var view = new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.ServerConfiguration(m.Provider))
            {
                Assert.Equal("srv01", view.Controls.Find("ServerTextBox", true)[0].Text);
                Assert.Equal("sa", view.Controls.Find("UserNameTextBox", true)[0].Text);
                CommonHelper.SingletonInstance.RetrievePropertyContainer(m.Provider)[Ext + "IServerCredentialsExt.ServerName"].PropertyValue = "srv02";
                Assert.Equal("srv02", view.Controls.Find("ServerTextBox", true)[0].Text);
            }
        }

        [Fact]
        public void PropertyGridChecksTheValueBeforeItRewritesTheConnectionString()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("Data Source=/tmp/a.mdb", DatabaseOptions.MSAccess, 0);
            Start.Part012.AddLogic(m);
            IPropertyContainer grid = CommonHelper.SingletonInstance.RetrievePropertyContainer(m.Provider);
            Assert.Contains("refused, Invalid", Start.Part012.GridEdit(grid[Ext + "IServerCredentialsExt.Database"], " "));
            Start.Part012.GridEdit(grid[Ext + "IServerCredentialsExt.Database"], "/tmp/plant.mdb");
            Assert.Contains("Data Source=/tmp/plant.mdb;", ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).ConnectionStr);
        }

        [Fact]
        public void ServerConfigHolderSwitchesTheDatabaseKindByItsRadioButtons()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("Server=db1;Database=plant;User ID=u;Password=p", DatabaseOptions.MySQL, 0);
            Start.Part012.AddLogic(m);
            using (var view = new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.ServerConfigHolder(false, false, m.Provider))
            {
                Assert.True(((System.Windows.Forms.RadioButton)view.Controls.Find("MySQLRadioButton", true)[0]).Checked);
                ((System.Windows.Forms.RadioButton)view.Controls.Find("MSSQLRadioButton", true)[0]).Checked = true;
            }
            Assert.Equal(DatabaseOptions.MSSQL, ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).DatabaseEnum);
        }

        [Fact]
        public void WhereStatementViewShowsTheSqlOfItsConnections()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MySQL, 1);
            ((ITableName)m.Settings.GetAttributeSet(typeof(ITableName), true)).Table = "tank";
            var sql = new SQLConnectionList();
            sql.Add(new ISQLConnectionData(">", "level", "System.Double", "Plant.Level"));
            ((IWhereStatement)m.Settings.GetAttributeSet(typeof(IWhereStatement), false)).SQLConnections = sql;
            var columns = new System.Data.DataTable();
            columns.Columns.Add("Fieldname");
            columns.Columns.Add("DB-Datatype");
            columns.Rows.Add("level", "System.Double");
            using (var view = new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.WhereStatement(Siemens.Automation.Basics.StandInWorkingContext.Create(), m.Settings, columns))
                Assert.Equal("Select Column1 From tank WHERE level > {Plant.Level}", view.Controls.Find("StatementLabel", true)[0].Text.Trim());
        }

        [Fact]
        public void WhereStatementXmlIsReadBackIntoSettings()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MySQL, 2);
            var w = (IWhereStatement)m.Settings.GetAttributeSet(typeof(IWhereStatement), false);
            w.Where = "Qty > 10";
            var sql = new SQLConnectionList();
            sql.Add(new ISQLConnectionData(">", "Qty", "4-byte signed int (VT_I4)", "Plant.Qty"));
            w.SQLConnections = sql;
            var xml = (XmlNode)Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.WhereStatement.WriteWhereStatementXmlNode(m.Settings, "tank");
            Assert.Equal("tank", CommonHelper.SingletonInstance.DecryptString(xml.SelectSingleNode("SQLString/From").InnerText));
            Assert.NotEqual("Qty > 10", xml.SelectSingleNode("SQLString/Where").InnerText);

            Start.Part012.IdbLink other = Start.Part012.NewLink("", DatabaseOptions.MySQL, 0);
            Assert.True(Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.WhereStatement.SetWhereStatementCoreObject(other.Settings, xml));
            var back = (IWhereStatement)other.Settings.GetAttributeSet(typeof(IWhereStatement), false);
            Assert.Equal(new[] { "Qty > 10", "Column1, Column2", "tank" }, new[] { back.Where, back.Select, back.From });
            Assert.Equal("4-byte signed int (VT_I4)", back.SQLConnections[0].DataType);
            // A project saved before encryption keeps the texts as they stand.
            Start.Part012.IdbLink old = Start.Part012.NewLink("", DatabaseOptions.MySQL, 0, "7.2");
            Assert.True(Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.WhereStatement.SetWhereStatementCoreObject(old.Settings, xml));
            Assert.Equal(xml.SelectSingleNode("SQLString/Where").InnerText, ((IWhereStatement)old.Settings.GetAttributeSet(typeof(IWhereStatement), false)).Where);
        }

        [Fact]
        public void TriggerProviderXmlKeepsLanguageExpressionAndItems()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MySQL, 0);
            var ts = (ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false);
            ts.ScriptingStyle = ScriptingLanguage.JScript;
            ts.Expression = "T1 > 5";
            var list = new TPConnectionList();
            list.Add(new ITPConnectionData { AliasName = "T1", TriggerItem = "Plant.Level", AccessRights = AccessTypeOption.Writable });
            ts.TPConnectionList = list;
            var group = (XmlNode)TriggerProvider.WriteTriggerGroupNode(m.Settings);

            Start.Part012.IdbLink other = Start.Part012.NewLink("", DatabaseOptions.MySQL, 0);
            Assert.True(TriggerProvider.ReadTriggerProviderNode(other.Settings, group));
            var back = (ITriggerSettingsData)other.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false);
            Assert.Equal(ScriptingLanguage.JScript, back.ScriptingStyle);
            Assert.Equal("T1 > 5", back.Expression);
            Assert.Equal(AccessTypeOption.Writable, back.TPConnectionList[0].AccessRights);
            Assert.Throws<ArgumentNullException>(() => { TriggerProvider.ReadTriggerProviderNode(other.Settings, null); });
        }
        [Fact]
        public void CsvHeaderGivesTheColumnNamesOfAConnection()
        {
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-US");
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t012-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "tank.csv"), "Time:Stamp, Tank:Level ,Tank:Temp\n1,2,3\n");
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MSSQL, 1);
            ((ICSVConsumerData)m.Consumer.GetAttributeSet(typeof(ICSVConsumerData), true)).CSVPath = dir;
            ((ICSVConsumerConnectionData)m.Consumer.GetAttributeSet(typeof(ICSVConsumerConnectionData), true)).CsvFileName = "tank.csv";
            Assert.Equal(new[] { "Stamp", "Level", "Temp" }, CommonHelper.SingletonInstance.GelColumnNames(m.Connections[0]));
            Assert.Empty(CommonHelper.SingletonInstance.GelColumnNames(Start.Part012.NewLink("", DatabaseOptions.MSSQL, 1).Connections[0]));
        }

        [Fact]
        public void OpcDaServersAreListedPerSpecification()
        {
            Opc.Da.Server.Install("T012.Sim.1", new[] { Opc.Specification.COM_DA_20 }, new System.Collections.Generic.Dictionary<string, Type> { { "A.B", typeof(int) } });
            var found = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Opc.Specification, Opc.Server>>();
            new OpcDataAccessServer().BrowserOpcServer(found, "localhost");
            Assert.Contains(found, f => f.Value.Name == "T012.Sim.1" && f.Key.ID == Opc.Specification.COM_DA_20.ID);
            Assert.DoesNotContain(found, f => f.Value.Name == "T012.Sim.1" && f.Key.ID == Opc.Specification.COM_DA_30.ID);
        }

        [Fact]
        public void OpcDaServerBrowserReportsTheClickedServerWithItsClassId()
        {
            Opc.Da.Server.Install("T012.Browse.1", new[] { Opc.Specification.COM_DA_30 }, new System.Collections.Generic.Dictionary<string, Type> { { "A.B", typeof(int) } });
            var clicked = new System.Collections.Generic.List<string>();
            using (var form = new System.Windows.Forms.Form())
            {
                var browser = new OpcdaServerBrowser();
                browser.RegisterCallback((server, node, classId) => clicked.Add(server + " " + node + " " + classId));
                form.Controls.Add(browser);
                form.Show();
                var tree = (System.Windows.Forms.TreeView)browser.Controls.Find("OPCDAServerBrowserTree", true)[0];
                System.Windows.Forms.TreeNode local = tree.Nodes[0].Nodes.Cast<System.Windows.Forms.TreeNode>().First(n => n.Text == "Local Server");
                tree.SelectedNode = local.Nodes.Cast<System.Windows.Forms.TreeNode>().First(n => n.Text == "T012.Browse.1");
            }
            Assert.Equal("T012.Browse.1 localhost {" + Opc.Da.Server.ClassIds["T012.Browse.1"].ToString().ToUpperInvariant() + "}", clicked.Single());
        }

        [Fact]
        public void TriggerDialogValidatesConditionsThroughItsScriptControl()
        {
            Opc.Da.Server.Install("T012.Trigger.1", new[] { Opc.Specification.COM_DA_30 }, new System.Collections.Generic.Dictionary<string, Type> { { "Tank.Level", typeof(double) } });
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MySQL, 0);
            var server = (IOPCServerData)m.Settings.GetAttributeSet(typeof(IOPCServerData), false);
            server.OPCServer = "T012.Trigger.1";
            server.NodeName = "localhost";
            var list = new TPConnectionList();
            list.Add(new ITPConnectionData { AliasName = "TPVar0", TriggerItem = "Tank.Level", DataType = "Vtr8", TriggerValue = "12.5", TriggerConfirmation = "", AccessRights = AccessTypeOption.Readable });
            ((ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false)).TPConnectionList = list;

            Assert.Equal(new[] { "TPVar0 > 10 -> TP_ValidateScriptMsgBox: TP_ValidateSuccess", "TPVar0 > 20 -> TP_ValidateScriptMsgBox: TP_ValidateFailure" },
                         Start.Part012.TriggerDialog(m, "VBScript", "TPVar0 > 10", "TPVar0 > 20"));
            Assert.Contains("TP_ValidateFailure (", Start.Part012.TriggerDialog(m, "JScript", "TPVar0 => 1").Single());
            Assert.Equal("TPVar0 => 1", ((ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false)).Expression);
            // Opened again and closed with OK, the dialog shows the stored language and keeps it.
            bool jscriptShown = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<Siemens.Automation.UI.Controls.DialogWindow>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                timer.Stop();
                jscriptShown = ((System.Windows.Forms.RadioButton)dialog.Controls.Find("JScriptRadioButton", true)[0]).Checked;
                dialog.OkButton.PerformClick();
            };
            using (timer)
            {
                timer.Start();
                new TriggerProvider(Siemens.Automation.Basics.StandInWorkingContext.Create()).TriggerProviderInit(m.Settings);
            }
            Assert.True(jscriptShown);
            Assert.Equal(ScriptingLanguage.JScript, ((ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false)).ScriptingStyle);
        }

        [Fact]
        public void OpcUaServerBrowserDiscoversTheServersOnTheSettingsHost()
        {
            Opc.Ua.InstalledServers.Install("opc.tcp://localhost:48012", new System.Collections.Generic.Dictionary<string, string> { { "Tank/Level", "Double" } });
            Func<string, string[]> discovered = host =>
            {
                Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MySQL, 0);
                ((IOPCUAServerData)m.Settings.GetAttributeSet(typeof(IOPCUAServerData), true)).OPCServer = host;
                using (var form = new System.Windows.Forms.Form())
                {
                    form.Controls.Add(new OpcUAServerBrowser(m.Settings));
                    form.Show();
                    var tree = (System.Windows.Forms.TreeView)form.Controls.Find("OPUAServerBrowserTree", true)[0];
                    return tree.Nodes[0].Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "opc.tcp://" + host + ":4840").Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text).ToArray();
                }
            };
            Assert.Contains("opc.tcp://localhost:48012", discovered("localhost"));
            Siemens.Automation.UI.Controls.MessageBox.Shown.Clear();
            Assert.Empty(discovered("plc9").Where(n => n.Length > 0));
            Assert.Contains(Siemens.Automation.UI.Controls.MessageBox.Shown, t => t.StartsWith("OPCUA_NoLdsResX"));
        }

        [Fact]
        public void ColumnBrowserAddsANamedColumnToTheCsvFile()
        {
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-US");
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t012-" + Guid.NewGuid().ToString("N") + ".csv");
            System.IO.File.WriteAllText(file, "Time,Level\n1,2\n");
            Assert.Equal(new[] { "Time,Level", "1,2" }, Start.Part012.AddCsvColumn(file, "  "));
            Assert.Equal(new[] { "Time,Level,Flow", "1,2," }, Start.Part012.AddCsvColumn(file, "Flow"));
        }

        [Fact]
        public void GridRefreshShowsTheTableOfItsLastLoad()
        {
            var context = Siemens.Automation.Basics.StandInWorkingContext.Create();
            Func<string, System.Data.DataTable> table = name =>
            {
                var t = new System.Data.DataTable();
                t.Columns.Add(CommonConstants.ColumnNameColumn);
                t.Columns.Add(CommonConstants.DataTypeColumn);
                t.Rows.Add(name, "System.String");
                return t;
            };
            var plain = new CommonGrid(context, false);
            var grid = plain.CreateGrid(table("Level"));
            plain.RefreshGrid();
            Assert.Equal("Level", grid.View.Rows[0].Cells[0].Value);
            var wizard = new CommonGrid(context, false);
            ICoreObject connection = Start.Part012.NewLink("", DatabaseOptions.MySQL, 1).Connections[0];
            grid = wizard.CreateGrid(table("Level"), context, connection, "Siemens.Welrator.Hmi.WinCCIDB.Database.DBProviderMappingView");
            wizard.UpdateGrid(grid, table("Temp"), context, connection);
            wizard.RefreshGrid();
            Assert.Equal("Temp", grid.View.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single().Cells[0].Value);
        }

        /// <summary>Runs a command of the start; returns its exit code with what it wrote to the console and to the error output.</summary>
        static Tuple<int, string> Start012(params string[] args)
        {
            var output = new System.IO.StringWriter();
            System.IO.TextWriter console = Console.Out, error = Console.Error;
            Console.SetOut(output);
            Console.SetError(output);
            try { return Tuple.Create(Start.Program.Main(args), output.ToString()); }
            finally { Console.SetOut(console); Console.SetError(error); }
        }

        [Fact]
        public void PropertyGridEditReportsAnUnknownPropertyName()
        {
            Tuple<int, string> run = Start012("idb-props", "MSSQL", "Data Source=a", "Bogus=1");
            Assert.Equal(2, run.Item1);
            Assert.Contains("Bogus: no such property", run.Item2);
        }

        [Fact]
        public void ViewsOpenWithTheConnectionRefusedMessageWhenTheTableGivesNoColumns()
        {
            string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t012-" + Guid.NewGuid().ToString("N") + ".csv");
            System.IO.File.WriteAllText(csv, "Time,Qty\n1,2\n");
            Tuple<int, string> run = Start012("idb-views", csv, "Server=localhost;Database=plant;User ID=idb;Password=no", "t012", "T012.Views.1", "Line.Qty");
            Assert.Equal(0, run.Item1);
            Assert.Contains("table t012 gives no columns: DB_ConnectionResX: DB_ConnectionRefusedResX", run.Item2);
            Assert.Contains("StatementLabel=Select Column1 From t012 WHERE  ", run.Item2);
        }

        [Fact]
        public void ConnectionStringKeepsTheGivenLogonWhenIntegratedSecurityIsOff()
        {
            ServerConnectionManager s = ServerConnectionManager.SingletonInstance;
            Assert.Contains("Integrated Security=SSPI;", s.SetConnectionString(DatabaseOptions.MSSQL, "Data Source=srv01;Initial Catalog=plant;Integrated Security=SSPI"));
            string cs = s.SetConnectionString(DatabaseOptions.MSSQL, "Data Source=srv01;Initial Catalog=plant;Integrated Security=false;User ID=sa;Password=pw");
            Assert.DoesNotContain("Integrated Security", cs);
            Assert.Contains("User Id=sa; Password=pw;", cs);
        }

        [Fact]
        public void TriggerDialogValidatesABooleanItemInJScriptAndATextResult()
        {
            Opc.Da.Server.Install("T012.TriggerBool.1", new[] { Opc.Specification.COM_DA_30 }, new System.Collections.Generic.Dictionary<string, Type> { { "Tank.Full", typeof(bool) } });
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MySQL, 0);
            var server = (IOPCServerData)m.Settings.GetAttributeSet(typeof(IOPCServerData), false);
            server.OPCServer = "T012.TriggerBool.1";
            server.NodeName = "localhost";
            var shown = new System.Collections.Generic.List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<Siemens.Automation.UI.Controls.DialogWindow>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                timer.Stop();
                Func<string, System.Windows.Forms.Control> find = name => dialog.Controls.Find(name, true)[0];
                // The user clicks the boolean item in the item browser (its callback) and adds it: it becomes TPVar0.
                System.Windows.Forms.Control control = dialog.Controls.Cast<System.Windows.Forms.Control>().Single(c => c.GetType().Name == "TriggerProviderControl");
                control.GetType().GetMethod("OpcItemClickCallback").Invoke(control, new object[] { "Tank.Full", "readWritable", "Boolean; True=-1, False=0 (VT_BOOL)", false });
                ((System.Windows.Forms.Button)find("AddItembutton")).PerformClick();
                ((System.Windows.Forms.RadioButton)find("JScriptRadioButton")).Checked = true;
                find("TriggerConditiontextBox").Text = "TPVar0 == true";
                Siemens.Automation.UI.Controls.MessageBox.Shown.Clear();
                ((System.Windows.Forms.Button)find("ValidateScriptbutton")).PerformClick();
                shown.AddRange(Siemens.Automation.UI.Controls.MessageBox.Shown);
                dialog.OkButton.PerformClick();
            };
            using (timer)
            {
                timer.Start();
                new TriggerProvider(Siemens.Automation.Basics.StandInWorkingContext.Create()).TriggerProviderInit(m.Settings);
            }
            Assert.Equal(new[] { "TP_ValidateScriptMsgBox: TP_ValidateSuccess" }, shown);
            // A condition whose result is text is reported as not valid.
            Assert.Equal(new[] { "\"full\" -> TP_ValidateScriptMsgBox: TP_ValidateFailure" }, Start.Part012.TriggerDialog(m, "VBScript", "\"full\""));
        }

        [Fact]
        public void ColumnMappingOfAConsumerShowsTheConsumersTable()
        {
            Start.Part012.IdbLink m = Start.Part012.NewLink("", DatabaseOptions.MySQL, 1);
            ((ITableName)m.Consumer.GetAttributeSet(typeof(ITableName), true)).Table = "t012";
            using (var view = new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.ColumnMapping(m.Connections[0], Siemens.Automation.Basics.StandInWorkingContext.Create(), "DB_ConnectionResX", true))
                Assert.Equal("t012", view.Controls.Find("TableComboBox", true)[0].Text);
        }
    }
}
#endif
