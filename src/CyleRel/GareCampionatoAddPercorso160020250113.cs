using Npgsql;
using System.Collections.Generic;

namespace CyleRel
{
    /// <summary>
    /// Adds id_percorso_gara to gare_campionati; first in the manager's list, so it runs before the
    /// others.
    /// </summary>
    public class GareCampionatoAddPercorso160020250113 : Migration
    {
        public override string Name => "GareCampionatoAddPercorso160020250113";

        public override void Up(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Define the columns to check and their corresponding data types.
                var columnsToCheck = new Dictionary<string, string>
                {
                    { "id_percorso_gara", "INTEGER DEFAULT 0" }
                
                };

                // Iterate over columns and add them to the 'gare_campionati' table if they don't exist.
                foreach (var column in columnsToCheck)
                {
                    string columnName = column.Key;
                    string columnDataType = column.Value;

                    // Skipping a column already present makes a rerun after a failed history
                    // insert harmless.
                    if (!ColumnExists(connection, "gare_campionati", columnName))
                    {
                        // Name and type come from the fixed dictionary, not from input.
                        command.CommandText = $@"
                ALTER TABLE public.gare_campionati 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }

             
                }
            }
        }
        /// <summary>
        /// Not called by MigrationManager; IF EXISTS makes it safe to call twice in a row.
        /// </summary>
        public void Down(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                command.CommandText = @"
            ALTER TABLE public.gare_campionati 
            DROP COLUMN IF EXISTS id_percorso_gara;
        ";

                command.ExecuteNonQuery();
            }
        }

        // Helper method to check if a column exists in the given table
        private bool ColumnExists(NpgsqlConnection connection, string tableName, string columnName)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                command.CommandText = @"
        SELECT EXISTS (
            SELECT 1 
            FROM information_schema.columns 
            WHERE table_name = @tableName 
            AND column_name = @columnName
        );";
                command.Parameters.AddWithValue("@tableName", tableName);
                command.Parameters.AddWithValue("@columnName", columnName);

                // Execute the query and return the result (true if column exists, false if not).
                return (bool)command.ExecuteScalar();
            }
        }
    }
}
