using Npgsql;
using System.Collections.Generic;

namespace CyleRel
{
    /// <summary>
    /// Adds tax columns to iscrizioni; each column is skipped if already present, so rerunning is
    /// harmless.
    /// </summary>
    public class _1101_20250312_idCircuitDescription : Migration
    {
        public override string Name => "_1101_20250312_idCircuitDescription";

        public override void Up(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Define the columns to check and their corresponding data types.
                var columnsToCheck = new Dictionary<string, string>
                {
                    { "id_circuit_subscription_tax", "INTEGER DEFAULT 0" },
                    { "circuit_subscription_tax_description", "TEXT" }
                
                };

                // Iterate over columns and add them to the 'iscrizioni' table if they don't exist.
                foreach (var column in columnsToCheck)
                {
                    string columnName = column.Key;
                    string columnDataType = column.Value;

                    // A column already present, from an earlier partial run or a manual change, is
                    // left as it is.
                    if (!ColumnExists(connection, "iscrizioni", columnName))
                    {
                        // Names and types come from the fixed dictionary, so string interpolation
                        // takes no outside input.
                        command.CommandText = $@"
                ALTER TABLE public.iscrizioni 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }


                }
            }
        }
        /// <summary>
        /// Not called by MigrationManager; IF EXISTS lets it run even if Up only partly completed.
        /// </summary>
        public void Down(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                command.CommandText = @"
        ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS id_circuit_subscription_tax;
        ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS circuit_subscription_tax_description;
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
