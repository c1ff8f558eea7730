using Npgsql;
using System;
using System.Windows.Forms;

namespace CyleRel
{
    /// <summary>
    /// Not in the manager's list, so ApplyMigrations never runs it.
    /// </summary>
    public class TipiCampiExtra20240818 : Migration
    {
        public override string Name => "TipiCampiExtra20240818";

        public override void Up(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Changing the 'Type' column of the 'ExtraFields' table to the new enum
                command.CommandText = @"
            ALTER TABLE iscrizioni_gara_campi_extra_definizioni 
            ALTER COLUMN tipo_campo TYPE TIPI_CAMPI 
            USING tipo_campo[1]::TIPI_CAMPI;
        ";

                command.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Empty body: calling it reverts nothing.
        /// </summary>
        public  void Down(NpgsqlConnection connection)
        {
        }

        // Helper method to check if a column exists in the given table
        private bool ColumnExists(NpgsqlConnection connection, string tableName, string columnName)
        {
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;

                command.CommandText = @"
            SELECT COUNT(*) 
            FROM information_schema.columns 
            WHERE table_name = @tableName AND column_name = @columnName;
        ";
                command.Parameters.AddWithValue("@tableName", tableName);
                command.Parameters.AddWithValue("@columnName", columnName);

              
                // COUNT(*) returns a bigint, hence the cast to long.
                long count = (long)command.ExecuteScalar();

                // If the count is greater than 0, it means the column exists; otherwise, it doesn't.
                return count > 0;
            }
        }
    }
}
