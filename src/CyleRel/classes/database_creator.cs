/*
 * Prepares the PostgreSQL database. It connects through the default connection string, checks
 * pg_database for the target name and creates the database when it is absent. It then opens the
 * target database and runs the create_tables.sql script embedded in the assembly.
 * CreateDatabaseTables takes the name from globals.StringaConnessione and reports failure as
 * returned text, which is empty on success. CreateDatabaseAndTables takes the name as an argument
 * and runs asynchronously. Names are lowercased and quoted so that the check and the CREATE agree.
 */
using CyleRel.Properties;
using Npgsql;

namespace CyleRel.classes
{
    internal class database_creator
    {
        public static string CreateDatabaseTables()
        {
            try
            {
                // Get the database name from connection string
                var builder = new NpgsqlConnectionStringBuilder(globals.StringaConnessione);
                string databaseName = builder.Database.ToLower();  // Force lowercase
                
                // An empty name stops here, before any connection is opened.
                if (string.IsNullOrEmpty(databaseName))
                {
                    return "Error: No database name specified in connection string";
                }

                // 1. Create Database
                using (var connection = new NpgsqlConnection(globals.StringaConnessioneDefault))
                {
                    // The default connection is used because the target database may not exist
                    // yet.
                    connection.Open();
                    // Check if database exists (case insensitive)
                    string checkDatabaseSql = "SELECT 1 FROM pg_database WHERE LOWER(datname)=@name;";
                    var command = new NpgsqlCommand(checkDatabaseSql, connection);
                    command.Parameters.AddWithValue("name", databaseName);
                    
                    // ExecuteScalar gives null when no row matches, which means the database is
                    // absent.
                    bool databaseExists = command.ExecuteScalar() != null;

                    if (!databaseExists)
                    {
                        // Create database if it doesn't exist
                        string createDatabaseSql = $"CREATE DATABASE {QuoteIdentifier(databaseName)};";
                        // CREATE DATABASE cannot take a parameter for its name, so the name is
                        // built into the text through QuoteIdentifier.
                        command = new NpgsqlCommand(createDatabaseSql, connection);
                        command.ExecuteNonQuery();
                    }
                    connection.Close();
                }

                // 2. Create Table
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // Embedded resource names are the default namespace plus folder and file name
                // joined by dots, so renaming or moving the file changes this string.
                var resourceName = "CyleRel.Resources.create_tables.sql";
                string createTableSql = "";

                using (var stream = assembly.GetManifestResourceStream(resourceName))
                {
                    // GetManifestResourceStream gives null when no resource has that name.
                    if (stream == null)
                    {
                        return "Error: No SQL tables file found";
                    }

                    using (var reader = new StreamReader(stream))
                    {
                        createTableSql = reader.ReadToEnd();
                    }
                }

                if (string.IsNullOrEmpty(createTableSql))
                {
                    return "Error: Empty or invalid SQL table file";
                }

                // The whole script runs as one command on the target database; Npgsql sends
                // multiple semicolon-separated statements together.
                using (var connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    connection.Open();
                    var command = new NpgsqlCommand(createTableSql, connection);
                    command.ExecuteNonQuery();
                    connection.Close();
                }

                // An empty string is the success signal for callers.
                return "";
            }
            catch (Exception ex)
            {
                // Any exception becomes text. If table creation fails, the database created in
                // step 1 remains.
                return "Error creating database or tables: " + ex.Message;
            }
        }

        /// <summary>
        /// Unlike CreateDatabaseTables, exceptions propagate to the caller. The existence check
        /// uses the same lowercased name that is created, so an existing database is found.
        /// </summary>
        public static async Task CreateDatabaseAndTables(string databaseName)
        {
            string createDatabaseSql = $"CREATE DATABASE {QuoteIdentifier(databaseName)};";

            // Read create_tables.sql content from resources
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var resourceName = "CyleRel.Resources.create_tables.sql";
            string createTableSql = "";
            // Without the resource the stream is null, and the StreamReader constructor throws
            // ArgumentNullException.
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                createTableSql = reader.ReadToEnd();
            }

            // Check if database exists
            using (var connection = new NpgsqlConnection(globals.StringaConnessioneDefault))
            {
                await connection.OpenAsync();
                string checkDatabaseSql = "SELECT 1 FROM pg_database WHERE datname=@name;";
                var command = new NpgsqlCommand(checkDatabaseSql, connection);
                command.Parameters.AddWithValue("name", (databaseName ?? "").ToLower());
                bool databaseExists = await command.ExecuteScalarAsync() != null;

                if (!databaseExists)
                {
                    // Create database if it doesn't exist
                    command = new NpgsqlCommand(createDatabaseSql, connection);
                    await command.ExecuteNonQueryAsync();
                }
                await connection.CloseAsync();
            }

            // Create tables
            var tablesBuilder = new NpgsqlConnectionStringBuilder(globals.StringaConnessione);
            // Keeps host and credentials from StringaConnessione but switches the database to the
            // lowercased argument.
            tablesBuilder.Database = (databaseName ?? "").ToLower();
            using (var connection = new NpgsqlConnection(tablesBuilder.ConnectionString))
            {
                await connection.OpenAsync();
                var command = new NpgsqlCommand(createTableSql, connection);
                await command.ExecuteNonQueryAsync();
                await connection.CloseAsync();
            }
        }

        // Unquoted names are folded to lowercase by PostgreSQL, so the quoted name is lowercased too
        private static string QuoteIdentifier(string name)
        {
            // Embedded double quotes are doubled, e.g. Race"1 becomes "race""1" including the
            // outer quotes.
            return "\"" + (name ?? "").ToLower().Replace("\"", "\"\"") + "\"";
        }

    }

}
