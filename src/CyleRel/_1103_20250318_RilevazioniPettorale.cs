using Npgsql;
using System.Collections.Generic;

namespace CyleRel
{
    /// <summary>
    /// Adds the same pettorale column to three timing tables; each table is checked on its own, so
    /// one that already has it does not block the others.
    /// </summary>
    public class _1103_20250318_RilevazioniPettorale : Migration
    {
        public override string Name => "_1103_20250318_RilevazioniPettorale";

        public override void Up(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Define the columns to check and their corresponding data types.
                var columnsToCheck = new Dictionary<string, string>
                {
                    { "pettorale", "TEXT DEFAULT ''" }

                };

                // Iterate over columns and add them to the 'rilevazioni' tables if they don't exist.
                foreach (var column in columnsToCheck)
                {
                    string columnName = column.Key;
                    string columnDataType = column.Value;

                    // If the second or third ALTER fails, a rerun skips the tables that already
                    // have the column and adds only the missing ones.
                    if (!ColumnExists(connection, "rilevazioni", columnName))
                    {
                        command.CommandText = $@"
                ALTER TABLE public.rilevazioni 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }

                    // Same check and ALTER as above, repeated for the control readings table.
                    if (!ColumnExists(connection, "rilevazioni_controlli", columnName))
                    {
                        command.CommandText = $@"
                ALTER TABLE public.rilevazioni_controlli 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }


                    // Same check and ALTER, repeated for the intermediate readings table.
                    if (!ColumnExists(connection, "rilevazioni_intermedi", columnName))
                    {
                        command.CommandText = $@"
                ALTER TABLE public.rilevazioni_intermedi 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }



                }
            }
        }
        /// <summary>
        /// Not called by MigrationManager; drops the column from all three tables, and IF EXISTS
        /// tolerates tables that never got it.
        /// </summary>
        public void Down(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                command.CommandText = @"
        ALTER TABLE public.rilevazioni 
        DROP COLUMN IF EXISTS pettorale;
        ALTER TABLE public.rilevazioni_controlli 
        DROP COLUMN IF EXISTS pettorale;
        ALTER TABLE public.rilevazioni_intermedi 
        DROP COLUMN IF EXISTS pettorale;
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
