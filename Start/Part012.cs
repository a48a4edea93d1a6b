#if PART012
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views;

namespace Start
{
    /// <summary>
    /// 012: the IDB add-in's shared library. The start does the host's part: a core context whose objects store the
    /// model (factories registered by the generated naming), one link with its provider, consumer, settings and
    /// connection list, and the calls the add-in's plug-ins make on it.
    /// </summary>
    public static class Part012
    {
        /// <summary>The model of one IDB link, as the host keeps it: the link parents the other objects and links them.</summary>
        public sealed class IdbLink
        {
            public ICoreContext Context;
            public ICoreObject Project, Link, Provider, Consumer, Settings, ConnectionList;
            public ICoreObject[] Connections;
        }

        private static readonly Siemens.Automation.ObjectFrame.Meta.TypeId ProjectTypeId = GeneratedCodeHelper.CreateTypeId(3201);

        /// <summary>A link in a project saved with the given version (the add-in's current one by default).</summary>
        public static IdbLink NewLink(string connectionString, DatabaseOptions option, int connections, string projectVersion = CommonConstants.CurrentVersion)
        {
            var m = new IdbLink();
            m.Context = StandInCoreContext.Create(typeof(LinkData).Assembly);
            StandInCoreAttributes.Register();
            StandInCoreContext.DeclareType(ProjectTypeId, typeof(Siemens.Automation.DomainModel.ProjectData));
            m.Project = ((StandInCoreContext)StandInProxy.TargetOf(m.Context)).CreateObject(ProjectTypeId, null, "Project");
            ((ICoreAttributes)m.Project.GetAttributeSet(typeof(ICoreAttributes), true)).Version = projectVersion;
            m.Link = LinkData.CreateInstance(m.Context, m.Project);
            m.Provider = DatabaseProviderData.CreateInstance(m.Context, m.Link);
            m.Consumer = OPCDAConsumerData.CreateInstance(m.Context, m.Link);
            m.Settings = DatabaseSettingsData.CreateInstance(m.Context, m.Link);
            m.ConnectionList = ConnectionListData.CreateInstance(m.Context, m.Link);
            // The attribute sets a settings object of this model has.
            foreach (Type set in new[] { typeof(IWhereStatement), typeof(IMultiRowHandling), typeof(ITriggerSettingsData), typeof(IOPCServerData), typeof(ITimeUnit), typeof(IUpdateTime), typeof(IErrorMessage) })
                m.Settings.GetAttributeSet(set, true);
            m.Link.AddLink(LinkData.Provider, m.Provider);
            m.Link.AddLink(LinkData.Consumer, m.Consumer);
            m.Link.AddLink(LinkData.Settings, m.Settings);
            m.Link.AddLink(LinkData.ConnectionList, m.ConnectionList);
            var db = (IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), true);
            db.ConnectionStr = connectionString;
            db.DatabaseEnum = option;
            m.Connections = new ICoreObject[connections];
            for (int i = 0; i < connections; i++)
            {
                ICoreObject c = DatabaseProviderConnectionData.CreateInstance(m.Context, m.ConnectionList);
                m.ConnectionList.AddLink(ConnectionListData.Connection, c);
                ICoreObject providerColumn = DatabaseProviderConnectionData.CreateInstance(m.Context, c);
                ((IOPCConnection)providerColumn.GetAttributeSet(typeof(IOPCConnection), true)).IsOPCConnection = false;
                var data = (IConnectionData)c.GetAttributeSet(typeof(IConnectionData), true);
                data.ShortDescProvider = "Column" + (i + 1);
                data.ShortDescConsumer = "Tag" + (i + 1);
                data.ProviderConnectionType = providerColumn;
                m.Connections[i] = c;
            }
            return m;
        }

        /// <summary>The business logic the host creates on the provider and settings from the add-in's factories: the property-grid extenders.</summary>
        public static void AddLogic(IdbLink m)
        {
            new ServerCredentialsLogicFactory().CreateBusinessLogicObject(m.Provider, 1);
            new DatabaseOptionsLogicFactory().CreateBusinessLogicObject(m.Provider, 2);
            new HiddenPwdConnectionStringLogicFactory().CreateBusinessLogicObject(m.Provider, 3);
            new ErrorMessageOptionsLogicFactory().CreateBusinessLogicObject(m.Settings, 4);
        }

        /// <summary>
        /// What the host's property grid does when the user enters a value in a cell: a cell with a drop-down editor offers its
        /// choices and the user picks the value there when it is offered; the value is checked when the property asks for it,
        /// and only a valid value is written. Returns what the grid showed.
        /// </summary>
        public static string GridEdit(IPropertyAdapter cell, object value)
        {
            string shown = string.Empty;
            var editor = cell.TypeEditor as System.Drawing.Design.UITypeEditor;
            if (editor != null)
            {
                object picked = editor.EditValue(null, new StandInEditorService(c =>
                {
                    var list = c as System.Windows.Forms.ListBox;
                    if (list == null) return;
                    shown = "offered " + string.Join(",", list.Items.Cast<object>()) + "; ";
                    if (list.Items.Contains(value)) list.SelectedItem = value;
                }), cell.PropertyValue);
                if (picked != null && Equals(picked, value)) shown += "picked; ";
            }
            var check = cell.GetService(typeof(IPropertyValidateValue)) as IPropertyValidateValue;
            IErrorInfo error = StandInErrorInfo.Create();
            if (check != null && !check.ValidateValue(value, null, System.Globalization.CultureInfo.CurrentCulture, error))
                return shown + "refused, " + error.ErrorState + ": " + error.ErrorDescription;
            cell.PropertyValue = value;
            return shown + (check != null ? "checked " + error.ErrorState + ", " : string.Empty) + "now " + cell.PropertyValue;
        }

        /// <summary>
        /// Opens the trigger provider dialog on the link's settings and acts as its user: chooses the script language, types each
        /// expression as the trigger condition and presses Validate, then presses OK. Returns each expression with the messages shown.
        /// </summary>
        public static System.Collections.Generic.List<string> TriggerDialog(IdbLink m, string language, params string[] expressions)
        {
            var shown = new System.Collections.Generic.List<string>();
            using (User(dialog =>
            {
                Func<string, System.Windows.Forms.Control> find = name => dialog.Controls.Find(name, true)[0];
                find("TriggerConditiontextBox").Text = string.Empty;
                ((System.Windows.Forms.RadioButton)find(language + "RadioButton")).Checked = true;
                foreach (string expression in expressions)
                {
                    find("TriggerConditiontextBox").Text = expression;
                    Siemens.Automation.UI.Controls.MessageBox.Shown.Clear();
                    ((System.Windows.Forms.Button)find("ValidateScriptbutton")).PerformClick();
                    shown.Add(expression + " -> " + string.Join("; ", Siemens.Automation.UI.Controls.MessageBox.Shown));
                }
                dialog.OkButton.PerformClick();
            }))
                new TriggerProvider(Siemens.Automation.Basics.StandInWorkingContext.Create()).TriggerProviderInit(m.Settings);
            return shown;
        }

        /// <summary>The user of the next dialog that opens: acts in it once it shows.</summary>
        static IDisposable User(Action<Siemens.Automation.UI.Controls.DialogWindow> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<Siemens.Automation.UI.Controls.DialogWindow>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Shows the column browser of a CSV consumer connection and acts as its user: double-clicks the row that adds a column,
        /// types the name in the dialog that opens and presses OK (Cancel when OK stays disabled). Returns the CSV file's lines.
        /// </summary>
        public static string[] AddCsvColumn(string csvFile, string name, string screenshot = null)
        {
            IdbLink m = NewLink("", DatabaseOptions.MSSQL, 0);
            ((ICSVConsumerData)m.Consumer.GetAttributeSet(typeof(ICSVConsumerData), true)).CSVPath = Path.GetDirectoryName(Path.GetFullPath(csvFile));
            ((ICSVConsumerConnectionData)m.Consumer.GetAttributeSet(typeof(ICSVConsumerConnectionData), true)).CsvFileName = Path.GetFileName(csvFile);
            ICoreObject connection = CSVConsumerConnectionData.CreateInstance(m.Context, m.ConnectionList);
            var table = new DataTable();
            table.Columns.Add(CommonConstants.ColumnNameColumn);
            table.Columns.Add(CommonConstants.DataTypeColumn);
            foreach (string c in CommonHelper.SingletonInstance.GelColumnNames(connection)) table.Rows.Add(c, "System.String");
            table.Rows.Add(Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_AddNewColumnResX, string.Empty);
            IPropertyContainer item = CommonHelper.SingletonInstance.RetrievePropertyContainer(connection);
            using (var form = new System.Windows.Forms.Form { Width = 800, Height = 500 })
            {
                var browser = new ColumnBrowser(table, connection, Siemens.Automation.Basics.StandInWorkingContext.Create(), item[ModelConstants.ColumnName], item[ModelConstants.DataType], null, ServerConnectionManager.SingletonInstance.DataTypeList(), null);
                form.Controls.Add(browser);
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.DataGridView grid = Grids(browser).First().View;
                using (User(dialog =>
                {
                    dialog.Controls.Find("NewColumnNameTextBox", true)[0].Text = name;
                    if (screenshot != null) Capture(dialog, screenshot);
                    (dialog.OkButton.Enabled ? dialog.OkButton : dialog.RejectButton).PerformClick();
                }))
                    typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new System.Windows.Forms.DataGridViewCellEventArgs(0, grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>()
                            .First(r => Convert.ToString(r.Cells[0].Value) == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_AddNewColumnResX).Index) });
                form.Close();
            }
            return File.ReadAllLines(csvFile);
        }

        static System.Collections.Generic.IEnumerable<Siemens.Automation.UI.Controls.Grid.Grid> Grids(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control k in c.Controls)
            {
                if (k is Siemens.Automation.UI.Controls.Grid.Grid) yield return (Siemens.Automation.UI.Controls.Grid.Grid)k;
                foreach (var g in Grids(k)) yield return g;
            }
        }

        /// <summary>Expands every tree node of a browser, selects each in turn, and prints the tree and the grid rows.</summary>
        static void PrintBrowser(System.Windows.Forms.Control browser)
        {
            foreach (var tree in Descendants<System.Windows.Forms.TreeView>(browser))
            {
                var open = new System.Collections.Generic.Queue<System.Windows.Forms.TreeNode>(tree.Nodes.Cast<System.Windows.Forms.TreeNode>());
                while (open.Count > 0)
                {
                    System.Windows.Forms.TreeNode n = open.Dequeue();
                    tree.SelectedNode = n;
                    n.Expand();
                    System.Windows.Forms.Application.DoEvents();
                    foreach (System.Windows.Forms.TreeNode k in n.Nodes) open.Enqueue(k);
                }
                foreach (System.Windows.Forms.TreeNode n in All(tree.Nodes).Where(n => n.Text.Length > 0))
                {
                    tree.SelectedNode = n;
                    System.Windows.Forms.Application.DoEvents();
                    Console.WriteLine("node " + n.FullPath + ": " + string.Join(",", Grids(browser).SelectMany(g => g.View.Rows.Cast<System.Windows.Forms.DataGridViewRow>()
                        .Select(r => string.Join("|", r.Cells.Cast<System.Windows.Forms.DataGridViewCell>().Select(c => Convert.ToString(c.Value)))))));
                }
            }
        }

        static System.Collections.Generic.IEnumerable<System.Windows.Forms.TreeNode> All(System.Windows.Forms.TreeNodeCollection nodes)
        {
            foreach (System.Windows.Forms.TreeNode n in nodes)
            {
                yield return n;
                foreach (var k in All(n.Nodes)) yield return k;
            }
        }

        static System.Collections.Generic.IEnumerable<T> Descendants<T>(System.Windows.Forms.Control c) where T : System.Windows.Forms.Control
        {
            foreach (System.Windows.Forms.Control k in c.Controls)
            {
                if (k is T) yield return (T)k;
                foreach (var d in Descendants<T>(k)) yield return d;
            }
        }

        /// <summary>Saves what the screen shows of a form (Mono paints only the background into DrawToBitmap).</summary>
        static void Capture(System.Windows.Forms.Form form, string file)
        {
            form.Refresh();
            System.Windows.Forms.Application.DoEvents();
            using (var bmp = new System.Drawing.Bitmap(form.Width, form.Height))
            {
                using (var g = System.Drawing.Graphics.FromImage(bmp)) g.CopyFromScreen(form.Location, System.Drawing.Point.Empty, form.Size);
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        static int Count(System.Windows.Forms.Control c) { int n = 0; foreach (System.Windows.Forms.Control k in c.Controls) n += 1 + Count(k); return n; }

        static void Register()
        {
            Program.Add("idb-model", "<connection-string> <connections>", "012: build an IDB link model in a core context and read it back through its attribute sets and links", a =>
            {
                IdbLink m = NewLink(a[0], DatabaseOptions.MySQL, int.Parse(a[1]));
                var ts = (ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), true);
                var list = new TPConnectionList();
                list.Add(new ITPConnectionData { AliasName = "T1", TriggerItem = "Plant.Tank.Level", DataType = "VT_R4", AccessRights = AccessTypeOption.Readable });
                ts.TPConnectionList = list;
                ts.Expression = "T1 > 5";
                Console.WriteLine("link " + m.Link.GetObjectType().FullName);
                Console.WriteLine("provider " + CommonHelper.SingletonInstance.ProviderConfigFromSettings(m.Settings).GetObjectType().Name
                                  + " " + ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).DatabaseEnum);
                Console.WriteLine("connection string " + ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).ConnectionStr);
                foreach (ICoreObject c in CommonHelper.SingletonInstance.ConnectionsFromSettings(m.Settings))
                    Console.WriteLine("connection " + ((IConnectionData)c.GetAttributeSet(typeof(IConnectionData), false)).ShortDescProvider
                                      + " -> " + ((IConnectionData)c.GetAttributeSet(typeof(IConnectionData), false)).ShortDescConsumer);
                var back = (ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false);
                Console.WriteLine("trigger items " + back.TPConnectionList.Count + " first " + back.TPConnectionList[0].TriggerItem + ", expression " + back.Expression);
                return 0;
            });

            Program.Add("idb-helpers", "<update-rate> <COM_MilliSecmsResX|COM_SecondLabelResX|COM_MinuteResX|COM_HoursResX> <file-path>", "012: navigate settings/connections, convert an update rate, validate a file path, name the view of each connection", a =>
            {
                IdbLink m = NewLink("Provider=SQLOLEDB.1;Data Source=localhost", DatabaseOptions.MSSQL, 2);
                CommonHelper h = CommonHelper.SingletonInstance;
                Console.WriteLine("settings of connection 1 is the link's settings: " + (h.SettingsFromConnection(m.Connections[0]) == m.Settings));
                Console.WriteLine("consumer of connection 2: " + h.ConsumerConfigFromConsumerConnection(m.Connections[1]).GetObjectType().Name);
                Console.WriteLine("connection list of consumer is the link's: " + (h.ConnectionListFromConsumerConfig(m.Consumer) == m.ConnectionList));
                Console.WriteLine("view " + CommonHelper.GetViewName(m.Connections[0]));
                Console.WriteLine("provider is an OPC kind: " + CommonHelper.TypeOfProviderConsumer(m.Provider) + ", consumer: " + CommonHelper.TypeOfProviderConsumer(m.Consumer));
                IPropertyContainer settings = h.RetrievePropertyContainer(m.Settings);
                IPropertyAdapter unit = settings["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit"];
                IPropertyAdapter rate = settings["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"];
                object entered = a[0];
                IPropertyAdapter shown = StandInPropertyAdapter.Create("entered", () => entered, v => entered = v, typeof(object));
                unit.PropertyValue = a[1];
                IErrorInfo error = StandInErrorInfo.Create();
                h.ValidateInput(a[0], error, unit);
                Console.WriteLine("entered update rate checked: " + error.ErrorState + " " + error.ErrorDescription);
                h.SetUpdatedRate(unit, rate, a[0]);
                Console.WriteLine("update rate " + a[0] + " " + a[1] + " stored as " + rate.PropertyValue + " ms, shown as " + h.GetUpdatedRate(unit, rate, shown) + " " + a[1]);
                Console.WriteLine("file path check: '" + h.ValidateFilePathName(a[2]) + "'");
                return 0;
            });

            Program.Add("idb-props", "<MSSQL|MySQL|Oracle|MSAccess> <connection-string> <property>=<value>...", "012: edit a database provider in the property grid (ServerName, Database, UserName, Password, DatabaseOption; ErrorMessageHandlingOption of its settings) through the add-in's business logic", a =>
            {
                IdbLink m = NewLink(a[1], (DatabaseOptions)Enum.Parse(typeof(DatabaseOptions), a[0]), 0);
                AddLogic(m);
                IPropertyContainer grid = CommonHelper.SingletonInstance.RetrievePropertyContainer(m.Provider);
                IPropertyContainer settings = CommonHelper.SingletonInstance.RetrievePropertyContainer(m.Settings);
                const string ext = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.";
                Func<string, IPropertyAdapter> cell = p => p == "ErrorMessageHandlingOption" ? settings[ext + "ModelData.IErrorMessageAttributesExt." + p]
                                                         : grid[ext + (p == "DatabaseOption" ? "IDatabaseAttributesExt." : "IServerCredentialsExt.") + p];
                foreach (string p in new[] { "ServerName", "Database", "UserName", "DatabaseOption", "ErrorMessageHandlingOption" })
                    Console.WriteLine(p + " = " + cell(p).PropertyValue);
                foreach (string[] edit in a.Skip(2).Select(e => e.Split(new[] { '=' }, 2)))
                {
                    if (cell(edit[0]) == null)
                    {
                        Console.Error.WriteLine(edit[0] + ": no such property of the provider or its settings");
                        return 2;
                    }
                    Console.WriteLine(edit[0] + " := " + edit[1] + ": " + GridEdit(cell(edit[0]), edit[1]));
                    Console.WriteLine("  connection string " + ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).ConnectionStr);
                    Console.WriteLine("  shown as " + grid[ext + "IDatabaseAttributesExt.HiddenPwdConnectionString"].PropertyValue);
                }
                Console.WriteLine("database kind " + ((IDatabaseProviderConsumerData)m.Provider.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)).DatabaseEnum
                                  + ", error message option " + ((IErrorMessage)m.Settings.GetAttributeSet(typeof(IErrorMessage), false)).ErrorMessageHandling);
                return 0;
            });

            Program.Add("idb-views", "<csv-file> <odbc-connection-string> <table> <opc-prog-id> <opc-item>[,<opc-item>...] [screenshot-prefix]", "012: show the views of a MySQL provider link (server configuration, column mapping of a live table, column browser of a CSV header, settings, where statement with its add and advanced editors, consumer where statement, OPC DA connection mapping), each once in a window", a =>
            {
                Opc.Da.Server.Install(a[3], new[] { Opc.Specification.COM_DA_30 }, a[4].Split(',').ToDictionary(i => i, i => typeof(double)));
                IdbLink m = NewLink(ServerConnectionManager.SingletonInstance.SetConnectionString(DatabaseOptions.MySQL, a[1]), DatabaseOptions.MySQL, 1);
                AddLogic(m);
                m.Consumer.GetAttributeSet(typeof(IErrorMessage), true);
                new ErrorMessageOptionsLogicFactory().CreateBusinessLogicObject(m.Consumer, 5);
                IWorkingContext wc = Siemens.Automation.Basics.StandInWorkingContext.Create();
                var csv = (ICSVConsumerData)m.Consumer.GetAttributeSet(typeof(ICSVConsumerData), true);
                csv.CSVPath = Path.GetDirectoryName(Path.GetFullPath(a[0]));
                ((ICSVConsumerConnectionData)m.Consumer.GetAttributeSet(typeof(ICSVConsumerConnectionData), true)).CsvFileName = Path.GetFileName(a[0]);
                string[] columns = CommonHelper.SingletonInstance.GelColumnNames(m.Connections[0]);
                Console.WriteLine("CSV columns " + string.Join(",", columns));
                ((ITableName)m.Connections[0].GetParent().GetAttributeSet(typeof(ITableName), true)).Table = a[2];
                ((ITableName)m.Settings.GetAttributeSet(typeof(ITableName), true)).Table = a[2];
                ((ITableName)m.Consumer.GetAttributeSet(typeof(ITableName), true)).Table = a[2];
                var server = (IOPCServerData)m.Settings.GetAttributeSet(typeof(IOPCServerData), true);
                server.OPCServer = a[3];
                server.NodeName = "localhost";
                server.CLSID = "{" + Opc.Da.Server.ClassIds[a[3]].ToString().ToUpperInvariant() + "}";
                var csvTable = new DataTable();
                csvTable.Columns.Add(CommonConstants.ColumnNameColumn);
                csvTable.Columns.Add(CommonConstants.DataTypeColumn);
                foreach (string c in columns) csvTable.Rows.Add(c, "VT_BSTR");
                // The columns of the live table, as the where statement editors get them.
                var dbColumns = new DataTable();
                dbColumns.Columns.Add("Fieldname");
                dbColumns.Columns.Add("DB-Datatype");
                string cs = m.Provider.GetAttributeSet<IDatabaseProviderConsumerData>().ConnectionStr;
                foreach (DataColumn c in ServerConnectionManager.SingletonInstance.ColumnsList(DatabaseOptions.MySQL, cs, a[2], true).Columns)
                    dbColumns.Rows.Add(c.ColumnName, c.DataType.FullName);
                var sql = new SQLConnectionList();
                if (dbColumns.Rows.Count == 0)
                {
                    // The table gives no columns: the add-in's connection test tells whether the connection is refused.
                    Siemens.Automation.UI.Controls.MessageBox.Shown.Clear();
                    ServerConnectionManager.SingletonInstance.ConnectServer(DatabaseOptions.MySQL, cs, ServerConnectionManager.SingletonInstance.RemovePassword(cs, DatabaseOptions.MySQL));
                    Console.WriteLine("table " + a[2] + " gives no columns: " + string.Join("; ", Siemens.Automation.UI.Controls.MessageBox.Shown));
                }
                else
                    sql.Add(new ISQLConnectionData("=", (string)dbColumns.Rows[0][0], (string)dbColumns.Rows[0][1], a[4].Split(',')[0]));
                m.Settings.GetAttributeSet<IWhereStatement>().SQLConnections = sql;
                ICoreObject opcConnection = OPCDAProviderConnectionData.CreateInstance(m.Context, m.Settings);
                IPropertyContainer opcItem = CommonHelper.SingletonInstance.RetrievePropertyContainer(opcConnection);
                var whereTable = new DataTable();
                foreach (string c in new[] { "Fieldname", "DB-Datatype", "Condition", "OPC-ItemID", "OPC-Datatype" }) whereTable.Columns.Add(c);
                var views = new Func<System.Windows.Forms.Control>[]
                {
                    () => new ServerConfigHolder(false, false, m.Provider),
                    () => new ColumnMapping(m.Connections[0], wc, "DB_ConnectionResX", false),
                    () => new ColumnBrowser(csvTable, m.Connections[0], wc, ServerConnectionManager.SingletonInstance.IdbDataTypeList(DatabaseOptions.MySQL)),
                    () => new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.Settings(wc, m.Settings, "DB_SettingsResX"),
                    () => new WhereStatement(wc, m.Settings, dbColumns),
                    () => new AddColumnsForWhereStatementControl(wc, m.Settings, dbColumns, dbColumns, whereTable),
                    () => new AdvancedControlForWhere(m.Settings, dbColumns),
                    () => new ConsumerWhereStatement(m.Connections[0], wc),
                    () => new OpcdaConnectionMapping(opcConnection, wc, opcItem[ModelConstants.ColumnName], opcItem[ModelConstants.DataType]),
                };
                foreach (Func<System.Windows.Forms.Control> create in views)
                {
                    using (var form = new System.Windows.Forms.Form { Text = "IDB 012", Width = 1000, Height = 760 })
                    {
                        System.Windows.Forms.Control v = create();
                        v.Dock = System.Windows.Forms.DockStyle.Fill;
                        form.Controls.Add(v);
                        form.Show();
                        System.Windows.Forms.Application.DoEvents();
                        Console.WriteLine(v.GetType().Name + ": " + string.Join(", ", Descendants<System.Windows.Forms.Control>(v)
                                              .Where(c => (c is System.Windows.Forms.TextBox || c is System.Windows.Forms.ComboBox || c is System.Windows.Forms.ButtonBase || c.Name.StartsWith("Statement")) && c.Visible)
                                              .Select(c => c.Name + "=" + (c is System.Windows.Forms.CheckBox ? ((System.Windows.Forms.CheckBox)c).Checked.ToString() : c is System.Windows.Forms.RadioButton ? ((System.Windows.Forms.RadioButton)c).Checked.ToString() : c.Text)))
                                          + "; grid rows: " + string.Join(" / ", Grids(v).Select(g => string.Join(",", g.View.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<System.Windows.Forms.DataGridViewCell>().Select(c => Convert.ToString(c.Value))))))));
                        if (a.Length > 5) Capture(form, a[5] + "-" + v.GetType().Name + ".png");
                        form.Close();
                    }
                }
                return 0;
            });

            Program.Add("idb-browse-opcda", "<prog-id> <item-id>...", "012: install an OPC DA server with the given items on this machine, then list servers and items in the OPC DA server and item browsers", a =>
            {
                Opc.Da.Server.Install(a[0], new[] { Opc.Specification.COM_DA_20, Opc.Specification.COM_DA_30 }, a.Skip(1).ToDictionary(i => i, i => typeof(double)));
                IdbLink m = NewLink("", DatabaseOptions.MySQL, 0);
                ICoreObject connection = OPCDAProviderConnectionData.CreateInstance(m.Context, m.ConnectionList);
                IWorkingContext wc = Siemens.Automation.Basics.StandInWorkingContext.Create();
                var found = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Opc.Specification, Opc.Server>>();
                new OpcDataAccessServer().BrowserOpcServer(found, "localhost");
                Console.WriteLine("servers " + string.Join(",", found.Select(f => f.Value.Name + "(" + f.Key.ID + ")")));
                using (var form = new System.Windows.Forms.Form { Width = 1000, Height = 600 })
                {
                    var servers = new OpcdaServerBrowser { Dock = System.Windows.Forms.DockStyle.Left, Width = 350 };
                    string classId = "";
                    servers.RegisterCallback((server, node, id) =>
                    {
                        Console.WriteLine("server clicked: " + server + " on " + node + ", class id " + id);
                        if (server == a[0]) classId = id;
                    });
                    form.Controls.Add(servers);
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    PrintBrowser(servers);
                    var browser = new OpcdaItemBrowser(a[0], "localhost", classId, connection, wc) { Dock = System.Windows.Forms.DockStyle.Fill };
                    form.Controls.Add(browser);
                    browser.BringToFront();
                    System.Windows.Forms.Application.DoEvents();
                    PrintBrowser(browser);
                    form.Close();
                }
                return 0;
            });

            Program.Add("idb-browse-opcxml", "<port> <item-path>...", "012: run an XML-DA server stand-in on this machine with the given items (a/b/c) and list them in the XML-DA item browser", a =>
            {
                using (var server = new Siemens.Welrator.Hmi.WinCCIDB.Common.OpcXmlDaStandInServer(int.Parse(a[0]), a.Skip(1)))
                using (var form = new System.Windows.Forms.Form { Width = 800, Height = 600 })
                {
                    IdbLink m = NewLink("", DatabaseOptions.MySQL, 0);
                    ICoreObject connection = OPCXMLProviderConnectionData.CreateInstance(m.Context, m.ConnectionList);
                    var browser = new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.OPCXMLItemBrowser.OpcXmlItemBrowserCtrl(server.Url, connection, Siemens.Automation.Basics.StandInWorkingContext.Create()) { Dock = System.Windows.Forms.DockStyle.Fill };
                    form.Controls.Add(browser);
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    PrintBrowser(browser);
                    form.Close();
                }
                return 0;
            });

            Program.Add("idb-browse-opcua", "<endpoint-url> <variable-path>...", "012: install an OPC UA server with the given variables (a/b/c) on this machine and list them in the OPC UA browsers", a =>
            {
                Opc.Ua.InstalledServers.Install(a[0], a.Skip(1).ToDictionary(v => v, v => "Double"));
                IdbLink m = NewLink("", DatabaseOptions.MySQL, 0);
                m.Link.RemoveLink(LinkData.Provider, m.Provider);
                m.Provider = OPCUAProviderData.CreateInstance(m.Context, m.Link);
                m.Link.AddLink(LinkData.Provider, m.Provider);
                var ua = (IOPCUAServerData)m.Provider.GetAttributeSet(typeof(IOPCUAServerData), true);
                ua.OPCSelectedServer = a[0];
                ua.SecurityPolicy = "http://opcfoundation.org/UA/SecurityPolicy#None";
                ua.MessageSecurityMode = "None";
                ua.Authentication = OpcUaAuthentication.Anonymous;
                Console.WriteLine("provider " + ua.OPCSelectedServer + ", " + ua.SecurityPolicy + ", " + ua.MessageSecurityMode + ", authentication " + ua.Authentication);
                // The settings name the host whose discovery server the server browser asks.
                ((IOPCUAServerData)m.Settings.GetAttributeSet(typeof(IOPCUAServerData), true)).OPCServer = new Uri(a[0]).Host;
                ICoreObject connection = OPCUAProviderConnectionData.CreateInstance(m.Context, m.ConnectionList);
                Siemens.Automation.UI.Controls.MessageBox.Shown.Clear();
                using (var form = new System.Windows.Forms.Form { Width = 800, Height = 600 })
                {
                    var servers = new OpcUAServerBrowser(m.Settings) { Dock = System.Windows.Forms.DockStyle.Left };
                    var items = new OpcUAItemBrowser(a[0], connection, Siemens.Automation.Basics.StandInWorkingContext.Create()) { Dock = System.Windows.Forms.DockStyle.Fill };
                    form.Controls.Add(items);
                    form.Controls.Add(servers);
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    PrintBrowser(servers);
                    foreach (string shown in Siemens.Automation.UI.Controls.MessageBox.Shown) Console.WriteLine("message " + shown);
                    PrintBrowser(items);
                    form.Close();
                }
                return 0;
            });

            Program.Add("idb-browse-ph", "<data-source> <tag>...", "012: give the historian on this machine a data source with the given tags and list them in the historian tag browser", a =>
            {
                Siemens.ProcessHistorian.Api.v4.PhApi.AddDataSource(a[0], ProcessHistorianHelper.DssClientId.ToString(), ProcessHistorianHelper.DsnClientId.ToString());
                foreach (string tag in a.Skip(1)) Siemens.ProcessHistorian.Api.v4.PhApi.AddTag(tag, "Float", "Analog");
                IdbLink m = NewLink("", DatabaseOptions.MySQL, 0);
                m.Link.RemoveLink(LinkData.Provider, m.Provider);
                m.Provider = PHProviderData.CreateInstance(m.Context, m.Link);
                m.Link.AddLink(LinkData.Provider, m.Provider);
                m.Provider.GetAttributeSet(typeof(IPHProviderData), true);
                ICoreObject connection = PHProviderConnectionData.CreateInstance(m.Context, m.ConnectionList);
                using (var form = new System.Windows.Forms.Form { Width = 800, Height = 600 })
                {
                    var browser = new PHTagPropertiesBrowser(Environment.MachineName, connection, Siemens.Automation.Basics.StandInWorkingContext.Create()) { Dock = System.Windows.Forms.DockStyle.Fill };
                    form.Controls.Add(browser);
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    PrintBrowser(browser);
                    form.Close();
                }
                return 0;
            });

            Program.Add("idb-connstr", "<option> <connection-string>", "012: normalise a provider connection string, name its database and type, remove the password, list the data types", a =>
            {
                var opt = (DatabaseOptions)Enum.Parse(typeof(DatabaseOptions), a[0]);
                ServerConnectionManager s = ServerConnectionManager.SingletonInstance;
                string cs = s.SetConnectionString(opt, a[1]);
                Console.WriteLine("connection string " + cs);
                Console.WriteLine("database " + s.SelectedDatabaseName(cs) + ", type " + s.DatabaseType(cs));
                Console.WriteLine("without password " + s.RemovePassword(cs, opt));
                Console.WriteLine("data types " + string.Join(",", s.IdbDataTypeList(opt)));
                return 0;
            });

            Program.Add("idb-schema", "<odbc-connection-string> [table]", "012: browse a live MySQL/MariaDB database through ODBC: connection test, tables, procedures with their parameters, columns and foreign keys", a =>
            {
                ServerConnectionManager s = ServerConnectionManager.SingletonInstance;
                string cs = s.SetConnectionString(DatabaseOptions.MySQL, a[0]);
                Console.WriteLine("connection string " + cs);
                Siemens.Automation.UI.Controls.MessageBox.Shown.Clear();
                Console.WriteLine("connection test " + s.ConnectServer(DatabaseOptions.MySQL, cs, s.SelectedDatabaseName(cs)) + ": " + string.Join("; ", Siemens.Automation.UI.Controls.MessageBox.Shown));
                Console.WriteLine("tables " + string.Join(",", s.DatabaseTables(null, DatabaseOptions.MySQL, cs)));
                foreach (string proc in s.DatabaseProcs(null, DatabaseOptions.MySQL, cs))
                    Console.WriteLine("procedure " + proc + "(" + string.Join(", ", s.ProcedureInfo(null, proc, cs, DatabaseOptions.MySQL).Rows.Cast<DataRow>().Select(r => r["Parameter"] + " " + r["Data Type"])) + ")");
                if (a.Length > 1)
                {
                    DataTable cols = s.ColumnsList(DatabaseOptions.MySQL, cs, a[1], true);
                    Console.WriteLine("columns " + string.Join(",", cols.Columns.Cast<DataColumn>().Select(c => c.ColumnName + ":" + c.DataType.Name)));
                    foreach (DataColumn c in cols.Columns)
                    {
                        DataTable parent = s.ForeignKeyData(a[1], c.ColumnName, cs, DatabaseOptions.MySQL);
                        if (parent.PrimaryKey.Length > 0)
                            Console.WriteLine("foreign key " + c.ColumnName + " -> key " + parent.PrimaryKey[0].ColumnName + " of the parent table with columns " + string.Join(",", parent.Columns.Cast<DataColumn>().Select(k => k.ColumnName)));
                    }
                    foreach (DataRow r in s.ColumnsDetail(null, a[1], cs, DatabaseOptions.MySQL).Rows) Console.WriteLine("column " + string.Join(" | ", r.ItemArray));
                }
                return 0;
            });

            Program.Add("idb-where", "<table> <where> <order-by> [<version of the project read into> [<field>|<data type>|<condition>|<OPC item>...]]", "012: write a settings object's where statement and SQL connections as XML and read it back into a link of another project", a =>
            {
                IdbLink m = NewLink("Driver={MySQL ODBC 3.51 Driver};Server=localhost", DatabaseOptions.MySQL, 2);
                var w = (IWhereStatement)m.Settings.GetAttributeSet(typeof(IWhereStatement), true);
                w.Where = a[1];
                w.OrderBy = a[2];
                var sql = new SQLConnectionList();
                foreach (string[] c in a.Skip(4).Select(c => c.Split('|')))
                    sql.Add(new ISQLConnectionData(c[2], c[0], c[1], c[3]));
                w.SQLConnections = sql;
                IXPathNavigable xml = WhereStatement.WriteWhereStatementXmlNode(m.Settings, a[0]);
                Console.WriteLine(((XmlNode)xml).OuterXml);
                IdbLink other = NewLink("", DatabaseOptions.MySQL, 0, a.Length > 3 ? a[3] : CommonConstants.CurrentVersion);
                bool ok = WhereStatement.SetWhereStatementCoreObject(other.Settings, xml);
                var back = (IWhereStatement)other.Settings.GetAttributeSet(typeof(IWhereStatement), false);
                Console.WriteLine("read back " + ok + " into a project of version " + (a.Length > 3 ? a[3] : CommonConstants.CurrentVersion) + ": where '" + back?.Where + "' order by '" + back?.OrderBy + "' select '" + back?.Select + "' from '" + back?.From + "'");
                foreach (ISQLConnectionData c in back?.SQLConnections ?? new SQLConnectionList())
                    Console.WriteLine("SQL connection " + c.DBFieldName + " | " + c.DataType + " | " + c.Condition + " | " + c.OPC_ItemID);
                return 0;
            });

            Program.Add("idb-csv-column", "<csv-file> <column name> [screenshot.png]", "012: add a column to a CSV file from the column browser of a CSV consumer connection (the add-column row opens the new-column dialog)", a =>
            {
                foreach (string line in AddCsvColumn(a[0], a[1], a.Length > 2 ? a[2] : null)) Console.WriteLine(line);
                return 0;
            });

            Program.Add("idb-trigger-dialog", "<VBScript|JScript> <prog-id> <item>=<data type>=<test value>... -- <expression>...", "012: install an OPC DA server with the items, open the trigger provider dialog on settings using them, validate each expression through its script control, press OK", a =>
            {
                int end = Array.IndexOf(a, "--");
                string[][] items = a.Skip(2).Take(end - 2).Select(i => i.Split('=')).ToArray();
                Opc.Da.Server.Install(a[1], new[] { Opc.Specification.COM_DA_30 }, items.ToDictionary(i => i[0], i => typeof(double)));
                IdbLink m = NewLink("", DatabaseOptions.MySQL, 0);
                var server = (IOPCServerData)m.Settings.GetAttributeSet(typeof(IOPCServerData), true);
                server.OPCServer = a[1];
                server.NodeName = "localhost";
                var list = new TPConnectionList();
                for (int i = 0; i < items.Length; i++)
                    list.Add(new ITPConnectionData { AliasName = "TPVar" + i, TriggerItem = items[i][0], DataType = items[i][1], TriggerValue = items[i][2], TriggerConfirmation = "", AccessRights = AccessTypeOption.ReadWrite });
                ((ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), true)).TPConnectionList = list;
                foreach (string line in TriggerDialog(m, a[0], a.Skip(end + 1).ToArray())) Console.WriteLine(line);
                var back = (ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false);
                Console.WriteLine("settings after OK: " + back.ScriptingStyle + " '" + back.Expression + "', items "
                                  + string.Join(",", back.TPConnectionList.Select(t => t.AliasName + "=" + t.TriggerItem + "(" + t.TriggerValue + ")")));
                return 0;
            });

            Program.Add("idb-trigger", "<VBScript|JScript> <expression> <item>...", "012: write an OPC trigger provider and trigger group as XML and read them back", a =>
            {
                IdbLink m = NewLink("", DatabaseOptions.MySQL, 0);
                var server = (IOPCServerData)m.Settings.GetAttributeSet(typeof(IOPCServerData), true);
                server.OPCServer = "OPC.SimulationServer";
                server.NodeName = "localhost";
                var ts = (ITriggerSettingsData)m.Settings.GetAttributeSet(typeof(ITriggerSettingsData), true);
                ts.ScriptingStyle = (ScriptingLanguage)Enum.Parse(typeof(ScriptingLanguage), a[0]);
                ts.Expression = a[1];
                var list = new TPConnectionList();
                for (int i = 2; i < a.Length; i++)
                    list.Add(new ITPConnectionData { AliasName = "T" + (i - 1), TriggerItem = a[i], DataType = "VT_I4", AccessRights = AccessTypeOption.Readable });
                ts.TPConnectionList = list;
                var doc = new XmlDocument();
                XmlElement root = doc.CreateElement("TriggerProvider");
                doc.AppendChild(root);
                root.AppendChild(doc.ImportNode((XmlNode)TriggerProvider.WriteProviderNode(m.Settings), true));
                root.AppendChild(doc.ImportNode((XmlNode)TriggerProvider.WriteTriggerGroupNode(m.Settings), true));
                Console.WriteLine(root.OuterXml);
                IdbLink other = NewLink("", DatabaseOptions.MySQL, 0);
                bool ok = TriggerProvider.ReadTriggerProviderNode(other.Settings, root);
                var back = (ITriggerSettingsData)other.Settings.GetAttributeSet(typeof(ITriggerSettingsData), false);
                var srv = (IOPCServerData)other.Settings.GetAttributeSet(typeof(IOPCServerData), false);
                Console.WriteLine("read back " + ok + ": server " + srv?.OPCServer + " on " + srv?.NodeName + ", " + back?.ScriptingStyle + " '" + back?.Expression + "', items "
                                  + string.Join(",", (back?.TPConnectionList ?? new TPConnectionList()).Select(t => t.TriggerItem)));
                return 0;
            });
        }
    }
}
#endif
