/*
 * Adds six columns to public.iscrizioni, each only when an information_schema lookup says it is
 * not there yet, and can drop them again. Up walks a name-to-type dictionary, calls ColumnExists
 * for each entry on the same connection, and reuses one command whose text is replaced for each
 * ALTER TABLE. Down sends all six DROP COLUMN IF EXISTS statements as one batch. The connection
 * must already be open, as the manager opens it before calling Up.
 */
using Npgsql;
using System.Collections.Generic;

namespace CyleRel
{
    public class _1066_20250210_IdCircuitSubscription : Migration
    {
        /// <summary>
        /// This string is the key the manager stores in _migrationhistory, so changing it makes the
        /// migration run again on databases that already recorded it.
        /// </summary>
        public override string Name => "_1066_20250210_idCircuitSubscription";

        public override void Up(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Define the columns to check and their corresponding data types.
                var columnsToCheck = new Dictionary<string, string>
                {
                    { "id_circuit_subscription", "INTEGER DEFAULT 0" },
                    { "circuit_subscription_president_name", "TEXT" },
                    { "id_circuit_subscription_route", "INTEGER DEFAULT 0" },
                    { "circuit_subscription_route_distance", "INTEGER DEFAULT 0" },
                    { "iva_rate", "REAL DEFAULT 0.0" },
                    { "rate_iva_included", "REAL DEFAULT 0.0" }
                };

                // Iterate over columns and add them to the 'iscrizioni' table if they don't exist.
                foreach (var column in columnsToCheck)
                {
                    string columnName = column.Key;
                    string columnDataType = column.Value;

                    // This check makes Up repeatable: a column that is already present is skipped
                    // instead of making ALTER TABLE fail.
                    if (!ColumnExists(connection, "iscrizioni", columnName))
                    {
                        // Name and type come from the fixed dictionary and are spliced into the
                        // text because DDL identifiers cannot be bound as parameters; the DEFAULT
                        // travels in the type string, so existing rows get 0 or 0.0, while the
                        // TEXT column gets null.
                        command.CommandText = $@"
                ALTER TABLE public.iscrizioni 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }


                }
            }
        }
        public void Down(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // IF EXISTS lets the whole batch succeed even when some of these columns were
                // never added.
                command.CommandText = @"
        ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS id_circuit_subscription;
        ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS circuit_subscription_president_name;
        ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS id_circuit_subscription_route;
        ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS circuit_subscription_route_distance; 
         ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS iva_rate; 
         ALTER TABLE public.iscrizioni 
        DROP COLUMN IF EXISTS rate_iva_included; 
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

                // EXISTS always yields exactly one boolean row, so the cast to bool below holds
                // even when nothing matches.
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
