using Npgsql;
using System.Collections.Generic;

namespace CyleRel
{
    /// <summary>
    /// Adds stato_tessera_gruppo to tesseramenti; has no Down, unlike the other column migrations.
    /// </summary>
    public class MigrationTessere110020250306 : Migration
    {
        public override string Name => "MigrationTessere110020250306";

        public override void Up(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Define the columns to check and their corresponding data types.
                var columnsToCheck = new Dictionary<string, string>
                {
                    { "stato_tessera_gruppo", "TEXT DEFAULT ''" }
                };

                // Iterate over columns and add them to the 'tesseramenti' table if they don't exist.
                foreach (var column in columnsToCheck)
                {
                    string columnName = column.Key;
                    string columnDataType = column.Value;

                    // Skipping a column already present makes a rerun harmless.
                    if (!ColumnExists(connection, "tesseramenti", columnName))
                    {
                        command.CommandText = $@"
                ALTER TABLE public.tesseramenti 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }
                }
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
