using Npgsql;
using System.Collections.Generic;

namespace CyleRel
{
    /// <summary>
    /// Adds misura_velocita to punti_rilevazione_intermedi; skipped if already present, so
    /// rerunning is harmless.
    /// </summary>
    public class _1104_20250325_UnitaMisuraIntermedi : Migration
    {
        public override string Name => "_1104_20250325_UnitaMisuraIntermedi";

        public override void Up(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Define the columns to check and their corresponding data types.
                var columnsToCheck = new Dictionary<string, string>
                {
                    { "misura_velocita", "INTEGER DEFAULT 0" }
                   

                };

                // Iterate over columns and add them to the 'punti_rilevazione_intermedi' table if they don't exist.
                foreach (var column in columnsToCheck)
                {
                    string columnName = column.Key;
                    string columnDataType = column.Value;

                    // Guards against an error from adding a column that already exists when the
                    // history row was not written.
                    if (!ColumnExists(connection, "punti_rilevazione_intermedi", columnName))
                    {
                        // Interpolates only the fixed name and type from the dictionary above.
                        command.CommandText = $@"
                ALTER TABLE public.punti_rilevazione_intermedi 
                ADD COLUMN {columnName} {columnDataType}; ";

                        // Execute the command to add the column.
                        command.ExecuteNonQuery();
                    }

                  



                }
            }
        }
        /// <summary>
        /// Not called by MigrationManager; IF EXISTS keeps it from failing on a schema without the
        /// column.
        /// </summary>
        public void Down(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                command.CommandText = @"
        ALTER TABLE public.punti_rilevazione_intermedi 
        DROP COLUMN IF EXISTS misura_velocita;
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
