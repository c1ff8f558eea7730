/*
 * Edits the database connection settings, saves them to application settings and rebuilds
 * globals.StringaConnessione from them, then probes the server to show or hide the create-database
 * button and the warning icon. Load, Apply and ImportDb all apply the same visibility rule: when
 * globals.cloud_official_timer is set, a failed db_ralmetec.testDb shows bImportDb and
 * iconAlarmDatabase, and a success or an unset flag hides both. Backup and schema export write
 * .sql files picked through a save dialog. Backup passes the form fields to globals.DumpDatabase,
 * while the truncate and schema helpers open their own Npgsql connection on
 * globals.StringaConnessione. The bottom icon buttons share four mouse handlers that recolour
 * their icon.
 */
using CyleRel.classes;
using CyleRel.Properties;
using Npgsql;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace CyleRel.forms
{
    public partial class set_database : Form
    {
        /// <summary>
        /// Overrides the designer text of three buttons with localized resource strings; bPgAdmin
        /// and bBackup keep their designer text.
        /// </summary>
        private void Traduci()
        {
            bImportDb.Text = resource.nuovo;
            bCancellaDati.Text = resource.frm_devices_delete_data;
            bApply.Text = resource.save;
        }
        public set_database()
        {
            // InitializeComponent must run first, because Traduci and the visibility line below
            // touch controls it creates.
            InitializeComponent();
            Traduci();
            // bPgAdmin visibility is fixed once here; it does not change later if the flag changes
            // while the form is open.
            if (globals.cloud_official_timer)
            {
                bPgAdmin.Visible = true;
            }
            else
            {
                bPgAdmin.Visible = false;
            }
        }

        /// <summary>
        /// Saves the fields first and only then tests, so the test runs against the values just
        /// entered.
        /// </summary>
        private async void bApply_Click(object sender, EventArgs e)
        {
            // Salvo i dati del database nelle settings
            Properties.Settings.Default.db_ip = txtIpDb.Text;
            Properties.Settings.Default.db_user = txtDbUsername.Text;
            Properties.Settings.Default.db_port = nUpDownDbPort.Value.ToString();
            Properties.Settings.Default.db_password = txtDbPassword.Text;
            // The name is lowercased only in the saved setting, so "MyDb" is stored as "mydb"
            // while the textbox still shows "MyDb" until the fields are reloaded.
            Properties.Settings.Default.db_name = txtDbName.Text.ToLower();
            // Persisting here is what set_database_Load and bImportDb_Click read back into the
            // fields.
            Properties.Settings.Default.Save();

            // Aggiorno la stringa di connessione
            globals.StringaConnessione = $"Server={Properties.Settings.Default.db_ip};Port={Properties.Settings.Default.db_port};User Id={Properties.Settings.Default.db_user};Password={Properties.Settings.Default.db_password};Database={Properties.Settings.Default.db_name};";
            if (globals.cloud_official_timer)
            {
                // Awaiting keeps the UI responsive; the save message below appears only after the
                // test finishes, whatever its result.
                bool test_db = await db_ralmetec.testDb(globals.StringaConnessione);
                if (!test_db)
                {
                    bImportDb.Visible = true;
                    iconAlarmDatabase.Visible = true;
                }
                else
                {
                    iconAlarmDatabase.Visible = false;
                    bImportDb.Visible = false;
                }
            }
            else
            {
                bImportDb.Visible = false;
                iconAlarmDatabase.Visible = false;
            }

            // Messaggio di salvataggio
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016White;
            // Shown on every path, including when the connection test failed, because it reports
            // only the settings save.
            MessageBoxAdv.Show(resource.msg_salvataggio_dati_ok, resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Tests globals.StringaConnessione, which holds the last applied settings, so edits typed
        /// but not yet applied with bApply are not part of this test.
        /// </summary>
        private async void bTestServer_Click(object sender, EventArgs e)
        {
            bool res = await db_ralmetec.testDb(globals.StringaConnessione);
            if (res)
            {
                MessageBox.Show(resource.db_ok, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(resource.db_error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void set_database_Load(object sender, EventArgs e)
        {
            txtIpDb.Text = Properties.Settings.Default.db_ip;
            txtDbUsername.Text = Properties.Settings.Default.db_user;
            // A saved port that is not an integer string makes Convert.ToInt32 throw, which stops
            // the rest of Load.
            nUpDownDbPort.Value = Convert.ToInt32(Properties.Settings.Default.db_port);
            txtDbPassword.Text = Properties.Settings.Default.db_password;
            txtDbName.Text = Properties.Settings.Default.db_name;

            // The fields are filled from settings, but the test uses globals.StringaConnessione as
            // it already stands when the form loads.
            if (globals.cloud_official_timer)
            {
                bool test_db = await db_ralmetec.testDb(globals.StringaConnessione);
                if (!test_db)
                {
                    bImportDb.Visible = true;
                    iconAlarmDatabase.Visible = true;
                }
                else
                {
                    iconAlarmDatabase.Visible = false;
                    bImportDb.Visible = false;
                }
            }
            else
            {
                bImportDb.Visible = false;
                iconAlarmDatabase.Visible = false;
            }

        }

        /// <summary>
        /// Returns true only when the dialog is confirmed and DumpDatabase returns an empty string.
        /// Cancelling returns false with error_msg still empty.
        /// </summary>
        private bool BackupDatabase(out string error_msg)
        {
            bool res = false;
            // Uses the current field values rather than the saved settings, so a backup follows
            // any unsaved edits.
            string nomeDatabase = txtDbName.Text;
            error_msg = "";

            // Apri un dialogo per chiedere dove salvare il backup
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Backup Database (*.sql)|*.sql",
                FileName = $"{DateTime.Now.ToString("yyyyMMdd")}_{txtDbName.Text}.sql" // Nome predefinito del file
            };
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string filePath = saveFileDialog.FileName;
                // An empty return string counts as success, and any other text is passed back to
                // the caller as the error.
                error_msg = globals.DumpDatabase(nomeDatabase, txtIpDb.Text, nUpDownDbPort.Value.ToString(), txtDbUsername.Text, txtDbPassword.Text, filePath);
                if (error_msg == "")
                {
                    res = true;
                }
            }

            return res;
           
        }

        private void bBackup_Click(object sender, EventArgs e)
        {
            // With an empty database name the click does nothing and shows no message.
            if (txtDbName.Text != "")
            {
                // MessageBoxStyle is static, so it is set before each Show to fix the look of the
                // boxes that follow.
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016White;
                string err;
                // A false result, including a cancelled dialog, shows err in the error box.
                if (BackupDatabase(out err))
                    MessageBoxAdv.Show(resource.backup_db_msg, resource.backup_db_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBoxAdv.Show(err, resource.backup_db_int, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Together these four handlers give a colour cycle: hover turns the icon light orange,
        /// press turns it highlight orange, and release or leave restores WhiteSmoke, the designer
        /// default.
        /// </summary>
        private void bBottom_MouseDown(object sender, MouseEventArgs e)
        {
            // The pattern check makes these handlers do nothing for any sender that is not an
            // IconButton.
            if (sender is FontAwesome.Sharp.IconButton bottom)
            {
                bottom.IconColor = globals.ralmetec_highlight_orange_color;
            }
        }

        /// <summary>
        /// After release the icon is WhiteSmoke even if the pointer is still over the button, until
        /// the next hover event fires.
        /// </summary>
        private void bBottom_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton bottom)
            {
                bottom.IconColor = Color.WhiteSmoke;
            }
        }

        private void bBottom_MouseHover(object sender, EventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton bottom)
            {
                bottom.IconColor = globals.ralmetec_orange_light_color;
            }
        }

        private void bBottom_MouseLeave(object sender, EventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton bottom)
            {
                bottom.IconColor = Color.WhiteSmoke;
            }
        }

        private void bCancellaDati_Click(object sender, EventArgs e)
        {
        }

        private void TruncateDatabase(string connectionString)
        {
  
            // Opens a connection on the global connection string and truncates each table listed
            // by GetSchema("Tables"), one at a time on that same connection.
            using (var connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                connection.Open();

                // Ottieni tutti i nomi delle tabelle nel database
                var tables = connection.GetSchema("Tables");
                foreach (System.Data.DataRow table in tables.Rows)
                {
                    // Only table_name is used, so the unqualified name is resolved through the
                    // connection's search_path.
                    string tableName = table["table_name"].ToString();
                    TruncateTable(connection, tableName);
                }
            }
        }

        private void TruncateTable(NpgsqlConnection connection, string tableName)
        {
            // Wraps the name in double quotes and doubles any embedded quote, e.g. my"tab becomes
            // "my""tab", and mixed-case names keep their case.
            string quotedTable = "\"" + tableName.Replace("\"", "\"\"") + "\"";
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;
                command.CommandType = System.Data.CommandType.Text;

                // Disabilita i vincoli (se necessario)
                command.CommandText = $"ALTER TABLE {quotedTable} DISABLE TRIGGER ALL";
                // Triggers are disabled before the truncate and re-enabled after it; if the
                // truncate throws, the enable step is never reached and triggers stay disabled.
                command.ExecuteNonQuery();

                // Esegui il comando TRUNCATE
                command.CommandText = $"TRUNCATE TABLE {quotedTable} RESTART IDENTITY CASCADE";
                // RESTART IDENTITY resets sequences owned by the table's columns, and CASCADE also
                // truncates tables that reference this one.
                command.ExecuteNonQuery();

                // Riabilita i vincoli (se necessario)
                command.CommandText = $"ALTER TABLE {quotedTable} ENABLE TRIGGER ALL";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes one CREATE TABLE statement per table into the chosen file. Returns true only if
        /// the whole write finishes, and any exception is logged and gives false.
        /// </summary>
        private bool CreateSchema()
        {
            bool res = false;
            string nomeDatabase = txtDbName.Text;

            // Apri un dialogo per chiedere dove salvare il backup
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Backup Database (*.sql)|*.sql",
                FileName = $"{DateTime.Now.ToString("yyyyMMdd")}_schema_{txtDbName.Text}.sql" // Nome predefinito del file
            };
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    string filePath = saveFileDialog.FileName;

                    using (var connection = new NpgsqlConnection(globals.StringaConnessione))
                    {
                        connection.Open();
                        // Clears the idle pooled connections of the process; the connection just
                        // opened stays in use.
                        NpgsqlConnection.ClearAllPools();

                        var tables = connection.GetSchema("Tables");

                        // StreamWriter created this way overwrites an existing file at the chosen
                        // path.
                        using (StreamWriter writer = new StreamWriter(filePath))
                        {
                            foreach (System.Data.DataRow table in tables.Rows)
                            {
                                string tableName = table["table_name"].ToString();
                                string schema = table["table_schema"].ToString();
                                // GetCreateTableSql returns an empty string on error, so a failing
                                // table leaves a blank entry and the export still continues.
                                string ddl = GetCreateTableSql(connection, schema, tableName);
                                writer.WriteLine(ddl);
                                writer.WriteLine();
                            }
                        }
                        Console.WriteLine($"Struttura delle tabelle scritta in '{filePath}'");
                        res = true;
                    }
                }catch (Exception e)
                {
                    globals.log.Error($"CreateSchema: {e.Message}");
                }

            }

            return res;
        }

        private static string GetCreateTableSql(NpgsqlConnection connection, string schema, string table)
        {
            try
            {
                using (var command = new NpgsqlCommand())
                {
                    command.Connection = connection;
                    command.Parameters.AddWithValue("schema", schema);
                    command.Parameters.AddWithValue("table", table);

                    // Query per ottenere le colonne e i loro tipi
                    command.CommandText = @"
                            SELECT table_name, table_schema, column_name, data_type, character_maximum_length, is_nullable
                            FROM information_schema.columns
                            WHERE table_schema = @schema AND table_name = @table
                            ORDER BY ordinal_position;
                        ";
                    var columnsTable = new System.Data.DataTable();
                    using (var adapter = new NpgsqlDataAdapter(command))
                    {
                        adapter.Fill(columnsTable);
                    }

                    // Query per ottenere i vincoli di foreign key
                    command.CommandText = @"
                            SELECT conname, conrelid::regclass::text AS table_from, a.attname AS column_from,
                                   confrelid::regclass::text AS table_to, af.attname AS column_to
                            FROM pg_constraint AS c
                            JOIN pg_attribute AS a ON a.attrelid = c.conrelid AND a.attnum = ANY(c.conkey)
                            JOIN pg_attribute AS af ON af.attrelid = c.confrelid AND af.attnum = c.confkey[array_position(c.conkey, a.attnum)]
                            WHERE c.contype = 'f' AND conrelid = (quote_ident(@schema) || '.' || quote_ident(@table))::regclass;
                        ";
                    var foreignKeysTable = new System.Data.DataTable();
                    using (var adapter = new NpgsqlDataAdapter(command))
                    {
                        adapter.Fill(foreignKeysTable);
                    }

                    // Costruisci il comando SQL per la creazione della tabella
                    string createTableSql = $"CREATE TABLE {schema}.{table} (\n";
                    foreach (System.Data.DataRow row in columnsTable.Rows)
                    {
                        string columnName = row["column_name"].ToString();
                        string dataType = row["data_type"].ToString();
                        // Only "YES" maps to NULL; any other value maps to NOT NULL.
                        string isNullable = row["is_nullable"].ToString() == "YES" ? "NULL" : "NOT NULL";
                        // A length is appended only when it is not null, e.g. character varying
                        // with length 50 becomes "character varying(50)".
                        string characterMaximumLength = row["character_maximum_length"] != DBNull.Value ? $"({row["character_maximum_length"]})" : "";
                        createTableSql += $"    {columnName} {dataType}{characterMaximumLength} {isNullable},\n";
                    }

                    // Aggiungi i vincoli di foreign key
                    foreach (System.Data.DataRow row in foreignKeysTable.Rows)
                    {
                        string conname = row["conname"].ToString();
                        string tableFrom = row["table_from"].ToString();
                        string columnFrom = row["column_from"].ToString();
                        string tableTo = row["table_to"].ToString();
                        string columnTo = row["column_to"].ToString();
                        // table_to comes from a regclass text cast, so it appears schema-qualified
                        // only when that schema is not on the search_path.
                        createTableSql += $"    CONSTRAINT {conname} FOREIGN KEY ({columnFrom}) REFERENCES {tableTo}({columnTo}),\n";
                    }

                    // Rimuovi la virgola finale e aggiungi la parentesi di chiusura
                    createTableSql = createTableSql.TrimEnd(',', '\n');
                    createTableSql += "\n);";

                    return createTableSql;
                }
            }catch (Exception ex)
            {
                globals.log.Error($"GetCreateTableSql: {ex.Message}");
                return "";
            }
        }

        private void bPgAdmin_Click(object sender, EventArgs e)
        {
            try
            {
                // A null path means no executable was found; in that case only a console message
                // is written, and any exception from the launch is swallowed by the empty catch.
                string pgAdminPath = globals.FindPgAdminExecutable();

                // Apri pgAdmin
                if (pgAdminPath != null)
                {
                    Process.Start(pgAdminPath);
                }
                else
                {
                    Console.WriteLine("L'eseguibile di pgAdmin non è stato trovato.");
                }
            }
            catch { }

        }

        private async void bImportDb_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016White;
            // Creating tables happens only after the user answers Yes; either way the fields are
            // reloaded and the server is tested again below.
            if (MessageBoxAdv.Show(resource.msg_database_non_presente, resource.int_database_non_presente, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // A null or empty return means the tables were created; any other text is shown as
                // the error.
                string errore = database_creator.CreateDatabaseTables();
                if (string.IsNullOrEmpty(errore))
                    MessageBoxAdv.Show(resource.msg_database_creato, resource.int_database_creato, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBoxAdv.Show(errore, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reloading from settings throws away any unsaved edits in the fields.
            txtIpDb.Text = Properties.Settings.Default.db_ip;
            txtDbUsername.Text = Properties.Settings.Default.db_user;
            nUpDownDbPort.Value = Convert.ToInt32(Properties.Settings.Default.db_port);
            txtDbPassword.Text = Properties.Settings.Default.db_password;
            txtDbName.Text = Properties.Settings.Default.db_name;

            // Rerunning the test hides the button and icon once the database answers, as after a
            // successful creation.
            if (globals.cloud_official_timer)
            {
                bool test_db = await db_ralmetec.testDb(globals.StringaConnessione);
                if (!test_db)
                {
                    bImportDb.Visible = true;
                    iconAlarmDatabase.Visible = true;
                }
                else
                {
                    iconAlarmDatabase.Visible = false;
                    bImportDb.Visible = false;
                }
            }
            else
            {
                bImportDb.Visible = false;
                iconAlarmDatabase.Visible = false;
            }
        }
    }
}
